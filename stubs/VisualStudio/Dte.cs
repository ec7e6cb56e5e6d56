// Part of the Visual Studio stand-in (see Program.cs): plain classes holding only the members of
// DTE2, Solution2, Windows2, Commands2, CommandBars and their parts that the add-in calls. The
// Adapter makes them stand for those interfaces.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;

namespace VisualStudio.Dte
{
    public class Host : IPlain
    {
        public Host(MainForm form, string solutionFile)
        {
            Form = form;
            CommandBars = new CommandBars(this);
            Solution = new Solution(solutionFile);
        }
        public MainForm Form { get; private set; }
        public object CommandBars { get; private set; }
        public Commands Commands { get; } = new Commands();
        public Windows Windows { get; } = new Windows();
        public Solution Solution { get; private set; }
        public Document ActiveDocument { get { return Form.FileName == null ? null : new Document(Form); } }
    }

    public class AddIn : IPlain
    {
        /// <summary>
        /// ProgID is a fixed string in this stub, whereas the real AddIn reports the ProgID of the
        /// loaded add-in.
        /// </summary>
        public string ProgID { get { return "AlnoTo.Connect"; } }
    }

    public class Document : IPlain
    {
        private readonly MainForm _form;
        public Document(MainForm form) { _form = form; }
        public string FullName { get { return _form.FileName; } }
        public TextSelection Selection { get { return new TextSelection(_form.Editor); } }
        /// <summary>
        /// Save in this stub writes the editor text and always returns vsSaveSucceeded; a failed
        /// write throws instead.
        /// </summary>
        public vsSaveStatus Save(string FileName)
        {
            File.WriteAllText(FileName, _form.Editor.Text);
            _form.Saved = _form.Editor.Text;
            return vsSaveStatus.vsSaveSucceeded;
        }
    }

    public class TextSelection : IPlain
    {
        private readonly TextBox _editor;
        public TextSelection(TextBox editor) { _editor = editor; }
        public string Text { get { return _editor.SelectedText; } set { _editor.SelectedText = value; } }
    }

    public class Commands : IPlain, IEnumerable
    {
        private readonly List<Command> _commands = new List<Command>();

        public Command AddNamedCommand2(object AddInInstance, string Name, string ButtonText, string Tooltip, bool MSOButton, object Bitmap, ref object[] ContextUIGUIDs, int vsCommandStatusValue, int CommandStyleFlags, vsCommandControlType ControlType)
        {
            string fullName = ((AddIn)AddInInstance).ProgID + "." + Name;
            if (_commands.Any(c => c.Name == fullName))
                throw new ArgumentException("The command " + fullName + " already exists.");
            Command command = new Command(fullName, ButtonText);
            _commands.Add(command);
            return command;
        }

        /// <summary>
        /// Only a command's full name is looked up here and ID is ignored; the real Commands.Item
        /// also takes a numeric index or a GUID with an ID.
        /// </summary>
        public Command Item(object index, int ID)
        {
            Command command = _commands.FirstOrDefault(c => c.Name == (string)index);
            if (command == null)
                throw new ArgumentException("No command named " + index);
            return command;
        }

        public void Remove(Command command) { _commands.Remove(command); }

        public IEnumerator GetEnumerator() { return _commands.GetEnumerator(); }
    }

    public class Command : IPlain
    {
        public Command(string name, string buttonText) { Name = name; ButtonText = buttonText; }
        public string Name { get; private set; }
        public string ButtonText { get; private set; }
        /// <summary>"Scope::Ctrl+Shift+c" gives the keys that run the command.</summary>
        public object Bindings { get; set; }
        public Keys Keys
        {
            get
            {
                string binding = Bindings as string;
                if (binding == null) return Keys.None;
                return binding.Substring(binding.IndexOf("::") + 2).Split('+')
                    .Select(k => (Keys)Enum.Parse(typeof(Keys), k == "Ctrl" ? "Control" : k.ToUpper(), true))
                    .Aggregate(Keys.None, (all, k) => all | k);
            }
        }

        public object AddControl(object Owner, int Position)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(ButtonText);
            item.Tag = Name;
            item.Click += (s, e) => Program.Current.Exec(Name);
            return ((CommandBar)Owner).Insert(item, Position);
        }

