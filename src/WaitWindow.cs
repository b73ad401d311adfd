/*
 * Shows a fixed-size box with a single warning message and no control box. The box closes itself
 * the first time its timer fires, WAIT_TIME milliseconds (3 seconds) after the timer is started.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace TalvoVio
{
    /// <summary>
    /// Shown while the valve turns off; closes itself after a few seconds.
    /// </summary>
    public class WaitWindow : Form
    {
        private const int WAIT_TIME = 3000;
        private Label lblWait;
        private Timer timer1;
        private ResourceManager LocRM = new ResourceManager("TalvoVio.WinFormStrings", typeof(WaitWindow).Assembly);

        public WaitWindow()
        {
            this.lblWait = new Label();
            this.timer1 = new Timer();
            this.SuspendLayout();
            this.lblWait.Dock = DockStyle.Fill;
            this.lblWait.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblWait.Name = "lblWait";
            this.lblWait.Text = LocRM.GetString("strValveOffWarning");
            this.lblWait.TextAlign = ContentAlignment.MiddleCenter;
            this.timer1.Interval = WAIT_TIME;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // The timer is enabled in the constructor, so the delay counts from when the window is
            // created, not from when it is shown.
            this.timer1.Enabled = true;
            this.ClientSize = new Size(260, 90);
            this.ControlBox = false;
            this.Controls.Add(this.lblWait);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "WaitWindow";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first prevents a later tick from calling Close again on a form
            // that is already closing.
            timer1.Enabled = false;
            this.Close();
        }
    }
}
