/*
 * Lets a user view and edit one valve's flush settings: the duty-flush and disinfection flags, the
 * wait between flushes as days plus hours, the flush duration and the flush temperature. The
 * constructor fills the controls from the cached valve bytes held in Comms. It then clears the
 * dirty flag that the change handlers set while filling. fillBoxes decodes one byte layout both
 * for that cache and for a Read reply. Write packs the controls back into the same layout behind a
 * three-byte header, stores it in the form's copy and, only when sending succeeds, in the shared
 * cache.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using InTheHand.Net;

namespace TalvoVio
{
    public class SaturnValve : ReadWrite
    {
        /// <summary>
        /// Form's own copy of the valve payload: byte 0 holds the flags, byte 1 the outlet ID, then
        /// pairs for wait minutes (2-3), duration (4-5) and temperature (6-7), each read high byte
        /// first by fillBoxes.
        /// </summary>
        byte[] valveData;
        ResourceManager LocRM = new ResourceManager("TalvoVio.WinFormStrings", typeof(SaturnValve).Assembly);

        const byte SINGLE_POINT = 1;
        /// <summary>
        /// Offset in a Read reply where the location text begins, after the valve fields.
        /// </summary>
        const int DATA_LENGTH = 10;
        byte[] location;
        string strLocation;

        private IContainer components;

        string lang;
        bool tempScale;   // false: C, true: F
       


        public SaturnValve()
            : base()
            {
            InitializeComponent();

            //set strings based on region
             lblHeading.Text = LocRM.GetString("strValve");
             lblOptions.Text = LocRM.GetString("strOption");
             lblFlushDuration.Text = LocRM.GetString("strDtyDuration");
             lblFlushPeriod.Text = LocRM.GetString("strDutyWait");
             lblDutyFlush.Text = LocRM.GetString("strDutyFlush");
             lblWaitDays.Text = LocRM.GetString("strWaitTimeDays");
             lblWaitTime.Text = LocRM.GetString("strWaitTime");
             chkDisinfect.Text = LocRM.GetString("strDisinfection");
             chkDutyFlush.Text = LocRM.GetString("strDutyFlush");
             lblWaitDays.Text = LocRM.GetString("strWaitTimeDays");
             lblFlushDuration.Text = LocRM.GetString("strDuration");
            btnRead.Text = LocRM.GetString("strRead");
            btnWrite.Text = LocRM.GetString("strWrite");

            // Only the exact culture name "en-US" selects Fahrenheit; every other culture keeps
            // Celsius and the temperature control's default range.
            lang = CultureInfo.CurrentCulture.Name;
     
            //setup settings for temperature in C or F
            if (lang == "en-US")
            {
                lblFlushTemp.Text = LocRM.GetString("strDutyTempF");
                // In Fahrenheit the temperature control is limited to 86 through 122 and starts at
                // 122.
                nmrFlushTemp.Maximum = 122;
                nmrFlushTemp.Minimum = 86;
                nmrFlushTemp.Value = 122;
                tempScale = true;
            }
            else
            {
                lblFlushTemp.Text = LocRM.GetString("strDutyTemp");
                tempScale = false;
            }


            //Read and populate form using data from the device
            this.Text = Comms.strLocation;

            // These globals are the cached copies of the last read or write, so the form opens
            // without contacting the device. The form edits its own copy of the valve data.
            valveData = (byte[])Comms.volatileValveData.Clone();
            // Zero-terminated location text of up to 16 bytes, copied into strLocation below.
            location = Comms.locality;
            fillBoxes(valveData);

            //populate location string			
            for (int i = 0; location[i] != 0 && i < 16; i++)
                strLocation += Convert.ToChar(location[i]);

            // fillBoxes fires the change handlers, which mark the data dirty; clearing the flag
            // here means only the user's later edits count.
            dirtyData = false;
        }


        /// <summary>
        /// Decodes a valve payload into the controls. It serves both the cached copy and a device
        /// reply, so both must share the layout described at valveData.
        /// </summary>
        private void fillBoxes(byte[] data)
        {
            ///extract the bits representing the various choices
            if ((data[0] & Utility.DUTY_FLUSH) == Utility.DUTY_FLUSH)
                chkDutyFlush.Checked = true;
            else
                chkDutyFlush.Checked = false;

            if ((data[0] & Utility.DISINFECTION) == Utility.DISINFECTION)
                chkDisinfect.Checked = true;
            else
                chkDisinfect.Checked = false;

            //calculate wait time
            decimal temp;
            // Wait is stored in minutes, high byte first, and truncated to whole hours: bytes
            // 0x05, 0xDC give 1500 minutes, which is 25 hours, shown as 1 day and 1 hour; leftover
            // minutes below an hour are dropped.
            Int32 tempInt = data[2] << 8;
            tempInt += data[3];
            tempInt /= 60;
            temp = Convert.ToDecimal(tempInt);

            try
            {
                // Days must be set before hours so that the hours handler sees the new day count
                // when it enforces its one-hour floor. A value outside a control's range throws,
                // and the catch leaves both controls unchanged.
                nmrWaitDays.Value = decimal.Truncate(temp / 24);
                nmrFlushWait.Value = temp % 24;
            }
            catch
            {
            }
            tempInt = data[4] << 8;
            tempInt += data[5];
            temp = Convert.ToDecimal(tempInt);
            // A duration outside 1 to 59, including zero, is shown as 1.
            if ((tempInt <= 59) && (tempInt > 0))
            {
                nmrFlushDuration.Value = temp;
            }
            else
            {
                nmrFlushDuration.Value = 1;
            }

            tempInt = data[6] << 8;
            tempInt += data[7];
            temp = Utility.tempConvertFCSaturn(tempInt, tempScale);

            // An out-of-range temperature is skipped, so the control keeps its previous value,
            // which is 122 on first open in Fahrenheit.
            if ((temp <= nmrFlushTemp.Maximum) && (temp >= nmrFlushTemp.Minimum))
            {
                nmrFlushTemp.Value = temp;
            }
        }

        #region EDITORS
        private void nmrFlushTemp_ValueChanged(object sender, EventArgs e)
        {
            dirtyData = true;
        }

        private void nmrFlushDuration_ValueChanged(object sender, EventArgs e)
        {
            dirtyData = true;
        }
        /// <summary>
        /// The days and hours handlers share one rule: with zero days the hours cannot drop below
        /// 1, so the total wait is never zero. Setting hours here re-raises the hours handler,
        /// which then finds 1 and stops.
        /// </summary>
        private void nmrWaitDays_ValueChanged(object sender, EventArgs e)
        {
            if ((nmrWaitDays.Value == 0) && (nmrFlushWait.Value < 1))
                nmrFlushWait.Value = 1;
            dirtyData = true;

        }

        private void nmrFlushWait_ValueChanged(object sender, EventArgs e)
        {
            if ((nmrWaitDays.Value == 0) && (nmrFlushWait.Value < 1))
                nmrFlushWait.Value = 1;
            dirtyData = true;
        }

        private void chkDisinfect_CheckedChanged(object sender, EventArgs e)
        {
            dirtyData = true;
        }

        private void chkDutyFlush_CheckedChanged(object sender, EventArgs e)
        {
            dirtyData = true;

        }
        #endregion

        /// <summary>
        /// Reads the configuration from the device into the controls and the location string.
        /// valveData and the shared cache are left unchanged, so a following Write still takes the
        /// outlet ID from the copy made at open or by the last Write.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            txtSending.Text = LocRM.GetString("strReading");
            strLocation = "";
            byte[] inBuffer = new byte[Utility.BUFFER_LENGTH];
            Comms newComms = new Comms();

            //Read valve Data	
            inBuffer = newComms.fetchData(Utility.VALVE_CONFIG, Utility.VALVE_CONFIG_READ);
            // A reply counts only if the transfer succeeded and its first byte is not the error
            // marker; otherwise the controls keep their values and the dirty flag stays as it was.
            if (Comms.getSuccess() == true
                && inBuffer[0] != Utility.ERROR)
            {
                fillBoxes(inBuffer);

                //populate location string			
                for (int i = DATA_LENGTH; inBuffer[i] != 0 && i < 16; i++)
                    strLocation += Convert.ToChar(inBuffer[i]);

                txtSending.Text = "OK";
                dirtyData = false;
            }
            else
                txtSending.Text = LocRM.GetString("strFail");


        }

        /// <summary>
        /// Builds the write message: command, write subcommand and payload length, followed by the
        /// payload starting at byte 3 in the same layout fillBoxes reads.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            txtSending.Text = LocRM.GetString("strWriting");

            byte[] outBuf = new byte[Utility.BUFFER_LENGTH];

            //build message to send
            outBuf[0] = Utility.VALVE_CONFIG;
            outBuf[1] = Utility.VALVE_CONFIG_WRITE;
            outBuf[2] = Utility.VALVE_LENGTH;
            // Bit 0x01 is always set, and the two option bits are ORed on top of it.
            outBuf[3] = 0x01;//mandatory bit on


            ///set the bits representing the various choice			
            if (chkDutyFlush.Checked == true)
                outBuf[3] |= Utility.DUTY_FLUSH;

            if (chkDisinfect.Checked == true)
                outBuf[3] |= Utility.DISINFECTION;

            //Save the outlet ID
            outBuf[4] = valveData[1];

            //convert wait time to minutes
            
            Array.Copy(Utility.formatInt(((nmrWaitDays.Value * 24) + nmrFlushWait.Value) * 60), 0, outBuf, 5, 2);

            //store duration value directly into byte stream		
            Array.Copy(Utility.formatInt(nmrFlushDuration.Value), 0, outBuf, 7, 2);

            //store temperature value directly into byte stream
            Array.Copy(Utility.formatTempFC_Sense(nmrFlushTemp.Value, tempScale), 0, outBuf, 9, 2);

            //store temperature value directly into byte stream
            Array.Copy(Utility.formatTempFC_Sense(80, tempScale), 0, outBuf, 11, 2);

            //save new data to the form's copy
            Array.Copy(outBuf, 3, valveData, 0, Utility.VALVE_LENGTH);

            Comms newComms = new Comms();
            //stuff to device
            if (newComms.sendData(outBuf))
            {
                txtSending.Text = "OK";
                // Only a successful send updates the shared cache, so the next form opens with the
                // values the device accepted.
                Array.Copy(valveData, Comms.volatileValveData, valveData.Length);
                dirtyData = false;
            }
            else
                txtSending.Text = LocRM.GetString("strFail");

        }



        #region Windows Form Designer generated code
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nmrFlushTemp = new System.Windows.Forms.NumericUpDown();
            this.nmrFlushDuration = new System.Windows.Forms.NumericUpDown();
            this.nmrWaitDays = new System.Windows.Forms.NumericUpDown();
            this.nmrFlushWait = new System.Windows.Forms.NumericUpDown();
            this.chkDisinfect = new System.Windows.Forms.CheckBox();
            this.chkDutyFlush = new System.Windows.Forms.CheckBox();
            this.lblDutyFlush = new System.Windows.Forms.Label();
            this.lblFlushTemp = new System.Windows.Forms.Label();
            this.lblFlushDuration = new System.Windows.Forms.Label();
            this.lblWaitTime = new System.Windows.Forms.Label();
            this.lblWaitDays = new System.Windows.Forms.Label();
            this.lblFlushPeriod = new System.Windows.Forms.Label();
            this.lblOptions = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlushTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlushDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWaitDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlushWait)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(55, 320);
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(163, 320);
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // txtSending
            // 
            this.txtSending.Location = new System.Drawing.Point(117, 294);
            // 
            // lblHeading
            // 
            this.lblHeading.Size = new System.Drawing.Size(292, 34);
            // 
            // nmrFlushTemp
            // 
            this.nmrFlushTemp.Location = new System.Drawing.Point(73, 98);
            this.nmrFlushTemp.Name = "nmrFlushTemp";
            this.nmrFlushTemp.Size = new System.Drawing.Size(57, 20);
            this.nmrFlushTemp.TabIndex = 5;
            this.nmrFlushTemp.ValueChanged += new System.EventHandler(this.nmrFlushTemp_ValueChanged);
            // 
            // nmrFlushDuration
            // 
            this.nmrFlushDuration.Location = new System.Drawing.Point(169, 98);
            this.nmrFlushDuration.Name = "nmrFlushDuration";
            this.nmrFlushDuration.Size = new System.Drawing.Size(54, 20);
            this.nmrFlushDuration.TabIndex = 6;
            this.nmrFlushDuration.ValueChanged += new System.EventHandler(this.nmrFlushDuration_ValueChanged);
            // 
            // nmrWaitDays
            // 
            this.nmrWaitDays.Location = new System.Drawing.Point(73, 167);
            this.nmrWaitDays.Name = "nmrWaitDays";
            this.nmrWaitDays.Size = new System.Drawing.Size(57, 20);
            this.nmrWaitDays.TabIndex = 7;
            this.nmrWaitDays.ValueChanged += new System.EventHandler(this.nmrWaitDays_ValueChanged);
            // 
            // nmrFlushWait
            // 
            this.nmrFlushWait.Location = new System.Drawing.Point(169, 167);
            this.nmrFlushWait.Name = "nmrFlushWait";
            this.nmrFlushWait.Size = new System.Drawing.Size(54, 20);
            this.nmrFlushWait.TabIndex = 8;
            this.nmrFlushWait.ValueChanged += new System.EventHandler(this.nmrFlushWait_ValueChanged);
            // 
            // chkDisinfect
            // 
            this.chkDisinfect.AutoSize = true;
            this.chkDisinfect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDisinfect.Location = new System.Drawing.Point(112, 222);
            this.chkDisinfect.Name = "chkDisinfect";
            this.chkDisinfect.Size = new System.Drawing.Size(89, 17);
            this.chkDisinfect.TabIndex = 9;
            this.chkDisinfect.Text = "checkBox1";
            this.chkDisinfect.UseVisualStyleBackColor = true;
            this.chkDisinfect.CheckedChanged += new System.EventHandler(this.chkDisinfect_CheckedChanged);
            // 
            // chkDutyFlush
            // 
            this.chkDutyFlush.AutoSize = true;
            this.chkDutyFlush.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDutyFlush.Location = new System.Drawing.Point(112, 245);
            this.chkDutyFlush.Name = "chkDutyFlush";
            this.chkDutyFlush.Size = new System.Drawing.Size(89, 17);
            this.chkDutyFlush.TabIndex = 10;
            this.chkDutyFlush.Text = "checkBox2";
            this.chkDutyFlush.UseVisualStyleBackColor = true;
            this.chkDutyFlush.CheckedChanged += new System.EventHandler(this.chkDutyFlush_CheckedChanged);
            // 
            // lblDutyFlush
            // 
            this.lblDutyFlush.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDutyFlush.Location = new System.Drawing.Point(12, 61);
            this.lblDutyFlush.Name = "lblDutyFlush";
            this.lblDutyFlush.Size = new System.Drawing.Size(268, 18);
            this.lblDutyFlush.TabIndex = 11;
            this.lblDutyFlush.Text = "label1";
            this.lblDutyFlush.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblFlushTemp
            // 
            this.lblFlushTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFlushTemp.Location = new System.Drawing.Point(64, 82);
            this.lblFlushTemp.Name = "lblFlushTemp";
            this.lblFlushTemp.Size = new System.Drawing.Size(66, 13);
            this.lblFlushTemp.TabIndex = 12;
            this.lblFlushTemp.Text = "label2";
            this.lblFlushTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFlushDuration
            // 
            this.lblFlushDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFlushDuration.Location = new System.Drawing.Point(160, 82);
            this.lblFlushDuration.Name = "lblFlushDuration";
            this.lblFlushDuration.Size = new System.Drawing.Size(72, 13);
            this.lblFlushDuration.TabIndex = 13;
            this.lblFlushDuration.Text = "label3";
            this.lblFlushDuration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaitTime
            // 
            this.lblWaitTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWaitTime.Location = new System.Drawing.Point(110, 130);
            this.lblWaitTime.Name = "lblWaitTime";
            this.lblWaitTime.Size = new System.Drawing.Size(72, 17);
            this.lblWaitTime.TabIndex = 14;
            this.lblWaitTime.Text = "label4";
            this.lblWaitTime.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblWaitDays
            // 
            this.lblWaitDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWaitDays.Location = new System.Drawing.Point(73, 151);
            this.lblWaitDays.Name = "lblWaitDays";
            this.lblWaitDays.Size = new System.Drawing.Size(55, 13);
            this.lblWaitDays.TabIndex = 15;
            this.lblWaitDays.Text = "label5";
            this.lblWaitDays.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblFlushPeriod
            // 
            this.lblFlushPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFlushPeriod.Location = new System.Drawing.Point(166, 151);
            this.lblFlushPeriod.Name = "lblFlushPeriod";
            this.lblFlushPeriod.Size = new System.Drawing.Size(57, 13);
            this.lblFlushPeriod.TabIndex = 16;
            this.lblFlushPeriod.Text = "label6";
            this.lblFlushPeriod.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblOptions
            // 
            this.lblOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptions.Location = new System.Drawing.Point(109, 202);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(73, 13);
            this.lblOptions.TabIndex = 17;
            this.lblOptions.Text = "label7";
            this.lblOptions.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SaturnValve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 355);
            this.Controls.Add(this.lblFlushPeriod);
            this.Controls.Add(this.lblOptions);
            this.Controls.Add(this.lblWaitDays);
            this.Controls.Add(this.nmrWaitDays);
            this.Controls.Add(this.nmrFlushWait);
            this.Controls.Add(this.lblWaitTime);
            this.Controls.Add(this.chkDisinfect);
            this.Controls.Add(this.chkDutyFlush);
            this.Controls.Add(this.lblFlushTemp);
            this.Controls.Add(this.nmrFlushTemp);
            this.Controls.Add(this.nmrFlushDuration);
            this.Controls.Add(this.lblDutyFlush);
            this.Controls.Add(this.lblFlushDuration);
            this.Name = "SaturnValve";
            this.Text = "SaturnValve";
            this.Controls.SetChildIndex(this.lblFlushDuration, 0);
            this.Controls.SetChildIndex(this.lblDutyFlush, 0);
            this.Controls.SetChildIndex(this.nmrFlushDuration, 0);
            this.Controls.SetChildIndex(this.nmrFlushTemp, 0);
            this.Controls.SetChildIndex(this.lblFlushTemp, 0);
            this.Controls.SetChildIndex(this.chkDutyFlush, 0);
            this.Controls.SetChildIndex(this.chkDisinfect, 0);
            this.Controls.SetChildIndex(this.lblWaitTime, 0);
            this.Controls.SetChildIndex(this.nmrFlushWait, 0);
            this.Controls.SetChildIndex(this.nmrWaitDays, 0);
            this.Controls.SetChildIndex(this.btnRead, 0);
            this.Controls.SetChildIndex(this.lblWaitDays, 0);
            this.Controls.SetChildIndex(this.lblOptions, 0);
            this.Controls.SetChildIndex(this.lblFlushPeriod, 0);
            this.Controls.SetChildIndex(this.txtSending, 0);
            this.Controls.SetChildIndex(this.btnWrite, 0);
            this.Controls.SetChildIndex(this.lblHeading, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlushTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlushDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWaitDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlushWait)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The four numeric editors feed the wait, duration and temperature fields, and their
        /// ValueChanged handlers are wired in InitializeComponent.
        /// </summary>
        private NumericUpDown nmrFlushTemp;
        private NumericUpDown nmrFlushDuration;
        private NumericUpDown nmrWaitDays;
        private NumericUpDown nmrFlushWait;
        private CheckBox chkDisinfect;
        private CheckBox chkDutyFlush;
        private Label lblDutyFlush;
        private Label lblFlushTemp;
        private Label lblFlushDuration;
        private Label lblWaitTime;
        private Label lblWaitDays;
        private Label lblFlushPeriod;
        private Label lblOptions;
        #endregion
    }
}
