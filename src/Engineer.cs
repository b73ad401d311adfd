/*
 * Presents a fixed service menu of two buttons, each of which builds a new configuration screen
 * and shows it modally, so this menu waits until that screen closes. Captions come from the
 * WinFormStrings resources, and the window title comes from Comms.strLocation. The user ID passed
 * to the constructor is stored in a field.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace TalvoVio
{
    /// <summary>
    /// The service menu: opens the setpoint and alarm screen and the disinfection
    /// configuration screen.
    /// </summary>
    public class Engineer : Form
    {
        int userID;
        private Label lblHeading;
        private Button btnSetpoints;
        private Button btnDisinfection;
        private ResourceManager LocRM = new ResourceManager("TalvoVio.WinFormStrings", typeof(Engineer).Assembly);

        public Engineer(int user)
        {
            userID = user;
            this.lblHeading = new Label();
            this.btnSetpoints = new Button();
            this.btnDisinfection = new Button();
            this.SuspendLayout();
            this.lblHeading.Font = new Font("Microsoft Sans Serif", 17F, FontStyle.Bold);
            this.lblHeading.Location = new Point(0, 24);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(292, 35);
            this.lblHeading.Text = LocRM.GetString("strEngineer");
            this.lblHeading.TextAlign = ContentAlignment.TopCenter;
            this.btnSetpoints.Location = new Point(56, 100);
            this.btnSetpoints.Name = "btnSetpoints";
            this.btnSetpoints.Size = new Size(180, 40);
            this.btnSetpoints.Text = LocRM.GetString("strEngineSet");
            this.btnSetpoints.Click += new EventHandler(this.btnSetpoints_Click);
            this.btnDisinfection.Location = new Point(56, 160);
            this.btnDisinfection.Name = "btnDisinfection";
            this.btnDisinfection.Size = new Size(180, 40);
            this.btnDisinfection.Text = LocRM.GetString("strDisinfectConfig");
            this.btnDisinfection.Click += new EventHandler(this.btnDisinfection_Click);
            // Font-based autoscaling against a 6x13 base lets the fixed pixel positions and sizes
            // set here grow with the system font.
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 355);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.btnSetpoints);
            this.Controls.Add(this.btnDisinfection);
            this.Name = "Engineer";
            this.StartPosition = FormStartPosition.CenterScreen;
            // The title is copied from Comms.strLocation once, at construction, so a later change
            // to that value does not retitle a menu that is already open.
            this.Text = Comms.strLocation;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A new SetpointConfig is created on every click rather than reused, and ShowDialog holds
        /// this handler until that screen closes.
        /// </summary>
        private void btnSetpoints_Click(object sender, EventArgs e)
        {
            SetpointConfig setpoints = new SetpointConfig();
            setpoints.ShowDialog();
        }

        /// <summary>
        /// Follows the same pattern as the setpoints button: a new DisinfectionConfig on each
        /// click, shown modally over this menu.
        /// </summary>
        private void btnDisinfection_Click(object sender, EventArgs e)
        {
            DisinfectionConfig config = new DisinfectionConfig();
            config.ShowDialog();
        }
    }
}
