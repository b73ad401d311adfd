namespace TalvoVio
{
    partial class Disinfection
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
            this.components = new System.ComponentModel.Container();
            this.lblHeading = new System.Windows.Forms.Label();
            this.btnArm = new System.Windows.Forms.Button();
            this.btnTrigger = new System.Windows.Forms.Button();
            this.btnLog = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtLight = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisinfection = new System.Windows.Forms.ToolStripMenuItem();
            this.stuffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.txtTimer = new System.Windows.Forms.TextBox();
            this.lblHint = new System.Windows.Forms.Label();
            this.lblLastDisinfection = new System.Windows.Forms.Label();
            this.lblBy = new System.Windows.Forms.Label();
            this.txtSending = new System.Windows.Forms.TextBox();
            this.lblDisinfectedWhen = new System.Windows.Forms.Label();
            this.lblDisinfector = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.Location = new System.Drawing.Point(-2, 29);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(294, 51);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "label1";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnArm
            // 
            this.btnArm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnArm.Location = new System.Drawing.Point(42, 117);
            this.btnArm.Name = "btnArm";
            this.btnArm.Size = new System.Drawing.Size(75, 23);
            this.btnArm.TabIndex = 1;
            this.btnArm.Text = "button1";
            this.btnArm.UseVisualStyleBackColor = true;
            this.btnArm.Click += new System.EventHandler(this.btnArm_Click);
            // 
            // btnTrigger
            // 
            this.btnTrigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTrigger.Location = new System.Drawing.Point(176, 117);
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.Size = new System.Drawing.Size(75, 23);
            this.btnTrigger.TabIndex = 2;
            this.btnTrigger.Text = "button2";
            this.btnTrigger.UseVisualStyleBackColor = true;
            this.btnTrigger.Click += new System.EventHandler(this.btnTrigger_Click);
            // 
            // btnLog
            // 
            this.btnLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLog.Location = new System.Drawing.Point(12, 289);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(105, 23);
            this.btnLog.TabIndex = 3;
            this.btnLog.Text = "button3";
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(176, 289);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(104, 23);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "button4";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtLight
            // 
            this.txtLight.Location = new System.Drawing.Point(122, 83);
            this.txtLight.Name = "txtLight";
            this.txtLight.Size = new System.Drawing.Size(49, 20);
            this.txtLight.TabIndex = 5;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuDisinfection});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(292, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit});
            this.mnuFile.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(103, 22);
            this.mnuExit.Text = "&Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuDisinfection
            // 
            this.mnuDisinfection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stuffToolStripMenuItem});
            this.mnuDisinfection.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.mnuDisinfection.Name = "mnuDisinfection";
            this.mnuDisinfection.Size = new System.Drawing.Size(74, 20);
            this.mnuDisinfection.Text = "&Disinfection";
            this.mnuDisinfection.Click += new System.EventHandler(this.mnuDisinfect_Click);
            // 
            // stuffToolStripMenuItem
            // 
            this.stuffToolStripMenuItem.Name = "stuffToolStripMenuItem";
            this.stuffToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.stuffToolStripMenuItem.Text = "Stuff";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // txtTimer
            // 
            this.txtTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTimer.Location = new System.Drawing.Point(117, 204);
            this.txtTimer.Multiline = true;
            this.txtTimer.Name = "txtTimer";
            this.txtTimer.Size = new System.Drawing.Size(60, 51);
            this.txtTimer.TabIndex = 7;
            this.txtTimer.Text = "10";
            this.txtTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimer.Visible = false;
            // 
            // lblHint
            // 
            this.lblHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHint.Location = new System.Drawing.Point(57, 156);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(203, 45);
            this.lblHint.TabIndex = 8;
            this.lblHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLastDisinfection
            // 
            this.lblLastDisinfection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastDisinfection.Location = new System.Drawing.Point(39, 178);
            this.lblLastDisinfection.Name = "lblLastDisinfection";
            this.lblLastDisinfection.Size = new System.Drawing.Size(114, 23);
            this.lblLastDisinfection.TabIndex = 9;
            this.lblLastDisinfection.Text = "Last Disinfection";
            this.lblLastDisinfection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBy
            // 
            this.lblBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBy.Location = new System.Drawing.Point(118, 220);
            this.lblBy.Name = "lblBy";
            this.lblBy.Size = new System.Drawing.Size(35, 23);
            this.lblBy.TabIndex = 11;
            this.lblBy.Text = "by";
            this.lblBy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSending
            // 
            this.txtSending.Location = new System.Drawing.Point(115, 263);
            this.txtSending.Name = "txtSending";
            this.txtSending.Size = new System.Drawing.Size(62, 20);
            this.txtSending.TabIndex = 13;
            // 
            // lblDisinfectedWhen
            // 
            this.lblDisinfectedWhen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisinfectedWhen.Location = new System.Drawing.Point(173, 183);
            this.lblDisinfectedWhen.Name = "lblDisinfectedWhen";
            this.lblDisinfectedWhen.Size = new System.Drawing.Size(100, 34);
            this.lblDisinfectedWhen.TabIndex = 15;
            // 
            // lblDisinfector
            // 
            this.lblDisinfector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisinfector.Location = new System.Drawing.Point(182, 225);
            this.lblDisinfector.Name = "lblDisinfector";
            this.lblDisinfector.Size = new System.Drawing.Size(56, 18);
            this.lblDisinfector.TabIndex = 16;
            // 
            // Disinfection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 355);
            this.Controls.Add(this.lblDisinfector);
            this.Controls.Add(this.txtTimer);
            this.Controls.Add(this.lblDisinfectedWhen);
            this.Controls.Add(this.txtSending);
            this.Controls.Add(this.lblBy);
            this.Controls.Add(this.lblLastDisinfection);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.txtLight);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnLog);
            this.Controls.Add(this.btnTrigger);
            this.Controls.Add(this.btnArm);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Disinfection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Disinfection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Disinfection_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Button btnArm;
        private System.Windows.Forms.Button btnTrigger;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox txtLight;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.TextBox txtTimer;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Label lblLastDisinfection;
        private System.Windows.Forms.Label lblBy;
        private System.Windows.Forms.TextBox txtSending;
        private System.Windows.Forms.Label lblDisinfectedWhen;
        private System.Windows.Forms.Label lblDisinfector;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuDisinfection;
        private System.Windows.Forms.ToolStripMenuItem stuffToolStripMenuItem;
    }
}
