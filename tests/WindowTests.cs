/*
 * Tests the Settings and Classdiagrams tool windows through the controls on them. The tests check
 * what Setting hands back after a save, and which diagrams the grid lists after a refresh.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlnoTo.Classes.Classdiagram;
using AlnoTo.Classes.Common;
using Xunit;

namespace AlnoTo.Tests
{
    public class WindowTests
    {
        [Fact]
        public void SettingsShowsAndSavesTheFilePaths()
        {
            using (Ide ide = new Ide())
            {
                Settings window = ide.Open<Settings>("Settings");
                Assert.Equal(ide.Dir + ".alnoto/statistics.log", Ide.Find<TextBox>(window, "txtLogFile").Text);
                Ide.Find<TextBox>(window, "txtLogFile").Text = ide.Dir + "other.log";
                Ide.Find<TextBox>(window, "txtSettingFile").Text = ide.Dir + "other.xml";
                Ide.Find<Button>(window, "btnSave").PerformClick();
                // Saving must change what Setting hands back for both the log path and the
                // settings path.
                Assert.Equal(ide.Dir + "other.log", Setting.GetLogFile());
                Assert.Equal(ide.Dir + "other.xml", Setting.GetSettingFile());
            }
        }

        [Fact]
        public void ClassdiagramsListsTheDiagramsOfEveryProject()
        {
            using (Ide ide = new Ide())
            {
                // The command is named Classdiagram while the window type is Classdiagrams.
                Classdiagrams window = ide.Open<Classdiagrams>("Classdiagram");
                Ide.Item(window, "toolStrip1", "btnRefresh").PerformClick();
                List<Diagram> rows = (List<Diagram>)Ide.Find<DataGridView>(window, "gridDiagrams").DataSource;
                // The diagrams are found in subfolders too, such as App/Models, and are listed
                // project by project with their full paths.
                Assert.Equal(new[] { "Models.cd " + ide.Dir + "App/Models/Models.cd", "Lib.cd " + ide.Dir + "Lib/Lib.cd" },
                    rows.Select(d => d.Name + " " + d.File));
            }
        }
    }
}
