/*
 * Tests the Statistics window on the fixed solution that Ide writes. Refresh selects a tab and
 * then clicks the shared refresh button, and each test reads the grid or graph behind that tab.
 * The expected numbers come from the files Ide writes. Other checks cover the report log, the
 * history graph, the logging timer, which is reached through reflection, and the colour table.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlnoTo.Classes.Common;
using AlnoTo.Classes.Linecount;
using Xunit;
using ZedGraph;

namespace AlnoTo.Tests
{
    public class StatisticsTests
    {
        /// <summary>
        /// Refresh works on whichever tab is selected, so the tab has to be chosen before the
        /// click.
        /// </summary>
        private static void Refresh(Statistics window, string page)
        {
            TabControl tabs = Ide.Find<TabControl>(window, "tabControl");
            tabs.SelectedTab = tabs.TabPages[page];
            Ide.Item(window, "toolStrip1", "btnRefresh").PerformClick();
        }

        [Fact]
        public void FilesCountsItemsPerExtensionWithoutFolders()
        {
            using (Ide ide = new Ide())
            {
                Statistics window = ide.Open<Statistics>("Statistics");
                Refresh(window, "FilesPage");
                List<SearchResult> rows = (List<SearchResult>)Ide.Find<DataGridView>(window, "gridStatistics").DataSource;
                // The six cs files are App's three, Lib's one, Site's one and Docs' one. The two
                // cd files are App's and Lib's. README has no extension and so counts under its
                // own name, while the project files are not listed. Ordinal order puts README
                // first.
                Assert.Equal("README=1 cd=2 cs=6 html=1", string.Join(" ", rows.OrderBy(r => r.File, System.StringComparer.Ordinal).Select(r => r.File + "=" + r.Number)));
            }
        }

        [Fact]
        public void LinesCountsEachCSharpAndWebProjectAndLogsTheReports()
        {
            using (Ide ide = new Ide())
            {
                Statistics window = ide.Open<Statistics>("Statistics");
                Refresh(window, "LinesPage");
                List<Report> rows = (List<Report>)Ide.Find<DataGridView>(window, "gridLines").DataSource;
                // Lib's Util.cs has three lines, all of them code. Site's Page.cs has one comment
                // line and one code line. The Docs folder gets no row.
                Assert.Equal(new[] { "App 3 1 2 1 6", "Lib 1 0 0 0 3", "Site 1 0 0 1 1" }, rows.Select(r => string.Join(" ", r.Project,
                    r.NumberOfClassFiles, r.NumberOfEmptyLines, r.NumberOfXMLLines, r.NumberOfCommentLines, r.NumberOfCodeLines)));
                Refresh(window, "LinesPage");
                string log = File.ReadAllText(ide.Dir + ".alnoto/statistics.log");
                // After two refreshes the log holds one XML declaration but six Report elements,
                // three per refresh, so each refresh adds to one document instead of starting a
                // new one.
                Assert.Equal(1, log.Split(new[] { "<?xml" }, System.StringSplitOptions.None).Length - 1);
                Assert.Equal(6, log.Split(new[] { "<Report>" }, System.StringSplitOptions.None).Length - 1);
            }
        }

        [Fact]
        public void ToXmlReadsTheSchemaThatShipsWithTheAddIn()
        {
            Assert.Equal("root", new Report().ToXml().DocumentElement.Name);
        }

        [Fact]
        public void HistoryDrawsOneCurvePerCSharpProjectOfTheSolution()
        {
            using (Ide ide = new Ide())
            {
                // A report saved for a project that is not in the solution must not get a curve.
                new Report { Project = "Gone", NumberOfCodeLines = 9 }.Save();
                Statistics window = ide.Open<Statistics>("Statistics");
                Refresh(window, "LinesPage");
                Refresh(window, "LinesPage");
                Refresh(window, "History");
                Refresh(window, "History");
                CurveList curves = Ide.Find<ZedGraphControl>(window, "CodeLinesGraphControl").GraphPane.CurveList;
                // Two line refreshes give each C# project two equal points, and the two history
                // refreshes add none. The web project Site has no curve.
                Assert.Equal(new[] { "App 6 6", "Lib 3 3" }, curves.Select(c => c.Label.Text + " " + c.Points[0].Y + " " + c.Points[1].Y));
                Assert.All(curves, c => Assert.Equal(2, c.Points.Count));
            }
        }

        [Fact]
        public void ClockStartsAndStopsTheLogTimer()
        {
            using (Ide ide = new Ide())
            {
                Statistics window = ide.Open<Statistics>("Statistics");
                // The timer is private, so the test reads the field by name through reflection.
                Timer snapper = (Timer)typeof(Statistics).GetField("snapper", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
                ToolStripItem clock = Ide.Item(window, "toolStrip1", "btnStartLogging");
                clock.PerformClick();
                Assert.Equal("Log started", Ide.Item(window, "statusStrip1", "lblStatus").Text);
                Assert.True(snapper.Enabled);
                // The interval is five minutes, given in milliseconds.
                Assert.Equal(5 * 60000, snapper.Interval);
                clock.PerformClick();
                Assert.Equal("Log stopped", Ide.Item(window, "statusStrip1", "lblStatus").Text);
                Assert.False(snapper.Enabled);
            }
        }

        [Fact]
        public void ColorsPastTheFifteenthFallBackToBlue()
        {
            // Index 14 is the last colour in the table, and index 15 and every index after it give
            // Blue.
            Assert.Equal(System.Drawing.Color.Indigo, Setting.Color(14));
            Assert.Equal(System.Drawing.Color.Blue, Setting.Color(15));
        }
    }
}
