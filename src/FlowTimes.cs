/*
 * Edits the flow time of two outlets as minutes and seconds, one panel per outlet, each visible
 * only when the outlet bits include it. The constructor fills the spinners from the shared
 * Comms.flowTimes cache. Read refreshes that cache from the valve, and Write sends the spinners to
 * the valve, copying them into the cache only when the send succeeds. Any edit sets dirtyData,
 * which the constructor and each successful read or write clear.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace TalvoVio
{
    /// <summary>
    /// Flow times of the Saturn outlets in minutes and seconds, from Comms.flowTimes (seconds,
    /// big-endian: outlet 1 in bytes 0-1, outlet 2 in bytes 2-3). The outlet bits say which
    /// outlets the valve has: 1 bath (outlet 2), 2 shower (outlet 1), 3 both.
    /// </summary>
    public class FlowTimes : ReadWrite
    {
        /// <summary>
        /// Index 0 is outlet 1 and index 1 is outlet 2, matching the byte pairs of Comms.flowTimes.
        /// </summary>
        private NumericUpDown[] nmrMins = new NumericUpDown[2];
        private NumericUpDown[] nmrSecs = new NumericUpDown[2];

        private ResourceManager LocRM = new ResourceManager("TalvoVio.WinFormStrings", typeof(FlowTimes).Assembly);

        public FlowTimes(int outlets)
        {
            this.SuspendLayout();
            string[] names = { LocRM.GetString("strOutlet1"), LocRM.GetString("strOutlet2") };
            for (int i = 0; i < 2; i++)
            {
                Panel panel = new Panel();
                panel.BorderStyle = BorderStyle.FixedSingle;
                panel.Location = new Point(48, 80 + 90 * i);
                panel.Name = "pnlOutlet" + (i + 1);
                panel.Size = new Size(197, 74);
                // Outlet 1 is the shower (bit 2), outlet 2 the bath (bit 1).
                panel.Visible = (outlets & (i == 0 ? Utility.SHOWER : Utility.BATH)) != 0;
                Label label = new Label();
                label.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
                label.Location = new Point(4, 4);
                label.Size = new Size(188, 18);
                label.Text = names[i] + ": " + LocRM.GetString("strFlowTime");
                panel.Controls.Add(label);
                // Minutes go up to 100 and seconds up to 59; both keep the NumericUpDown default
                // minimum of 0.
                nmrMins[i] = addTime(panel, "nmrFlow" + (i + 1) + "Mins", LocRM.GetString("strMins"), 10, 100);
                nmrSecs[i] = addTime(panel, "nmrFlow" + (i + 1) + "Secs", LocRM.GetString("strSecs"), 100, 59);
                nmrSecs[i].ValueChanged += new EventHandler(this.nmrSecs_ValueChanged);
                // Both spinners share one handler, so the 5-second floor is checked again whether
                // minutes or seconds change.
                nmrMins[i].ValueChanged += new EventHandler(this.nmrSecs_ValueChanged);
                this.Controls.Add(panel);
            }

            this.btnRead.Location = new Point(55, 295);
            this.btnRead.Text = LocRM.GetString("strRead");
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            this.btnWrite.Location = new Point(163, 295);
            this.btnWrite.Text = LocRM.GetString("strWrite");
            this.btnWrite.Click += new EventHandler(this.btnWrite_Click);
            this.txtSending.Location = new Point(117, 269);
            this.lblHeading.Size = new Size(292, 35);
            this.lblHeading.Text = LocRM.GetString("strFlowTime");

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 355);
            this.Name = "FlowTimes";
            this.Text = Comms.strLocation;
            this.ResumeLayout(false);

            // Setting the spinners here can raise ValueChanged, which sets dirtyData and may apply
            // the 5-second floor; the next line clears dirtyData, so a newly opened screen counts
            // as unchanged.
            showTimes(Comms.flowTimes);
            dirtyData = false;
        }

        private NumericUpDown addTime(Panel panel, string name, string caption, int x, int maximum)
        {
            Label label = new Label();
            label.Location = new Point(x, 26);
            label.Size = new Size(50, 16);
            label.Text = caption;
            NumericUpDown number = new NumericUpDown();
            number.Location = new Point(x, 44);
            number.Maximum = maximum;
            number.Name = name;
            number.Size = new Size(50, 20);
            panel.Controls.Add(label);
            panel.Controls.Add(number);
            return number;
        }

        private void showTimes(byte[] data)
        {
            for (int i = 0; i < 2; i++)
            {
                // Each time is a big-endian count of seconds: bytes 0x01 0x2C give 300, shown as 5
                // min 0 s. Minutes are capped at 100, so 6130 s shows as 100 min with the 10
                // leftover seconds.
                int raw = (data[2 * i] << 8) + data[2 * i + 1];
                nmrMins[i].Value = Math.Min(raw / 60, 100);
                nmrSecs[i].Value = raw % 60;
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            txtSending.Text = LocRM.GetString("strReading");
            byte[] data = new Comms().fetchData(0, Utility.INTERFACE_READ);
            // A failed link, or an error code in the reply's first byte, leaves the cache and the
            // spinners as they were.
            if (!Comms.getSuccess() || data[0] == Utility.ERROR)
            {
                txtSending.Text = LocRM.GetString("strFail");
                return;
            }
            // Only the first four bytes of the reply are kept, copied into the existing
            // Comms.flowTimes array in place.
            Array.Copy(data, 0, Comms.flowTimes, 0, 4);
            showTimes(Comms.flowTimes);
            txtSending.Text = "OK";
            dirtyData = false;
        }

        /// <summary>
        /// Sends the flow-time frame that Recipe_Saturn.btnWrite_Click builds: minutes x 60 +
        /// seconds for each outlet, high byte first.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            txtSending.Text = LocRM.GetString("strWriting");
            byte[] sendBytes = new byte[Utility.BUFFER_LENGTH];
            sendBytes[0] = 0;
            sendBytes[1] = Utility.INTERFACE_WRITE;
            sendBytes[2] = Utility.INTERFACE_LENGTH;
            for (int i = 0; i < 2; i++)
            {
                // The largest entry, 100 min 59 s, is 6059 s, which fits Int16; for example, 2 min
                // 30 s becomes 150 and is sent as 0x00 0x96.
                Int16 in_value = Convert.ToInt16((nmrMins[i].Value * 60) + nmrSecs[i].Value);
                sendBytes[3 + 2 * i] = (byte)(in_value >> 8);
                sendBytes[4 + 2 * i] = (byte)in_value;
            }

            if (new Comms().sendData(sendBytes))
            {
                // The cache takes the four time bytes just sent only after a successful send, so a
                // failed write keeps the last known times.
                Array.Copy(sendBytes, 3, Comms.flowTimes, 0, 4);
                txtSending.Text = "OK";
                dirtyData = false;
            }
            else
            {
                txtSending.Text = LocRM.GetString("strFail");
            }
        }

        // As in Recipe_Saturn, a flow time of 0 minutes needs at least 5 seconds.
        private void nmrSecs_ValueChanged(object sender, EventArgs e)
        {
            dirtyData = true;
            for (int i = 0; i < 2; i++)
            {
                // The floor applies to both outlets, whether hidden or not; setting the seconds
                // here raises this handler again, and that second call finds nothing to change.
                if (nmrMins[i].Value == 0 && nmrSecs[i].Value < 5)
                    nmrSecs[i].Value = 5;
            }
        }
    }
}
