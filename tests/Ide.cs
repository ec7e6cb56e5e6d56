using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using VisualStudio;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AlnoTo.Tests
{
    /// <summary>
    /// The add-in loaded by the Visual Studio stand-in on a solution of two C# projects, a web
    /// project and a solution folder, with the shipped settings file pointed at a folder of its own.
    /// </summary>
    public sealed class Ide : IDisposable
    {
        /// <summary>
        /// The repository root is found once, by walking up from the test binaries until the
        /// settings template turns up, and it always ends in a slash.
        /// </summary>
        public static readonly string Root = FindRoot();
        private const string Key = @"Software\Overnight Software Solutions";
        private static readonly string[] Names = { "SETTINGSFILE", "LOGFILE", "DEBUGFILE" };
        /// <summary>
        /// Holds the values the three registry entries had before the test, in the order of Names,
        /// with null where an entry did not exist.
        /// </summary>
        private readonly object[] _saved;

        public Ide(Action<XmlDocument> settings = null, string file = null)
        {
            // Dir ends in a slash, so all paths below are built by plain concatenation, such as
            // Dir + "File.cs".
            Dir = Path.Combine(Path.GetTempPath(), "alnoto-" + Guid.NewGuid().ToString("N")) + "/";
            XmlDocument doc = new XmlDocument();
            // Fills the template's root and home placeholders without their trailing slash, and
            // only then parses the result as XML.
            doc.LoadXml(File.ReadAllText(Root + "src/AlnoToSettings.xml").Replace("@ROOT@", Root.TrimEnd('/')).Replace("@HOME@", Dir.TrimEnd('/')));
            // Lets a test change the settings before they are written, for example to turn on the
            // FTP upload.
            settings?.Invoke(doc);
            Write(".alnoto/settings.xml", doc.OuterXml);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
            {
                // Reads the old values before overwriting them, so that Dispose can put them back.
                _saved = Names.Select(n => key.GetValue(n)).ToArray();
                key.SetValue("SETTINGSFILE", Dir + ".alnoto/settings.xml");
                key.SetValue("LOGFILE", Dir + ".alnoto/statistics.log");
                key.SetValue("DEBUGFILE", Dir + ".alnoto/debug.log");
            }
            Write("Demo.sln", "Project(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"App\", \"App\\App.csproj\", \"{1}\"\n"
                + "Project(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"Lib\", \"Lib\\Lib.csproj\", \"{2}\"\n"
                + "Project(\"{E24C65DC-7377-472b-9ABA-BC803B73C61A}\") = \"Site\", \"Site\\\", \"{3}\"\n"
                + "Project(\"{66A26720-8FB5-11D2-AA7E-00C04F688DDE}\") = \"Docs\", \"Docs\\\", \"{4}\"\n");
            Write("App/App.csproj", "");
            // This file is written so each kind of line appears: the Lines test expects App to
            // have 1 empty, 2 XML, 1 comment and 6 code lines, which counts the four-slash line
            // with the XML line.
            Write("App/Program.cs", "/// <summary>Entry</summary>\nclass Program\n{\n\n    // start\n      //// four\n    static void Main() { }\n}\n");
            Write("App/Form1.Designer.cs", "partial class Form1 { }\n");
            Write("App/README", "read me\n");
            Write("App/Models/Customer.cs", "class Customer { }\n");
            Write("App/Models/Models.cd", "<ClassDiagram />\n");
            Write("Lib/Lib.csproj", "");
            Write("Lib/Util.cs", "public class Util\n{\n}\n");
            Write("Lib/Lib.cd", "<ClassDiagram />\n");
            Write("Site/index.html", "<html />\n");
            Write("Site/Page.cs", "// page\nclass Page { }\n");
            Write("Docs/notes.cs", "class Notes { }\n");
            // File.cs exists only when a test asks for it, and without it the form opens with no
            // document.
            if (file != null)
                Write("File.cs", file);
            Form = new MainForm(Dir + "Demo.sln", file == null ? null : Dir + "File.cs");
        }

        public string Dir { get; private set; }
        public MainForm Form { get; private set; }

        public void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Dir + path));
            File.WriteAllText(Dir + path, text);
        }

        /// <summary>Runs the command that opens a tool window and hands back its control.</summary>
        public T Open<T>(string command) where T : Control
        {
            Form.Exec("AlnoTo.Connect." + command);
            // Single throws unless exactly one tool window holds a control of type T, so the
            // command must have created it.
            return Form.Host.Windows.ToolWindows.Select(w => w.Control).OfType<T>().Single();
        }

        public static T Find<T>(Control window, string name) where T : Control
        {
            // Searches nested controls too, and it throws if the name matches no control or more
            // than one.
            return (T)window.Controls.Find(name, true).Single();
        }

        public static ToolStripItem Item(Control window, string strip, string name)
        {
            // The indexer gives null when the strip has no item of that name.
            return Find<ToolStrip>(window, strip).Items[name];
        }

        public void Dispose()
        {
            // The form is disposed first, which also disposes the add-in's tool windows, before
            // the files those windows use are deleted.
            Form.Dispose();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
                for (int i = 0; i < Names.Length; i++)
                    if (_saved[i] == null) key.DeleteValue(Names[i], false); else key.SetValue(Names[i], _saved[i]);
            Directory.Delete(Dir, true);
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "src/AlnoToSettings.xml")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir.TrimEnd('/') + "/";
        }
    }
}
