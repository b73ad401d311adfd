/*
 * Edits three temperature setpoints and a Full Cold flag for one outlet. These live in a byte
 * block cached in Comms and reached through the virtual block property, which a subclass overrides
 * along with the codes and offsets it passes to the protected constructor. The constructor and
 * Read decode the block into the controls through showBlock. Write re-encodes the controls into a
 * copy of the block, sends it, and stores the copy only on success. The change handlers keep Max
 * at least 3 above Min with Default between them, and the loading flag mutes them while showBlock
 * fills the controls.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace TalvoVio
{
    /// <summary>
    /// Setpoints of a Saturn outlet: Max, Min, Default and Full Cold, from the outlet's block in
    /// Comms. Outlet 1 (shower) here; Bath is outlet 2, which differs only in block, codes and
    /// offsets.
    /// </summary>
    public class Outlet : ReadWrite
    {
        /// <summary>
        /// Passed as the scale flag to both the decoder and the encoder, so reads and writes use
        /// the same scale.
        /// </summary>
        const bool Celsius = false;     // Recipe_Saturn shows the outlets in deg C

        int accessLevel;
        /// <summary>
        /// Header bytes for this outlet: readCode selects what fetchData returns, and configCode,
        /// writeCode and length lead a write frame.
        /// </summary>
        byte readCode, configCode, writeCode, length;
        /// <summary>
        /// Byte offsets into the block: Max starts at maxIndex, Min and Default take the next two
        /// byte pairs, and Full Cold is bit 0 of the byte at fullColdIndex. For outlet 1 that
        /// places Max at 5-6, Min at 7-8, Default at 9-10 and Full Cold at 11.
        /// </summary>
        int maxIndex, fullColdIndex;
        /// <summary>
        /// Set while showBlock fills the controls, so the limit handlers do not move values before
        /// all three are loaded.
        /// </summary>
        bool loading;

        private NumericUpDown nmrMax;
        private NumericUpDown nmrMin;
        private NumericUpDown nmrDefault;
        private CheckBox chkFullCold;

        private ResourceManager LocRM = new ResourceManager("TalvoVio.WinFormStrings", typeof(Outlet).Assembly);

        public Outlet(int access, string heading)
            : this(access, heading, Utility.SHOWER_READ, Utility.SHOWER_CONFIG, Utility.SHOWER_WRITE, Utility.SHOWER_LENGTH, 5, 11)
        {
        }

        protected Outlet(int access, string heading, byte read, byte config, byte write, byte len, int max, int fullCold)
        {
            accessLevel = access;
            readCode = read;
            configCode = config;
            writeCode = write;
            length = len;
            maxIndex = max;
            fullColdIndex = fullCold;

            this.SuspendLayout();
            this.nmrMax = addSetpoint("nmrMax", LocRM.GetString("strMax"), 90);
            this.nmrMin = addSetpoint("nmrMin", LocRM.GetString("strMin"), 125);
            this.nmrDefault = addSetpoint("nmrDefault", LocRM.GetString("strDefault"), 160);
            this.chkFullCold = new CheckBox();
            this.chkFullCold.Location = new Point(126, 200);
            this.chkFullCold.Name = "chkFullCold";
            this.chkFullCold.Size = new Size(140, 20);
            this.chkFullCold.Text = LocRM.GetString("strFullCold");
            this.chkFullCold.CheckedChanged += new EventHandler(this.value_Changed);
            this.Controls.Add(this.chkFullCold);
            this.nmrMax.ValueChanged += new EventHandler(this.nmrMax_ValueChanged);
            this.nmrMin.ValueChanged += new EventHandler(this.nmrMin_ValueChanged);
            this.nmrDefault.ValueChanged += new EventHandler(this.value_Changed);

            this.btnRead.Location = new Point(55, 295);
            this.btnRead.Text = LocRM.GetString("strRead");
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            this.btnWrite.Location = new Point(163, 295);
            this.btnWrite.Text = LocRM.GetString("strWrite");
            this.btnWrite.Click += new EventHandler(this.btnWrite_Click);
            this.txtSending.Location = new Point(117, 269);
            this.lblHeading.Size = new Size(292, 35);
            this.lblHeading.Text = heading;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 355);
            this.Name = GetType().Name;
            this.Text = Comms.strLocation;
            this.ResumeLayout(false);

            // Filling the controls raises change events that set dirtyData; it is cleared
            // afterwards, so an unedited screen is not marked as changed.
            showBlock(block);
            dirtyData = false;
        }

        /// <summary>The outlet's block as Comms holds it.</summary>
        protected virtual byte[] block
        {
            get { return Comms.shower; }
            set { Comms.shower = value; }
        }

        private NumericUpDown addSetpoint(string name, string caption, int y)
        {
            Label label = new Label();
            label.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            label.Location = new Point(24, y);
            label.Size = new Size(96, 18);
            label.Text = caption + " (C)";
            label.TextAlign = ContentAlignment.MiddleRight;
            NumericUpDown number = new NumericUpDown();
            number.Location = new Point(126, y);
            number.Maximum = 50;
            number.Minimum = 30;
            number.Name = name;
            number.Size = new Size(50, 20);
            this.Controls.Add(label);
            this.Controls.Add(number);
            return number;
        }

        /// <summary>
        /// Shows Max, Min and Default (Saturn scale, big-endian, Min and Default following Max)
        /// and Full Cold; a value outside the range shows as the range's minimum, as
        /// Recipe_Saturn does.
        /// </summary>
        private void showBlock(byte[] data)
        {
            loading = true;
            NumericUpDown[] boxes = { nmrMax, nmrMin, nmrDefault };
            // Default is widened back to 30-50 first, because its limits may still hold an earlier
            // Max and Min that would reject the newly loaded value.
            nmrDefault.Maximum = 50;
            nmrDefault.Minimum = 30;
            for (int i = 0; i < 3; i++)
            {
                decimal value = Utility.tempConvertFCSaturn((data[maxIndex + 2 * i] << 8) + data[maxIndex + 2 * i + 1], Celsius);
                // For example, a decoded 55 is above the maximum of 50, so it shows as 30, not 50.
                boxes[i].Value = (value <= boxes[i].Maximum && value >= boxes[i].Minimum) ? value : boxes[i].Minimum;
            }
            // Default's range is narrowed to the loaded Max and Min only after all three are set;
            // a stored Default outside that range is then moved by NumericUpDown to the nearer
            // limit.
            nmrDefault.Maximum = nmrMax.Value;
            nmrDefault.Minimum = nmrMin.Value;
            // Only bit 0 of the Full Cold byte is read, but a write sets the whole byte to 0 or 1.
            chkFullCold.Checked = (data[fullColdIndex] & 0x01) == 0x01;
            loading = false;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            txtSending.Text = LocRM.GetString("strReading");
            byte[] data = new Comms().fetchData(0, readCode);
            if (!Comms.getSuccess() || data[0] == Utility.ERROR)
            {
                txtSending.Text = LocRM.GetString("strFail");
                return;
            }
            // Copies block.Length bytes from the start of the reply into the cached array in
            // place.
            Array.Copy(data, 0, block, 0, block.Length);
            showBlock(block);
            txtSending.Text = "OK";
            dirtyData = false;
        }

        /// <summary>
        /// Sends the outlet frame that Recipe_Saturn.btnWrite_Click builds: the block as held,
        /// with the setpoints and Full Cold shown here.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            txtSending.Text = LocRM.GetString("strWriting");
            byte[] sendBytes = new byte[Utility.BUFFER_LENGTH];
            // Working on a clone leaves the cache untouched if the send fails, and keeps every
            // byte other than the setpoints and Full Cold as last held.
            byte[] data = (byte[])block.Clone();
            Array.Copy(Utility.formatTempFC_Sense(nmrMax.Value, Celsius), 0, data, maxIndex, 2);
            Array.Copy(Utility.formatTempFC_Sense(nmrMin.Value, Celsius), 0, data, maxIndex + 2, 2);
            Array.Copy(Utility.formatTempFC_Sense(nmrDefault.Value, Celsius), 0, data, maxIndex + 4, 2);
            data[fullColdIndex] = (byte)(chkFullCold.Checked ? 1 : 0);
            sendBytes[0] = configCode;
            sendBytes[1] = writeCode;
            sendBytes[2] = length;
            Array.Copy(data, 0, sendBytes, 3, data.Length);

            if (new Comms().sendData(sendBytes))
            {
                // Stores through the block property, so a subclass keeps the sent copy in its own
                // Comms field.
                block = data;
                txtSending.Text = "OK";
                dirtyData = false;
            }
            else
            {
                txtSending.Text = LocRM.GetString("strFail");
            }
        }

        // The limits keep Recipe_Saturn's outlet rules: Max at least 3 above Min, Default between.
        private void nmrMax_ValueChanged(object sender, EventArgs e)
        {
            dirtyData = true;
            if (loading)
                return;
            nmrDefault.Maximum = nmrMax.Value;
            // Raising Max to Min + 3 runs this handler again with the new value, which then
            // passes. For example, with Min at 40, a Max set to 41 becomes 43.
            if (nmrMax.Value < nmrMin.Value + 3)
                nmrMax.Value = nmrMin.Value + 3;
            if (nmrDefault.Value > nmrMax.Value)
                nmrDefault.Value = nmrMax.Value;
        }

        private void nmrMin_ValueChanged(object sender, EventArgs e)
        {
            dirtyData = true;
            if (loading)
                return;
            nmrDefault.Minimum = nmrMin.Value;
            // Min is held at most at Max - 3: with Max at 45, a Min set to 44 falls back to 42,
            // and Default is then pulled into 42-45.
            if (nmrMin.Value > nmrMax.Value - 3)
                nmrMin.Value = nmrMax.Value - 3;
            if (nmrDefault.Value < nmrMin.Value)
                nmrDefault.Value = nmrMin.Value;
            if (nmrDefault.Value > nmrMax.Value)
                nmrDefault.Value = nmrMax.Value;
        }

        private void value_Changed(object sender, EventArgs e)
        {
            dirtyData = true;
        }
    }
}
