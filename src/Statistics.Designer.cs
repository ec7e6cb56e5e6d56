namespace AlnoTo
{
    partial class Statistics
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.gridStatistics = new System.Windows.Forms.DataGridView();
            this.fileDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.searchResultBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnStartLogging = new System.Windows.Forms.ToolStripButton();
            this.snapper = new System.Windows.Forms.Timer(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.FilesPage = new System.Windows.Forms.TabPage();
            this.LinesPage = new System.Windows.Forms.TabPage();
            this.gridLines = new System.Windows.Forms.DataGridView();
            this.projectDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberOfClassFilesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberOfEmptyLinesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberOfCommentLinesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberOfXMLLinesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberOfCodeLinesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.analysedAtDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.History = new System.Windows.Forms.TabPage();
            this.CodeLinesGraphControl = new ZedGraph.ZedGraphControl();
            this.classFilesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStatistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchResultBindingSource)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.FilesPage.SuspendLayout();
            this.LinesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).BeginInit();
            this.History.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.classFilesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 257);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(376, 28);
            this.statusStrip1.TabIndex = 5;
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(100, 22);
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 23);
            // 
            // gridStatistics
            // 
            this.gridStatistics.AllowUserToAddRows = false;
            this.gridStatistics.AllowUserToDeleteRows = false;
            this.gridStatistics.AutoGenerateColumns = false;
            this.gridStatistics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridStatistics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fileDataGridViewTextBoxColumn,
            this.numberDataGridViewTextBoxColumn});
            this.gridStatistics.DataSource = this.searchResultBindingSource;
            this.gridStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridStatistics.Location = new System.Drawing.Point(3, 3);
            this.gridStatistics.Name = "gridStatistics";
            this.gridStatistics.ReadOnly = true;
            this.gridStatistics.Size = new System.Drawing.Size(362, 200);
            this.gridStatistics.TabIndex = 4;
            // 
            // fileDataGridViewTextBoxColumn
            // 
            this.fileDataGridViewTextBoxColumn.DataPropertyName = "File";
            this.fileDataGridViewTextBoxColumn.HeaderText = "Filetype";
            this.fileDataGridViewTextBoxColumn.Name = "fileDataGridViewTextBoxColumn";
            this.fileDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // numberDataGridViewTextBoxColumn
            // 
            this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
            this.numberDataGridViewTextBoxColumn.HeaderText = "Counted";
            this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
            this.numberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // searchResultBindingSource
            // 
            this.searchResultBindingSource.DataSource = typeof(AlnoTo.Classes.Common.SearchResult);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.btnStartLogging});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(376, 25);
            this.toolStrip1.TabIndex = 3;
            // 
            // btnRefresh
            // 
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRefresh.Image = global::AlnoTo.myCommandBar.CommandBar.refresh;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(23, 22);
            this.btnRefresh.ToolTipText = "Refresh list..";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnStartLogging
            // 
            this.btnStartLogging.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStartLogging.Image = global::AlnoTo.myCommandBar.CommandBar.clock;
            this.btnStartLogging.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStartLogging.Name = "btnStartLogging";
            this.btnStartLogging.Size = new System.Drawing.Size(23, 22);
            this.btnStartLogging.ToolTipText = "Start logging";
            this.btnStartLogging.Click += new System.EventHandler(this.btnStartLogging_Click);
            // 
            // snapper
            // 
            this.snapper.Tick += new System.EventHandler(this.snapper_Tick);
            // 
            // tabControl
            // 
            this.tabControl.AllowDrop = true;
            this.tabControl.Controls.Add(this.FilesPage);
            this.tabControl.Controls.Add(this.LinesPage);
            this.tabControl.Controls.Add(this.History);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 25);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(376, 232);
            this.tabControl.TabIndex = 6;
            // 
            // FilesPage
            // 
            this.FilesPage.Controls.Add(this.gridStatistics);
            this.FilesPage.Location = new System.Drawing.Point(4, 22);
            this.FilesPage.Name = "FilesPage";
            this.FilesPage.Padding = new System.Windows.Forms.Padding(3);
            this.FilesPage.Size = new System.Drawing.Size(368, 206);
            this.FilesPage.TabIndex = 0;
            this.FilesPage.Text = "Files";
            this.FilesPage.UseVisualStyleBackColor = true;
            // 
            // LinesPage
            // 
            this.LinesPage.Controls.Add(this.gridLines);
            this.LinesPage.Location = new System.Drawing.Point(4, 22);
            this.LinesPage.Name = "LinesPage";
            this.LinesPage.Padding = new System.Windows.Forms.Padding(3);
            this.LinesPage.Size = new System.Drawing.Size(368, 206);
            this.LinesPage.TabIndex = 1;
            this.LinesPage.Text = "Lines";
            this.LinesPage.UseVisualStyleBackColor = true;
            // 
            // gridLines
            // 
            this.gridLines.AllowUserToAddRows = false;
            this.gridLines.AllowUserToDeleteRows = false;
            this.gridLines.AutoGenerateColumns = false;
            this.gridLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.projectDataGridViewTextBoxColumn,
            this.numberOfClassFilesDataGridViewTextBoxColumn,
            this.numberOfEmptyLinesDataGridViewTextBoxColumn,
            this.numberOfCommentLinesDataGridViewTextBoxColumn,
            this.numberOfXMLLinesDataGridViewTextBoxColumn,
            this.numberOfCodeLinesDataGridViewTextBoxColumn,
            this.analysedAtDataGridViewTextBoxColumn});
            this.gridLines.DataSource = this.reportBindingSource;
            this.gridLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLines.Location = new System.Drawing.Point(3, 3);
            this.gridLines.Name = "gridLines";
            this.gridLines.ReadOnly = true;
            this.gridLines.Size = new System.Drawing.Size(362, 200);
            this.gridLines.TabIndex = 5;
            // 
            // projectDataGridViewTextBoxColumn
            // 
            this.projectDataGridViewTextBoxColumn.DataPropertyName = "Project";
            this.projectDataGridViewTextBoxColumn.HeaderText = "Project";
            this.projectDataGridViewTextBoxColumn.Name = "projectDataGridViewTextBoxColumn";
            this.projectDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // numberOfClassFilesDataGridViewTextBoxColumn
            // 
            this.numberOfClassFilesDataGridViewTextBoxColumn.DataPropertyName = "NumberOfClassFiles";
            this.numberOfClassFilesDataGridViewTextBoxColumn.HeaderText = "ClassFiles";
            this.numberOfClassFilesDataGridViewTextBoxColumn.Name = "numberOfClassFilesDataGridViewTextBoxColumn";
            this.numberOfClassFilesDataGridViewTextBoxColumn.ReadOnly = true;
            this.numberOfClassFilesDataGridViewTextBoxColumn.Width = 60;
            // 
            // numberOfEmptyLinesDataGridViewTextBoxColumn
            // 
            this.numberOfEmptyLinesDataGridViewTextBoxColumn.DataPropertyName = "NumberOfEmptyLines";
            this.numberOfEmptyLinesDataGridViewTextBoxColumn.HeaderText = "Empty";
            this.numberOfEmptyLinesDataGridViewTextBoxColumn.Name = "numberOfEmptyLinesDataGridViewTextBoxColumn";
            this.numberOfEmptyLinesDataGridViewTextBoxColumn.ReadOnly = true;
            this.numberOfEmptyLinesDataGridViewTextBoxColumn.Width = 60;
            // 
            // numberOfCommentLinesDataGridViewTextBoxColumn
            // 
            this.numberOfCommentLinesDataGridViewTextBoxColumn.DataPropertyName = "NumberOfCommentLines";
            this.numberOfCommentLinesDataGridViewTextBoxColumn.HeaderText = "Comment";
            this.numberOfCommentLinesDataGridViewTextBoxColumn.Name = "numberOfCommentLinesDataGridViewTextBoxColumn";
            this.numberOfCommentLinesDataGridViewTextBoxColumn.ReadOnly = true;
            this.numberOfCommentLinesDataGridViewTextBoxColumn.Width = 60;
            // 
            // numberOfXMLLinesDataGridViewTextBoxColumn
            // 
            this.numberOfXMLLinesDataGridViewTextBoxColumn.DataPropertyName = "NumberOfXMLLines";
            this.numberOfXMLLinesDataGridViewTextBoxColumn.HeaderText = "XML";
            this.numberOfXMLLinesDataGridViewTextBoxColumn.Name = "numberOfXMLLinesDataGridViewTextBoxColumn";
            this.numberOfXMLLinesDataGridViewTextBoxColumn.ReadOnly = true;
            this.numberOfXMLLinesDataGridViewTextBoxColumn.Width = 60;
            // 
            // numberOfCodeLinesDataGridViewTextBoxColumn
            // 
            this.numberOfCodeLinesDataGridViewTextBoxColumn.DataPropertyName = "NumberOfCodeLines";
            this.numberOfCodeLinesDataGridViewTextBoxColumn.HeaderText = "Code";
            this.numberOfCodeLinesDataGridViewTextBoxColumn.Name = "numberOfCodeLinesDataGridViewTextBoxColumn";
            this.numberOfCodeLinesDataGridViewTextBoxColumn.ReadOnly = true;
            this.numberOfCodeLinesDataGridViewTextBoxColumn.Width = 60;
            // 
            // analysedAtDataGridViewTextBoxColumn
            // 
            this.analysedAtDataGridViewTextBoxColumn.DataPropertyName = "AnalysedAt";
            this.analysedAtDataGridViewTextBoxColumn.HeaderText = "AnalysedAt";
            this.analysedAtDataGridViewTextBoxColumn.Name = "analysedAtDataGridViewTextBoxColumn";
            this.analysedAtDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // reportBindingSource
            // 
            this.reportBindingSource.DataSource = typeof(AlnoTo.Classes.Linecount.Report);
            // 
            // History
            // 
            this.History.Controls.Add(this.CodeLinesGraphControl);
            this.History.Location = new System.Drawing.Point(4, 22);
            this.History.Name = "History";
            this.History.Padding = new System.Windows.Forms.Padding(3);
            this.History.Size = new System.Drawing.Size(368, 206);
            this.History.TabIndex = 2;
            this.History.Text = "History";
            this.History.UseVisualStyleBackColor = true;
            // 
            // CodeLinesGraphControl
            // 
            this.CodeLinesGraphControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CodeLinesGraphControl.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.CodeLinesGraphControl.EditModifierKeys = System.Windows.Forms.Keys.Alt;
            this.CodeLinesGraphControl.IsAutoScrollRange = false;
            this.CodeLinesGraphControl.IsEnableHEdit = false;
            this.CodeLinesGraphControl.IsEnableHPan = true;
            this.CodeLinesGraphControl.IsEnableHZoom = true;
            this.CodeLinesGraphControl.IsEnableVEdit = false;
            this.CodeLinesGraphControl.IsEnableVPan = true;
            this.CodeLinesGraphControl.IsEnableVZoom = true;
            this.CodeLinesGraphControl.IsPrintFillPage = true;
            this.CodeLinesGraphControl.IsPrintKeepAspectRatio = true;
            this.CodeLinesGraphControl.IsScrollY2 = false;
            this.CodeLinesGraphControl.IsShowContextMenu = true;
            this.CodeLinesGraphControl.IsShowCopyMessage = true;
            this.CodeLinesGraphControl.IsShowCursorValues = false;
            this.CodeLinesGraphControl.IsShowHScrollBar = false;
            this.CodeLinesGraphControl.IsShowPointValues = false;
            this.CodeLinesGraphControl.IsShowVScrollBar = false;
            this.CodeLinesGraphControl.IsSynchronizeXAxes = false;
            this.CodeLinesGraphControl.IsSynchronizeYAxes = false;
            this.CodeLinesGraphControl.IsZoomOnMouseCenter = false;
            this.CodeLinesGraphControl.LinkButtons = System.Windows.Forms.MouseButtons.Left;
            this.CodeLinesGraphControl.LinkModifierKeys = System.Windows.Forms.Keys.Alt;
            this.CodeLinesGraphControl.Location = new System.Drawing.Point(3, 3);
            this.CodeLinesGraphControl.Name = "CodeLinesGraphControl";
            this.CodeLinesGraphControl.PanButtons = System.Windows.Forms.MouseButtons.Left;
            this.CodeLinesGraphControl.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
            this.CodeLinesGraphControl.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.CodeLinesGraphControl.PanModifierKeys2 = System.Windows.Forms.Keys.None;
            this.CodeLinesGraphControl.PointDateFormat = "g";
            this.CodeLinesGraphControl.PointValueFormat = "G";
            this.CodeLinesGraphControl.ScrollMaxX = 0;
            this.CodeLinesGraphControl.ScrollMaxY = 0;
            this.CodeLinesGraphControl.ScrollMaxY2 = 0;
            this.CodeLinesGraphControl.ScrollMinX = 0;
            this.CodeLinesGraphControl.ScrollMinY = 0;
            this.CodeLinesGraphControl.ScrollMinY2 = 0;
            this.CodeLinesGraphControl.Size = new System.Drawing.Size(362, 200);
            this.CodeLinesGraphControl.TabIndex = 0;
            this.CodeLinesGraphControl.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
            this.CodeLinesGraphControl.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
            this.CodeLinesGraphControl.ZoomModifierKeys = System.Windows.Forms.Keys.None;
            this.CodeLinesGraphControl.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
            this.CodeLinesGraphControl.ZoomStepFraction = 0.1;
            // 
            // classFilesBindingSource
            // 
            this.classFilesBindingSource.DataMember = "ClassFiles";
            this.classFilesBindingSource.DataSource = this.reportBindingSource;
            // 
            // Statistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Statistics";
            this.Size = new System.Drawing.Size(376, 285);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchResultBindingSource)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.FilesPage.ResumeLayout(false);
            this.LinesPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).EndInit();
            this.History.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.classFilesBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.DataGridView gridStatistics;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.BindingSource searchResultBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private System.Windows.Forms.Timer snapper;
        private System.Windows.Forms.ToolStripButton btnStartLogging;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage FilesPage;
        private System.Windows.Forms.TabPage LinesPage;
        private System.Windows.Forms.DataGridView gridLines;
        private System.Windows.Forms.BindingSource reportBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn projectDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberOfClassFilesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberOfEmptyLinesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberOfCommentLinesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberOfXMLLinesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberOfCodeLinesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn analysedAtDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource classFilesBindingSource;
        private System.Windows.Forms.TabPage History;
        private ZedGraph.ZedGraphControl CodeLinesGraphControl;
        private System.Collections.Generic.List<Classes.Common.SearchResult> searchResultsObj = new System.Collections.Generic.List<Classes.Common.SearchResult>();
        private bool bRefresh = false;
        private System.Collections.Generic.Dictionary<string, EnvDTE.Project> myProjects = new System.Collections.Generic.Dictionary<string, EnvDTE.Project>();
        private string sLogFolder = @"c:\";
        private int iLogInterval = 1;
 
    }
}
