namespace TalvoVio
{
    partial class Recipe_Titan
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Recipe_Titan));
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.rdoF = new System.Windows.Forms.RadioButton();
            this.rdoC = new System.Windows.Forms.RadioButton();
            this.rdoInternal = new System.Windows.Forms.RadioButton();
            this.rdoExternal = new System.Windows.Forms.RadioButton();
            this.nmrDisinfectionTimeout = new System.Windows.Forms.NumericUpDown();
            this.chkDisinfectEnable = new System.Windows.Forms.CheckBox();
            this.nmrMax = new System.Windows.Forms.NumericUpDown();
            this.nmrDefault = new System.Windows.Forms.NumericUpDown();
            this.nmrMin = new System.Windows.Forms.NumericUpDown();
            this.nmrUpperAlarm = new System.Windows.Forms.NumericUpDown();
            this.nmrLowerAlarm = new System.Windows.Forms.NumericUpDown();
            this.nmrErrorAlarm = new System.Windows.Forms.NumericUpDown();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOffset = new System.Windows.Forms.TextBox();
            this.lblOffset = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoAddressAlt = new System.Windows.Forms.RadioButton();
            this.rdoAddressStd = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSetpointSource = new System.Windows.Forms.Label();
            this.lblDisinfectionTimeout = new System.Windows.Forms.Label();
            this.lblSetpoints = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblDefault = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblAbove = new System.Windows.Forms.Label();
            this.lblBelow = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.lblAlarms = new System.Windows.Forms.Label();
            this.pnlSetpoints = new System.Windows.Forms.Panel();
            this.btnHelpSetpoints = new System.Windows.Forms.Button();
            this.chkRelayAlarm = new System.Windows.Forms.CheckBox();
            this.txtCold = new System.Windows.Forms.TextBox();
            this.txtHot = new System.Windows.Forms.TextBox();
            this.txtOutlet = new System.Windows.Forms.TextBox();
            this.nmrSetpoint = new System.Windows.Forms.NumericUpDown();
            this.btnDefault = new System.Windows.Forms.Button();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.btnHelpOptions = new System.Windows.Forms.Button();
            this.lblOptions = new System.Windows.Forms.Label();
            this.lblDisinfectionSetpoint = new System.Windows.Forms.Label();
            this.nmrDisinfectionSetpoint = new System.Windows.Forms.NumericUpDown();
            this.pnlTemps = new System.Windows.Forms.Panel();
            this.btnHelpTemps = new System.Windows.Forms.Button();
            this.lblTemperatures = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblOutlet = new System.Windows.Forms.Label();
            this.lblHot = new System.Windows.Forms.Label();
            this.lblCold = new System.Windows.Forms.Label();
            this.lblSetpoint = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblserial = new System.Windows.Forms.Label();
            this.lblManDate = new System.Windows.Forms.Label();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.lblManuDate = new System.Windows.Forms.Label();
            this.lblVers = new System.Windows.Forms.Label();
            this.lblSerialNo = new System.Windows.Forms.Label();
            this.lblValveInfo = new System.Windows.Forms.Label();
            this.pnlService = new System.Windows.Forms.Panel();
            this.btnHelpSpecial = new System.Windows.Forms.Button();
            this.lblEngineer = new System.Windows.Forms.Label();
            this.lblIndividual = new System.Windows.Forms.Label();
            this.btnCalibrate = new System.Windows.Forms.Button();
            this.lblServicer = new System.Windows.Forms.Label();
            this.lblCommissioner = new System.Windows.Forms.Label();
            this.nmrCalibration = new System.Windows.Forms.NumericUpDown();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.btnService = new System.Windows.Forms.Button();
            this.btnCommission = new System.Windows.Forms.Button();
            this.ServicedBy = new System.Windows.Forms.Label();
            this.lblCommissioned = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblCalibration = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilesave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDefaults = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.btnValveOnOff = new System.Windows.Forms.Button();
            this.lblDisinfector = new System.Windows.Forms.Label();
            this.txtTimer = new System.Windows.Forms.TextBox();
            this.lblDisinfectedWhen = new System.Windows.Forms.Label();
            this.txtSending = new System.Windows.Forms.TextBox();
            this.lblBy = new System.Windows.Forms.Label();
            this.lblLastDisinfection = new System.Windows.Forms.Label();
            this.lblHint = new System.Windows.Forms.Label();
            this.txtLight = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnLog = new System.Windows.Forms.Button();
            this.btnTrigger = new System.Windows.Forms.Button();
            this.btnArm = new System.Windows.Forms.Button();
            this.pnlDisinfect = new System.Windows.Forms.Panel();
            this.btnHelpDisinfection = new System.Windows.Forms.Button();
            this.lblDisinfection = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.lblValve = new System.Windows.Forms.Label();
            this.lblErrorReason = new System.Windows.Forms.Label();
            this.txtValveStatus = new System.Windows.Forms.TextBox();
            this.lblValveStatus = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nmrDisinfectionTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrUpperAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrLowerAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrErrorAlarm)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlSetpoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSetpoint)).BeginInit();
            this.pnlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDisinfectionSetpoint)).BeginInit();
            this.pnlTemps.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrCalibration)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.pnlDisinfect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRead
            // 
            this.btnRead.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRead.Location = new System.Drawing.Point(357, 657);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(87, 23);
            this.btnRead.TabIndex = 0;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWrite.Location = new System.Drawing.Point(462, 657);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(87, 23);
            this.btnWrite.TabIndex = 1;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // rdoF
            // 
            this.rdoF.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoF.Location = new System.Drawing.Point(72, 29);
            this.rdoF.Name = "rdoF";
            this.rdoF.Size = new System.Drawing.Size(43, 17);
            this.rdoF.TabIndex = 3;
            this.rdoF.TabStop = true;
            this.rdoF.Text = "rdoF";
            this.rdoF.UseVisualStyleBackColor = true;
            // 
            // rdoC
            // 
            this.rdoC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoC.Location = new System.Drawing.Point(134, 29);
            this.rdoC.Name = "rdoC";
            this.rdoC.Size = new System.Drawing.Size(51, 20);
            this.rdoC.TabIndex = 4;
            this.rdoC.TabStop = true;
            this.rdoC.Text = "rdoC";
            this.rdoC.UseVisualStyleBackColor = true;
            this.rdoC.CheckedChanged += new System.EventHandler(this.rdoC_CheckedChanged);
            // 
            // rdoInternal
            // 
            this.rdoInternal.AutoSize = true;
            this.rdoInternal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoInternal.Location = new System.Drawing.Point(20, 26);
            this.rdoInternal.Name = "rdoInternal";
            this.rdoInternal.Size = new System.Drawing.Size(67, 18);
            this.rdoInternal.TabIndex = 5;
            this.rdoInternal.TabStop = true;
            this.rdoInternal.Text = "Internal";
            this.rdoInternal.UseVisualStyleBackColor = true;
            this.rdoInternal.CheckedChanged += new System.EventHandler(this.rdoInternal_CheckedChanged);
            // 
            // rdoExternal
            // 
            this.rdoExternal.AutoSize = true;
            this.rdoExternal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoExternal.Location = new System.Drawing.Point(97, 26);
            this.rdoExternal.Name = "rdoExternal";
            this.rdoExternal.Size = new System.Drawing.Size(88, 18);
            this.rdoExternal.TabIndex = 6;
            this.rdoExternal.TabStop = true;
            this.rdoExternal.Text = "Ext. 4-20mA";
            this.rdoExternal.UseVisualStyleBackColor = true;
            // 
            // nmrDisinfectionTimeout
            // 
            this.nmrDisinfectionTimeout.Location = new System.Drawing.Point(169, 218);
            this.nmrDisinfectionTimeout.Name = "nmrDisinfectionTimeout";
            this.nmrDisinfectionTimeout.Size = new System.Drawing.Size(69, 20);
            this.nmrDisinfectionTimeout.TabIndex = 7;
            this.nmrDisinfectionTimeout.ValueChanged += new System.EventHandler(this.nmrDisinfectionTimeout_ValueChanged);
            // 
            // chkDisinfectEnable
            // 
            this.chkDisinfectEnable.AutoSize = true;
            this.chkDisinfectEnable.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDisinfectEnable.Location = new System.Drawing.Point(9, 195);
            this.chkDisinfectEnable.Name = "chkDisinfectEnable";
            this.chkDisinfectEnable.Size = new System.Drawing.Size(130, 18);
            this.chkDisinfectEnable.TabIndex = 8;
            this.chkDisinfectEnable.Text = "Enable Disinfection";
            this.chkDisinfectEnable.UseVisualStyleBackColor = true;
            this.chkDisinfectEnable.CheckedChanged += new System.EventHandler(this.chkDisinfectEnable_CheckedChanged);
            // 
            // nmrMax
            // 
            this.nmrMax.Location = new System.Drawing.Point(26, 59);
            this.nmrMax.Maximum = new decimal(new int[] {
            212,
            0,
            0,
            0});
            this.nmrMax.Name = "nmrMax";
            this.nmrMax.Size = new System.Drawing.Size(61, 20);
            this.nmrMax.TabIndex = 9;
            this.nmrMax.ValueChanged += new System.EventHandler(this.nmrMax_ValueChanged);
            // 
            // nmrDefault
            // 
            this.nmrDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmrDefault.Location = new System.Drawing.Point(97, 59);
            this.nmrDefault.Maximum = new decimal(new int[] {
            212,
            0,
            0,
            0});
            this.nmrDefault.Name = "nmrDefault";
            this.nmrDefault.Size = new System.Drawing.Size(55, 20);
            this.nmrDefault.TabIndex = 10;
            this.nmrDefault.ValueChanged += new System.EventHandler(this.nmrDefault_ValueChanged);
            // 
            // nmrMin
            // 
            this.nmrMin.Location = new System.Drawing.Point(162, 59);
            this.nmrMin.Name = "nmrMin";
            this.nmrMin.Size = new System.Drawing.Size(61, 20);
            this.nmrMin.TabIndex = 11;
            this.nmrMin.ValueChanged += new System.EventHandler(this.nmrMin_ValueChanged);
            // 
            // nmrUpperAlarm
            // 
            this.nmrUpperAlarm.Location = new System.Drawing.Point(79, 139);
            this.nmrUpperAlarm.Maximum = new decimal(new int[] {
            212,
            0,
            0,
            0});
            this.nmrUpperAlarm.Name = "nmrUpperAlarm";
            this.nmrUpperAlarm.Size = new System.Drawing.Size(61, 20);
            this.nmrUpperAlarm.TabIndex = 12;
            this.nmrUpperAlarm.ValueChanged += new System.EventHandler(this.nmrUpperAlarm_ValueChanged);
            // 
            // nmrLowerAlarm
            // 
            this.nmrLowerAlarm.Location = new System.Drawing.Point(79, 165);
            this.nmrLowerAlarm.Maximum = new decimal(new int[] {
            212,
            0,
            0,
            0});
            this.nmrLowerAlarm.Name = "nmrLowerAlarm";
            this.nmrLowerAlarm.Size = new System.Drawing.Size(61, 20);
            this.nmrLowerAlarm.TabIndex = 13;
            this.nmrLowerAlarm.ValueChanged += new System.EventHandler(this.nmrLowerAlarm_ValueChanged);
            // 
            // nmrErrorAlarm
            // 
            this.nmrErrorAlarm.Location = new System.Drawing.Point(153, 164);
            this.nmrErrorAlarm.Maximum = new decimal(new int[] {
            212,
            0,
            0,
            0});
            this.nmrErrorAlarm.Name = "nmrErrorAlarm";
            this.nmrErrorAlarm.Size = new System.Drawing.Size(61, 20);
            this.nmrErrorAlarm.TabIndex = 14;
            this.nmrErrorAlarm.ValueChanged += new System.EventHandler(this.nmrErrorAlarm_ValueChanged);
            // 
            // txtStatus
            // 
            this.txtStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.Location = new System.Drawing.Point(375, 632);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(157, 20);
            this.txtStatus.TabIndex = 17;
            this.txtStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtOffset);
            this.panel1.Controls.Add(this.lblOffset);
            this.panel1.Controls.Add(this.rdoC);
            this.panel1.Controls.Add(this.rdoF);
            this.panel1.Location = new System.Drawing.Point(9, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(229, 50);
            this.panel1.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Units";
            // 
            // txtOffset
            // 
            this.txtOffset.Location = new System.Drawing.Point(116, 5);
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.Size = new System.Drawing.Size(69, 20);
            this.txtOffset.TabIndex = 7;
            this.txtOffset.Validating += new System.ComponentModel.CancelEventHandler(this.txtOffset_Validating);
            // 
            // lblOffset
            // 
            this.lblOffset.AutoSize = true;
            this.lblOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffset.Location = new System.Drawing.Point(44, 8);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(41, 14);
            this.lblOffset.TabIndex = 6;
            this.lblOffset.Text = "Offset";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoAddressAlt);
            this.groupBox1.Controls.Add(this.rdoAddressStd);
            this.groupBox1.Location = new System.Drawing.Point(25, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(199, 38);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Address";
            // 
            // rdoAddressAlt
            // 
            this.rdoAddressAlt.AutoSize = true;
            this.rdoAddressAlt.Location = new System.Drawing.Point(98, 14);
            this.rdoAddressAlt.Name = "rdoAddressAlt";
            this.rdoAddressAlt.Size = new System.Drawing.Size(76, 17);
            this.rdoAddressAlt.TabIndex = 1;
            this.rdoAddressAlt.TabStop = true;
            this.rdoAddressAlt.Text = "Alternate";
            this.rdoAddressAlt.UseVisualStyleBackColor = true;
            // 
            // rdoAddressStd
            // 
            this.rdoAddressStd.AutoSize = true;
            this.rdoAddressStd.Checked = true;
            this.rdoAddressStd.Location = new System.Drawing.Point(16, 14);
            this.rdoAddressStd.Name = "rdoAddressStd";
            this.rdoAddressStd.Size = new System.Drawing.Size(76, 17);
            this.rdoAddressStd.TabIndex = 0;
            this.rdoAddressStd.TabStop = true;
            this.rdoAddressStd.Text = "Standard";
            this.rdoAddressStd.UseVisualStyleBackColor = true;
            this.rdoAddressStd.CheckedChanged += new System.EventHandler(this.rdoAddressStd_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblSetpointSource);
            this.panel2.Controls.Add(this.rdoExternal);
            this.panel2.Controls.Add(this.rdoInternal);
            this.panel2.Location = new System.Drawing.Point(9, 136);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(229, 53);
            this.panel2.TabIndex = 19;
            // 
            // lblSetpointSource
            // 
            this.lblSetpointSource.AutoSize = true;
            this.lblSetpointSource.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetpointSource.Location = new System.Drawing.Point(65, 3);
            this.lblSetpointSource.Name = "lblSetpointSource";
            this.lblSetpointSource.Size = new System.Drawing.Size(98, 15);
            this.lblSetpointSource.TabIndex = 7;
            this.lblSetpointSource.Text = "Setpoint Source";
            // 
            // lblDisinfectionTimeout
            // 
            this.lblDisinfectionTimeout.AutoSize = true;
            this.lblDisinfectionTimeout.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisinfectionTimeout.Location = new System.Drawing.Point(6, 220);
            this.lblDisinfectionTimeout.Name = "lblDisinfectionTimeout";
            this.lblDisinfectionTimeout.Size = new System.Drawing.Size(159, 14);
            this.lblDisinfectionTimeout.TabIndex = 20;
            this.lblDisinfectionTimeout.Text = "Disinfection Timeout (Mins)";
            this.lblDisinfectionTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSetpoints
            // 
            this.lblSetpoints.AutoSize = true;
            this.lblSetpoints.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetpoints.Location = new System.Drawing.Point(69, 14);
            this.lblSetpoints.Name = "lblSetpoints";
            this.lblSetpoints.Size = new System.Drawing.Size(110, 19);
            this.lblSetpoints.TabIndex = 21;
            this.lblSetpoints.Text = "Setpoints (\'F)";
            this.lblSetpoints.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMax.Location = new System.Drawing.Point(33, 43);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(32, 14);
            this.lblMax.TabIndex = 22;
            this.lblMax.Text = "Max.";
            // 
            // lblDefault
            // 
            this.lblDefault.AutoSize = true;
            this.lblDefault.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefault.Location = new System.Drawing.Point(99, 43);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(45, 14);
            this.lblDefault.TabIndex = 23;
            this.lblDefault.Text = "Default";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMin.Location = new System.Drawing.Point(176, 43);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(30, 14);
            this.lblMin.TabIndex = 24;
            this.lblMin.Text = "Min.";
            // 
            // lblAbove
            // 
            this.lblAbove.AutoSize = true;
            this.lblAbove.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbove.Location = new System.Drawing.Point(22, 141);
            this.lblAbove.Name = "lblAbove";
            this.lblAbove.Size = new System.Drawing.Size(42, 14);
            this.lblAbove.TabIndex = 25;
            this.lblAbove.Text = "Above";
            // 
            // lblBelow
            // 
            this.lblBelow.AutoSize = true;
            this.lblBelow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBelow.Location = new System.Drawing.Point(21, 171);
            this.lblBelow.Name = "lblBelow";
            this.lblBelow.Size = new System.Drawing.Size(41, 14);
            this.lblBelow.TabIndex = 26;
            this.lblBelow.Text = "Below";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.Location = new System.Drawing.Point(148, 141);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(72, 14);
            this.lblError.TabIndex = 27;
            this.lblError.Text = "Error Temp.";
            // 
            // lblAlarms
            // 
            this.lblAlarms.AutoSize = true;
            this.lblAlarms.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlarms.Location = new System.Drawing.Point(100, 118);
            this.lblAlarms.Name = "lblAlarms";
            this.lblAlarms.Size = new System.Drawing.Size(48, 15);
            this.lblAlarms.TabIndex = 28;
            this.lblAlarms.Text = "Alarms";
            // 
            // pnlSetpoints
            // 
            this.pnlSetpoints.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSetpoints.Controls.Add(this.btnHelpSetpoints);
            this.pnlSetpoints.Controls.Add(this.chkRelayAlarm);
            this.pnlSetpoints.Controls.Add(this.lblAlarms);
            this.pnlSetpoints.Controls.Add(this.lblError);
            this.pnlSetpoints.Controls.Add(this.lblBelow);
            this.pnlSetpoints.Controls.Add(this.lblAbove);
            this.pnlSetpoints.Controls.Add(this.lblMin);
            this.pnlSetpoints.Controls.Add(this.lblDefault);
            this.pnlSetpoints.Controls.Add(this.lblMax);
            this.pnlSetpoints.Controls.Add(this.lblSetpoints);
            this.pnlSetpoints.Controls.Add(this.nmrErrorAlarm);
            this.pnlSetpoints.Controls.Add(this.nmrLowerAlarm);
            this.pnlSetpoints.Controls.Add(this.nmrUpperAlarm);
            this.pnlSetpoints.Controls.Add(this.nmrMin);
            this.pnlSetpoints.Controls.Add(this.nmrDefault);
            this.pnlSetpoints.Controls.Add(this.nmrMax);
            this.pnlSetpoints.Location = new System.Drawing.Point(68, 396);
            this.pnlSetpoints.Name = "pnlSetpoints";
            this.pnlSetpoints.Size = new System.Drawing.Size(253, 226);
            this.pnlSetpoints.TabIndex = 29;
            // 
            // btnHelpSetpoints
            // 
            this.btnHelpSetpoints.BackColor = System.Drawing.Color.White;
            this.btnHelpSetpoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpSetpoints.ForeColor = System.Drawing.Color.Blue;
            this.btnHelpSetpoints.Location = new System.Drawing.Point(231, -2);
            this.btnHelpSetpoints.Name = "btnHelpSetpoints";
            this.btnHelpSetpoints.Size = new System.Drawing.Size(20, 23);
            this.btnHelpSetpoints.TabIndex = 30;
            this.btnHelpSetpoints.Text = "?";
            this.btnHelpSetpoints.UseVisualStyleBackColor = false;
            this.btnHelpSetpoints.Click += new System.EventHandler(this.btnHelpSetpoints_Click);
            // 
            // chkRelayAlarm
            // 
            this.chkRelayAlarm.AutoSize = true;
            this.chkRelayAlarm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRelayAlarm.Location = new System.Drawing.Point(23, 200);
            this.chkRelayAlarm.Name = "chkRelayAlarm";
            this.chkRelayAlarm.Size = new System.Drawing.Size(155, 18);
            this.chkRelayAlarm.TabIndex = 29;
            this.chkRelayAlarm.Text = "Activate Relay on Alarm";
            this.chkRelayAlarm.UseVisualStyleBackColor = true;
            this.chkRelayAlarm.CheckedChanged += new System.EventHandler(this.chkRelayAlarm_CheckedChanged);
            // 
            // txtCold
            // 
            this.txtCold.BackColor = System.Drawing.SystemColors.Control;
            this.txtCold.Location = new System.Drawing.Point(33, 78);
            this.txtCold.Name = "txtCold";
            this.txtCold.Size = new System.Drawing.Size(40, 20);
            this.txtCold.TabIndex = 30;
            this.txtCold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtHot
            // 
            this.txtHot.BackColor = System.Drawing.SystemColors.Control;
            this.txtHot.Location = new System.Drawing.Point(90, 78);
            this.txtHot.Name = "txtHot";
            this.txtHot.Size = new System.Drawing.Size(41, 20);
            this.txtHot.TabIndex = 31;
            this.txtHot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtOutlet
            // 
            this.txtOutlet.BackColor = System.Drawing.SystemColors.Control;
            this.txtOutlet.Location = new System.Drawing.Point(182, 78);
            this.txtOutlet.Name = "txtOutlet";
            this.txtOutlet.Size = new System.Drawing.Size(38, 20);
            this.txtOutlet.TabIndex = 32;
            this.txtOutlet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nmrSetpoint
            // 
            this.nmrSetpoint.Location = new System.Drawing.Point(48, 130);
            this.nmrSetpoint.Name = "nmrSetpoint";
            this.nmrSetpoint.Size = new System.Drawing.Size(51, 20);
            this.nmrSetpoint.TabIndex = 33;
            this.nmrSetpoint.ValueChanged += new System.EventHandler(this.nmrSetpoint_ValueChanged);
            // 
            // btnDefault
            // 
            this.btnDefault.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefault.Location = new System.Drawing.Point(66, 166);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(117, 23);
            this.btnDefault.TabIndex = 34;
            this.btnDefault.Text = "Reset to Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // pnlOptions
            // 
            this.pnlOptions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlOptions.Controls.Add(this.groupBox1);
            this.pnlOptions.Controls.Add(this.btnHelpOptions);
            this.pnlOptions.Controls.Add(this.lblOptions);
            this.pnlOptions.Controls.Add(this.chkDisinfectEnable);
            this.pnlOptions.Controls.Add(this.panel2);
            this.pnlOptions.Controls.Add(this.lblDisinfectionSetpoint);
            this.pnlOptions.Controls.Add(this.nmrDisinfectionSetpoint);
            this.pnlOptions.Controls.Add(this.lblDisinfectionTimeout);
            this.pnlOptions.Controls.Add(this.nmrDisinfectionTimeout);
            this.pnlOptions.Controls.Add(this.panel1);
            this.pnlOptions.Location = new System.Drawing.Point(68, 98);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(253, 285);
            this.pnlOptions.TabIndex = 36;
            // 
            // btnHelpOptions
            // 
            this.btnHelpOptions.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnHelpOptions.ForeColor = System.Drawing.Color.Blue;
            this.btnHelpOptions.Location = new System.Drawing.Point(231, -2);
            this.btnHelpOptions.Name = "btnHelpOptions";
            this.btnHelpOptions.Size = new System.Drawing.Size(20, 22);
            this.btnHelpOptions.TabIndex = 68;
            this.btnHelpOptions.Text = "?";
            this.btnHelpOptions.UseVisualStyleBackColor = false;
            this.btnHelpOptions.Click += new System.EventHandler(this.btnHelpOptions_Click);
            // 
            // lblOptions
            // 
            this.lblOptions.AutoSize = true;
            this.lblOptions.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptions.Location = new System.Drawing.Point(91, 16);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(69, 19);
            this.lblOptions.TabIndex = 21;
            this.lblOptions.Text = "Options";
            this.lblOptions.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDisinfectionSetpoint
            // 
            this.lblDisinfectionSetpoint.AutoSize = true;
            this.lblDisinfectionSetpoint.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisinfectionSetpoint.Location = new System.Drawing.Point(6, 243);
            this.lblDisinfectionSetpoint.Name = "lblDisinfectionSetpoint";
            this.lblDisinfectionSetpoint.Size = new System.Drawing.Size(161, 14);
            this.lblDisinfectionSetpoint.TabIndex = 20;
            this.lblDisinfectionSetpoint.Text = "Disinfection Setpoint (DegC)";
            this.lblDisinfectionSetpoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nmrDisinfectionSetpoint
            // 
            this.nmrDisinfectionSetpoint.Location = new System.Drawing.Point(169, 241);
            this.nmrDisinfectionSetpoint.Name = "nmrDisinfectionSetpoint";
            this.nmrDisinfectionSetpoint.Size = new System.Drawing.Size(69, 20);
            this.nmrDisinfectionSetpoint.TabIndex = 7;
            this.nmrDisinfectionSetpoint.ValueChanged += new System.EventHandler(this.nmrDisinfectionTemp_ValueChanged);
            // 
            // pnlTemps
            // 
            this.pnlTemps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTemps.Controls.Add(this.btnHelpTemps);
            this.pnlTemps.Controls.Add(this.lblTemperatures);
            this.pnlTemps.Controls.Add(this.btnSet);
            this.pnlTemps.Controls.Add(this.lblOutlet);
            this.pnlTemps.Controls.Add(this.lblHot);
            this.pnlTemps.Controls.Add(this.lblCold);
            this.pnlTemps.Controls.Add(this.lblSetpoint);
            this.pnlTemps.Controls.Add(this.btnDefault);
            this.pnlTemps.Controls.Add(this.nmrSetpoint);
            this.pnlTemps.Controls.Add(this.txtOutlet);
            this.pnlTemps.Controls.Add(this.txtHot);
            this.pnlTemps.Controls.Add(this.txtCold);
            this.pnlTemps.Location = new System.Drawing.Point(339, 396);
            this.pnlTemps.Name = "pnlTemps";
            this.pnlTemps.Size = new System.Drawing.Size(253, 226);
            this.pnlTemps.TabIndex = 37;
            // 
            // btnHelpTemps
            // 
            this.btnHelpTemps.BackColor = System.Drawing.Color.White;
            this.btnHelpTemps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpTemps.ForeColor = System.Drawing.Color.Blue;
            this.btnHelpTemps.Location = new System.Drawing.Point(230, -2);
            this.btnHelpTemps.Name = "btnHelpTemps";
            this.btnHelpTemps.Size = new System.Drawing.Size(20, 23);
            this.btnHelpTemps.TabIndex = 30;
            this.btnHelpTemps.Text = "?";
            this.btnHelpTemps.UseVisualStyleBackColor = false;
            this.btnHelpTemps.Click += new System.EventHandler(this.btnHelpTemps_Click);
            // 
            // lblTemperatures
            // 
            this.lblTemperatures.AutoSize = true;
            this.lblTemperatures.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemperatures.Location = new System.Drawing.Point(60, 14);
            this.lblTemperatures.Name = "lblTemperatures";
            this.lblTemperatures.Size = new System.Drawing.Size(146, 19);
            this.lblTemperatures.TabIndex = 41;
            this.lblTemperatures.Text = "Temperatures ( \'F)";
            this.lblTemperatures.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSet
            // 
            this.btnSet.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSet.Location = new System.Drawing.Point(122, 127);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(69, 23);
            this.btnSet.TabIndex = 40;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblOutlet
            // 
            this.lblOutlet.AutoSize = true;
            this.lblOutlet.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutlet.Location = new System.Drawing.Point(178, 60);
            this.lblOutlet.Name = "lblOutlet";
            this.lblOutlet.Size = new System.Drawing.Size(40, 14);
            this.lblOutlet.TabIndex = 39;
            this.lblOutlet.Text = "Outlet";
            // 
            // lblHot
            // 
            this.lblHot.AutoSize = true;
            this.lblHot.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHot.Location = new System.Drawing.Point(97, 62);
            this.lblHot.Name = "lblHot";
            this.lblHot.Size = new System.Drawing.Size(25, 14);
            this.lblHot.TabIndex = 38;
            this.lblHot.Text = "Hot";
            // 
            // lblCold
            // 
            this.lblCold.AutoSize = true;
            this.lblCold.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCold.Location = new System.Drawing.Point(36, 62);
            this.lblCold.Name = "lblCold";
            this.lblCold.Size = new System.Drawing.Size(32, 14);
            this.lblCold.TabIndex = 37;
            this.lblCold.Text = "Cold";
            // 
            // lblSetpoint
            // 
            this.lblSetpoint.AutoSize = true;
            this.lblSetpoint.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetpoint.Location = new System.Drawing.Point(46, 113);
            this.lblSetpoint.Name = "lblSetpoint";
            this.lblSetpoint.Size = new System.Drawing.Size(53, 14);
            this.lblSetpoint.TabIndex = 35;
            this.lblSetpoint.Text = "Setpoint";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(70, 87);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(50, 14);
            this.lblVersion.TabIndex = 45;
            this.lblVersion.Text = "Version";
            // 
            // lblserial
            // 
            this.lblserial.AutoSize = true;
            this.lblserial.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblserial.Location = new System.Drawing.Point(54, 55);
            this.lblserial.Name = "lblserial";
            this.lblserial.Size = new System.Drawing.Size(58, 14);
            this.lblserial.TabIndex = 46;
            this.lblserial.Text = "Serial No.";
            // 
            // lblManDate
            // 
            this.lblManDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManDate.Location = new System.Drawing.Point(34, 118);
            this.lblManDate.Name = "lblManDate";
            this.lblManDate.Size = new System.Drawing.Size(93, 34);
            this.lblManDate.TabIndex = 47;
            this.lblManDate.Text = "Date of manufacture";
            // 
            // pnlInfo
            // 
            this.pnlInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlInfo.Controls.Add(this.lblManuDate);
            this.pnlInfo.Controls.Add(this.lblVers);
            this.pnlInfo.Controls.Add(this.lblSerialNo);
            this.pnlInfo.Controls.Add(this.lblValveInfo);
            this.pnlInfo.Controls.Add(this.lblManDate);
            this.pnlInfo.Controls.Add(this.lblserial);
            this.pnlInfo.Controls.Add(this.lblVersion);
            this.pnlInfo.Location = new System.Drawing.Point(611, 396);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(253, 226);
            this.pnlInfo.TabIndex = 48;
            // 
            // lblManuDate
            // 
            this.lblManuDate.Location = new System.Drawing.Point(134, 116);
            this.lblManuDate.Name = "lblManuDate";
            this.lblManuDate.Size = new System.Drawing.Size(117, 36);
            this.lblManuDate.TabIndex = 51;
            // 
            // lblVers
            // 
            this.lblVers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVers.Location = new System.Drawing.Point(134, 87);
            this.lblVers.Name = "lblVers";
            this.lblVers.Size = new System.Drawing.Size(41, 22);
            this.lblVers.TabIndex = 50;
            // 
            // lblSerialNo
            // 
            this.lblSerialNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNo.Location = new System.Drawing.Point(134, 55);
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Size = new System.Drawing.Size(75, 20);
            this.lblSerialNo.TabIndex = 49;
            // 
            // lblValveInfo
            // 
            this.lblValveInfo.AutoSize = true;
            this.lblValveInfo.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValveInfo.Location = new System.Drawing.Point(55, 14);
            this.lblValveInfo.Name = "lblValveInfo";
            this.lblValveInfo.Size = new System.Drawing.Size(130, 18);
            this.lblValveInfo.TabIndex = 48;
            this.lblValveInfo.Text = "Valve Information";
            // 
            // pnlService
            // 
            this.pnlService.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlService.Controls.Add(this.btnHelpSpecial);
            this.pnlService.Controls.Add(this.lblEngineer);
            this.pnlService.Controls.Add(this.lblIndividual);
            this.pnlService.Controls.Add(this.btnCalibrate);
            this.pnlService.Controls.Add(this.lblServicer);
            this.pnlService.Controls.Add(this.lblCommissioner);
            this.pnlService.Controls.Add(this.nmrCalibration);
            this.pnlService.Controls.Add(this.txtLocation);
            this.pnlService.Controls.Add(this.btnService);
            this.pnlService.Controls.Add(this.btnCommission);
            this.pnlService.Controls.Add(this.ServicedBy);
            this.pnlService.Controls.Add(this.lblCommissioned);
            this.pnlService.Controls.Add(this.lblLocation);
            this.pnlService.Controls.Add(this.lblCalibration);
            this.pnlService.Location = new System.Drawing.Point(611, 98);
            this.pnlService.Name = "pnlService";
            this.pnlService.Size = new System.Drawing.Size(253, 285);
            this.pnlService.TabIndex = 49;
            // 
            // btnHelpSpecial
            // 
            this.btnHelpSpecial.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnHelpSpecial.ForeColor = System.Drawing.Color.Blue;
            this.btnHelpSpecial.Location = new System.Drawing.Point(231, -2);
            this.btnHelpSpecial.Name = "btnHelpSpecial";
            this.btnHelpSpecial.Size = new System.Drawing.Size(20, 22);
            this.btnHelpSpecial.TabIndex = 68;
            this.btnHelpSpecial.Text = "?";
            this.btnHelpSpecial.UseVisualStyleBackColor = false;
            this.btnHelpSpecial.Click += new System.EventHandler(this.btnHelpSpecial_Click);
            // 
            // lblEngineer
            // 
            this.lblEngineer.AutoSize = true;
            this.lblEngineer.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEngineer.Location = new System.Drawing.Point(87, 16);
            this.lblEngineer.Name = "lblEngineer";
            this.lblEngineer.Size = new System.Drawing.Size(78, 19);
            this.lblEngineer.TabIndex = 64;
            this.lblEngineer.Text = "Engineer";
            // 
            // lblIndividual
            // 
            this.lblIndividual.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndividual.Location = new System.Drawing.Point(11, 34);
            this.lblIndividual.Name = "lblIndividual";
            this.lblIndividual.Size = new System.Drawing.Size(226, 52);
            this.lblIndividual.TabIndex = 28;
            this.lblIndividual.Text = "This data in this Panel must be written for each individual Valve.";
            this.lblIndividual.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCalibrate
            // 
            this.btnCalibrate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalibrate.Location = new System.Drawing.Point(85, 117);
            this.btnCalibrate.Name = "btnCalibrate";
            this.btnCalibrate.Size = new System.Drawing.Size(113, 23);
            this.btnCalibrate.TabIndex = 27;
            this.btnCalibrate.Text = "Calibrate";
            this.btnCalibrate.UseVisualStyleBackColor = true;
            this.btnCalibrate.Click += new System.EventHandler(this.btnCalibrate_Click);
            // 
            // lblServicer
            // 
            this.lblServicer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblServicer.Location = new System.Drawing.Point(71, 231);
            this.lblServicer.Name = "lblServicer";
            this.lblServicer.Size = new System.Drawing.Size(180, 14);
            this.lblServicer.TabIndex = 26;
            // 
            // lblCommissioner
            // 
            this.lblCommissioner.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblCommissioner.Location = new System.Drawing.Point(109, 179);
            this.lblCommissioner.Name = "lblCommissioner";
            this.lblCommissioner.Size = new System.Drawing.Size(137, 18);
            this.lblCommissioner.TabIndex = 25;
            // 
            // nmrCalibration
            // 
            this.nmrCalibration.Location = new System.Drawing.Point(112, 91);
            this.nmrCalibration.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmrCalibration.Name = "nmrCalibration";
            this.nmrCalibration.Size = new System.Drawing.Size(59, 20);
            this.nmrCalibration.TabIndex = 24;
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(121, 156);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(116, 20);
            this.txtLocation.TabIndex = 23;
            // 
            // btnService
            // 
            this.btnService.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnService.Location = new System.Drawing.Point(85, 250);
            this.btnService.Name = "btnService";
            this.btnService.Size = new System.Drawing.Size(113, 23);
            this.btnService.TabIndex = 22;
            this.btnService.Text = "Serviced";
            this.btnService.UseVisualStyleBackColor = true;
            this.btnService.Click += new System.EventHandler(this.btnService_Click);
            // 
            // btnCommission
            // 
            this.btnCommission.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCommission.Location = new System.Drawing.Point(85, 200);
            this.btnCommission.Name = "btnCommission";
            this.btnCommission.Size = new System.Drawing.Size(113, 23);
            this.btnCommission.TabIndex = 21;
            this.btnCommission.Text = "Commission";
            this.btnCommission.UseVisualStyleBackColor = true;
            this.btnCommission.Click += new System.EventHandler(this.btnCommission_Click);
            // 
            // ServicedBy
            // 
            this.ServicedBy.AutoSize = true;
            this.ServicedBy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServicedBy.Location = new System.Drawing.Point(3, 231);
            this.ServicedBy.Name = "ServicedBy";
            this.ServicedBy.Size = new System.Drawing.Size(71, 14);
            this.ServicedBy.TabIndex = 20;
            this.ServicedBy.Text = "Serviced by";
            // 
            // lblCommissioned
            // 
            this.lblCommissioned.AutoSize = true;
            this.lblCommissioned.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommissioned.Location = new System.Drawing.Point(3, 179);
            this.lblCommissioned.Name = "lblCommissioned";
            this.lblCommissioned.Size = new System.Drawing.Size(109, 14);
            this.lblCommissioned.TabIndex = 19;
            this.lblCommissioned.Text = "Commissioned on";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(61, 159);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(54, 14);
            this.lblLocation.TabIndex = 18;
            this.lblLocation.Text = "Location";
            // 
            // lblCalibration
            // 
            this.lblCalibration.AutoSize = true;
            this.lblCalibration.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalibration.Location = new System.Drawing.Point(20, 93);
            this.lblCalibration.Name = "lblCalibration";
            this.lblCalibration.Size = new System.Drawing.Size(86, 14);
            this.lblCalibration.TabIndex = 16;
            this.lblCalibration.Text = "Calibration No.";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1185, 24);
            this.menuStrip1.TabIndex = 50;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileOpen,
            this.mnuFilesave,
            this.mnuDefaults,
            this.toolStripSeparator1,
            this.mnuExit});
            this.mnuFile.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuFileOpen
            // 
            this.mnuFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileOpen.Image")));
            this.mnuFileOpen.Name = "mnuFileOpen";
            this.mnuFileOpen.Size = new System.Drawing.Size(117, 22);
            this.mnuFileOpen.Text = "&Open";
            this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
            // 
            // mnuFilesave
            // 
            this.mnuFilesave.Image = ((System.Drawing.Image)(resources.GetObject("mnuFilesave.Image")));
            this.mnuFilesave.Name = "mnuFilesave";
            this.mnuFilesave.Size = new System.Drawing.Size(117, 22);
            this.mnuFilesave.Text = "&Save";
            this.mnuFilesave.Click += new System.EventHandler(this.mnuFilesave_Click);
            // 
            // mnuDefaults
            // 
            this.mnuDefaults.Name = "mnuDefaults";
            this.mnuDefaults.Size = new System.Drawing.Size(117, 22);
            this.mnuDefaults.Text = "&Defaults";
            this.mnuDefaults.Click += new System.EventHandler(this.mnuDefaults_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(114, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(117, 22);
            this.mnuExit.Text = "&Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout,
            this.mnuHelpContents});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(150, 22);
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // mnuHelpContents
            // 
            this.mnuHelpContents.Name = "mnuHelpContents";
            this.mnuHelpContents.Size = new System.Drawing.Size(150, 22);
            this.mnuHelpContents.Text = "Help Contents";
            this.mnuHelpContents.Click += new System.EventHandler(this.mnuHelpContents_Click);
            // 
            // btnValveOnOff
            // 
            this.btnValveOnOff.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValveOnOff.Location = new System.Drawing.Point(650, 657);
            this.btnValveOnOff.Name = "btnValveOnOff";
            this.btnValveOnOff.Size = new System.Drawing.Size(138, 23);
            this.btnValveOnOff.TabIndex = 51;
            this.btnValveOnOff.Text = "Valve On line/ Off line";
            this.btnValveOnOff.UseVisualStyleBackColor = true;
            this.btnValveOnOff.Click += new System.EventHandler(this.btnValveOnOff_Click);
            // 
            // lblDisinfector
            // 
            this.lblDisinfector.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisinfector.Location = new System.Drawing.Point(155, 175);
            this.lblDisinfector.Name = "lblDisinfector";
            this.lblDisinfector.Size = new System.Drawing.Size(65, 18);
            this.lblDisinfector.TabIndex = 63;
            // 
            // txtTimer
            // 
            this.txtTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTimer.Location = new System.Drawing.Point(104, 156);
            this.txtTimer.Multiline = true;
            this.txtTimer.Name = "txtTimer";
            this.txtTimer.Size = new System.Drawing.Size(69, 51);
            this.txtTimer.TabIndex = 57;
            this.txtTimer.Text = "10";
            this.txtTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimer.Visible = false;
            // 
            // lblDisinfectedWhen
            // 
            this.lblDisinfectedWhen.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisinfectedWhen.Location = new System.Drawing.Point(122, 130);
            this.lblDisinfectedWhen.Name = "lblDisinfectedWhen";
            this.lblDisinfectedWhen.Size = new System.Drawing.Size(150, 23);
            this.lblDisinfectedWhen.TabIndex = 62;
            // 
            // txtSending
            // 
            this.txtSending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSending.Location = new System.Drawing.Point(104, 213);
            this.txtSending.Name = "txtSending";
            this.txtSending.Size = new System.Drawing.Size(72, 20);
            this.txtSending.TabIndex = 61;
            this.txtSending.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBy
            // 
            this.lblBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBy.Location = new System.Drawing.Point(107, 170);
            this.lblBy.Name = "lblBy";
            this.lblBy.Size = new System.Drawing.Size(41, 23);
            this.lblBy.TabIndex = 60;
            this.lblBy.Text = "by";
            this.lblBy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLastDisinfection
            // 
            this.lblLastDisinfection.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastDisinfection.Location = new System.Drawing.Point(3, 125);
            this.lblLastDisinfection.Name = "lblLastDisinfection";
            this.lblLastDisinfection.Size = new System.Drawing.Size(121, 23);
            this.lblLastDisinfection.TabIndex = 59;
            this.lblLastDisinfection.Text = "Last Disinfection";
            this.lblLastDisinfection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHint
            // 
            this.lblHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHint.Location = new System.Drawing.Point(6, 103);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(235, 45);
            this.lblHint.TabIndex = 58;
            this.lblHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLight
            // 
            this.txtLight.Location = new System.Drawing.Point(121, 48);
            this.txtLight.Name = "txtLight";
            this.txtLight.Size = new System.Drawing.Size(56, 20);
            this.txtLight.TabIndex = 56;
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(138, 239);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(87, 23);
            this.btnClear.TabIndex = 55;
            this.btnClear.Text = "button4";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnLog
            // 
            this.btnLog.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLog.Location = new System.Drawing.Point(40, 239);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(91, 23);
            this.btnLog.TabIndex = 54;
            this.btnLog.Text = "button3";
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnTrigger
            // 
            this.btnTrigger.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTrigger.Location = new System.Drawing.Point(146, 74);
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.Size = new System.Drawing.Size(87, 23);
            this.btnTrigger.TabIndex = 53;
            this.btnTrigger.Text = "button2";
            this.btnTrigger.UseVisualStyleBackColor = true;
            this.btnTrigger.Click += new System.EventHandler(this.btnTrigger_Click);
            // 
            // btnArm
            // 
            this.btnArm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnArm.Location = new System.Drawing.Point(48, 74);
            this.btnArm.Name = "btnArm";
            this.btnArm.Size = new System.Drawing.Size(87, 23);
            this.btnArm.TabIndex = 52;
            this.btnArm.Text = "button1";
            this.btnArm.UseVisualStyleBackColor = true;
            this.btnArm.Click += new System.EventHandler(this.btnArm_Click);
            // 
            // pnlDisinfect
            // 
            this.pnlDisinfect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDisinfect.Controls.Add(this.btnHelpDisinfection);
            this.pnlDisinfect.Controls.Add(this.lblDisinfection);
            this.pnlDisinfect.Controls.Add(this.lblDisinfector);
            this.pnlDisinfect.Controls.Add(this.txtTimer);
            this.pnlDisinfect.Controls.Add(this.lblDisinfectedWhen);
            this.pnlDisinfect.Controls.Add(this.txtSending);
            this.pnlDisinfect.Controls.Add(this.lblBy);
            this.pnlDisinfect.Controls.Add(this.lblLastDisinfection);
            this.pnlDisinfect.Controls.Add(this.lblHint);
            this.pnlDisinfect.Controls.Add(this.txtLight);
            this.pnlDisinfect.Controls.Add(this.btnClear);
            this.pnlDisinfect.Controls.Add(this.btnLog);
            this.pnlDisinfect.Controls.Add(this.btnTrigger);
            this.pnlDisinfect.Controls.Add(this.btnArm);
            this.pnlDisinfect.Location = new System.Drawing.Point(339, 98);
            this.pnlDisinfect.Name = "pnlDisinfect";
            this.pnlDisinfect.Size = new System.Drawing.Size(253, 285);
            this.pnlDisinfect.TabIndex = 64;
            // 
            // btnHelpDisinfection
            // 
            this.btnHelpDisinfection.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnHelpDisinfection.ForeColor = System.Drawing.Color.Blue;
            this.btnHelpDisinfection.Location = new System.Drawing.Point(230, -2);
            this.btnHelpDisinfection.Name = "btnHelpDisinfection";
            this.btnHelpDisinfection.Size = new System.Drawing.Size(20, 22);
            this.btnHelpDisinfection.TabIndex = 68;
            this.btnHelpDisinfection.Text = "?";
            this.btnHelpDisinfection.UseVisualStyleBackColor = false;
            this.btnHelpDisinfection.Click += new System.EventHandler(this.btnHelpDisinfection_Click);
            // 
            // lblDisinfection
            // 
            this.lblDisinfection.AutoSize = true;
            this.lblDisinfection.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisinfection.Location = new System.Drawing.Point(76, 16);
            this.lblDisinfection.Name = "lblDisinfection";
            this.lblDisinfection.Size = new System.Drawing.Size(100, 19);
            this.lblDisinfection.TabIndex = 64;
            this.lblDisinfection.Text = "Disinfection";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // lblValve
            // 
            this.lblValve.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValve.Location = new System.Drawing.Point(306, 24);
            this.lblValve.Name = "lblValve";
            this.lblValve.Size = new System.Drawing.Size(338, 35);
            this.lblValve.TabIndex = 65;
            this.lblValve.Text = "Valvivel DRV80";
            this.lblValve.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblErrorReason
            // 
            this.lblErrorReason.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorReason.Location = new System.Drawing.Point(222, 59);
            this.lblErrorReason.Name = "lblErrorReason";
            this.lblErrorReason.Size = new System.Drawing.Size(507, 29);
            this.lblErrorReason.TabIndex = 66;
            this.lblErrorReason.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtValveStatus
            // 
            this.txtValveStatus.BackColor = System.Drawing.SystemColors.Control;
            this.txtValveStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValveStatus.Location = new System.Drawing.Point(715, 631);
            this.txtValveStatus.Name = "txtValveStatus";
            this.txtValveStatus.Size = new System.Drawing.Size(51, 20);
            this.txtValveStatus.TabIndex = 67;
            this.txtValveStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblValveStatus
            // 
            this.lblValveStatus.AutoSize = true;
            this.lblValveStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValveStatus.Location = new System.Drawing.Point(631, 634);
            this.lblValveStatus.Name = "lblValveStatus";
            this.lblValveStatus.Size = new System.Drawing.Size(73, 14);
            this.lblValveStatus.TabIndex = 68;
            this.lblValveStatus.Text = "The Valve is";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // Recipe_Titan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1185, 734);
            this.Controls.Add(this.lblValveStatus);
            this.Controls.Add(this.txtValveStatus);
            this.Controls.Add(this.lblErrorReason);
            this.Controls.Add(this.lblValve);
            this.Controls.Add(this.pnlDisinfect);
            this.Controls.Add(this.btnValveOnOff);
            this.Controls.Add(this.pnlService);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.pnlTemps);
            this.Controls.Add(this.pnlSetpoints);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Recipe_Titan";
            this.Text = "Valvivel Digital Programmer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Recipe_Titan_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Recipe_Titan_FormClosed);
            this.Load += new System.EventHandler(this.Recipe_Titan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nmrDisinfectionTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrUpperAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrLowerAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrErrorAlarm)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlSetpoints.ResumeLayout(false);
            this.pnlSetpoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSetpoint)).EndInit();
            this.pnlOptions.ResumeLayout(false);
            this.pnlOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDisinfectionSetpoint)).EndInit();
            this.pnlTemps.ResumeLayout(false);
            this.pnlTemps.PerformLayout();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.pnlService.ResumeLayout(false);
            this.pnlService.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrCalibration)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlDisinfect.ResumeLayout(false);
            this.pnlDisinfect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.RadioButton rdoF;
        private System.Windows.Forms.RadioButton rdoC;
        private System.Windows.Forms.RadioButton rdoInternal;
        private System.Windows.Forms.RadioButton rdoExternal;
        private System.Windows.Forms.NumericUpDown nmrDisinfectionTimeout;
        private System.Windows.Forms.CheckBox chkDisinfectEnable;
        private System.Windows.Forms.NumericUpDown nmrMax;
        private System.Windows.Forms.NumericUpDown nmrDefault;
        private System.Windows.Forms.NumericUpDown nmrMin;
        private System.Windows.Forms.NumericUpDown nmrUpperAlarm;
        private System.Windows.Forms.NumericUpDown nmrLowerAlarm;
        private System.Windows.Forms.NumericUpDown nmrErrorAlarm;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblOffset;
        private System.Windows.Forms.Label lblSetpointSource;
        private System.Windows.Forms.Label lblDisinfectionTimeout;
        private System.Windows.Forms.Label lblSetpoints;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.Label lblDefault;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblAbove;
        private System.Windows.Forms.Label lblBelow;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label lblAlarms;
        private System.Windows.Forms.Panel pnlSetpoints;
        private System.Windows.Forms.TextBox txtCold;
        private System.Windows.Forms.TextBox txtHot;
        private System.Windows.Forms.TextBox txtOutlet;
        private System.Windows.Forms.NumericUpDown nmrSetpoint;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Panel pnlOptions;
        private System.Windows.Forms.Panel pnlTemps;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblserial;
        private System.Windows.Forms.Label lblManDate;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Label lblSetpoint;
        private System.Windows.Forms.Label lblOutlet;
        private System.Windows.Forms.Label lblHot;
        private System.Windows.Forms.Label lblCold;
        private System.Windows.Forms.Label lblValveInfo;
        private System.Windows.Forms.CheckBox chkRelayAlarm;
        private System.Windows.Forms.Panel pnlService;
        private System.Windows.Forms.Label lblIndividual;
        private System.Windows.Forms.Button btnCalibrate;
        private System.Windows.Forms.Label lblServicer;
        private System.Windows.Forms.Label lblCommissioner;
        private System.Windows.Forms.NumericUpDown nmrCalibration;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Button btnService;
        private System.Windows.Forms.Button btnCommission;
        private System.Windows.Forms.Label ServicedBy;
        private System.Windows.Forms.Label lblCommissioned;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblCalibration;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuFilesave;
        private System.Windows.Forms.Button btnValveOnOff;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.Label lblDisinfector;
        private System.Windows.Forms.TextBox txtTimer;
        private System.Windows.Forms.Label lblDisinfectedWhen;
        private System.Windows.Forms.TextBox txtSending;
        private System.Windows.Forms.Label lblBy;
        private System.Windows.Forms.Label lblLastDisinfection;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.TextBox txtLight;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.Button btnTrigger;
        private System.Windows.Forms.Button btnArm;
        private System.Windows.Forms.Panel pnlDisinfect;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label lblValve;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.Label lblDisinfection;
        private System.Windows.Forms.Label lblSerialNo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label lblManuDate;
        private System.Windows.Forms.Label lblVers;
        private System.Windows.Forms.Label lblOptions;
        private System.Windows.Forms.Label lblTemperatures;
        private System.Windows.Forms.Label lblErrorReason;
        private System.Windows.Forms.Button btnHelpOptions;
        private System.Windows.Forms.Button btnHelpSpecial;
        private System.Windows.Forms.Button btnHelpDisinfection;
        private System.Windows.Forms.Button btnHelpSetpoints;
        private System.Windows.Forms.Button btnHelpTemps;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.Label lblEngineer;
        private System.Windows.Forms.TextBox txtValveStatus;
        private System.Windows.Forms.Label lblValveStatus;
        private System.Windows.Forms.ToolStripMenuItem mnuDefaults;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpContents;
        private System.Windows.Forms.TextBox txtOffset;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdoAddressAlt;
        private System.Windows.Forms.RadioButton rdoAddressStd;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label lblDisinfectionSetpoint;
        private System.Windows.Forms.NumericUpDown nmrDisinfectionSetpoint;
    }
}
