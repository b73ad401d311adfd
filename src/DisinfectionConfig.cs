/*
 * Edits the device's disinfection settings on a form: the rule type, a reduced-flow flag, the
 * lower and upper temperature thresholds, the lower, warm-up and maximum times, and a curve of
 * points. The constructor fills the controls from the cached Comms.disinfectionConfig bytes
 * through dataDisplay. Read fetches fresh bytes and shows them the same way. Write checks the
 * controls with checkData, builds the points and target with Exponential or Standard, packs a
 * frame for Comms.sendData and copies the sent payload back into the cache. The ValueChanged
 * handlers keep the controls consistent and the fields tempLower and tempUpper in Celsius, which
 * Exponential reads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using InTheHand.Net;

namespace TalvoVio
{
    /// <summary>
    /// Uses btnRead, btnWrite, txtSending, lblHeading and dirtyData without declaring them, so they
    /// come from ReadWrite; the class is not partial.
    /// </summary>
    public class DisinfectionConfig : ReadWrite
    {
        #region Constants

        /// <summary>
        /// Serves both as the cboType index of the second item and as bit 0 of the type byte.
        /// </summary>
        private const int DUTCH_RULE = 1;
        private const int MAX_SPAN = 20;
        /// <summary>
        /// Equals MAX_SPAN converted to a Fahrenheit difference: 20 × 9 / 5 = 36.
        /// </summary>
        private const int MAX_SPAN_F = 36;
        /// <summary>
        /// MIN_F and MAX_F are MIN_C and MAX_C converted with the integer formula in dataDisplay:
        /// 60 gives 140 and 85 gives 185.
        /// </summary>
        private const int MAX_F = 185;
        private const int MIN_F = 140;
        private const int DEFAULT_F = 158;
        private const int MAX_C = 85;
        private const int MIN_C = 60;
        private const int DEFAULT_C = 60;
        private const int DEFAULT_TIME = 5;
        private const int DEFAULT_MAX_TIME = 10;
        private const int DEFAULT_WARMUP_TIME = 2;
        private const int DEFAULT_MAX_C = 70;
        private const int DEFAULT_MAX_F = 158;

        #endregion

        #region Variables

        /// <summary>
        /// Type of disinfection; see DisConfigType.
        /// </summary>
        private byte type;

        /// <summary>
        /// Flow reduction flag.
        /// </summary>
        private byte flow;

        /// <summary>
        /// Lower temperature threshold in deg C.
        /// </summary>
        private byte tempLower;

        /// <summary>
        /// Upper temperature threshold in deg C.
        /// </summary>
        private byte tempUpper;

        /// <summary>
        /// Time out of disinfection cycle in minutes.
        /// </summary>
        private byte timeOut;

        /// <summary>
        /// Warm up time of device before cycle starts in minutes.
        /// </summary>
        private byte warmUp;

        /// <summary>
        /// Lower time threshold (time at lower temperature threshold) in minutes.
        /// </summary>
        private byte timeLower;

        /// <summary>
        /// Upper time threshold (time at upper temperature threshold) in minutes.
        /// </summary>
        private byte timeUpper;

        /// <summary>
        /// Coefficient for chart.
        /// </summary>
        private byte coeff_1;

        /// <summary>
        /// Coefficient for chart.
        /// </summary>
        private byte coeff_2;

        /// <summary>
        /// Target area for chart in deg centigrade.
        /// </summary>
        private int target;

        /// <summary>
        /// Number of data points.
        /// </summary>
        private byte noDataPoints;

        /// <summary>
        /// Used for initialising temperature thresholds
        /// </summary>
        private bool initialising;

        /// <summary>
        /// Language.
        /// </summary>
        private string lang;

        /// <summary>
        /// Supports translation.
        /// </summary>
        private System.Resources.ResourceManager LocRM = new System.Resources.ResourceManager("TalvoVio.WinFormStrings", typeof(DisinfectionConfig).Assembly);

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTemperatures;
        private System.Windows.Forms.Label lblTimes;
        private System.Windows.Forms.Label lblWarmup;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.Label lblFlow;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblTopTemp;
        private System.Windows.Forms.NumericUpDown nmrLowerTemp;
        private System.Windows.Forms.NumericUpDown nmrLowerTime;
        private System.Windows.Forms.NumericUpDown nmrWarmupTime;
        private System.Windows.Forms.NumericUpDown nmrMaxTime;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.CheckBox chkFlow;
        private System.Windows.Forms.NumericUpDown nmrUpperTemp;

       #endregion

        #region Initialise

        /// <summary>
        /// Disinfection configuration form.
        /// </summary>
        public DisinfectionConfig()
        {
            InitializeComponent();
            // Only the culture name "en-US" switches the temperature controls to Fahrenheit; every
            // other culture shows Celsius.
            lang = System.Globalization.CultureInfo.CurrentCulture.Name;

            this.Text = Comms.strLocation;
            this.btnRead.Text = LocRM.GetString("strRead");
            this.btnWrite.Text = LocRM.GetString("strWrite");
            this.lblHeading.Text = LocRM.GetString("strDisinfectionConfiguration");
            this.lblTimes.Text = LocRM.GetString("strMinTime");
            this.lblWarmup.Text = LocRM.GetString("strWarmup");
            this.lblTimeout.Text = LocRM.GetString("strDisinfectionTimeout");
            this.lblType.Text = LocRM.GetString("strType");
            this.lblFlow.Text = LocRM.GetString("strFlow");
            this.lblTopTemp.Text = LocRM.GetString("strTop");
            this.chkFlow.Text = LocRM.GetString("strReduced");

            // Item order fixes the indexes: 0 is the standard rule and 1 is DUTCH_RULE. Setting
            // SelectedIndex fires cboType_SelectedIndexChanged, which sets type.
            this.cboType.Items.Add(LocRM.GetString("strDisConfigStd"));
            this.cboType.Items.Add(LocRM.GetString("strDisConfigExp"));
            this.cboType.SelectedIndex = 0;

            // While initialising is true, the temperature handlers skip the span limits and leave
            // tempLower and tempUpper as dataDisplay set them. The handlers still set dirtyData,
            // so it is cleared afterwards.
            initialising = true;
            dataDisplay(Comms.disinfectionConfig);
            dirtyData = false;
            initialising = false;
        }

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

        /// <summary>
        /// Sets up the form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTemperatures = new System.Windows.Forms.Label();
            this.lblTimes = new System.Windows.Forms.Label();
            this.lblWarmup = new System.Windows.Forms.Label();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.lblFlow = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblTopTemp = new System.Windows.Forms.Label();
            this.nmrLowerTemp = new System.Windows.Forms.NumericUpDown();
            this.nmrLowerTime = new System.Windows.Forms.NumericUpDown();
            this.nmrWarmupTime = new System.Windows.Forms.NumericUpDown();
            this.nmrMaxTime = new System.Windows.Forms.NumericUpDown();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.chkFlow = new System.Windows.Forms.CheckBox();
            this.nmrUpperTemp = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nmrLowerTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrLowerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWarmupTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrMaxTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrUpperTemp)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(51, 306);
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(159, 306);
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // txtSending
            // 
            this.txtSending.Location = new System.Drawing.Point(113, 280);
            // 
            // lblHeading
            // 
            this.lblHeading.Size = new System.Drawing.Size(292, 37);
            // 
            // lblTemperatures
            // 
            this.lblTemperatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemperatures.Location = new System.Drawing.Point(99, 66);
            this.lblTemperatures.Name = "lblTemperatures";
            this.lblTemperatures.Size = new System.Drawing.Size(100, 23);
            this.lblTemperatures.TabIndex = 5;
            this.lblTemperatures.Text = "label1";
            this.lblTemperatures.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTimes
            // 
            this.lblTimes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimes.Location = new System.Drawing.Point(98, 92);
            this.lblTimes.Name = "lblTimes";
            this.lblTimes.Size = new System.Drawing.Size(100, 23);
            this.lblTimes.TabIndex = 6;
            this.lblTimes.Text = "label2";
            this.lblTimes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWarmup
            // 
            this.lblWarmup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarmup.Location = new System.Drawing.Point(98, 120);
            this.lblWarmup.Name = "lblWarmup";
            this.lblWarmup.Size = new System.Drawing.Size(100, 23);
            this.lblWarmup.TabIndex = 7;
            this.lblWarmup.Text = "label3";
            this.lblWarmup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTimeout
            // 
            this.lblTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeout.Location = new System.Drawing.Point(98, 146);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(100, 23);
            this.lblTimeout.TabIndex = 8;
            this.lblTimeout.Text = "label4";
            this.lblTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlow
            // 
            this.lblFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFlow.Location = new System.Drawing.Point(12, 178);
            this.lblFlow.Name = "lblFlow";
            this.lblFlow.Size = new System.Drawing.Size(100, 23);
            this.lblFlow.TabIndex = 9;
            this.lblFlow.Text = "label5";
            this.lblFlow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblType
            // 
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(156, 178);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(100, 23);
            this.lblType.TabIndex = 10;
            this.lblType.Text = "label6";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTopTemp
            // 
            this.lblTopTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTopTemp.Location = new System.Drawing.Point(98, 231);
            this.lblTopTemp.Name = "lblTopTemp";
            this.lblTopTemp.Size = new System.Drawing.Size(100, 23);
            this.lblTopTemp.TabIndex = 11;
            this.lblTopTemp.Text = "label7";
            this.lblTopTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nmrLowerTemp
            // 
            this.nmrLowerTemp.Location = new System.Drawing.Point(205, 64);
            this.nmrLowerTemp.Name = "nmrLowerTemp";
            this.nmrLowerTemp.Size = new System.Drawing.Size(76, 20);
            this.nmrLowerTemp.TabIndex = 12;
            this.nmrLowerTemp.ValueChanged += new System.EventHandler(this.nmrLowerTemp_ValueChanged);
            // 
            // nmrLowerTime
            // 
            this.nmrLowerTime.Location = new System.Drawing.Point(204, 90);
            this.nmrLowerTime.Name = "nmrLowerTime";
            this.nmrLowerTime.Size = new System.Drawing.Size(77, 20);
            this.nmrLowerTime.TabIndex = 13;
            this.nmrLowerTime.ValueChanged += new System.EventHandler(this.nmrLowerTime_ValueChanged);
            // 
            // nmrWarmupTime
            // 
            this.nmrWarmupTime.Location = new System.Drawing.Point(205, 118);
            this.nmrWarmupTime.Name = "nmrWarmupTime";
            this.nmrWarmupTime.Size = new System.Drawing.Size(75, 20);
            this.nmrWarmupTime.TabIndex = 14;
            this.nmrWarmupTime.ValueChanged += new System.EventHandler(this.nmrWarmupTime_ValueChanged);
            // 
            // nmrMaxTime
            // 
            this.nmrMaxTime.Location = new System.Drawing.Point(205, 144);
            this.nmrMaxTime.Name = "nmrMaxTime";
            this.nmrMaxTime.Size = new System.Drawing.Size(76, 20);
            this.nmrMaxTime.TabIndex = 15;
            this.nmrMaxTime.ValueChanged += new System.EventHandler(this.nmrMaxTime_ValueChanged);
            // 
            // cboType
            // 
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(159, 204);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(121, 21);
            this.cboType.TabIndex = 16;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // chkFlow
            // 
            this.chkFlow.AutoSize = true;
            this.chkFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFlow.Location = new System.Drawing.Point(17, 204);
            this.chkFlow.Name = "chkFlow";
            this.chkFlow.Size = new System.Drawing.Size(77, 17);
            this.chkFlow.TabIndex = 17;
            this.chkFlow.Text = "Reduced";
            this.chkFlow.UseVisualStyleBackColor = true;
            this.chkFlow.CheckStateChanged += new System.EventHandler(this.chkFlow_CheckStateChanged);
            // 
            // nmrUpperTemp
            // 
            this.nmrUpperTemp.Location = new System.Drawing.Point(204, 231);
            this.nmrUpperTemp.Name = "nmrUpperTemp";
            this.nmrUpperTemp.Size = new System.Drawing.Size(77, 20);
            this.nmrUpperTemp.TabIndex = 18;
            this.nmrUpperTemp.ValueChanged += new System.EventHandler(this.nmrUpperTemp_ValueChanged);
            // 
            // DisinfectionConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 355);
            this.Controls.Add(this.nmrMaxTime);
            this.Controls.Add(this.nmrWarmupTime);
            this.Controls.Add(this.nmrUpperTemp);
            this.Controls.Add(this.chkFlow);
            this.Controls.Add(this.lblTimes);
            this.Controls.Add(this.lblTopTemp);
            this.Controls.Add(this.lblWarmup);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.nmrLowerTemp);
            this.Controls.Add(this.nmrLowerTime);
            this.Controls.Add(this.lblFlow);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblTemperatures);
            this.Controls.Add(this.lblType);
            this.Name = "DisinfectionConfig";
            this.Text = "DisinfectionConfig";
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.lblTemperatures, 0);
            this.Controls.SetChildIndex(this.cboType, 0);
            this.Controls.SetChildIndex(this.lblFlow, 0);
            this.Controls.SetChildIndex(this.nmrLowerTime, 0);
            this.Controls.SetChildIndex(this.nmrLowerTemp, 0);
            this.Controls.SetChildIndex(this.lblTimeout, 0);
            this.Controls.SetChildIndex(this.lblWarmup, 0);
            this.Controls.SetChildIndex(this.btnRead, 0);
            this.Controls.SetChildIndex(this.lblTopTemp, 0);
            this.Controls.SetChildIndex(this.lblTimes, 0);
            this.Controls.SetChildIndex(this.txtSending, 0);
            this.Controls.SetChildIndex(this.btnWrite, 0);
            this.Controls.SetChildIndex(this.chkFlow, 0);
            this.Controls.SetChildIndex(this.nmrUpperTemp, 0);
            this.Controls.SetChildIndex(this.nmrWarmupTime, 0);
            this.Controls.SetChildIndex(this.nmrMaxTime, 0);
            this.Controls.SetChildIndex(this.lblHeading, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nmrLowerTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrLowerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWarmupTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrMaxTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrUpperTemp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #region Events

        /// <summary>
        /// Reads disinfection configuration from device.
        /// </summary>
        /// <param name="sender">Button object</param>
        /// <param name="e">Event arguments</param>
        private void btnRead_Click(object sender, EventArgs e)
        {
            txtSending.Text = LocRM.GetString("strReading");
            byte[] data = new byte[Utility.BUFFER_LENGTH];
            Comms mycomms = new Comms();

            // Success is taken from the static Comms.getSuccess() rather than from the returned
            // array.
            data = mycomms.fetchData(0, Utility.DISINFECTION_CONFIG_READ);

            if (!Comms.getSuccess())
            {
                txtSending.Text = LocRM.GetString("strFail");
            }
            else
            {                
                txtSending.Text = "OK";
                if (lang == "en-US")
                {
                    // maximum assignment uses settings, so order of assignment important
                    nmrLowerTemp.Maximum = MAX_F;
                    // NumericUpDown adjusts Value into range whenever Minimum or Maximum changes,
                    // so these settings can fire the ValueChanged handlers.
                    nmrLowerTemp.Minimum = MIN_F;
                    nmrUpperTemp.Minimum = MIN_F;
                    nmrUpperTemp.Maximum = MAX_F;
                }
                else
                {
                    // maximum assignment uses settings, so order of assignment important
                    nmrLowerTemp.Minimum = MIN_C;
                    nmrUpperTemp.Minimum = MIN_C;
                    nmrLowerTemp.Maximum = MAX_C;
                    nmrUpperTemp.Maximum = MAX_C;
                }

                // The fetched array is passed to dataDisplay, which reads it with the same byte
                // layout that a write stores in Comms.disinfectionConfig.
                this.dataDisplay(data);
                dirtyData = false;
            }
        }
        
        /// <summary>
        /// Writes disinfection configuration to device.
        /// </summary>
        /// <param name="sender">Button object</param>
        /// <param name="e">Event arguments</param>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            txtSending.Text = LocRM.GetString("strWriting");
            byte[] data = new byte[Utility.BUFFER_LENGTH];

            // Nothing is built or sent unless the checks in checkData pass; a failed check leaves
            // the "writing" text in txtSending.
            if (checkData())
            {
                if (cboType.SelectedIndex == DUTCH_RULE)
                {
                    type = 1;
                }
                else
                {
                    type = 0;
                }
                flow = 0;
                if (chkFlow.Checked)
                {
                    // Bit 7 carries reduced flow and bit 0 the rule, so a Dutch rule with reduced
                    // flow gives 0x81. dataDisplay decodes the same two bits.
                    flow = 0x80;
                }
                type |= flow;

                // Frame layout: [0] 0, [1] command, [2] length, [3] type, [4] point count, [5]
                // lower °C, [6] upper °C, [7] maximum time, [8] warm-up, [9..10] target high then
                // low byte, [11..] points.
                data[0] = 0;
                data[1] = Utility.DISINFECTION_CONFIG_WRITE;
                data[3] = type;

                if (lang == "en-US")
                {
                    // Decimal arithmetic, then the byte cast truncates: 149 °F gives 117 × 5 / 9 =
                    // 65, and 141 °F gives 60.55, stored as 60.
                    var lowerC = (nmrLowerTemp.Value - 32) * 5 / 9;
                    data[5] = (byte)lowerC;
                    var upperC = (nmrUpperTemp.Value - 32) * 5 / 9;
                    data[6] = (byte)upperC;
                }
                else
                {
                    data[5] = (byte)nmrLowerTemp.Value;
                    data[6] = (byte)nmrUpperTemp.Value;
                }
                
                data[7] = (byte)nmrMaxTime.Value;
                data[8] = (byte)nmrWarmupTime.Value;
                
                if (cboType.SelectedIndex == DUTCH_RULE)
                {
                    // Arguments are evaluated left to right, so Exponential or Standard runs and
                    // sets noDataPoints and target before noDataPoints is read as the copy length.
                    Array.Copy(Exponential(), 0, data, 11, noDataPoints);
                }
                else
                {
                    Array.Copy(Standard(), 0, data, 11, noDataPoints);
                }
                data[4] = noDataPoints;
                // Counts the bytes from data[3] through the last point: offsets 3 to 10 make 8,
                // plus one per point. One standard point gives 9.
                data[2] = (byte)(8 + noDataPoints);
                // Recomputed by Exponential or Standard on every write, so the scaling is applied
                // once per send. dataDisplay divides by the same factor when reading.
                target = (int)(target * 1.1); // target is degC.min
                // Big-endian split: a target of 2500 becomes 2750, stored as 10 (10 × 256 = 2560)
                // and 190.
                data[9] = (byte)(target >> 8);
                data[10] = (byte)(target & 0xff);

                Comms mycomms = new Comms();

                if (mycomms.sendData(data))
                {
                    txtSending.Text = "OK";
                    dirtyData = false;
                    // Drops the two header bytes and the length byte, so the cache starts at the
                    // type byte. The next form opened through the constructor then shows the
                    // values just sent.
                    Array.Copy(data, 3, Comms.disinfectionConfig, 0, Comms.disinfectionConfig.Length);
                }
                else
                {
                    txtSending.Text = LocRM.GetString("strFail");
                }
            }
        }

        /// <summary>
        /// Displays disinfection configuration read from device.
        /// </summary>
        /// <param name="data">Disinfection data from device</param>
        private void dataDisplay(byte[] data)
        {
            // this alert can also appear when initialising
            type = data[0];
            // Bit 0 selects the rule and decides whether the upper-temperature row is shown. The
            // flow bit is tested separately below.
            if ((data[0] & 0x01) == 1)
            {
                cboType.SelectedIndex = DUTCH_RULE;
                lblTopTemp.Visible = true;
                nmrUpperTemp.Visible = true;
            }
            else
            {
                cboType.SelectedIndex = 0;
                lblTopTemp.Visible = false;
                nmrUpperTemp.Visible = false;
            }

            if ((data[0] & 0x80) == 0x80)
            {
                chkFlow.Checked = true;
            }
            else
            {
                chkFlow.Checked = false;
            }

            // Setting Value outside Minimum..Maximum throws ArgumentOutOfRangeException, and a
            // zero coeff_1 makes the integer division below throw. Either case lands in the catch
            // defaults.
            try
            {
                if (lang == "en-US")
                {
                    lblTemperatures.Text = LocRM.GetString("strMinTempF");
                    lblTopTemp.Text = LocRM.GetString("strTopF");
                    // Maximum is raised before the Fahrenheit values are assigned, because they
                    // are above the control's default maximum of 100.
                    nmrUpperTemp.Maximum = MAX_F;
                    nmrLowerTemp.Maximum = MAX_F;
                    // Integer conversion from the stored Celsius byte: 60 gives 140, and 61 gives
                    // 109.8, which truncates to 109, plus 32 makes 141.
                    nmrUpperTemp.Value = (data[3] * 9 / 5 + 32);
                    nmrLowerTemp.Value = (data[2] * 9 / 5 + 32);
                    nmrLowerTemp.Minimum = MIN_F;
                    nmrUpperTemp.Minimum = MIN_F;
                }
                else
                {
                    lblTemperatures.Text = LocRM.GetString("strMinTemp");
                    lblTopTemp.Text = LocRM.GetString("strTop");
                    nmrLowerTemp.Minimum = MIN_C;
                    nmrUpperTemp.Minimum = MIN_C;
                    nmrUpperTemp.Value = data[3];
                    nmrLowerTemp.Value = data[2];
                    nmrLowerTemp.Maximum = MAX_C;
                    nmrUpperTemp.Maximum = MAX_C;
                }

                // These fields always hold the device's Celsius values, whichever unit the
                // controls display.
                tempLower = data[2];
                tempUpper = data[3];

                nmrMaxTime.Value = data[4];
                timeOut = data[4];
                nmrWarmupTime.Value = data[5];
                warmUp = data[5];

                coeff_1 = data[8];
                coeff_2 = data[9];
                // Undoes the write scaling: stored bytes 10 and 190 give 2750 / 1.1, which rounds
                // to 2500.
                target = (int)Math.Round((data[6] * 256 + data[7]) / 1.1); // stored target area is degC.min
                // Recovers the lower time from the first point. For a standard rule, 2500 / (2 ×
                // 250) = 5. For the Dutch rule, the first point's factor cancels the one in target
                // in the same way.
                timeLower = (byte)(target / (2 * coeff_1));
                nmrLowerTime.Value = timeLower;
                if (cboType.SelectedIndex == DUTCH_RULE)
                {
                    timeUpper = (byte)(target / (2 * coeff_2));
                }

                // Shows any warning for device values that break the form's rules; the result is
                // ignored.
                checkData();
                this.Update();
            }
            catch
            {
                // Default values if there is a data error 
                MessageBox.Show(LocRM.GetString("strDataError"), LocRM.GetString("strWarning"));
                if (lang == "en-US")
                {
                    nmrLowerTemp.Value = MIN_F;
                    nmrUpperTemp.Value = MIN_F;
                    nmrLowerTemp.Minimum = MIN_F;
                    nmrUpperTemp.Minimum = MIN_F;
                }
                else
                {
                    nmrLowerTemp.Value = MIN_C;
                    nmrUpperTemp.Value = MIN_C;
                    nmrLowerTemp.Maximum = MAX_C;
                    nmrUpperTemp.Maximum = MAX_C;
                }

                // The time defaults are applied in this order, and each assignment fires the time
                // handlers, which may raise nmrMaxTime further.
                nmrLowerTime.Value = DEFAULT_TIME;
                nmrWarmupTime.Value = DEFAULT_WARMUP_TIME;
                nmrMaxTime.Value = DEFAULT_MAX_TIME;
                cboType.SelectedIndex = 0;
                chkFlow.Checked = false;
            }
        }

        /// <summary>
        /// Checks data in form.
        /// </summary>
        /// <returns>True if successful</returns>
        private bool checkData()
        {
            if (lang == "en-US")
            {
                // Maximum spread between the thresholds: 20 °C, or its Fahrenheit equivalent
                // MAX_SPAN_F.
                if ((nmrUpperTemp.Value - nmrLowerTemp.Value) > MAX_SPAN_F)
                {
                    MessageBox.Show("Temperature range too high!", "Warning");
                    return false;
                }
            }
            else
            {
                if ((nmrUpperTemp.Value - nmrLowerTemp.Value) > MAX_SPAN)
                {
                    MessageBox.Show("Temperature range too high!", "Warning");
                    return false;
                }
            }

            if (nmrLowerTime.Value >= nmrMaxTime.Value)
            {
                MessageBox.Show("Lower time must be less than Maximum time!", "Warning");
                return false;
            }

            // For example, lower 5, warm-up 2 and maximum 10 passes both time checks, because 5 <
            // 10 and 7 ≤ 10.
            if ((nmrLowerTime.Value + nmrWarmupTime.Value) > nmrMaxTime.Value)
            {
                MessageBox.Show("Maximum time must at least Max. Warmup time + Lower time", "Warning");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets up Dutch Rule according to Dutch Standards (Staatstoezicht Volksgezondheid).
        /// </summary>
        /// <returns>Data points for Dutch Rule</returns>
        private byte[] Exponential()
        {
            // One point per Celsius degree from tempLower to tempUpper inclusive: 60 to 65 gives 6
            // points. The difference is expected to be non-negative; under the Dutch rule the
            // lower handler clamps lower to upper.
            noDataPoints = (byte)(tempUpper - tempLower + 1);
            byte[] array = new byte[noDataPoints];
            // With a span of 5 and a lower time of 10: 500 × 10 / 2^1 = 2500.
            target = (int)(500 * ((double)nmrLowerTime.Value / Math.Pow(2, 0.2 * (tempUpper - tempLower))));

            for (int i = 0; i < noDataPoints; i++)
            {
                // Simplifies to 250 × 2^(0.2 × (i − span)), so the last point is always 250
                // whatever the lower time. With a span of 5 the points run from 125 up to 250.
                array[i] = (byte)(target / (2 * ((double)nmrLowerTime.Value / Math.Pow(2, 0.2 * i))));
            }

            return array;
        }

        /// <summary>
        /// Sets up Netherlands Rule without reduced flow.
        /// </summary>
        /// <returns>Data points for Netherlands Rule</returns>
        private byte[] Standard()
        {
            noDataPoints = 1;
            // With a single point of 250, the read side computes 500 × L / (2 × 250) and gets L
            // back.
            target = (int)(500 * nmrLowerTime.Value);
            byte[] array = new byte[noDataPoints];
            array[0] = 250;

            return array;
        }
        
        /// <summary>
        /// Sets flow.
        /// </summary>
        /// <param name="sender">Checkbox object</param>
        /// <param name="e">Event arguments</param>
        private void chkFlow_CheckStateChanged(object sender, EventArgs e)
        {
            dirtyData = true;
        }

        /// <summary>
        /// Changes upper temperature threshold as appropriate.
        /// </summary>
        /// <param name="sender">Numeric up down object</param>
        /// <param name="e">Event arguments</param>
        private void nmrUpperTemp_ValueChanged(object sender, EventArgs e)
        {
            // Under the Dutch rule the upper value is pulled up to the lower value. Setting Value
            // re-enters this handler, and the second pass finds no violation.
            if ((type & DUTCH_RULE) == DUTCH_RULE
                && nmrUpperTemp.Value < nmrLowerTemp.Value)
            {
                nmrUpperTemp.Value = nmrLowerTemp.Value;
            }

            // Do no enforce limits on upper temp, when initialising
            if(!initialising)
            {
                if (lang == "en-US")
                {
                    if ((nmrUpperTemp.Value - nmrLowerTemp.Value) > MAX_SPAN_F)
                    {
                        // Clamps the spread from the upper side: lower 140 and upper 180 becomes
                        // 176.
                        nmrUpperTemp.Value = nmrLowerTemp.Value + MAX_SPAN_F;
                    }
                    // Stores the Celsius equivalent with truncation, because Exponential works in
                    // Celsius.
                    var tempU = (nmrUpperTemp.Value - 32) * 5 / 9;
                    tempUpper = (byte)tempU;
                }
                else
                {
                    if ((nmrUpperTemp.Value - nmrLowerTemp.Value) > MAX_SPAN)
                    {
                        nmrUpperTemp.Value = nmrLowerTemp.Value + MAX_SPAN;
                    }
                    tempUpper = (byte)nmrUpperTemp.Value;
                }
            }

            dirtyData = true;
        }

        /// <summary>
        /// Changes lower temperature threshold as appropriate.
        /// </summary>
        /// <param name="sender">Numeric up down object</param>
        /// <param name="e">Event arguments</param>
        private void nmrLowerTemp_ValueChanged(object sender, EventArgs e)
        {
            if ((type & DUTCH_RULE) == DUTCH_RULE)
            {
                if (nmrLowerTemp.Value > nmrUpperTemp.Value)
                {
                    nmrLowerTemp.Value = nmrUpperTemp.Value;
                }
            }
            else
            {
                // Under the standard rule the hidden upper control follows the lower value, which
                // fires nmrUpperTemp_ValueChanged.
                nmrUpperTemp.Value = nmrLowerTemp.Value;
            }

            if (!initialising)
            {
                if (lang == "en-US")
                {
                    if ((nmrUpperTemp.Value - nmrLowerTemp.Value) > MAX_SPAN_F)
                    {
                        // Here the lower value moves up instead, keeping the spread within the
                        // limit from the other side.
                        nmrLowerTemp.Value = nmrUpperTemp.Value - MAX_SPAN_F;
                    }
                    var tempL = (nmrLowerTemp.Value - 32) * 5 / 9;
                    tempLower = (byte)tempL;
                }
                else
                {
                    if ((nmrUpperTemp.Value - nmrLowerTemp.Value) > MAX_SPAN)
                    {
                        nmrLowerTemp.Value = nmrUpperTemp.Value - MAX_SPAN;
                    }
                    tempLower = (byte)nmrLowerTemp.Value;
                }
            }

            dirtyData = true;
        }

        /// <summary>
        /// Changes lower time limit as appropriate.
        /// </summary>
        /// <param name="sender">Numeric up down object</param>
        /// <param name="e">Event arguments</param>
        private void nmrLowerTime_ValueChanged(object sender, EventArgs e)
        {
            // Caps lower plus warm-up at 54: with a warm-up of 2 the lower time can be at most 52.
            if (nmrLowerTime.Value > 54 - nmrWarmupTime.Value)
            {
                nmrLowerTime.Value = 54 - nmrWarmupTime.Value;
            }

            // Keeps the maximum at least 5 above lower plus warm-up: lower 5 and warm-up 2 force
            // the maximum to at least 12. That margin also satisfies both time checks in
            // checkData.
            if (nmrMaxTime.Value < (nmrLowerTime.Value + nmrWarmupTime.Value + 5))
            {
                nmrMaxTime.Value = nmrLowerTime.Value + nmrWarmupTime.Value + 5;
            }

            dirtyData = true;
        }

        /// <summary>
        /// Changes warmup time threshold as appropriate.
        /// </summary>
        /// <param name="sender">Numeric up down object</param>
        /// <param name="e">Event arguments</param>
        private void nmrWarmupTime_ValueChanged(object sender, EventArgs e)
        {
            // Same 54 cap as nmrLowerTime_ValueChanged, applied from the warm-up side.
            if (nmrWarmupTime.Value > 54 - nmrLowerTime.Value)
            {
                nmrWarmupTime.Value = 54 - nmrLowerTime.Value;
            }

            if (nmrMaxTime.Value < (nmrLowerTime.Value + nmrWarmupTime.Value + 5))
            {
                nmrMaxTime.Value = nmrLowerTime.Value + nmrWarmupTime.Value + 5;
            }

            dirtyData = true;
        }

        /// <summary>
        /// Changes maximum time limit as appropriate.
        /// </summary>
        /// <param name="sender">Numeric up down object</param>
        /// <param name="e">Event arguments</param>
        private void nmrMaxTime_ValueChanged(object sender, EventArgs e)
        {
            // Enforces the same floor as the lower-time and warm-up handlers, so the maximum
            // cannot be lowered below that margin directly.
            if (nmrMaxTime.Value < (nmrWarmupTime.Value + nmrLowerTime.Value + 5))
            {
                nmrMaxTime.Value = nmrWarmupTime.Value + nmrLowerTime.Value + 5;
            }

            dirtyData = true;
        }

        /// <summary>
        /// Changes disinfection graph type as appropriate.
        /// </summary>
        /// <param name="sender">Combobox object</param>
        /// <param name="e">Event arguments</param>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboType.SelectedIndex == DUTCH_RULE)
            {
                lblTopTemp.Visible = true;
                nmrUpperTemp.Visible = true;
                // Sets type to the bare rule bit without the flow bit. The temperature handlers
                // only test bit 0, and a write rebuilds type from the checkbox.
                type = DUTCH_RULE;
                // Ensures the newly shown upper value is not below the lower value when switching
                // to the Dutch rule.
                if (nmrUpperTemp.Value < this.nmrLowerTemp.Value)
                {
                    nmrUpperTemp.Value = nmrLowerTemp.Value;
                }
            }
            else
            {
                lblTopTemp.Visible = false;
                nmrUpperTemp.Visible = false;
                type = 0;
            }
            dirtyData = true;
        }

        #endregion
    }
}
