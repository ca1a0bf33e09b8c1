namespace StructuresPayItemStandardBuilder
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.buttonPayItemFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPayItemFile = new System.Windows.Forms.TextBox();
            this.buttonProcess = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.textBoxPDFFilename = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblActiveProject = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnSelectNone = new System.Windows.Forms.Button();
            this.btnExpandAll = new System.Windows.Forms.Button();
            this.btnShrinkAll = new System.Windows.Forms.Button();
            this.btnAddStandard = new System.Windows.Forms.Button();
            this.contextMenuStripAddStandard = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipPayitemFile = new System.Windows.Forms.ToolTip(this.components);
            this.comboBoxYear = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonAddBridge = new System.Windows.Forms.Button();
            this.checkBoxIncludeCrosswalk = new System.Windows.Forms.CheckBox();
            this.checkBoxShowEmptyPayitems = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxMonth = new System.Windows.Forms.ComboBox();
            this.labelStandardsYear = new System.Windows.Forms.Label();
            this.contextMenuStripAddStandard.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPayItemFile
            // 
            this.buttonPayItemFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPayItemFile.Location = new System.Drawing.Point(697, 37);
            this.buttonPayItemFile.Name = "buttonPayItemFile";
            this.buttonPayItemFile.Size = new System.Drawing.Size(75, 23);
            this.buttonPayItemFile.TabIndex = 0;
            this.buttonPayItemFile.Text = "Browse...";
            this.buttonPayItemFile.UseVisualStyleBackColor = true;
            this.buttonPayItemFile.Click += new System.EventHandler(this.buttonPayItemFile_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Payitem File:";
            // 
            // textBoxPayItemFile
            // 
            this.textBoxPayItemFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPayItemFile.Enabled = false;
            this.textBoxPayItemFile.Location = new System.Drawing.Point(100, 40);
            this.textBoxPayItemFile.Name = "textBoxPayItemFile";
            this.textBoxPayItemFile.Size = new System.Drawing.Size(591, 20);
            this.textBoxPayItemFile.TabIndex = 2;
            this.toolTipPayitemFile.SetToolTip(this.textBoxPayItemFile, "Select TRANP*RT payitem xml file");
            this.textBoxPayItemFile.TextChanged += new System.EventHandler(this.textBoxPayItemFile_TextChanged);
            // 
            // buttonProcess
            // 
            this.buttonProcess.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonProcess.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonProcess.Location = new System.Drawing.Point(642, 581);
            this.buttonProcess.Name = "buttonProcess";
            this.buttonProcess.Size = new System.Drawing.Size(62, 23);
            this.buttonProcess.TabIndex = 4;
            this.buttonProcess.Text = "Process";
            this.buttonProcess.UseVisualStyleBackColor = true;
            this.buttonProcess.Click += new System.EventHandler(this.buttonProcess_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(710, 581);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(62, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Location = new System.Drawing.Point(14, 565);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(24, 13);
            this.lblStatus.TabIndex = 7;
            this.lblStatus.Text = "test";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressBar1.Location = new System.Drawing.Point(13, 542);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(757, 13);
            this.progressBar1.TabIndex = 8;
            this.progressBar1.Visible = false;
            // 
            // textBoxPDFFilename
            // 
            this.textBoxPDFFilename.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxPDFFilename.Location = new System.Drawing.Point(97, 516);
            this.textBoxPDFFilename.Name = "textBoxPDFFilename";
            this.textBoxPDFFilename.Size = new System.Drawing.Size(594, 20);
            this.textBoxPDFFilename.TabIndex = 9;
            this.textBoxPDFFilename.TextChanged += new System.EventHandler(this.textBoxPDFFilename_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 521);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Output Folder:";
            // 
            // lblActiveProject
            // 
            this.lblActiveProject.AutoSize = true;
            this.lblActiveProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActiveProject.Location = new System.Drawing.Point(12, 68);
            this.lblActiveProject.Name = "lblActiveProject";
            this.lblActiveProject.Size = new System.Drawing.Size(84, 17);
            this.lblActiveProject.TabIndex = 11;
            this.lblActiveProject.Text = "Project ID:";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBrowse.Location = new System.Drawing.Point(694, 515);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(78, 23);
            this.btnBrowse.TabIndex = 12;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelectAll.Location = new System.Drawing.Point(17, 450);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll.TabIndex = 13;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelectNone.Location = new System.Drawing.Point(98, 450);
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(75, 23);
            this.btnSelectNone.TabIndex = 14;
            this.btnSelectNone.Text = "Select None";
            this.btnSelectNone.UseVisualStyleBackColor = true;
            this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnExpandAll.Location = new System.Drawing.Point(179, 450);
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Size = new System.Drawing.Size(75, 23);
            this.btnExpandAll.TabIndex = 15;
            this.btnExpandAll.Text = "Expand All";
            this.btnExpandAll.UseVisualStyleBackColor = true;
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // btnShrinkAll
            // 
            this.btnShrinkAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnShrinkAll.Location = new System.Drawing.Point(260, 450);
            this.btnShrinkAll.Name = "btnShrinkAll";
            this.btnShrinkAll.Size = new System.Drawing.Size(75, 23);
            this.btnShrinkAll.TabIndex = 16;
            this.btnShrinkAll.Text = "Shrink All";
            this.btnShrinkAll.UseVisualStyleBackColor = true;
            this.btnShrinkAll.Click += new System.EventHandler(this.btnShrinkAll_Click);
            // 
            // btnAddStandard
            // 
            this.btnAddStandard.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddStandard.Location = new System.Drawing.Point(444, 450);
            this.btnAddStandard.Name = "btnAddStandard";
            this.btnAddStandard.Size = new System.Drawing.Size(90, 23);
            this.btnAddStandard.TabIndex = 17;
            this.btnAddStandard.Text = "Add Standard";
            this.btnAddStandard.UseVisualStyleBackColor = true;
            this.btnAddStandard.Click += new System.EventHandler(this.btnAddStandard_Click);
            // 
            // contextMenuStripAddStandard
            // 
            this.contextMenuStripAddStandard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addStandardToolStripMenuItem});
            this.contextMenuStripAddStandard.Name = "contextMenuStripAddStandard";
            this.contextMenuStripAddStandard.Size = new System.Drawing.Size(147, 26);
            // 
            // addStandardToolStripMenuItem
            // 
            this.addStandardToolStripMenuItem.Name = "addStandardToolStripMenuItem";
            this.addStandardToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.addStandardToolStripMenuItem.Text = "Add Standard";
            this.addStandardToolStripMenuItem.Click += new System.EventHandler(this.addStandardToolStripMenuItem_Click);
            // 
            // toolTipPayitemFile
            // 
            this.toolTipPayitemFile.AutomaticDelay = 200;
            // 
            // comboBoxYear
            // 
            this.comboBoxYear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxYear.FormattingEnabled = true;
            this.comboBoxYear.Items.AddRange(new object[] {
            "a",
            "b",
            "c"});
            this.comboBoxYear.Location = new System.Drawing.Point(179, 487);
            this.comboBoxYear.Name = "comboBoxYear";
            this.comboBoxYear.Size = new System.Drawing.Size(105, 21);
            this.comboBoxYear.TabIndex = 20;
            this.comboBoxYear.SelectedIndexChanged += new System.EventHandler(this.comboBoxYear_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 496);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Letting Date:";
            // 
            // buttonAddBridge
            // 
            this.buttonAddBridge.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonAddBridge.Location = new System.Drawing.Point(540, 450);
            this.buttonAddBridge.Name = "buttonAddBridge";
            this.buttonAddBridge.Size = new System.Drawing.Size(90, 23);
            this.buttonAddBridge.TabIndex = 22;
            this.buttonAddBridge.Text = "Add Bridge";
            this.buttonAddBridge.UseVisualStyleBackColor = true;
            this.buttonAddBridge.Click += new System.EventHandler(this.buttonAddBridge_Click);
            // 
            // checkBoxIncludeCrosswalk
            // 
            this.checkBoxIncludeCrosswalk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxIncludeCrosswalk.AutoSize = true;
            this.checkBoxIncludeCrosswalk.Location = new System.Drawing.Point(637, 454);
            this.checkBoxIncludeCrosswalk.Name = "checkBoxIncludeCrosswalk";
            this.checkBoxIncludeCrosswalk.Size = new System.Drawing.Size(142, 17);
            this.checkBoxIncludeCrosswalk.TabIndex = 23;
            this.checkBoxIncludeCrosswalk.Text = "Include Crosswalk PDF?";
            this.checkBoxIncludeCrosswalk.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowEmptyPayitems
            // 
            this.checkBoxShowEmptyPayitems.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxShowEmptyPayitems.AutoSize = true;
            this.checkBoxShowEmptyPayitems.Location = new System.Drawing.Point(179, 585);
            this.checkBoxShowEmptyPayitems.Name = "checkBoxShowEmptyPayitems";
            this.checkBoxShowEmptyPayitems.Size = new System.Drawing.Size(305, 17);
            this.checkBoxShowEmptyPayitems.TabIndex = 18;
            this.checkBoxShowEmptyPayitems.Text = "Show bridge payitems with no matching structures standard";
            this.checkBoxShowEmptyPayitems.UseVisualStyleBackColor = true;
            this.checkBoxShowEmptyPayitems.Visible = false;
            this.checkBoxShowEmptyPayitems.CheckStateChanged += new System.EventHandler(this.checkBoxShowEmptyPayitems_CheckStateChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 26;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.legendToolStripMenuItem,
            this.viewHelpToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // legendToolStripMenuItem
            // 
            this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
            this.legendToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.legendToolStripMenuItem.Text = "Legend";
            this.legendToolStripMenuItem.Click += new System.EventHandler(this.legendToolStripMenuItem_Click);
            // 
            // viewHelpToolStripMenuItem
            // 
            this.viewHelpToolStripMenuItem.Name = "viewHelpToolStripMenuItem";
            this.viewHelpToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.viewHelpToolStripMenuItem.Text = "View Help";
            this.viewHelpToolStripMenuItem.Click += new System.EventHandler(this.viewHelpToolStripMenuItem_Click);
            // 
            // comboBoxMonth
            // 
            this.comboBoxMonth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMonth.FormattingEnabled = true;
            this.comboBoxMonth.Items.AddRange(new object[] {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.comboBoxMonth.Location = new System.Drawing.Point(96, 487);
            this.comboBoxMonth.Name = "comboBoxMonth";
            this.comboBoxMonth.Size = new System.Drawing.Size(77, 21);
            this.comboBoxMonth.TabIndex = 27;
            this.comboBoxMonth.SelectedIndexChanged += new System.EventHandler(this.comboBoxMonth_SelectedIndexChanged);
            // 
            // labelStandardsYear
            // 
            this.labelStandardsYear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelStandardsYear.AutoSize = true;
            this.labelStandardsYear.Location = new System.Drawing.Point(301, 495);
            this.labelStandardsYear.Name = "labelStandardsYear";
            this.labelStandardsYear.Size = new System.Drawing.Size(35, 13);
            this.labelStandardsYear.TabIndex = 28;
            this.labelStandardsYear.Text = "label4";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 611);
            this.Controls.Add(this.labelStandardsYear);
            this.Controls.Add(this.comboBoxMonth);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.checkBoxIncludeCrosswalk);
            this.Controls.Add(this.buttonAddBridge);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxYear);
            this.Controls.Add(this.checkBoxShowEmptyPayitems);
            this.Controls.Add(this.btnAddStandard);
            this.Controls.Add(this.btnShrinkAll);
            this.Controls.Add(this.btnExpandAll);
            this.Controls.Add(this.btnSelectNone);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblActiveProject);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxPDFFilename);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonProcess);
            this.Controls.Add(this.textBoxPayItemFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonPayItemFile);
            this.Controls.Add(this.progressBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 626);
            this.Name = "MainForm";
            this.Text = "Structures Standard Plans Packager";
            this.contextMenuStripAddStandard.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonPayItemFile;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Disabled in the designer, so only the Browse button fills it. Its TextChanged handler
        /// re-runs validateData.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPayItemFile;
        private System.Windows.Forms.Button buttonProcess;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// Holds the output folder, not a file name. Process is enabled only when it names an
        /// existing folder.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPDFFilename;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblActiveProject;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnSelectNone;
        private System.Windows.Forms.Button btnExpandAll;
        private System.Windows.Forms.Button btnShrinkAll;
        private System.Windows.Forms.Button btnAddStandard;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAddStandard;
        private System.Windows.Forms.ToolStripMenuItem addStandardToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTipPayitemFile;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The constructor clears the designer items and refills this list from the uri setting.
        /// Index 0 is the year checked for "not released yet".
        /// </summary>
        public System.Windows.Forms.ComboBox comboBoxYear;
        private System.Windows.Forms.Button buttonAddBridge;
        private System.Windows.Forms.CheckBox checkBoxIncludeCrosswalk;
        /// <summary>
        /// Hidden and unchecked, so pay items without standards stay out of the tree.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxShowEmptyPayitems;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewHelpToolStripMenuItem;
        /// <summary>
        /// Items run January to December, and setCurrentUri relies on indexes 0 to 5 being January
        /// to June.
        /// </summary>
        public System.Windows.Forms.ComboBox comboBoxMonth;
        private System.Windows.Forms.Label labelStandardsYear;
    }
}
