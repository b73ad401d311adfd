/*
 * Shows a valve's setpoint and its outlet, cold-inlet and hot-inlet temperatures, using a form
 * derived from ReadWrite. The constructor fills the form from the shared static Comms buffers,
 * choosing a display scale from a setup bit and limiting the setpoint control with bounds taken
 * from Comms.outlet. btnRead fetches a fresh buffer and publishes it back to
 * Comms.valvePrimaryData; btnWrite sends only the setpoint, and btnDefault loads a stored default
 * into the control without sending it. Each temperature is a big-endian byte pair converted
 * through Utility.tempConvertFC with the same scale flag, and the inherited dirtyData flag records
 * whether the control differs from what the device holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Globalization;

namespace TalvoVio
{
    public class Valve : ReadWrite
    {
        const byte SINGLE_POINT = 1;

        const int DATA_LENGTH = 10;

        const byte fahrenheit = 1;

        const Boolean Fahrenheit = true;
        const Boolean Celsius = false;

        /// <summary>
        /// Most recent primary buffer. Setpoint is in bytes 1-2, outlet in 3-4, hot inlet in 5-6
        /// and cold inlet in 7-8.
        /// </summary>
        byte[] valveData;
        string lang;

        /// <summary>
        /// True selects the Fahrenheit strings and conversion. It is fixed at construction, so
        /// converted values stay on one scale for the form's life.
        /// </summary>
        Boolean tempScale;

        int temp;
        decimal decTemp;

        decimal defaultSetpoint;

        private IContainer components = null;
        private TextBox txtOutlet;
        private TextBox txtColdIn;
        private TextBox txtHotIn;
        private Button btnDefault;
        private NumericUpDown nmrSetpoint;
        private Label lblOutlet;
        private Label lblSetpoint;
        private Label lblInlets;
        private Label lblColdIn;
        private Label lblHotIn;
        private Panel panel1;

        private ResourceManager LocRM = new ResourceManager("TalvoVio.WinFormStrings", typeof(Valve).Assembly);
 
        public Valve()
 { 
     InitializeComponent();

     valveData = Comms.valvePrimaryData;

     // Only bit 0 of setup byte 8 is tested, because fahrenheit is 1.
     if ((Comms.valveSetup[8] & fahrenheit) == 1)
     {
         tempScale = Fahrenheit;
     }
     else
     {
         tempScale = Celsius;
     }

     lblHeading.Text = LocRM.GetString("strTemperatures");
     lblColdIn.Text = LocRM.GetString("strColdIn");
     lblHotIn.Text = LocRM.GetString("strHotIn");

    // Big-endian pair: bytes 0x01 and 0x2C give (1 << 8) + 44 = 300. Maximum and Minimum are set
    // before any Value assignment because NumericUpDown throws when Value lies outside its range.
    temp = (Comms.outlet[2] << 8) + Comms.outlet[3] ;
    nmrSetpoint.Maximum = Utility.tempConvertFC(temp, tempScale);

    temp = (Comms.outlet[4] << 8) + Comms.outlet[5];
    nmrSetpoint.Minimum = Utility.tempConvertFC(temp, tempScale);

    if (tempScale)
    {
        lblSetpoint.Text = LocRM.GetString("strSetpointF");
        lblOutlet.Text = LocRM.GetString("strOutletF");
        lblInlets.Text = LocRM.GetString("strInletsF");
    }
    else
    {
        lblSetpoint.Text = LocRM.GetString("strSetpointC");
        lblOutlet.Text = LocRM.GetString("strOutletC");
        lblInlets.Text = LocRM.GetString("strInletsC");
    }

    btnRead.Text = LocRM.GetString("strRead");
    btnWrite.Text = LocRM.GetString("strWrite");

    lang = CultureInfo.CurrentCulture.Name;

    this.Text = Comms.strLocation;

    // Clamped rather than assigned directly, so a stored setpoint outside the outlet bounds cannot
    // throw.
    temp = (valveData[1] << 8) + valveData[2];
    decTemp = Utility.tempConvertFC(temp, tempScale);
    if (decTemp >= nmrSetpoint.Maximum)
    {
        nmrSetpoint.Value = nmrSetpoint.Maximum;
    }
    else if (decTemp <= nmrSetpoint.Minimum)
    {
        nmrSetpoint.Value = nmrSetpoint.Minimum;
    }
    else
    {
        nmrSetpoint.Value = decTemp;
    }

    temp = (valveData[3] << 8) + valveData[4];
    decTemp = Utility.tempConvertFC(temp, tempScale);
    txtOutlet.Text= decTemp.ToString();

    temp = (valveData[7] << 8) + valveData[8];
    decTemp = Utility.tempConvertFC(temp, tempScale);
    txtColdIn.Text = decTemp.ToString();

    temp = (valveData[5] << 8) + valveData[6];
    decTemp = Utility.tempConvertFC(temp, tempScale);
    txtHotIn.Text = decTemp.ToString();

    // Converted once here and used later by btnDefault_Click.
    temp = (Comms.outlet[6] << 8) + Comms.outlet[7];
    decTemp = Utility.tempConvertFC(temp, tempScale);
    defaultSetpoint = decTemp;

    this.Text = Comms.strLocation;

    // Cleared last, because the control now matches the buffer just loaded.
    dirtyData = false;
    }

        private void btnRead_Click(object sender, EventArgs e)
        {
            byte mode;
            // Captured before the fetch and passed to ServiceData if the device reports setup
            // mode.
            int curUser = Comms.user;

            txtSending.Text = LocRM.GetString("strReading");
            Comms comms = new Comms();

            valveData = comms.fetchData(0, Utility.VALVE_PRIME_READ);

            // Failure is reported through the static Comms.getSuccess rather than through the
            // returned array. On failure the form fields are left unchanged.
            if (!Comms.getSuccess())
            {
                txtSending.Text = LocRM.GetString("strFail");
                return;
            }

            if ((valveData[0] & 0x80) == 0x80)	//if in setup mode display Test Screen
            {
                // In setup mode, byte 1 is a mode passed to the service dialog, not a setpoint.
                // The form values, dirtyData and Comms.valvePrimaryData stay unchanged on this
                // path.
                mode = valveData[1];
                ServiceData test = new ServiceData(curUser, mode);
                test.ShowDialog();
                test.Dispose();
                return;
            }

            // Process the result
            temp = (valveData[1] << 8) + valveData[2];
            // Clamped to the range as in the constructor, since NumericUpDown throws outside it.
            decTemp = Utility.tempConvertFC(temp, tempScale);
            nmrSetpoint.Value = Math.Max(nmrSetpoint.Minimum, Math.Min(nmrSetpoint.Maximum, decTemp));

            temp = (valveData[3] << 8) + valveData[4];
            decTemp = Utility.tempConvertFC(temp, tempScale);
            txtOutlet.Text = decTemp.ToString();

            temp = (valveData[7] << 8) + valveData[8];
            decTemp = Utility.tempConvertFC(temp, tempScale);
            txtColdIn.Text = decTemp.ToString();

            temp = (valveData[5] << 8) + valveData[6];
            decTemp = Utility.tempConvertFC(temp, tempScale);
            txtHotIn.Text = decTemp.ToString();

            txtSending.Text = "OK";
            // Publishing the buffer lets a Valve form opened later start from these values.
            Comms.valvePrimaryData = valveData;
            dirtyData = false;
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            txtSending.Text = LocRM.GetString("strWriting");
            // Layout is byte 0 = 0, byte 1 = command, byte 2 = length, and bytes 3-4 = the
            // two-byte setpoint from Utility.formatTempFC.
            byte[] tempData = new byte[Utility.BUFFER_LENGTH];

            tempData[0] = 0;
            tempData[1] = Utility.SETPOINT_WRITE;
            tempData[2] = Utility.SETPOINT_LENGTH;

            Array.Copy(Utility.formatTempFC(nmrSetpoint.Value, tempScale), 0, tempData, 3, 2);

            Comms comms = new Comms();

            if (comms.sendData(tempData))
            {
                txtSending.Text = "OK";
                // Mirrors the written bytes into setpoint bytes 1-2 of the local buffer, so it
                // matches the device without another read. On failure, dirtyData keeps its value.
                Array.Copy(Utility.formatTempFC(nmrSetpoint.Value, tempScale), 0, valveData, 1, 2);
                dirtyData = false;
            }
            else
            {
                txtSending.Text = LocRM.GetString("strFail");
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            DialogResult result;

            result = MessageBox.Show(LocRM.GetString("strDefaultButton"), LocRM.GetString("strWarning"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            // No and Cancel both leave the setpoint alone. Yes marks the data dirty, because the
            // default is not sent until Write is pressed.
            if (result == DialogResult.Yes)
            {
                nmrSetpoint.Value = defaultSetpoint;
                dirtyData = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnRead, btnWrite, txtSending and lblHeading are not declared here; they come from
        /// ReadWrite and are only positioned and wired here. Each SetChildIndex(…, 0) brings its
        /// control to the front, so lblHeading, set last, ends frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtOutlet = new TextBox();
            this.txtColdIn = new TextBox();
            this.txtHotIn = new TextBox();
            this.btnDefault = new Button();
            this.nmrSetpoint = new NumericUpDown();
            this.lblOutlet = new Label();
            this.lblSetpoint = new Label();
            this.lblInlets = new Label();
            this.lblColdIn = new Label();
            this.lblHotIn = new Label();
            this.panel1 = new Panel();
            ((ISupportInitialize)(this.nmrSetpoint)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRead
            // 
            this.btnRead.Location = new Point(55, 295);
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new Point(163, 295);
            this.btnWrite.Click += new EventHandler(this.btnWrite_Click);
            // 
            // txtSending
            // 
            this.txtSending.Location = new Point(117, 269);
            this.txtSending.Size = new Size(48, 20);
            // 
            // lblHeading
            // 
            this.lblHeading.Size = new Size(292, 35);
            this.lblHeading.Text = "Valve";
            // 
            // txtOutlet
            // 
            this.txtOutlet.Location = new Point(127, 76);
            this.txtOutlet.Name = "txtOutlet";
            this.txtOutlet.Size = new Size(39, 20);
            this.txtOutlet.TabIndex = 5;
            // 
            // txtColdIn
            // 
            this.txtColdIn.Location = new Point(25, 47);
            this.txtColdIn.Name = "txtColdIn";
            this.txtColdIn.Size = new Size(42, 20);
            this.txtColdIn.TabIndex = 6;
            // 
            // txtHotIn
            // 
            this.txtHotIn.Location = new Point(130, 47);
            this.txtHotIn.Name = "txtHotIn";
            this.txtHotIn.Size = new Size(41, 20);
            this.txtHotIn.TabIndex = 7;
            // 
            // btnDefault
            // 
            this.btnDefault.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDefault.Location = new Point(80, 150);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new Size(132, 23);
            this.btnDefault.TabIndex = 8;
            this.btnDefault.Text = "Set to Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            // 
            // nmrSetpoint
            // 
            this.nmrSetpoint.Location = new Point(126, 115);
            this.nmrSetpoint.Name = "nmrSetpoint";
            this.nmrSetpoint.Size = new Size(40, 20);
            this.nmrSetpoint.TabIndex = 9;
            // 
            // lblOutlet
            // 
            this.lblOutlet.AutoSize = true;
            this.lblOutlet.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblOutlet.Location = new Point(60, 79);
            this.lblOutlet.Name = "lblOutlet";
            this.lblOutlet.Size = new Size(61, 13);
            this.lblOutlet.TabIndex = 10;
            this.lblOutlet.Text = "Outlet (C)";
            this.lblOutlet.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSetpoint
            // 
            this.lblSetpoint.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSetpoint.Location = new Point(24, 114);
            this.lblSetpoint.Name = "lblSetpoint";
            this.lblSetpoint.Size = new Size(96, 18);
            this.lblSetpoint.TabIndex = 11;
            this.lblSetpoint.Text = "Setpoint";
            this.lblSetpoint.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblInlets
            // 
            this.lblInlets.AutoSize = true;
            this.lblInlets.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInlets.Location = new Point(79, 9);
            this.lblInlets.Name = "lblInlets";
            this.lblInlets.Size = new Size(38, 13);
            this.lblInlets.TabIndex = 12;
            this.lblInlets.Text = "Inlets";
            this.lblInlets.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblColdIn
            // 
            this.lblColdIn.AutoSize = true;
            this.lblColdIn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblColdIn.Location = new Point(29, 31);
            this.lblColdIn.Name = "lblColdIn";
            this.lblColdIn.Size = new Size(32, 13);
            this.lblColdIn.TabIndex = 13;
            this.lblColdIn.Text = "Cold";
            this.lblColdIn.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblHotIn
            // 
            this.lblHotIn.AutoSize = true;
            this.lblHotIn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHotIn.Location = new Point(140, 31);
            this.lblHotIn.Name = "lblHotIn";
            this.lblHotIn.Size = new Size(27, 13);
            this.lblHotIn.TabIndex = 14;
            this.lblHotIn.Text = "Hot";
            this.lblHotIn.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblInlets);
            this.panel1.Controls.Add(this.lblColdIn);
            this.panel1.Controls.Add(this.lblHotIn);
            this.panel1.Controls.Add(this.txtColdIn);
            this.panel1.Controls.Add(this.txtHotIn);
            this.panel1.Location = new Point(48, 179);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(197, 74);
            this.panel1.TabIndex = 15;
            // 
            // Valve
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 355);
            this.Controls.Add(this.txtOutlet);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.nmrSetpoint);
            this.Controls.Add(this.lblOutlet);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.lblSetpoint);
            this.Name = "Valve";
            this.Text = "Valve";
            this.Controls.SetChildIndex(this.lblSetpoint, 0);
            this.Controls.SetChildIndex(this.btnDefault, 0);
            this.Controls.SetChildIndex(this.lblOutlet, 0);
            this.Controls.SetChildIndex(this.nmrSetpoint, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.txtOutlet, 0);
            this.Controls.SetChildIndex(this.btnRead, 0);
            this.Controls.SetChildIndex(this.btnWrite, 0);
            this.Controls.SetChildIndex(this.txtSending, 0);
            this.Controls.SetChildIndex(this.lblHeading, 0);
            ((ISupportInitialize)(this.nmrSetpoint)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
