// Part of the Visual Studio stand-in (see Program.cs): the main window and the add-in's loading.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;
using Extensibility;
using VisualStudio.Dte;

namespace VisualStudio
{
    public class MainForm : Form
    {
        private Array _custom = new object[0];

        public MainForm(string solutionFile, string fileName)
        {
            Program.Current = this;
            Text = "Visual Studio stand-in - " + (solutionFile ?? "no solution");
            Size = new System.Drawing.Size(640, 480);
            Menu = new MenuStrip();
            Menu.Items.Add(new ToolStripMenuItem("Tools"));
            CommandsMenu = new ToolStripMenuItem("Commands");
            CommandsMenu.DropDownOpening += ListCommands;
            Menu.Items.Add(CommandsMenu);
            Editor = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, AcceptsTab = true };
            Controls.Add(Editor);
            Controls.Add(Menu);
            MainMenuStrip = Menu;
            FileName = fileName == null ? null : Path.GetFullPath(fileName);
            if (FileName != null)
                Editor.Text = Saved = File.ReadAllText(FileName);

            Host = new Host(this, solutionFile);
            AddIn = (IDTExtensibility2)Activator.CreateInstance("AlnoTo", "AlnoTo.Connect").Unwrap();
            object dte = Adapter.Wrap(Host);
            object addIn = Adapter.Wrap(new Dte.AddIn());
            // UISetup runs on every start here; Visual Studio runs it once, when the add-in is
            // first set up.
            AddIn.OnConnection(dte, ext_ConnectMode.ext_cm_UISetup, addIn, ref _custom);
            AddIn.OnDisconnection(ext_DisconnectMode.ext_dm_UISetupComplete, ref _custom);
            AddIn.OnConnection(dte, ext_ConnectMode.ext_cm_Startup, addIn, ref _custom);
            AddIn.OnStartupComplete(ref _custom);
        }

        public Host Host { get; private set; }
        public IDTExtensibility2 AddIn { get; private set; }
        public new MenuStrip Menu { get; private set; }
        public ToolStripMenuItem CommandsMenu { get; private set; }
        public TextBox Editor { get; private set; }
        public string FileName { get; private set; }
        /// <summary>The file's text when it was last read or saved.</summary>
        public string Saved { get; set; }

        /// <summary>Runs a command; the editor then reloads its file if the command changed it.</summary>
        public bool Exec(string commandName)
        {
            object varIn = null, varOut = null;
            bool handled = false;
            ((IDTCommandTarget)AddIn).Exec(commandName, vsCommandExecOption.vsCommandExecOptionDoDefault, ref varIn, ref varOut, ref handled);
            string text = FileName == null ? Saved : File.ReadAllText(FileName);
            if (text != Saved)
                Editor.Text = Saved = text;
            return handled;
        }

        public bool QueryStatus(string commandName)
        {
            vsCommandStatus status = vsCommandStatus.vsCommandStatusUnsupported;
            object text = null;
            ((IDTCommandTarget)AddIn).QueryStatus(commandName, vsCommandStatusTextWanted.vsCommandStatusTextWantedNone, ref status, ref text);
            return (status & vsCommandStatus.vsCommandStatusEnabled) != 0;
        }

        /// <summary>The Commands menu runs any registered command by its name.</summary>
        private void ListCommands(object sender, EventArgs e)
        {
            CommandsMenu.DropDownItems.Clear();
            foreach (Dte.Command command in Host.Commands)
                CommandsMenu.DropDownItems.Add(command.Name, null, (s, a) => Exec(command.Name));
        }

        /// <summary>Runs the command bound to these keys, if any.</summary>
        public bool Press(Keys keys)
        {
            Dte.Command command = Host.Commands.Cast<Dte.Command>().FirstOrDefault(c => c.Keys == keys);
            return command != null && Exec(command.Name);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return Press(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            AddIn.OnBeginShutdown(ref _custom);
            AddIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref _custom);
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (Dte.Window window in Host.Windows.ToolWindows)
                    window.Form.Dispose();
            base.Dispose(disposing);
        }
    }
}
