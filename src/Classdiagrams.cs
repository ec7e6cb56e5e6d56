/*
 * User control that, on a refresh click, passes the items of each project in the DTE's open
 * solution to one Analyse instance and binds that instance's DiagramsList to the grid. DTE must be
 * set before the first click.
 */
using System;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;
using AlnoTo.Classes.Common;

namespace AlnoTo
{
    public partial class Classdiagrams : UserControl
    {
        private DTE2 m_dte;

        public Classdiagrams()
        {
            InitializeComponent();
        }

        public DTE2 DTE
        {
            get { return m_dte; }
            set { m_dte = value; }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Analyse diagramWalker = new Analyse();
            foreach (Project project in this.m_dte.Solution.Projects)
            {
                diagramWalker.ScanItems(project.ProjectItems);
            }
            this.gridDiagrams.DataSource = diagramWalker.DiagramsList;
        }
    }
}
