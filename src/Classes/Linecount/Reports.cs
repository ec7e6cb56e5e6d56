/*
 * Pairs a project name with a public, caller-filled list of Report entries; it holds data only.
 */
using System.Collections.Generic;
using AlnoTo.Classes.Common;
using System.Xml.XPath;
using AlnoTo.Classes.Debug;

namespace AlnoTo.Classes.Linecount
{
    class Reports
    {
        private string _pProject;

        public string Project
        {
            get { return _pProject; }
            set { _pProject = value; }
        }

        public List<Report> ReportList = new List<Report>();
    }
}
