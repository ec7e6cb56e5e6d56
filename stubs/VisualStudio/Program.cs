// A plain stand-in for Visual Studio, the add-in's host, which cannot run here. It does the
// host's part and no more: it loads AlnoTo.Connect through OnConnection (UISetup, OnDisconnection
// after it, then Startup), shows a main window whose Tools menu carries what the add-in adds, runs
// commands through Exec from the menus and the key bindings, hosts the tool windows, and shows the
// file named on the command line as the active document.
// Usage: devenv.exe [Some.sln [File.cs]]
using System;
using System.Windows.Forms;

namespace VisualStudio
{
    public static class Program
    {
        public static MainForm Current { get; set; }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            using (MainForm form = new MainForm(args.Length > 0 ? args[0] : null, args.Length > 1 ? args[1] : null))
            {
                Application.Run(form);
            }
        }
    }
}
