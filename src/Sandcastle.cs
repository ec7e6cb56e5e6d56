/*
 * User control whose Generate button loads the settings XML from the path Setting gives, resets
 * the progress bar and hands the document, bar and status label to GenerateHelp.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using EnvDTE80;
using AlnoTo.Classes.Common;

namespace AlnoTo
{
    public partial class Sandcastle : UserControl
    {
        private DTE2 m_dte;

        public Sandcastle()
        {
            InitializeComponent();
        }

        public DTE2 DTE
        {
            get { return m_dte; }
            set { m_dte = value; }
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            XmlDocument settingsDocument = new XmlDocument();
            settingsDocument.Load(Setting.GetSettingFile());
            // GenerateHelp counts on from the bar's value, so a second run starts from zero.
            this.progressBar.Value = 0;
            // The GenerateHelp object is discarded at once; only its constructor is called.
            new GenerateHelp(settingsDocument, ref this.progressBar, ref this.lblStatus);
        }
    }
}
