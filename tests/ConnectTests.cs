using System.IO;
using System.Linq;
using System.Windows.Forms;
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
                ToolStripMenuItem popup = tools.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "Contoso.example");
                Assert.Equal(new[] { "Contoso settings", "Sandcastle", "Classdiagram export", "Statistics analyse" },
                    popup.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Equal(new[] { "Settings", "Sandcastle", "Classdiagrams", "Statistics", "Quicklaunch" },
                    ide.Form.Host.Windows.ToolWindows.Select(w => w.Caption));
                Assert.Equal(new[] { typeof(Settings), typeof(Sandcastle), typeof(Classdiagrams), typeof(Statistics), typeof(Quicklaunch) },
                    ide.Form.Host.Windows.ToolWindows.Select(w => w.Control.GetType()));
            }
        }

        [Fact]
        public void MenuEntriesAndQuicklaunchOpenTheirWindows()
        {
            using (Ide ide = new Ide())
            {
                ToolStripMenuItem popup = ((ToolStripMenuItem)ide.Form.Menu.Items[0]).DropDownItems.OfType<ToolStripMenuItem>().First();
                foreach (ToolStripItem entry in popup.DropDownItems)
                    entry.PerformClick();
                Assert.True(ide.Form.Exec("AlnoTo.Connect.Quicklaunch"));
                Assert.All(ide.Form.Host.Windows.ToolWindows, w => Assert.True(w.Visible, w.Caption));
            }
        }

        [Fact]
        public void QueryStatusAnswersEnabledForTheWindowCommandsOnly()
        {
            using (Ide ide = new Ide())
            {
                foreach (string name in new[] { "Settings", "Sandcastle", "Classdiagram", "Statistics", "Quicklaunch" })
                    Assert.True(ide.Form.QueryStatus("AlnoTo.Connect." + name), name);
                Assert.False(ide.Form.QueryStatus("AlnoTo.Connect.Unknown"));
            }
        }

        [Fact]
        public void CopyrightReplacesTheSelection()
        {
            using (Ide ide = new Ide(file: "A B C"))
            {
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
                ide.Form.Editor.AppendText("// unsaved $Me$");
                Assert.True(ide.Form.Press(Keys.Control | Keys.Shift | Keys.C));
                string text = File.ReadAllText(ide.Dir + "File.cs");
                Assert.Matches(@"^// \S.* by John Doe \(1\)\n// unsaved John Doe$", text);
                Assert.DoesNotContain("$", text);
                Assert.Equal(text, ide.Form.Editor.Text);
            }
        }
    }
}
