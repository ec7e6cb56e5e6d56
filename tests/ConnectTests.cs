using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;
using Extensibility;
using Xunit;

namespace AlnoTo.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void LoadAddsThePopupAndCreatesTheFiveWindows()
        {
            using (Ide ide = new Ide())
            {
                ToolStripMenuItem tools = (ToolStripMenuItem)ide.Form.Menu.Items[0];
                // The add-in's popup is found by its caption, so Single fails if the popup is
                // missing or appears twice.
                ToolStripMenuItem popup = tools.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Contoso.example");
                // The order matters: the four popup entries must match in order, while Quicklaunch
                // has no entry here.
                Assert.Equal(new[] { "Contoso settings", "Sandcastle", "Classdiagram export", "Statistics analyse" },
                    popup.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Equal(new[] { "Settings", "Sandcastle", "Classdiagrams", "Statistics", "Quicklaunch" },
                    ide.Form.Host.Windows.ToolWindows.Select(w => w.Caption));
                // Each tool window must hold a control of the add-in's own type, in the same order
                // as the captions above.
                Assert.Equal(new[] { typeof(Settings), typeof(Sandcastle), typeof(Classdiagrams), typeof(Statistics), typeof(Quicklaunch) },
                    ide.Form.Host.Windows.ToolWindows.Select(w => w.Control.GetType()));
                Array custom = new object[0];
                // A user-close disconnect must take the popup back out of the Tools menu, even
                // though the host itself keeps running.
                ide.Form.AddIn.OnDisconnection(ext_DisconnectMode.ext_dm_UserClosed, ref custom);
                Assert.DoesNotContain(popup, tools.DropDownItems.OfType<ToolStripMenuItem>());
            }
        }

        [Fact]
        public void MenuEntriesAndQuicklaunchOpenTheirWindows()
        {
            using (Ide ide = new Ide())
            {
                // Takes the first menu item under Tools, which must therefore be the add-in's
                // popup.
                ToolStripMenuItem popup = ((ToolStripMenuItem)ide.Form.Menu.Items[0]).DropDownItems.OfType<ToolStripMenuItem>().First();
                foreach (ToolStripItem entry in popup.DropDownItems)
                    entry.PerformClick();
                // Quicklaunch has no popup entry, so it is run by name. Between the four clicks
                // and this call, all five windows should then be shown.
                Assert.True(ide.Form.Exec("AlnoTo.Connect.Quicklaunch"));
                Assert.All(ide.Form.Host.Windows.ToolWindows, w => Assert.True(w.Visible, w.Caption));
            }
        }

        [Fact]
        public void QueryStatusAnswersEnabledForTheAddInsCommandsAndRunsNone()
        {
            // The file holds a placeholder that a text command would replace, so any command run
            // by mistake would show up below.
            using (Ide ide = new Ide(file: "// $Me$"))
            {
                ide.Form.Editor.SelectAll();
                foreach (string name in new[] { "Settings", "Sandcastle", "Classdiagram", "Statistics", "Quicklaunch", "CodeSnippetsPlus", "Copyright" })
                    Assert.True(ide.Form.QueryStatus("AlnoTo.Connect." + name), name);
                // A name the add-in never registered must not come back enabled.
                Assert.False(ide.Form.QueryStatus("AlnoTo.Connect.Unknown"));
                Assert.Equal("// $Me$", ide.Form.Editor.SelectedText);
                // The file on disk must be unchanged as well, which shows that QueryStatus saved
                // and ran nothing.
                Assert.Equal("// $Me$", File.ReadAllText(ide.Dir + "File.cs"));
            }
        }

        [Fact]
        public void CopyrightReplacesTheSelection()
        {
            using (Ide ide = new Ide(file: "A B C"))
            {
                // This selects the one character at index 2, the "B" in "A B C", so only that
                // letter is replaced and the spaces around it stay.
                ide.Form.Editor.Select(2, 1);
                Assert.True(ide.Form.Press(Keys.Control | Keys.Shift | Keys.F));
                Assert.Equal("A // Copyright (c) Contoso. All rights reserved. C", ide.Form.Editor.Text);
            }
        }

        [Fact]
        public void CodeSnippetsSavesTheDocumentAndReplacesTheFunctions()
        {
            using (Ide ide = new Ide(file: "// $Now$ by $Me$ ($MeID$)\n"))
            {
                // This text is only in the editor and not on disk, so the expected output proves
                // the command saves the document before it replaces the placeholders.
                ide.Form.Editor.AppendText("// unsaved $Me$");
                Assert.True(ide.Form.Press(Keys.Control | Keys.Shift | Keys.C));
                string text = File.ReadAllText(ide.Dir + "File.cs");
                // $Now$ must become some non-blank text, $Me$ must become John Doe and $MeID$ must
                // become 1, including in the line that was unsaved before.
                Assert.Matches(@"^// \S.* by John Doe \(1\)\n// unsaved John Doe$", text);
                Assert.DoesNotContain("$", text);
                // MainForm.Exec reloads the editor because the file changed, so the editor must
                // show the same text as the disk.
                Assert.Equal(text, ide.Form.Editor.Text);
            }
        }

        [Fact]
        public void ShortcutsDoNothingWithoutADocument()
        {
            using (Ide ide = new Ide())
            {
                // With no document open, the shortcut still counts as handled rather than failing,
                // and so does the other add-in's command.
                Assert.True(ide.Form.Press(Keys.Control | Keys.Shift | Keys.C));
                Assert.True(Exec(Older(ide), "CodeSnippetsPlus"));
            }
        }

        [Fact]
        public void OlderConnectRegistersItsCommandsAgainAndRunsThemByName()
        {
            using (Ide ide = new Ide(file: "// $Me$"))
            {
                BrightwaterConnect older = Older(ide);
                ToolStripMenuItem tools = (ToolStripMenuItem)ide.Form.Menu.Items[0];
                // The second add-in adds its own popup beside the first one, with the same entries
                // under its own first caption.
                Assert.Equal(new[] { "Brightwater settings", "Sandcastle", "Classdiagram export", "Statistics analyse" },
                    tools.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "brightwater.example").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                vsCommandStatus status = vsCommandStatus.vsCommandStatusUnsupported;
                object text = null;
                older.QueryStatus("AlnoTo.Connect.CodeSnippetsPlus", vsCommandStatusTextWanted.vsCommandStatusTextWantedNone, ref status, ref text);
                // Asking the second add-in for a status must leave the file untouched.
                Assert.Equal("// $Me$", File.ReadAllText(ide.Dir + "File.cs"));
                Assert.True(Exec(older, "CodeSnippetsPlus"));
                Assert.Equal("// John Doe", File.ReadAllText(ide.Dir + "File.cs"));
            }
        }

        /// <summary>Loads the older copy of Connect into the same host, after the add-in.</summary>
        private static BrightwaterConnect Older(Ide ide)
        {
            BrightwaterConnect older = new BrightwaterConnect();
            Array custom = new object[0];
            // Only the Startup connect is made here, with no UISetup pass first, so the popup
            // checked in the test above must come from this call alone.
            older.OnConnection(VisualStudio.Dte.Adapter.Wrap(ide.Form.Host), ext_ConnectMode.ext_cm_Startup, VisualStudio.Dte.Adapter.Wrap(new VisualStudio.Dte.AddIn()), ref custom);
            return older;
        }

        private static bool Exec(IDTCommandTarget target, string command)
        {
            object varIn = null, varOut = null;
            bool handled = false;
            // Every command is addressed by its full name, so callers pass only the part after the
            // prefix.
            target.Exec("AlnoTo.Connect." + command, vsCommandExecOption.vsCommandExecOptionDoDefault, ref varIn, ref varOut, ref handled);
            return handled;
        }
    }
}
