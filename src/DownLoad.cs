/*
 * Main menu for a connected valve. The constructor stores the user and access level, copies the
 * user ID into Comms.serviceID and hides the recipe buttons from anyone who is not an engineer.
 * Reading the valve through Comms fills the shared model, configuration and status data. A
 * successful read also extracts the valve error code and the Saturn outlet bits, then opens the
 * matching recipe form. Each numbered button opens a different dialog depending on whether
 * Comms.valveModel holds Saturn or Titan at the moment it is clicked.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace TalvoVio
{
    public partial class DownLoad : Form
    {
        private const byte READ_VALVE = 1;
        private const byte COMPLETE = 0x00;
        private const byte ERROR = 0x80;
        /// <summary>
        /// SATURN and TITAN are compared with Comms.valveModel, while ENGINEER is compared with the
        /// access level. TITAN and ENGINEER share a value but are never compared with each other.
        /// </summary>
        private const byte SATURN = 0x01;
        private const byte TITAN = 0x02;
        private const byte ENGINEER = 0x02;
        private int accessLevel;
        private int userID;
        /// <summary>
        /// Outlet bits from the last Saturn read; zero until such a read has run.
        /// </summary>
        private int outlets;
        private byte valveErrorCode;
        private System.Resources.ResourceManager LocRM =
        new System.Resources.ResourceManager("TalvoVio.WinFormStrings",
        typeof(Comms).Assembly);
        public DownLoad()
        {
            InitializeComponent();
        }

        public DownLoad(int access, int user)
        {
            InitializeComponent();
            btn1.Text = LocRM.GetString("strShowerSet");
            btn2.Text = LocRM.GetString("strBathSet");
            btnDownload.Text = LocRM.GetString("strReadValve");

            accessLevel = access;
            userID = user;
            // The ID is stored in Comms big-endian, high byte first.
            Comms.serviceID[0] = (byte)(user >> 8);
            Comms.serviceID[1] = (byte)(user & 0xff);
            lblModel.Text = LocRM.GetString("strValvivelDigital");
            if (accessLevel != ENGINEER)
            {
                btnRecipe.Visible = false;
                btnTitanRecipe.Visible = false;
            }
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            // Modal dialogs are disposed explicitly, because a form shown with ShowDialog is not
            // disposed when it closes.
            if (Comms.valveModel == SATURN)
            {
                string strHeading = null;
                // Bit 0 of valveConfig[1] selects the variable-outlet heading over the plain
                // outlet heading.
                if ((Comms.valveConfig[1] & 0x01) != 0x01)
                {
                    strHeading = LocRM.GetString("strOutlet");
                }
                else
                {
                    strHeading = LocRM.GetString("strVariable");
                }
                Outlet outlet = new Outlet(accessLevel, strHeading);
                outlet.ShowDialog();
                outlet.Dispose();
            }
            else
            {
                Valve valve = new Valve();
                valve.ShowDialog();
                valve.Dispose();
            }
        }
        private void btn2_Click(object sender, EventArgs e)
        {
            if (Comms.valveModel == SATURN)
            {
                string strHeading = LocRM.GetString("strBath");
                // outlets holds the outlet bits of the last Saturn read: 3 is both outlets.
                if (outlets == 3) strHeading = LocRM.GetString("strFixed");
                Bath bath = new Bath(accessLevel, strHeading);
                bath.ShowDialog();
                bath.Dispose();
            }
            else
            {
                Disinfection disinfect = new Disinfection(userID);
                disinfect.ShowDialog();
                disinfect.Dispose();
            }
        }
        private void btn3_Click(object sender, EventArgs e)
        {
            if (Comms.valveModel == SATURN)
            {
                // FlowTimes receives the stored outlet bits, which are 0 if no Saturn read has
                // run.
                FlowTimes times = new FlowTimes(outlets);
                times.ShowDialog();
                times.Dispose();
            }
            else
            {
                ValveInfo valveInfo = new ValveInfo();
                valveInfo.ShowDialog();
                valveInfo.Dispose();
            }
        }
        private void btn4_Click(object sender, EventArgs e)
        {
            if (Comms.valveModel == SATURN)
            {
                Disinfection disinfect = new Disinfection(userID);
                disinfect.ShowDialog();
                disinfect.Dispose();
            }
            else
            {
                Engineer engineer = new Engineer(userID);
                engineer.ShowDialog();
                engineer.Dispose();
            }
        }
        private void btn5_Click(object sender, EventArgs e)
        {
            SaturnValve saturnValve = new SaturnValve();
            saturnValve.ShowDialog();
            saturnValve.Dispose();
        }
        private void btn7_Click(object sender, EventArgs e)
        {
            Engineer engineer = new Engineer(userID);
            engineer.ShowDialog();
            engineer.Dispose();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            Comms com = new Comms();
            // fetchData reports only through the static Comms.commsSuccess flag; on failure
            // nothing else on the form changes.
            com.fetchData(READ_VALVE, COMPLETE);
            if (Comms.commsSuccess == false)
            {
                MessageBox.Show(LocRM.GetString("strFailConnect"));
                return;
            }
            lblPoint.Visible = false;
            lblBasic.Visible = true;
            lblBasic.Text = LocRM.GetString("strBasic");
            valveErrorCode = COMPLETE;
            // Bit 7 of the first primary byte flags an error, and its code is the next byte;
            // otherwise the code stays COMPLETE (0).
            if ((Comms.valvePrimaryData[0] & 0x80) == 0x80)
            {
                valveErrorCode = Comms.valvePrimaryData[1];
            }
            if (Comms.valveModel == SATURN)
            {
                // Keeps the two low outlet bits for btn2 and btn3 to use later.
                outlets = Comms.valveConfig[1] & 0x03;
                // The Saturn recipe opens modeless and maximised, while the Titan path relabels
                // the buttons for Titan functions and opens its recipe modeless.
                Recipe_Saturn recipe = new Recipe_Saturn(userID, accessLevel, valveErrorCode);
                recipe.WindowState = FormWindowState.Maximized;
                recipe.Show();
            }
            else
            {
                // The Titan labels replace the Saturn ones set in the constructor, and both
                // buttons are made visible.
                lblModel.Text = LocRM.GetString("strValveTitan");
                btn1.Text = LocRM.GetString("strTemperatures");
                btn1.Visible = true;
                btn2.Text = LocRM.GetString("strDisinfection");
                btn2.Visible = true;
                Recipe_Titan recipeTitan = new Recipe_Titan(userID, accessLevel, valveErrorCode);
                recipeTitan.Show();
            }
        }

        private void mnuQuit_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Exit application?", "",
                MessageBoxButtons.YesNo,  // Dialog type
                MessageBoxIcon.Warning,   // exclamation sign
                MessageBoxDefaultButton.Button2);  // No is default
            // No is the default button, so pressing Enter does not exit.
            if (res == DialogResult.Yes)
            {
                Application.Exit();
            }
        }
        
        private void btnRecipe_Click(object sender, EventArgs e)
        {
            // Opened without a valve read, so the error code passed is 0.
            Recipe_Saturn recipe = new Recipe_Saturn(userID, accessLevel, 0);
            recipe.ShowDialog();
            recipe.Dispose();
        }

        private void btnTitanRecipe_Click(object sender, EventArgs e)
        {
            // The Titan recipe uses its two-argument constructor, with no error code.
            Recipe_Titan recipeTitan = new Recipe_Titan(userID, accessLevel);
            recipeTitan.ShowDialog();
            recipeTitan.Dispose();
        }
    }
}
