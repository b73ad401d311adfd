/*
 * Shows a read-only list of the mode passed in and four usage counters decoded from the shared
 * Comms.permanentData block. The block is read once, when the form is built, so the figures do not
 * change while the form is open. Each row is a right-aligned caption with a read-only text box,
 * placed 36 pixels below the row before it.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace TalvoVio
{
    /// <summary>
    /// Read-only screen that Valve's Read opens when the valve reports setup mode: the mode and
    /// the usage figures of the permanent data block.
    /// </summary>
    public class ServiceData : Form
    {
        int userID;
        private Label lblHeading;
        private ResourceManager LocRM = new ResourceManager("TalvoVio.WinFormStrings", typeof(ServiceData).Assembly);

        public ServiceData(int user, byte mode)
        {
            userID = user;
            // The block must hold at least 28 bytes, since bytes 16 to 27 are read below.
            byte[] data = Comms.permanentData;

            this.SuspendLayout();
            this.lblHeading = new Label();
            this.lblHeading.Font = new Font("Microsoft Sans Serif", 17F, FontStyle.Bold);
            this.lblHeading.Location = new Point(0, 24);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(292, 35);
            this.lblHeading.Text = LocRM.GetString("strServiceData");
            this.lblHeading.TextAlign = ContentAlignment.TopCenter;
            this.Controls.Add(this.lblHeading);

            // Usage figures as Recipe_Saturn's usage panel decodes them, all big-endian.
            addRow("txtMode", LocRM.GetString("strValveSetup"), mode.ToString(), 80);
            // Minutes On is built in int arithmetic and the stepper count in uint, so when the top
            // byte is 0x80 or more, the first shows as negative and the second as a value above
            // 2147483647.
            addRow("txtMinutesOn", LocRM.GetString("strMinutesOn"),
                ((data[16] << 24) + (data[17] << 16) + (data[18] << 8) + data[19]).ToString(), 116);
            addRow("txtStepperPulses", LocRM.GetString("strStepperPulses"),
                ((((uint)data[20]) << 24) + (((uint)data[21]) << 16) + (((uint)data[22]) << 8) + data[23]).ToString(), 152);
            // The two hour figures are 16-bit, from 0 to 65535; for example, bytes 0x01 0x00 give
            // 256.
            addRow("txtHoursDisinfected", LocRM.GetString("strHoursDisinfected"), ((data[24] << 8) + data[25]).ToString(), 188);
            addRow("txtHoursLastUsed", LocRM.GetString("strHoursLastUsed"), ((data[26] << 8) + data[27]).ToString(), 224);

            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 355);
            // The rows' labels and boxes set no font of their own, so they inherit this bold one;
            // the heading keeps its larger font.
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.Name = "ServiceData";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Comms.strLocation;
            this.ResumeLayout(false);
        }

        private void addRow(string name, string caption, string value, int y)
        {
            Label label = new Label();
            label.Location = new Point(14, y);
            label.Size = new Size(169, 20);
            label.Text = caption;
            label.TextAlign = ContentAlignment.MiddleRight;
            TextBox box = new TextBox();
            box.Location = new Point(196, y);
            box.Name = name;
            box.ReadOnly = true;
            box.Size = new Size(84, 20);
            box.Text = value;
            this.Controls.Add(label);
            this.Controls.Add(box);
        }
    }
}
