/*
 * Runs a valve disinfection sequence from a dialog: Arm sends a command, Trigger sends a timestamp
 * and user ID, and a countdown follows. Saturn valves get Read Log and Clear Log actions, while
 * other models get Cool Down, Abort and a display of the last recorded run. The field `time` is a
 * countdown shared by the Arm and Trigger phases, and `timer1_Tick` decides what each value means.
 * The colour of `txtLight` acts as the gate for Trigger, and the last run is kept in
 * `Comms.disinfectDate` and `Comms.disinfectID` so `writeDisinfectData` can show it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TalvoVio
{
    public partial class Disinfection : Form
    {
        /// <summary>
        /// Counts in ticks of ONE_SECOND milliseconds. Arming starts at 25 and Trigger opens at 22,
        /// so Trigger becomes usable after three ticks (25→24→23→22) and stays usable for another
        /// 22 ticks.
        /// </summary>
        private const int ARM_TIME = 25;
        private const int TRIGGER_ENABLE_TIME = 22;
        private const int DISINFECT_TIME = 9;
        private const int ONE_SECOND = 1000;
        private const int BLOCK_TIME = 3;

        private int userID;
        private byte[] valveData = new byte[20];
        private int serialNo;
        private DateTime date;
        private int time;
        private int block;

        /// <summary>
        /// Looks up every localized caption and message by key from the assembly's WinFormStrings
        /// resources.
        /// </summary>
        private System.Resources.ResourceManager LocRM = new System.Resources.ResourceManager("TalvoVio.WinFormStrings", typeof(Disinfection).Assembly); 

        public Disinfection()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reads the model and setup from static Comms state, so Comms must be loaded before this
        /// form is built.
        /// </summary>
        public Disinfection(int user)
        {
            InitializeComponent();
            userID = user;
            valveData = Comms.permanentData;
            // Builds the serial number big-endian from the first four bytes. For example, bytes
            // 0x00, 0x01, 0x02, 0x03 give 66051.
            serialNo = ((valveData[0]) << 24) + ((valveData[1]) << 16) + ((valveData[2]) << 8) + valveData[3];
            timer1.Interval = ONE_SECOND;
            timer2.Interval = ONE_SECOND;
            lblHeading.Text = LocRM.GetString("strValveDisinfect");
            btnArm.Text = LocRM.GetString("strArm");
            btnTrigger.Text = LocRM.GetString("strTrigger");
            btnTrigger.Enabled = false;
            if (Comms.valveModel == Comms.SATURN)
            {
                btnClear.Text = LocRM.GetString("strClearLog");
                btnLog.Text = LocRM.GetString("strReadLog");
                lblLastDisinfection.Visible = false;
                lblBy.Visible = false;
                lblDisinfectedWhen.Visible = false;
                lblDisinfector.Visible = false;
            }
            else
            {
                // Fills the last-disinfection labels from whatever Comms already holds, before any
                // button is pressed.
                writeDisinfectData();
                btnClear.Text = LocRM.GetString("strAbort");
                btnLog.Text = LocRM.GetString("strCoolDown");
            }
            this.Text = Comms.strLocation;
        }

        /// <summary>
        /// Arms only if the DISINFECTION bit is set in configuration byte 0, which comes from
        /// valveConfig for Saturn and valveSetup for other models.
        /// </summary>
        private void btnArm_Click(object sender, EventArgs e)
        {
            bool configOK = false;
            if (Comms.valveModel == Comms.SATURN)
            {
                if ((Comms.valveConfig[0x00] & Utility.DISINFECTION) == Utility.DISINFECTION)
                {
                    configOK = true;
                }
            }
            else
            {
                if ((Comms.valveSetup[0x00] & Utility.DISINFECTION) == Utility.DISINFECTION)
                {
                    configOK = true;
                }
            }
            if (configOK)
            {
                lblLastDisinfection.Visible = false;
                lblBy.Visible = false;
                lblDisinfectedWhen.Visible = false;
                lblDisinfector.Visible = false;
                txtSending.Text = LocRM.GetString("strArming");
                byte[] commandOut = new byte[Utility.BUFFER_LENGTH];
                commandOut[0] = 0;
                commandOut[1] = Utility.DISINFECTION_ARM;
                commandOut[2] = 0;

                Comms comms = new Comms();
                // Starts the arming countdown only after the valve accepts the command. `block` is
                // reset here as well, but this handler does not start timer2.
                if (comms.sendData(commandOut))
                {
                    time = ARM_TIME;
                    block = BLOCK_TIME;
                    timer1.Enabled = true;
                }
                else
                {
                    MessageBox.Show(LocRM.GetString("strDisinfectNotEnable"));
                    txtSending.Text = "";
                }
            }
            else
            {
                MessageBox.Show(LocRM.GetString("strDisinfectNotEnable"));
            }
        }

        /// <summary>
        /// The txtTimer display is updated only while its text is non-empty. Clearing it at 22
        /// freezes the display between arming and triggering, and btnTrigger_Click resets it to
        /// restart the display.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (txtTimer.Text != "")
            {
                txtTimer.Text = time.ToString();
            }
            time--;
            // Reaching zero ends either phase. The light goes back to the window colour, which
            // closes the Trigger gate, and the log and clear buttons are enabled again.
            if (time <= 0)
            {
                timer1.Enabled = false;
                txtLight.BackColor = System.Drawing.SystemColors.Window;
                txtTimer.Visible = false;
                lblHint.Text = LocRM.GetString("strDisHintTitan");
                btnClear.Enabled = true;
                btnLog.Enabled = true;
            }
            // This can only match during arming, because the trigger phase starts at 9.
            if (time == TRIGGER_ENABLE_TIME)
            {
                txtLight.BackColor = System.Drawing.Color.Green;
                txtSending.Text = "OK";
                txtTimer.Text = "";
                btnTrigger.Enabled = true;
            }
        }

        private void btnTrigger_Click(object sender, EventArgs e)
        {
            // The light, not the button's Enabled state, is the gate. After the arming window runs
            // out the button stays enabled, but clicks do nothing.
            if (txtLight.BackColor == System.Drawing.Color.Green)
            {
                byte[] commandOut = new byte[Utility.BUFFER_LENGTH];
                byte[] timeData = new byte[4];
                if (Comms.valveModel == Comms.SATURN)
                {
                    btnLog.Enabled = false;
                    btnClear.Enabled = false;
                }
                txtSending.Text = LocRM.GetString("strTriggering");
                commandOut[0] = Utility.DISINFECT;
                commandOut[1] = Utility.DISINFECTION_TRIGGER;

                commandOut[2] = 0;  // Always 0
                // Bytes 3 to 6 hold the packed time from Utility.compactTime, the same four-byte
                // layout that writeDisinfectData decodes.
                timeData = Utility.compactTime();
                Array.Copy(timeData, 0, commandOut, 3, 4);

                // Byte 7 is the high byte of the user ID and byte 8 the low byte. For example,
                // user 300 gives 0x01 and 0x2C.
                commandOut[7] = (byte)(userID >> 8);
                commandOut[8] = (byte)(userID & 0xFF);


                Comms comms = new Comms();
                if (comms.sendData(commandOut))
                {
                    // Once the valve has the run, the packed timestamp is also kept in
                    // Comms.disinfectDate, so writeDisinfectData can later show this run without
                    // asking the valve again.
                    Array.Copy(timeData, 0, Comms.disinfectDate, 0, 4);
                    // disinfectID = copy of commandOut 7 and 8
                    Array.Copy(commandOut, 7, Comms.disinfectID, 0, 2);
                    txtSending.Text = "OK";
                    txtLight.BackColor = System.Drawing.Color.Red;
                    timer1.Enabled = true;
                    txtTimer.Visible = true;
                    // Repaints at once so the red light and the timer box show before the
                    // countdown is set up.
                    this.Update();
                    // Reuses timer1, which is still running, for the disinfection countdown. From
                    // 9, the display shows 9 down to 1 over nine ticks, then time reaches 0 and
                    // the phase ends.
                    time = DISINFECT_TIME;
                    txtTimer.Text = time.ToString();
                    if (Comms.valveModel == Comms.SATURN)
                    {
                        lblHint.Text = LocRM.GetString("strWarnText");
                    }
                    else
                    {
                        lblHint.Text = LocRM.GetString("strWarnTextTitan");
                    }
                    lblHint.Visible = true;
                }
                else
                {
                    txtLight.BackColor = System.Drawing.SystemColors.Window;
                    MessageBox.Show(LocRM.GetString("strDisinfectNotEnable"));
                    txtSending.Text = LocRM.GetString("strFail");
                }
            }
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            Comms comms = new Comms();
            if (Comms.valveModel == Comms.SATURN)
            {
                byte[] dataFetched = new byte[120];
                txtSending.Text = LocRM.GetString("strReading");
                // A zero in the first returned byte is treated as a failed read, and no log dialog
                // opens.
                dataFetched = comms.fetchData(0x07, 0x49);
                if (dataFetched[0] == 0)
                {
                    txtSending.Text = LocRM.GetString("strFail");
                    return;
                }
                txtSending.Text = "OK";
                DisinfectLog LogForm = new DisinfectLog(dataFetched, serialNo);
                LogForm.ShowDialog();
            }
            else
            {
                // Sends cool-down. Whatever the result, the last-disinfection labels are shown
                // again and Trigger is disabled, which ends the current run from the user's side.
                byte[] commandOut = new byte[Utility.BUFFER_LENGTH];
                commandOut[0] = 0; commandOut[1] = Utility.DISINFECTION_COOL_DOWN; commandOut[2] = 0;
                if (comms.sendData(commandOut))
                {
                    txtSending.Text = "OK";
                }
                else
                {
                    txtSending.Text = LocRM.GetString("strFail");
                }
                lblLastDisinfection.Visible = true;
                lblBy.Visible = true;
                lblDisinfectedWhen.Visible = true;
                lblDisinfector.Visible = true;
                lblHint.Visible = false;
                btnTrigger.Enabled = false;
                // Redraws the last-run labels from Comms, which by now holds the values from any
                // successful trigger in this form.
                writeDisinfectData();

            }
        }

        /// <summary>
        /// One button with two meanings: on Saturn it clears the valve's disinfection log, and on
        /// other models it sends abort. Only the outcome shows in txtSending.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            Comms comms = new Comms();
            if (Comms.valveModel == Comms.SATURN)
            {
                txtSending.Text = LocRM.GetString("strClearing");
                byte[] commandOut = new byte[Utility.BUFFER_LENGTH];
                commandOut[0] = 0; commandOut[1] = Utility.DISINFECTION_LOG_CLEAR; commandOut[2] = 0;
                if (comms.sendData(commandOut))
                {
                    txtSending.Text = "OK";
                }
                else
                {
                    txtSending.Text = LocRM.GetString("strFail");
                    return;
                }
            }
            else
            {
                byte[] commandOut = new byte[Utility.BUFFER_LENGTH];
                commandOut[0] = 0; commandOut[1] = Utility.DISINFECTION_ABORT; commandOut[2] = 0;
                if (comms.sendData(commandOut))
                {
                    txtSending.Text = "OK";
                }
                else
                {
                    txtSending.Text = LocRM.GetString("strFail");
                }
            }
        }

        /// <summary>
        /// Counts `block` down one per tick and switches timer2 off once it is already zero, so
        /// from 3 it runs four ticks.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (block > 0)
            {
                block--;
            }
            else
            {
                timer2.Enabled = false;
            }
        }

        /// <summary>
        /// Asks for confirmation with No as the default button, and exits only when the answer is
        /// Yes.
        /// </summary>
        private void mnuQuit_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Exit application?", "",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Warning,
            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Application.Exit();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Decodes four packed bytes. Byte 0 is years after 2000 and byte 1 is the day. The high
        /// nibble of byte 2 is the month, and its low nibble with byte 3 forms a 12-bit count of
        /// minutes since midnight.
        /// </summary>
        private void writeDisinfectData()
        {
            bool dateOK = true;
            int year = Comms.disinfectDate[0] + 2000;
            int day = Comms.disinfectDate[1];
            int month = Comms.disinfectDate[2] >> 4;
            // For example, a low nibble of 2 and byte 3 of 12 give 524 minutes, which splits into
            // hour 8 and minute 44.
            int tmpTime = ((Comms.disinfectDate[2] & 0x0F) << 8) + Comms.disinfectDate[3];
            int hour = tmpTime / 60;
            int minute = tmpTime % 60;
            try
            {
                // Fields that make no valid date throw here, such as month 0, day 0 or 1440
                // minutes or more. The labels then keep their previous text.
                date = new DateTime(year, month, day, hour, minute, 0);
            }
            catch
            {
                dateOK = false;
            }
            if (dateOK)
            {
                string dataDate = date.ToShortDateString();
                string dataTime = date.ToShortTimeString();
                // The ID is rebuilt high byte first, matching how btnTrigger_Click packed it.
                int dataID = (Comms.disinfectID[0] << 8) + Comms.disinfectID[1];
                lblDisinfector.Text = dataID.ToString();
                lblDisinfectedWhen.Text = dataDate + LocRM.GetString("strAt") + dataTime;
            }
        }
        private void Disinfection_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Exits the application at once, without the confirmation that mnuQuit_Click asks for.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void mnuDisinfect_Click(object sender, EventArgs e)
        {

        }

    }
}
