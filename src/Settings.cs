/*
 * User control that fills both text boxes from Setting when it is created and writes their text
 * back to Setting when Save is clicked.
 */
using System;
using System.Windows.Forms;
using EnvDTE80;
using AlnoTo.Classes.Common;

namespace AlnoTo
{
    public partial class Settings : UserControl
    {
        private DTE2 m_dte;

        public Settings()
        {
            InitializeComponent();
            this.txtSettingFile.Text = Setting.GetSettingFile();
            this.txtLogFile.Text = Setting.GetLogFile();
        }

        public DTE2 DTE
        {
            get { return m_dte; }
            set { m_dte = value; }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Text is stored as typed, even if empty; nothing here checks that the files exist.
            Setting.SetSettingFile(this.txtSettingFile.Text);
            Setting.SetLogFile(this.txtLogFile.Text);
        }
    }
}
