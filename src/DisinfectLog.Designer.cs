namespace TalvoVio
{
    partial class DisinfectLog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblHeading = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.hsbGraph = new System.Windows.Forms.HScrollBar();
            this.lblDisinfectDate = new System.Windows.Forms.Label();
            this.lblFail = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.Location = new System.Drawing.Point(-3, 24);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(295, 42);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "label1";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(292, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSave});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "File";
            // 
            // mnuSave
            // 
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.Size = new System.Drawing.Size(152, 22);
            this.mnuSave.Text = "Save";
            this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // hsbGraph
            // 
            this.hsbGraph.Location = new System.Drawing.Point(9, 294);
            this.hsbGraph.Name = "hsbGraph";
            this.hsbGraph.Size = new System.Drawing.Size(274, 16);
            this.hsbGraph.TabIndex = 2;
            this.hsbGraph.ValueChanged += new System.EventHandler(this.hsbGraph_ValueChanged);
            // 
            // lblDisinfectDate
            // 
            this.lblDisinfectDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisinfectDate.Location = new System.Drawing.Point(9, 53);
            this.lblDisinfectDate.Name = "lblDisinfectDate";
            this.lblDisinfectDate.Size = new System.Drawing.Size(274, 23);
            this.lblDisinfectDate.TabIndex = 3;
            this.lblDisinfectDate.Text = "label1";
            this.lblDisinfectDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFail
            // 
            this.lblFail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFail.Location = new System.Drawing.Point(6, 76);
            this.lblFail.Name = "lblFail";
            this.lblFail.Size = new System.Drawing.Size(274, 17);
            this.lblFail.TabIndex = 4;
            this.lblFail.Text = "label2";
            // 
            // DisinfectLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 355);
            this.Controls.Add(this.lblFail);
            this.Controls.Add(this.lblDisinfectDate);
            this.Controls.Add(this.hsbGraph);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "DisinfectLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DisinfectLog";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DisinfectLog_Paint);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.HScrollBar hsbGraph;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
        private System.Windows.Forms.Label lblDisinfectDate;
        private System.Windows.Forms.Label lblFail;
    }
}