        public void Delete() { Program.Current.Host.Commands.Remove(this); }
    }

    public class CommandBars : IPlain
    {
        private readonly Host _host;
        public CommandBars(Host host) { _host = host; }
        public CommandBar this[object index]
        {
            get
            {
                ToolStripMenuItem menu = _host.Form.Menu.Items.OfType<ToolStripMenuItem>().FirstOrDefault(m => m.Text == (string)index);
                if (menu == null)
                    throw new ArgumentException("No command bar named " + index);
                return new CommandBar(menu);
            }
        }
    }

    /// <summary>A menu of the main window; its controls are the menu's items.</summary>
    public class CommandBar : IPlain
    {
        private readonly ToolStripMenuItem _menu;
        public CommandBar(ToolStripMenuItem menu) { _menu = menu; }
        public CommandBar Controls { get { return this; } }

        /// <summary>
        /// Type, Id, Parameter and Temporary are ignored in this stub: every call adds an empty
        /// popup, placed by Before when it is an int, otherwise last.
        /// </summary>
        public CommandBarPopup Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            ToolStripMenuItem popup = new ToolStripMenuItem();
            popup.DropDownOpening += QueryStatus;
            Insert(popup, Before is int ? (int)Before : int.MaxValue);
            return new CommandBarPopup(popup);
        }

        public ToolStripItem Insert(ToolStripMenuItem item, int position)
        {
            ToolStripItemCollection items = _menu.DropDownItems;
            items.Insert(Math.Max(0, Math.Min(position - 1, items.Count)), item);
            return item;
        }

        /// <summary>Before a popup opens, each of its commands is asked whether it is enabled.</summary>
        private static void QueryStatus(object sender, EventArgs e)
        {
            foreach (ToolStripItem item in ((ToolStripMenuItem)sender).DropDownItems)
                if (item.Tag is string)
                    item.Enabled = Program.Current.QueryStatus((string)item.Tag);
        }
    }

    public class CommandBarPopup : IPlain
    {
        private readonly ToolStripMenuItem _popup;
        public CommandBarPopup(ToolStripMenuItem popup) { _popup = popup; }
        public string Caption { get { return _popup.Text; } set { _popup.Text = value; } }
        public CommandBar CommandBar { get { return new CommandBar(_popup); } }
        /// <summary>
        /// Temporary is ignored here; the popup is just removed from its owning menu.
        /// </summary>
        public void Delete(object Temporary) { _popup.Owner.Items.Remove(_popup); }
    }

    public class Windows : IPlain
    {
        public List<Window> ToolWindows { get; } = new List<Window>();

        /// <summary>There is no COM here: ProgID is the full name of the control's class.</summary>
        public Window CreateToolWindow2(object Addin, string DLLPath, string ProgID, string Caption, string GuidPosition, ref object ControlObject)
        {
            Control control = (Control)Assembly.LoadFrom(DLLPath).CreateInstance(ProgID, false);
            Window window = new Window(Caption, control);
            ToolWindows.Add(window);
            ControlObject = control;
            return window;
        }
    }

    /// <summary>A tool window; closing it hides it.</summary>
    public class Window : IPlain
    {
        public Window(string caption, Control control)
        {
            Form = new Form { Text = caption, Size = new System.Drawing.Size(420, 340) };
            control.Dock = DockStyle.Fill;
            Form.Controls.Add(control);
            Form.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Form.Hide(); } };
        }
        public Form Form { get; private set; }
        public string Caption { get { return Form.Text; } }
        public Control Control { get { return Form.Controls[0]; } }
        public bool Visible { get { return Form.Visible; } set { Form.Visible = value; } }
    }

    public class Solution : IPlain
    {
        private const string Folder = "{6BB5F8EF-4483-11D3-8BCF-00C04F8EC28C}";
        private const string File = "{6BB5F8EE-4483-11D3-8BCF-00C04F8EC28C}";
        private static readonly Regex ProjectLine = new Regex("^Project\\(\"(?<kind>[^\"]*)\"\\)\\s*=\\s*\"(?<name>[^\"]*)\",\\s*\"(?<path>[^\"]*)\"");

        /// <summary>Each Project line of the .sln is a project; no .sln gives no projects.</summary>
        public Solution(string solutionFile)
        {
            List<object> projects = new List<object>();
            if (solutionFile != null)
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(solutionFile));
                foreach (Match m in System.IO.File.ReadAllLines(solutionFile).Select(l => ProjectLine.Match(l)).Where(m => m.Success))
                {
                    string path = Path.Combine(folder, m.Groups["path"].Value.Replace('\\', '/'));
                    string projectFolder = Directory.Exists(path) ? path : Path.GetDirectoryName(path);
                    // Project items come from the folders and files on disk under the project
                    // folder, not from the project's own item list as in Visual Studio; folders
                    // come first, then files, each sorted by path.
                    projects.Add(new Project { Name = m.Groups["name"].Value, Kind = m.Groups["kind"].Value, ProjectItems = Items(projectFolder, path) });
                }
            }
            Projects = new ProjectItems(projects);
        }

        public ProjectItems Projects { get; private set; }

        private static ProjectItems Items(string folder, string projectFile)
        {
            List<object> items = new List<object>();
            foreach (string dir in Directory.GetDirectories(folder).OrderBy(d => d))
                items.Add(new ProjectItem(dir, Folder, Items(dir, projectFile)));
            foreach (string file in Directory.GetFiles(folder).Where(f => f != projectFile).OrderBy(f => f))
                items.Add(new ProjectItem(file, File, new ProjectItems(new List<object>())));
            return new ProjectItems(items);
        }
    }

    public class Project : IPlain
    {
        public string Name { get; set; }
        public string Kind { get; set; }
        public ProjectItems ProjectItems { get; set; }
    }

    /// <summary>Stands for Projects as well as ProjectItems.</summary>
    public class ProjectItems : IPlain
    {
        private readonly List<object> _items;
        public ProjectItems(List<object> items) { _items = items; }
        public int Count { get { return _items.Count; } }
        public IEnumerator GetEnumerator() { return _items.Select(Adapter.Wrap).GetEnumerator(); }
    }

    public class ProjectItem : IPlain
    {
        private readonly string _path;
        public ProjectItem(string path, string kind, ProjectItems items) { _path = path; Kind = kind; ProjectItems = items; }
        public string Name { get { return Path.GetFileName(_path); } }
        public string Kind { get; private set; }
        public ProjectItems ProjectItems { get; private set; }
        /// <summary>
        /// The index is ignored in this stub; the item's full path is returned for any index.
        /// </summary>
        public string get_FileNames(short index) { return _path; }
    }
}
