/*
 * A user control that reports statistics on the projects of the solution open in the DTE, on three
 * tabs: counts per file type, line counts per project, and a chart of code lines over time. The
 * refresh button runs the analysis that belongs to the visible tab. A timer, whose interval is
 * read from a settings file at construction, reruns the line analysis while logging is switched
 * on. The history tab reads the log file, wraps it in a root element, groups its reports by
 * project and charts one line per project.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;
using System.Xml;
using System.IO;
using AlnoTo.Classes.Common;
using AlnoTo.Classes.Linecount;
using AlnoTo.Classes.Chart;

namespace AlnoTo
{
    public partial class Statistics : UserControl 
    {
        /// <summary>
        /// Null until the DTE property is set; every refresh path reads the solution through it, so
        /// it must be set before any button is used.
        /// </summary>
        private DTE2 m_dte;

        public Statistics()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it sets the interval of the timer created
            // there; a missing settings file or element throws out of the constructor.
            SetLoggingSettings();
            
        }

        public DTE2 DTE
        {
            get { return m_dte; }
            set { m_dte = value; }
        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Pages are matched by the Name values set in the designer, so renaming a page
            // silently disables its refresh.
            foreach (TabPage page in this.tabControl.TabPages)
            {
                if (page.Visible)
                {
                    switch (page.Name)
                    {
                        case "FilesPage":
                            this.RefreshFileAnalyse();
                            break;
                        case "LinesPage":
                            this.RefreshLineAnalyse();
                            break;
                        case "History":
                            this.ShowCodeLineHistory();
                            break;
                    }
                }
            }
        }

        private void ShowCodeLineHistory()
        {
            // The flag is false on the first call, so curves are cleared only from the second call
            // on, when earlier curves exist.
            if(this.bRefresh)
                this.CodeLinesGraphControl.GraphPane.CurveList.Clear();

            this.bRefresh = true;
            XmlDocument xmlDoc = new XmlDocument();
            bool firstTime = true;           
            // Copies the log into a sibling ".xml" file, inserting "<Reports>" after its first
            // line and appending "</Reports>". For lines "H", "<Report>…</Report>" the copy is
            // "H", "<Reports>", "<Report>…</Report>", "</Reports>", so the first line stays ahead
            // of the root element. An empty log yields only "</Reports>", which fails to load.
            using (StreamReader sr = new StreamReader(Setting.GetLogFile()))
            using (StreamWriter sw = new StreamWriter(Setting.GetLogFile() + ".xml", false))
            {
                while (!sr.EndOfStream)
                {
                    sw.WriteLine(sr.ReadLine());
                    if (firstTime)
                    {
                        sw.WriteLine("<Reports>");
                        firstTime = false;  
                    }
                }
                sw.WriteLine("</Reports>");
            }
            XmlNodeList xmlReportList;
            // The catch rethrows unchanged, so a malformed log surfaces to the caller of the click
            // handler.
            try
            {
                xmlDoc.Load(Setting.GetLogFile() + ".xml");
                xmlReportList = xmlDoc.GetElementsByTagName("Report");
            }
            catch (Exception)
            {
                throw;
            }
            Report report;
            Reports reports;
            Dictionary<string, Reports> projectReports = new Dictionary<string, Reports>();
            List<string> csprojList = new List<string>();
            // The maximum counts every Report node, but the value advances only for reports whose
            // project is in the solution.
            progressBar.Maximum = xmlReportList.Count;
            int iProgress = 0;
            foreach (XmlNode xmlNode in xmlReportList)
            {
                // Only entries naming a C# project of the current solution are kept; each kept
                // entry needs all seven child elements, since they are read without checks.
                if (this.Projects().ContainsKey(xmlNode["Project"].InnerText))
                {   
                    report = new Report();
                    report.AnalysedAt = Convert.ToDateTime(xmlNode["AnalysedAt"].InnerText);
                    report.NumberOfClassFiles = Convert.ToInt32(xmlNode["NumberOfClassFiles"].InnerText);
                    report.NumberOfCodeLines = Convert.ToInt32(xmlNode["NumberOfCodeLines"].InnerText);
                    report.NumberOfCommentLines = Convert.ToInt32(xmlNode["NumberOfCommentLines"].InnerText);
                    report.NumberOfEmptyLines = Convert.ToInt32(xmlNode["NumberOfEmptyLines"].InnerText);
                    report.NumberOfXMLLines = Convert.ToInt32(xmlNode["NumberOfXMLLines"].InnerText);
                    report.Project = xmlNode["Project"].InnerText;
                    // Groups reports per project; csprojList keeps the order in which projects
                    // first appear, which later sets each line's color index.
                    if (projectReports.ContainsKey(report.Project))
                    {
                        reports = projectReports[report.Project];
                        reports.ReportList.Add(report);
                    }
                    else
                    {
                        reports = new Reports();
                        reports.Project = report.Project;
                        reports.ReportList.Add(report);
                        projectReports.Add(report.Project, reports);
                        csprojList.Add(report.Project);
                    }
                    progressBar.Value = iProgress;
                    iProgress++;
                }
            }

            List<Line> Linelist = new List<Line>();
            iProgress = 0;
            progressBar.Maximum = csprojList.Count;
            Line line;
            foreach (string project in csprojList)
            {
                reports = projectReports[project];
                line = new AlnoTo.Classes.Chart.Line();
                line.Color = Setting.Color(iProgress);
                line.SymbolColor = Setting.Color(iProgress);
                line.SymbolType = ZedGraph.SymbolType.Circle;
                line.Title = reports.Project;
                foreach (Report pReport in reports.ReportList)
                {
                    // The X value is the digit "6" followed by two-digit month, day and hour: 3
                    // May at 14:00 gives "6050314", that is 6050314. Year and minutes are dropped,
                    // so reports from the same hour share an X value.
                    line.Points.Add(new Classes.Chart.Point(Convert.ToDouble(string.Format("6{0:00}{1:00}{2:00}", pReport.AnalysedAt.Month, pReport.AnalysedAt.Day, pReport.AnalysedAt.Hour)), Convert.ToDouble(pReport.NumberOfCodeLines)));  
                }
                Linelist.Add(line);
                progressBar.Value = iProgress;
                iProgress++;
            }

            // The chart object is not kept; it is given the graph control by reference together
            // with the built lines.
            new SingleYBarChart(ref this.CodeLinesGraphControl, "Codelines", "Time", "Number of lines", Linelist);
            progressBar.Value = 0;  
                      
        }

        private Dictionary<string, Project> Projects()
        {
            // The cache holds only C# projects but is compared with the total project count, so
            // any other project kind causes a rebuild on every call. A change that keeps the
            // count, such as a rename, leaves it stale.
            Solution solution = this.m_dte.Solution;
            if (solution.Projects.Count != myProjects.Count)
            {
                myProjects = new Dictionary<string, Project>();
                foreach (Project project in solution.Projects)
                {
                    if (project.Kind == VSLangProj.PrjKind.prjKindCSharpProject)
                        myProjects.Add(project.Name, project);
                }
            }

            return myProjects;
        }
        private void RefreshLineAnalyse()
        {
            // Unbinding first keeps the grid from showing the previous list while the reports are
            // rebuilt.
            this.gridLines.DataSource = null;
            Solution solution = this.m_dte.Solution;
            Report report;
            List<Report> reports = new List<Report>();
            progressBar.Maximum = solution.Projects.Count;
            int iProgress = 0;
            foreach (Project project in solution.Projects)
            {
                //Ignore websites 
                if (IsValidProject(project.Kind))
                {
                    report = new Report(project);
                    // BuildReport receives the same progress bar and status label that this loop
                    // updates per project.
                    report.BuildReport(ref this.progressBar, ref this.lblStatus);
                    reports.Add(report);
                }
                progressBar.Value = iProgress;
                iProgress++;
            }
            this.gridLines.DataSource = reports;
            progressBar.Value = 0;  
        }

        private void RefreshFileAnalyse()
        {
            // ScanItems accumulates into one searchResults dictionary across all projects; its
            // keys become the Filetype column and its values the counts.
            Analyse codeFileWalker = new Analyse();
            this.gridStatistics.DataSource = null;
            this.searchResultsObj.Clear();
            Solution solution = this.m_dte.Solution;
            this.progressBar.Maximum = solution.Projects.Count;
            foreach (Project project in solution.Projects)
            {
                codeFileWalker.ScanItems(project.ProjectItems);
                // One step per project, so the value reaches the maximum exactly once before being
                // reset.
                this.progressBar.Value += 1;
            }
            this.progressBar.Value = 0;
            this.progressBar.Maximum = codeFileWalker.searchResults.Keys.Count;

            foreach (string file in codeFileWalker.searchResults.Keys)
            {
                SearchResult resultObj = new SearchResult();
                resultObj.File = file;
                resultObj.Number = codeFileWalker.searchResults[file];
                this.searchResultsObj.Add(resultObj);

                this.progressBar.Value += 1;
            }
            this.progressBar.Value = 0;
            this.gridStatistics.DataSource = this.searchResultsObj;
        }

        /// <summary>
        /// Takes a project Kind GUID; only the C# and web developer project kinds pass, and
        /// solution folders and every other kind are skipped.
        /// </summary>
        private bool IsValidProject(string sGuid)
        {
            //Just Projects are interessting
            switch (sGuid)
            {
                case VSLangProj.PrjKind.prjKindCSharpProject://C#
                    return true;
                case @"{E24C65DC-7377-472b-9ABA-BC803B73C61A}": //VWD
                    return true;
                case Constants.vsProjectKindSolutionItems: //Solution folder
                    return false;
                default:
                    return false;
            }
        }

        private void SetLoggingSettings()
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Setting.GetSettingFile());
            // Reads the first LogFolder and LogIntervalInMinutes elements; a missing element makes
            // Item(0) null and throws.
            this.sLogFolder = xDoc.GetElementsByTagName("LogFolder").Item(0).InnerText;
            this.iLogInterval = Convert.ToInt32(xDoc.GetElementsByTagName("LogIntervalInMinutes").Item(0).InnerText);
            // Minutes to milliseconds: 5 gives 300000. A value of 0 or less throws, because a
            // Windows Forms timer needs a positive interval.
            this.snapper.Interval = this.iLogInterval * 60000;
            
        }
            
        private void btnStartLogging_Click(object sender, EventArgs e)
        {
            // Toggles the timer and reports the new state in the status label.
            if (this.snapper.Enabled)
            {
                this.snapper.Stop();
                this.snapper.Enabled = false;
                lblStatus.Text = "Log stopped";
            }
            else
            {
                this.snapper.Enabled = true;
                this.snapper.Start();
                lblStatus.Text = "Log started";
            }
        }

        private void CreateLogFile()
        {
            if (Directory.Exists(this.sLogFolder))
            {
                XmlDocument xDoc = new XmlDocument();
                XmlElement root = xDoc.CreateElement("LogEntry");                
            }
            else
            { 
                
            }

        }

        private void snapper_Tick(object sender, EventArgs e)
        {
            // A Windows Forms timer ticks on the UI thread, so the control stays unresponsive
            // while the scan runs.
            this.RefreshLineAnalyse(); 
        }         

        

    }
}
