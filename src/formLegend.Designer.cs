namespace StructuresPayItemStandardBuilder
{
    partial class formLegend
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
            this.triStateTreeView = new RikTheVeggie.TriStateTreeView();
            this.labelBoxes = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // triStateTreeView
            // 
            this.triStateTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.triStateTreeView.Location = new System.Drawing.Point(0, 0);
            this.triStateTreeView.Name = "triStateTreeView";
            this.triStateTreeView.Size = new System.Drawing.Size(484, 121);
            this.triStateTreeView.TabIndex = 0;
            // 
            // labelBoxes
            // 
            this.labelBoxes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelBoxes.Location = new System.Drawing.Point(0, 121);
            this.labelBoxes.Name = "labelBoxes";
            this.labelBoxes.Padding = new System.Windows.Forms.Padding(6);
            this.labelBoxes.Size = new System.Drawing.Size(484, 60);
            this.labelBoxes.TabIndex = 1;
            this.labelBoxes.Text = "Checked: the standard goes into the bridge\'s PDF and list.\r\nUnchecked: it is left out.\r\nMixed: some of the standards below are checked.";
            // 
            // formLegend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 181);
            this.Controls.Add(this.triStateTreeView);
            this.Controls.Add(this.labelBoxes);
            this.Name = "formLegend";
            this.Text = "Legend";
            this.ResumeLayout(false);

        }

        #endregion

        private RikTheVeggie.TriStateTreeView triStateTreeView;
        private System.Windows.Forms.Label labelBoxes;
    }
}
