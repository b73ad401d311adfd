/*
 * Shows and edits the configuration of one valve. Byte blocks come from a Comms read, a recipe
 * file or built-in defaults; refreshScreen decodes them into the panels, and the ValueChanged and
 * CheckedChanged handlers encode each edit back into one field of valveData, outletData, alarmData
 * or disinfectTemp through Utility's conversions. Several of these arrays are references to Comms'
 * static arrays, so an edit can change Comms before anything is sent. The scaleSet and firstTime
 * flags keep most handlers from acting while refreshScreen fills the controls. btnWrite sends the
 * blocks as a fixed series of commands with pauses between them, and timer1 drives the
 * disinfection panel's arm, trigger and countdown sequence.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Resources;

namespace TalvoVio
{
    public partial class Recipe_Titan : Form
    {
        #region Declarations
        /// <summary>
        /// Permanent valve data as refreshScreen reads it: bytes 0 to 3 are the serial number (high
        /// byte first), bytes 4 to 7 the packed date of manufacture, and bytes 10 and 11 the
        /// firmware version.
        /// </summary>
        byte[] valveInfo = new byte[10];
        /// <summary>
        /// Primary valve data: bytes 1-2 the setpoint, 3-4 the outlet temperature, 5-6 hot and 7-8
        /// cold, each read as (high &lt;&lt; 8) + low; bit 0 of byte 0 is the on line flag.
        /// </summary>
        byte[] valveData = new byte[10];
        byte[] setupData = new byte[12];
        /// <summary>
        /// Outlet block: byte 1 carries the Disinfect flag (0x40), bytes 2-3 the maximum, 4-5 the
        /// minimum and 6-7 the default setpoint.
        /// </summary>
        byte[] outletData = new byte[10];
        /// <summary>
        /// Setup and alarm block: bytes 1-2 error temperature, 3-4 lower and 5-6 upper deviation,
        /// byte 8 the option bits, byte 9 the signed offset and bytes 10-11 the disinfection
        /// timeout. The constructors point it at the same array as setupData.
        /// </summary>
        byte[] alarmData = new byte[12];
        byte[] location;
        byte[] commissionData;
        /// <summary>
        /// Disinfection setpoint as two bytes, read back in refreshScreen as (byte0 &lt;&lt; 8) +
        /// byte1.
        /// </summary>
        byte[] disinfectTemp = new byte[2];
        /// <summary>
        /// Factory default tables. Only 9, 12, 8 and 2 bytes of them are copied into the working
        /// arrays, so any further bytes of a larger target array stay zero.
        /// </summary>
        byte[] valveDefaultData = {   0x00, 0x02, 0xbc, 0x00, 0x00, 0x00,
                                      0xdf, 0x00, 0xdd};
        byte[] setupDefaultData = {0x48, 0x03, 0x10, 0x00, 0x14, 0x00, 0x14,
                                    0x00, 0x01, 0x00, 0x00, 0x55};
        byte[] outletDefaultData = { 0, 0, 0x02, 0xbc, 0x01, 0x7c, 0x01, 0x7c };
        byte[] TDDefaultData = { 0x02, 0xfe };
        /// <summary>
        /// While true, most value handlers return at once, so the control changes made by
        /// refreshScreen are not encoded back into the byte arrays. Callers set it before calling
        /// refreshScreen, and refreshScreen clears it at the end.
        /// </summary>
        private bool scaleSet;
        /// <summary>
        /// tempScale holds one of these two values and is passed to every Utility temperature
        /// conversion.
        /// </summary>
        private const bool Fahrenheit = true;
        private const bool	Celsius = false;
        /// <summary>
        /// Bits of alarmData[8]: 0x01 Fahrenheit, 0x02 external setpoint, 0x10 alarm relay
        /// (NoAlarmRelay is its complement, 0xef), and 0x80, used in the code below for the
        /// alternate address. Disinfect is bit 0x40 of outletData[1].
        /// </summary>
        private const byte On=1,
                        fahrenheit = 0x01,

                        SINGLE_POINT = 0x01,
                        READ_VALVE = 0x01,
                        COMPLETE = 0x00,
                        DRV80 = 0x02,
                        AlarmRelay = 0x10,
                        NoAlarmRelay = 0xef,
                        External = 0x02,
                        Disinfect = 0x40,
                        English = 0x00;
        /// <summary>
        /// timer1 counts seconds down from ARM_TIME and enables Trigger when the count reaches
        /// TRIGGER_ENABLE_TIME, 3 ticks after arming. A trigger restarts the count at
        /// DISINFECT_TIME. Minutes splits packed minute counts into hours and minutes, and
        /// TITAN_DISINFECTION_SETPOINT is the lowest firmware version that takes a disinfection
        /// setpoint.
        /// </summary>
        private const int ARM_TIME = 25,
                        TRIGGER_ENABLE_TIME = 22,
                        DISINFECT_TIME = 9,
                        ONE_SECOND = 1000,
                        BLOCK_TIME = 3,
                        SENSE_VALVES = 11,
                        Minutes = 60,
                        TITAN_DISINFECTION_SETPOINT = 13;
        /// <summary>
        /// defaultSetpoint is decoded from outletData bytes 6-7 by refreshScreen and restored by
        /// btnDefault; decTemp is scratch space for each decoded value.
        /// </summary>
        decimal decTemp, defaultSetpoint;
        byte valveErrorCode;
        private bool dirtyData;
        /// <summary>
        /// time is the number of seconds left on timer1; version is set from the permanent data by
        /// refreshScreen.
        /// </summary>
        int userID, access, time, block, version;
        string []models = {	"",
                            "Jalbetor DM C2/C4 HP",
                            "Jalbetor DM C6 HP",
                            "Jalbetor DM C6 Pumped",
                            "Valvivel Sense C2/C4",
                            "Valvivel Sense C6",
                            "Brivetia DM C2/C4",
                            "Valvivel Sense C2/C4 uStep",
                            "Valvivel Sense C6 uStep",
                            "Jalbetor DM C2/C4 HP uStep",
                            "Jalbetor DM C6 Pumped uStep",
                            "Valvivel Sense C2 uStep",
                            "Valvivel DRV 80",
                            "Valvivel Clinical"
                            };
        /// <summary>
        /// True for Fahrenheit. refreshScreen derives it from bit 0 of alarmData[8].
        /// </summary>
        private bool tempScale;
        /// <summary>
        /// armTime is true between Arm and Trigger, so that when the arm window runs out the
        /// last-disinfection labels are shown again.
        /// </summary>
        bool writing, armTime, sentOK, read;
        string lang, strDate, strTime, strLocation, path_save;
        /// <summary>
        /// Entry numbers match the numbers the help buttons pass to HelpBox: 1 to 6 for the panels
        /// and 8 for Help Contents. Entries 0 and 7 are empty.
        /// </summary>
        public static string[] helptext = { "",
            "Options: the setpoint source (internal, or an external 4-20mA signal), the display units, the address system, the temperature offset and the disinfection timeout. Write sends them to the valve.",
            "Disinfection: Arm, then Trigger within the time shown to start a thermal disinfection. Abort stops it; Cool Down ends it and shows the last run. Disinfection must be enabled in the options.",
            "Engineer: calibration, commissioning (date and location) and service records. This data must be written for each individual valve.",
            "Setpoints: the maximum, minimum and default outlet setpoints, the error temperature and the alarms above and below the setpoint. Write sends them to the valve.",
            "Temperatures: the outlet, hot and cold inlet temperatures as last read, and the setpoint. Set sends the setpoint at once; Reset to Default restores the default setpoint.",
            "Valve information: serial number, date of manufacture and firmware version.",
            "",
            "Contents: Read fetches the valve's data and Write sends the screen's data to it. File Open and Save keep a recipe in a .rcp file; Defaults loads the factory settings. Each panel's ? button explains that panel." };
        /// <summary>
        /// True until the first refreshScreen finishes. While it is set, the min, default, error
        /// and upper alarm handlers ignore changes.
        /// </summary>
        private bool firstTime;
        DateTime date;

        /// <summary>
        /// Looks up localized texts by key from the WinFormStrings resources of this assembly.
        /// </summary>
        ResourceManager LocRM = new ResourceManager("TalvoVio.WinFormStrings", typeof(Recipe_Titan).Assembly);

        /// <summary>
        /// Limits for the controls in each unit, which refreshScreen applies. Setpoints run 81-158
        /// F or 27-70 C, the error temperature 100-212 F or 30-100 C, and the alarms are deviations
        /// of 0-45 F or 0-25 C.
        /// </summary>
        private const decimal SetpointMaxF = 158m;
        private const decimal SetpointMinF = 81m;
        private const decimal SetpointDefaultF = 100m;
        private const decimal ErrorMaxF = 212m;
        private const decimal ErrorMinF = 100m;
        private const decimal TDTempMaxF = 212m;
        private const decimal TDTempMinF = 158m;
        private const decimal TDTempMaxC = 100m;
        private const decimal TDTempMinC = 70m;
        private const decimal AlarmMaxF = 45m;
        private const decimal AlarmMinF = 0m;
        private const decimal SetpointMaxC = 70m;
        private const decimal SetpointMinC = 27m;
        private const decimal ErrorMaxC = 100m;
        private const decimal ErrorMinC = 30m;
        private const decimal AlarmMaxC = 25m;
        private const decimal AlarmMinC = 0m;
        private const decimal SetpointDefaultC = 38m;
        #endregion
        #region "Initialize Stuff"

        /// <summary>
        /// Opens the screen on factory defaults, for use before any valve has been read.
        /// </summary>
        public Recipe_Titan(int user, int accessLevel)
        {
            InitializeComponent();

            read = false;
            // Only these default bytes are copied; the other bytes of each target array stay zero.
            Array.Copy(valveDefaultData, valveData, 9);
            Array.Copy(setupDefaultData, setupData, 12);
            Array.Copy(outletDefaultData, outletData, 8);

            // The same array under two names, so an edit through either name reaches both.
            alarmData = setupData;

            // These are taken by reference from Comms, so btnCommission's write into location
            // changes Comms' array as well.
            valveInfo = Comms.permanentData;
            location = Comms.locality;
            commissionData = Comms.commissionDate;

            // Stays disabled until btnRead or mnuFileOpen enables it.
            btnValveOnOff.Enabled = false;
            access = accessLevel;
            userID = user;
            valveErrorCode = 0;
            // With firstTime set, the first refreshScreen does not feed its control updates back
            // through the min, default and alarm handlers.
            firstTime = true;

            // Timers for delay after trigger
            timer1.Interval = ONE_SECOND;
            timer2.Interval = ONE_SECOND;

            // Set resource strings
            btnArm.Text = LocRM.GetString("strArm");
            // Trigger stays disabled until timer1 reaches TRIGGER_ENABLE_TIME after an Arm.
            btnTrigger.Text = LocRM.GetString("strTrigger")
                ;
            btnTrigger.Enabled = false;
            btnClear.Text = LocRM.GetString("strAbort");
            btnLog.Text = LocRM.GetString("strCoolDown");

            refreshScreen();
            writeDisinfectData();
        }

        /// <summary>
        /// Opens the screen on data already held in Comms, and takes the valve's error code so that
        /// refreshScreen can show it through doErrorCode.
        /// </summary>
        public Recipe_Titan(int user, int accessLevel, byte errorCode)
        {
            InitializeComponent();

            read = false;
            valveInfo = Comms.permanentData;
            valveData = Comms.valvePrimaryData;
            setupData = Comms.valveSetup;
            alarmData = Comms.valveSetup;
            outletData = Comms.outlet;
            location = Comms.locality;
            commissionData = Comms.commissionDate;
            disinfectTemp = Comms.disinfectTemp;
            access = accessLevel;
            userID = user;
            valveErrorCode = errorCode;
            timer1.Interval = ONE_SECOND;
            timer2.Interval = ONE_SECOND;

            btnArm.Text = LocRM.GetString("strArm");
            btnTrigger.Text = LocRM.GetString("strTrigger");
            btnTrigger.Enabled = false;
            btnClear.Text = LocRM.GetString("strAbort");
            btnLog.Text = LocRM.GetString("strCoolDown");

            // A nonzero stored setpoint (bytes 1-2) is taken as a sign that real valve data is
            // present.
            if (((((valveData[1] << 8) +  valveData[2])) != 0x00))
            {
                read = true;
                // refreshScreen later replaces this title with Comms.strLocation.
                this.Text = "Valve Location - " + strLocation;

                // Set unit scale
                if ((alarmData[8] & fahrenheit) == fahrenheit)
                {
                    rdoF.Checked = true;
                }
                else
                {
                    rdoC.Checked = true;
                }
            }

            // As in btnRead_Click: the range set-up in refreshScreen must not overwrite the data.
            scaleSet = true;
            refreshScreen();
            writeDisinfectData();
        }

        private void Recipe_Titan_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Method Writes
        /// <summary>
        /// Sends one calibration byte. The control's Maximum of 255 keeps Convert.ToByte within
        /// range.
        /// </summary>
        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            // Bit 0 of the primary data set means the valve is on line, and engineer writes are
            // refused until it is taken off line.
            if ((Comms.valvePrimaryData[0] & 0x01) == 1)
            {
                MessageBox.Show(LocRM.GetString("strBigWriteWarning"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            DialogResult result = MessageBox.Show(LocRM.GetString("strCalMess") + nmrCalibration.Value + LocRM.GetString("strCalMess2"), LocRM.GetString("strCalTitle"),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            if (result == DialogResult.OK)
            {
                txtStatus.Text = LocRM.GetString("strWriting");
                byte[] buffer = new byte[Utility.BUFFER_LENGTH];
                // Command buffers in this class hold a first byte, the command code and a length
                // in bytes 0 to 2, with the payload from byte 3.
                buffer[0] = 0x00; buffer[1] = Utility.VALVE_CAL_WRITE; buffer[2] = Utility.CAL_LENGTH;
                buffer[3] = Convert.ToByte(nmrCalibration.Value);
                Comms cmnd = new Comms();

                if (cmnd.sendData(buffer))
                {
                    txtStatus.Text = "OK";
                    // Comms.calibration is updated only after the valve accepts the write, and
                    // refreshScreen shows it from there.
                    Comms.calibration = buffer[3];
                    dirtyData = false;
                }
                else
                {
                    txtStatus.Text = LocRM.GetString("strFail");
                }
            }
        }
        /// <summary>
        /// Writes the commissioning record: the packed current time at bytes 3 to 6 and up to 16
        /// location characters from byte 7.
        /// </summary>
        private void btnCommission_Click(object sender, EventArgs e)
        {
            if ((Comms.valvePrimaryData[0] & 0x01) == 1)
            {
                MessageBox.Show(LocRM.GetString("strBigWriteWarning"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            byte[] buffer = new byte[Utility.BUFFER_LENGTH];
            buffer[0] = Utility.COMMISSION; buffer[1] = Utility.COMMISSION_DATE_WRITE; buffer[2] = Utility.COMMISSION_LENGTH;

            string strDate = DateTime.Now.ToShortDateString();
            DialogResult result = MessageBox.Show(LocRM.GetString("strCommMess") + strDate, "", MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            if (result == DialogResult.OK)
            {
                Array.Copy(Utility.compactTime(), 0, buffer, 3, 4);
                // location must hold at least 16 bytes. Clearing it first leaves no old characters
                // behind when the new text is shorter.
                Array.Clear(location, 0, 16);
                strLocation = txtLocation.Text;

                // Text is cut at 16 characters and each char is cast to a byte, so only its low 8
                // bits are kept. For example, "Ward 3" fills six bytes and leaves ten zeros.
                for (int i = 0; i < strLocation.Length && i < 16; i++)
                {
                    buffer[i + 7] = (byte)strLocation[i];
                    location[i] = (byte)strLocation[i];
                }

                txtStatus.Text = LocRM.GetString("strWriting");
                Comms cmnd = new Comms();

                if (cmnd.sendData(buffer))
                {
                    txtStatus.Text = "OK";
                    Comms.locality = location;
                    Comms.strLocation = strLocation;
                    Comms.commissionDate = Utility.compactTime();
                    dirtyData = false;
                    // scaleSet is set so that the refresh does not feed the redrawn values back
                    // into the arrays.
                    scaleSet = true;
                    refreshScreen();
                }
                else
                {
                    txtStatus.Text = LocRM.GetString("strFail");
                }
            }
        }
        /// <summary>
        /// Writes the service record: packed current time at bytes 3 to 6 and the user ID at bytes
        /// 7 and 8.
        /// </summary>
        private void btnService_Click(object sender, EventArgs e)
        {
            if ((Comms.valvePrimaryData[0] & 0x01) == 1)
            {
                MessageBox.Show(LocRM.GetString("strBigWriteWarning"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            byte[] buffer = new byte[Utility.BUFFER_LENGTH];
            byte[] dateBytes = new byte[4] { 0, 0, 0, 0 };
            char[] delimiters = { '/', ':', '.', '-' };

            string strDate = DateTime.Now.ToShortDateString();
            DialogResult result = MessageBox.Show(LocRM.GetString("strServMess") + strDate, "", MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            if (result == DialogResult.OK)
            {
                //get compact time
                buffer[0] = Utility.SERVICE;
                buffer[1] = Utility.SERVICE_DATE_WRITE;
                buffer[2] = Utility.SERVICE_DATE_LENGTH;
                dateBytes = Utility.compactTime();
                strDate.Split(delimiters);

                Array.Copy(dateBytes, 0, buffer, 3, 4);
                // The ID is split high byte first. For example, user 300 (0x012C) gives 0x01 then
                // 0x2C, the order refreshScreen uses to rebuild it from Comms.serviceID.
                buffer[7] = (byte)(userID >> 8);
                buffer[8] = (byte)(userID & 0xff);

                txtStatus.Text = LocRM.GetString("strWriting");
                Comms cmnd = new Comms();

                if (cmnd.sendData(buffer))
            {
                Comms.serviceDate = Utility.compactTime();
                    Comms.serviceID[0] = (byte)(userID >> 8);
                    Comms.serviceID[1] = (byte)(userID & 0xff);
                    txtStatus.Text = "OK";
                    scaleSet = true;
                    refreshScreen();
                }
                else
                {
                    txtStatus.Text = LocRM.GetString("strFail");
                }
            }
        }
        #endregion
        #region Check Box
        /// <summary>
        /// Only Yes resets and sends. No and Cancel leave both the control and the valve unchanged.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(LocRM.GetString("strDefaultButton"), LocRM.GetString("strWarning"), MessageBoxButtons.YesNoCancel,
            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (result == DialogResult.Yes)
            {
                // defaultSetpoint is the value refreshScreen last decoded from outletData bytes
                // 6-7.
                nmrSetpoint.Value = defaultSetpoint;

                byte[] buffer = new byte[Utility.BUFFER_LENGTH];
                buffer[0] = 0x00; buffer[1] = Utility.SETPOINT_WRITE; buffer[2] = Utility.SETPOINT_LENGTH;

                Array.Copy(Utility.formatTempFC(nmrSetpoint.Value, tempScale), 0, buffer, 3, 2);

                Comms cmnd = new Comms();

                if (cmnd.sendData(buffer))

                {
                    txtStatus.Text = "OK";
                    // Storing the encoded setpoint in valveData lets a later refreshScreen show it
                    // without a new read.
                    Array.Copy(Utility.formatTempFC(nmrSetpoint.Value, tempScale), 0, valveData, 1, 2);
                    dirtyData = false;
                }
                else
                {
                    txtStatus.Text = LocRM.GetString("strFail");
                }
            }
        }
        #endregion
        #region numerical upDown
        /// <summary>
        /// Keeps the setpoint limits consistent whenever the maximum changes: maximum at least
        /// minimum + 3, default no higher than maximum, and error temperature at least maximum +
        /// upper deviation.
        /// </summary>
        private void nmrMax_ValueChanged(object sender, EventArgs e)
        {
            if (scaleSet == true)
                return;
            dirtyData = true;

            if (nmrMax.Value > nmrMax.Maximum)
                nmrMax.Value = nmrMax.Maximum;

            nmrDefault.Maximum = nmrMax.Value;

            // Setting Value here raises this handler again, and the second pass finds the values
            // already consistent. For example, with min 81 an entry of 82 becomes 84.
            if (nmrMax.Value < nmrMin.Value + 3)
                nmrMax.Value = nmrMin.Value + 3;

            if (nmrDefault.Value > nmrMax.Value)
                nmrDefault.Value = nmrMax.Value;

            // For example, max 140 with an upper deviation of 10 needs an error temperature of at
            // least 150, so an error of 145 is raised to 150.
            if (nmrMax.Value + nmrUpperAlarm.Value > nmrErrorAlarm.Value)
                nmrErrorAlarm.Value = nmrMax.Value + nmrUpperAlarm.Value;

            // Encoded into outletData bytes 2-3, where refreshScreen and btnWrite expect the
            // maximum.
            Array.Copy(Utility.formatTempFC(nmrMax.Value, tempScale), 0, outletData, 2, 2);
        }

        /// <summary>
        /// Mirrors nmrMax_ValueChanged: the minimum is held at least 3 below the maximum, and the
        /// default and the live setpoint are kept within the new limits.
        /// </summary>
        private void nmrMin_ValueChanged(object sender, EventArgs e)
        {
            if ((scaleSet == true) || (firstTime == true))
                return;
            dirtyData = true;
            nmrDefault.Minimum = nmrMin.Value;

            // For example, with max 158 an entry of 157 is pulled down to 155.
            if (nmrMin.Value > nmrMax.Value - 3)
                nmrMin.Value = nmrMax.Value - 3;

            if (nmrDefault.Value < nmrMin.Value)
                nmrDefault.Value = nmrMin.Value;

            if (nmrDefault.Value > nmrMax.Value)
                nmrDefault.Value = nmrMax.Value;

            // The live setpoint cannot be set below the new minimum.
            nmrSetpoint.Minimum = nmrMin.Value;
            Array.Copy(Utility.formatTempFC(nmrMin.Value, tempScale), 0, outletData, 4, 2);
        }

        private void nmrDefault_ValueChanged(object sender, EventArgs e)
        {
            if ((scaleSet == true) || (firstTime == true))
                return;
            dirtyData = true;
            // Default setpoint goes to outletData bytes 6-7.
            Array.Copy(Utility.formatTempFC(nmrDefault.Value, tempScale), 0, outletData, 6, 2);
        }
        private void nmrErrorAlarm_ValueChanged(object sender, EventArgs e)
        {
            if ((scaleSet == true) || (firstTime == true))
                return;
            dirtyData = true;

            // The error temperature may not fall below maximum + upper deviation. The value is
            // raised to that sum rather than the change being refused.
            if (nmrErrorAlarm.Value < nmrMax.Value + nmrUpperAlarm.Value)
                nmrErrorAlarm.Value = nmrMax.Value + nmrUpperAlarm.Value;

            // Error temperature goes to alarmData bytes 1-2.
            Array.Copy(Utility.formatTempFC(nmrErrorAlarm.Value, tempScale), 0, alarmData, 1, 2);
        }

        private void nmrUpperAlarm_ValueChanged(object sender, EventArgs e)
        {
            if ((scaleSet == true) || (firstTime == true))
                return;
            dirtyData = true;

            // The deviation is cut to the room left below the error temperature. For example,
            // error 170 and max 158 allow at most 12.
            if (nmrUpperAlarm.Value + nmrMax.Value > nmrErrorAlarm.Value)
                nmrUpperAlarm.Value = nmrErrorAlarm.Value - nmrMax.Value;

            // Deviations use the relative conversion, which turns a temperature difference rather
            // than an absolute temperature into bytes.
            Array.Copy(Utility.formatTempRelativeFC(nmrUpperAlarm.Value, tempScale), 0, alarmData, 5, 2);
        }
        #endregion

        #region Important CheckBox
        /// <summary>
        /// Unlike the numeric handlers, this one has no scaleSet guard. When refreshScreen sets
        /// Checked to the value the bit already holds, the bit does not change.
        /// </summary>
        private void chkRelayAlarm_CheckedChanged(object sender, EventArgs e)
        {
            dirtyData = true;

            if (chkRelayAlarm.Checked == true)
                alarmData[8] |= AlarmRelay;
            else
                alarmData[8] &= NoAlarmRelay;

            // Redraws from the arrays. CheckedChanged fires only on a real change, so
            // refreshScreen setting the same state does not call this handler again.
            scaleSet = true;
            refreshScreen();
        }

        /// <summary>
        /// rdoF has no handler. Because rdoC and rdoF share panel1, this event fires both when
        /// Celsius is chosen and when it is left, so it covers both directions.
        /// </summary>
        private void rdoC_CheckedChanged(object sender, EventArgs e)
        {
            // Within a refresh the button only shows the scale of the data being loaded.
            if (scaleSet == true)
                return;
            // Only bit 0 of the option byte changes. refreshScreen then decodes the same stored
            // temperature bytes in the new unit and applies that unit's limits.
            scaleSet = true;
            if (rdoC.Checked == true)
                alarmData[8] &= 0xfe;
            else
                alarmData[8] |= 0x01;
            refreshScreen();
            dirtyData = true;
        }

        /// <summary>
        /// Fires for both directions because rdoInternal and rdoExternal share panel2. 0xfd clears
        /// the External bit 0x02.
        /// </summary>
        private void rdoInternal_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoInternal.Checked == true)
                alarmData[8] &= 0xfd;
            else
                alarmData[8] |= External;
            dirtyData = true;
        }

        private void cboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void nmrDisinfectionTimeout_ValueChanged(object sender, EventArgs e)
        {
            dirtyData = true;
            // The timeout is an integer, not a temperature, so it goes into alarmData bytes 10-11
            // through formatInt with no unit conversion.
            Array.Copy(Utility.formatInt(nmrDisinfectionTimeout.Value), 0, alarmData, 10, 2);
        }

        /// <summary>
        /// Sets or clears the Disinfect bit of outletData[1]. btnArm later checks that bit in
        /// Comms.outlet.
        /// </summary>
        private void chkDisinfectEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDisinfectEnable.Checked == true)
                outletData[1] |= Disinfect;
            else
                outletData[1] &= Utility.NOT_DISINFECTION;
            dirtyData = true;

            scaleSet = true;
            refreshScreen();
        }
        #endregion

        #region Screen Updates
        /// <summary>
        /// Decodes every working array into the controls in the current unit. The order of the
        /// steps matters: the unit comes first, the ranges next, and the values last.
        /// </summary>
        private void refreshScreen()
        {
            // Set unit scale
            if ((alarmData[8] & fahrenheit) == fahrenheit)
            {
                // Every later conversion in this method depends on tempScale, so it is fixed
                // before any value is decoded.
                tempScale = Fahrenheit;
                rdoF.Checked = true;
            }
            else
            {
                tempScale = Celsius;
                rdoC.Checked = true;
            }
            lblHint.Visible = false;

            // Set address system
            if ((alarmData[8] & 0x80) == 0x80)
            {
                rdoAddressAlt.Checked = true;
            }
            else
            {
                rdoAddressStd.Checked = true;
            }

            rdoC.Text = LocRM.GetString("strDegC");
            rdoF.Text = LocRM.GetString("strDegF");
            lblMax.Text = LocRM.GetString("strMax");
            lblMin.Text = LocRM.GetString("strMin");
            lblDefault.Text = LocRM.GetString("strDefault");
            btnRead.Text = LocRM.GetString("strRead");
            btnWrite.Text = LocRM.GetString("strWrite");

            // Status of the valve
            if ((Comms.valvePrimaryData[0] & 0x01) == 1)
            {
                txtValveStatus.Text = "On line";
            }
            else
            {
                txtValveStatus.Text = "Off line";
            }

            // Get all the bytes
            bool success = true;
            // Four bytes, high first. For example, 00 01 E2 40 gives 123456.
            int data = valveInfo[0] << 24;
            data = data + (valveInfo[1] << 16);
            data = data + (valveInfo[2] << 8);
            data = data + valveInfo[3];
            lblSerialNo.Text = Convert.ToString(data, 10);

            // Packed date: byte 4 is the year after 2000 and byte 5 the day. The high nibble of
            // byte 6 is the month, and its low nibble followed by byte 7 is a 12-bit count of
            // minutes. For example, 0x3 and 0x4E give 846 minutes, which is 14:06.
            int year = valveInfo[4] + 2000;
            int day = valveInfo[5];
            int month = valveInfo[6] >> 4;
            int time = ((valveInfo[6] & 0x0f) << 8) + valveInfo[7];
            int hours = time / Minutes;
            int minutes = time % Minutes;
            // Fields that form no real date, such as month 0 or day 0, make the DateTime
            // constructor throw. The label then keeps its previous text.
            try
            {
                date = new DateTime(year, month, day, hours, minutes, 0);
            }
            catch
            {
                success = false;
            }

            if (success == true)
            {
                strDate = date.ToShortDateString();
                strTime = date.ToShortTimeString();
                lblManuDate.Text = strDate + " " + strTime;
            }

            data = valveInfo[8] << 8;
            data = data + valveInfo[9];
            data = (valveInfo[10] << 8);
            data = data + valveInfo[11];
            // The version shown and kept for the firmware checks comes from bytes 10 and 11.
            version = data;
            lblVers.Text = Convert.ToString(data, 10);

            // Ranges are set and max, min and default are reset to the range limits before the
            // stored values are loaded. The range checks below then compare against the current
            // unit's limits.
            if (rdoF.Checked == true)
            {
                //text outputs
                lblSetpoints.Text = "Setpoints (ºF)";
                lblTemperatures.Text = LocRM.GetString("strSetPointsF");
                lblOffset.Text = LocRM.GetString("strStaticOffsetF");
                lblDisinfectionSetpoint.Text = LocRM.GetString("strDisinfectionSetpointF");
                // sets up upper and lower bounds
                nmrDisinfectionSetpoint.Maximum = TDTempMaxF;
                nmrDisinfectionSetpoint.Minimum = TDTempMinF;
                nmrErrorAlarm.Maximum = ErrorMaxF;
                nmrErrorAlarm.Minimum = ErrorMinF;
                nmrUpperAlarm.Maximum = AlarmMaxF;
                nmrUpperAlarm.Minimum = AlarmMinF;
                nmrLowerAlarm.Maximum = AlarmMaxF;
                nmrLowerAlarm.Minimum = AlarmMinF;
                nmrMax.Maximum = SetpointMaxF;
                nmrMax.Minimum = SetpointMinF;
                nmrMax.Value = SetpointMaxF;
                nmrMin.Maximum = SetpointMaxF;
                nmrMin.Minimum = SetpointMinF;
                nmrMin.Value = SetpointMinF;
                nmrDefault.Maximum = SetpointMaxF;
                nmrDefault.Minimum = SetpointMinF;
                nmrDefault.Value = SetpointDefaultF;
                tempScale = Fahrenheit;
            }
            else
            {
                //text
                lblSetpoints.Text = "Setpoints (ºC)";
                lblTemperatures.Text = LocRM.GetString("strSetPointsC");
                lblOffset.Text = LocRM.GetString("strStaticOffsetC");
                lblDisinfectionSetpoint.Text = LocRM.GetString("strDisinfectionSetpointC");
                nmrDisinfectionSetpoint.Maximum = TDTempMaxC;
                nmrDisinfectionSetpoint.Minimum = TDTempMinC;
                nmrMax.Maximum = SetpointMaxC;
                nmrMax.Minimum = SetpointMinC;
                nmrMax.Value = SetpointMaxC;
                nmrMin.Maximum = SetpointMaxC;
                nmrMin.Minimum = SetpointMinC;
                nmrMin.Value = SetpointMinC;
                nmrDefault.Maximum = SetpointMaxC;
                nmrDefault.Minimum = SetpointMinC;
                nmrDefault.Value = SetpointDefaultC;
                nmrErrorAlarm.Maximum = ErrorMaxC;
                nmrErrorAlarm.Minimum = ErrorMinC;
                nmrUpperAlarm.Maximum = AlarmMaxC;
                nmrUpperAlarm.Minimum = AlarmMinC;
                nmrLowerAlarm.Maximum = AlarmMaxC;
                nmrLowerAlarm.Minimum = AlarmMinC;
                tempScale = Celsius;
            }

            // Load strings

            btnRead.Text = LocRM.GetString("strRead");
            btnWrite.Text = LocRM.GetString("strWrite");

            lang = System.Globalization.CultureInfo.CurrentCulture.Name;
            this.Text = Comms.strLocation;

            // Update the screen
            data = (valveData[3] << 8) + valveData[4];
            // Each reading is a raw (high << 8) + low value converted to the current unit for
            // display.
            decTemp = Utility.tempConvertFC(data, tempScale);
            txtOutlet.Text = decTemp.ToString();
            data = (valveData[7] << 8) + valveData[8];
            decTemp = Utility.tempConvertFC(data, tempScale);
            txtCold.Text = decTemp.ToString();
            data = (valveData[5] << 8) + valveData[6];
            decTemp = Utility.tempConvertFC(data, tempScale);
            txtHot.Text = decTemp.ToString();

            data = (outletData[6] << 8) + outletData[7];
            decTemp = Utility.tempConvertFC(data, tempScale);
            // Kept for btnDefault.
            defaultSetpoint = decTemp;

            if ((alarmData[8] & AlarmRelay) == AlarmRelay)
                chkRelayAlarm.Checked = true;
            else
                chkRelayAlarm.Checked = false;

            //Failesafe check//
            try
            {
                // Any value outside a control's range makes NumericUpDown throw. The rest of this
                // block is then skipped, and the later controls keep their previous values.
                nmrDefault.Maximum = nmrMax.Value;
                nmrDefault.Minimum = nmrMin.Value;


            data = (outletData[2] << 8) + outletData[3];
            decTemp = Utility.tempConvertFC(data, tempScale);
            // A stored maximum or minimum outside the unit's range is ignored, and the range limit
            // set above stays in place.
            if (decTemp <= nmrMax.Maximum && decTemp >= nmrMax.Minimum)
                nmrMax.Value = decTemp;

            data = (outletData[4] << 8) + outletData[5];
            decTemp = Utility.tempConvertFC(data, tempScale);
            if (decTemp <= nmrMin.Maximum && decTemp >= nmrMin.Minimum)
                nmrMin.Value = decTemp;

            data = (outletData[6] << 8) + outletData[7];
                decTemp = Utility.tempConvertFC(data, tempScale);
            nmrDefault.Value = decTemp;

            data = (disinfectTemp[0] << 8) + disinfectTemp[1];
            decTemp = Utility.tempConvertFC(data, tempScale);

            if (decTemp <= nmrDisinfectionSetpoint.Maximum && decTemp >= nmrDisinfectionSetpoint.Minimum)
                nmrDisinfectionSetpoint.Value = decTemp;

            data = (alarmData[1] << 8) + alarmData[2];
            decTemp = Utility.tempConvertFC(data, tempScale);

            // The error temperature is raised to at least the maximum setpoint.
            if (decTemp < nmrMax.Value)
                nmrErrorAlarm.Value = nmrMax.Value;

            else
                nmrErrorAlarm.Value = decTemp;


            data = (alarmData[3] << 8) + alarmData[4];
            decTemp = Utility.tempConvertRelativeFC(data, tempScale);
            nmrLowerAlarm.Value = decTemp;

            data = (alarmData[5] << 8) + alarmData[6];
            decTemp = Utility.tempConvertRelativeFC(data, tempScale);
            nmrUpperAlarm.Value = decTemp;

            // The setpoint's limits follow max and min before its value is set, so an in-range
            // setpoint does not throw.
            nmrSetpoint.Maximum = nmrMax.Value;

            nmrSetpoint.Minimum = nmrMin.Value;
            data = (valveData[1] << 8) + valveData[2];
            decTemp = Utility.tempConvertFC(data, tempScale);
            nmrSetpoint.Value = decTemp;


            }
            //if gets any corrupted values, program will ignore it instead of failing out while reading.
            catch
            {
            }


            if ((alarmData[8] & External) == External)
                rdoExternal.Checked = true;
            else
                rdoInternal.Checked = true;

            // The offset is one signed byte, so 0xFB reads as -5 before conversion. It is shown
            // without decimals in Fahrenheit and with one decimal in Celsius.
            SByte temp = 0;
            temp = (SByte)alarmData[9];
            // text box for offset
            if (rdoF.Checked == true)
                txtOffset.Text = Utility.tempConvertRelativeFC(temp, tempScale).ToString("n0");
            else
                txtOffset.Text = Utility.tempConvertRelativeFC(temp, tempScale).ToString("n1");

            // The offset text now comes from stored data, so any earlier error mark is cleared.
            errorProvider1.SetError(txtOffset, "");

            // Only values strictly between the control's limits are loaded; with the default range
            // of 0 to 100, stored values of 0 or 100 are skipped. The decimal conversion is
            // implicit.
            if (((alarmData[10] << 8) + alarmData[11] < nmrDisinfectionTimeout.Maximum) && ((alarmData[10] << 8) + alarmData[11] > nmrDisinfectionTimeout.Minimum))
                nmrDisinfectionTimeout.Value = (alarmData[10] << 8) + alarmData[11];


            if ((outletData[1] & Disinfect) == Disinfect)
                chkDisinfectEnable.Checked = true;
            else
                chkDisinfectEnable.Checked = false;

            // Special Settings Panel
            nmrCalibration.Value = Convert.ToDecimal(Comms.calibration);
            // Service date, packed the same way as the date of manufacture. The user ID follows
            // high byte first.
            year = Comms.serviceDate[0] + 2000;
            day = Comms.serviceDate[1];
            month = Comms.serviceDate[2] >> 4;
            time = ((Comms.serviceDate[2] & 0x0f) << 8) + Comms.serviceDate[3];
            hours = time / Minutes;
            minutes = time % Minutes;
            success = true;
            try
            {
                date = new DateTime(year, month, day, hours, minutes, 0);
            }
            catch
            {
                success = false;
            }
            if (success == true)
            {
                strDate = date.ToShortDateString();
                strTime = date.ToShortTimeString();
                int userID = (Comms.serviceID[0] << 8) + Comms.serviceID[1];
                lblServicer.Text = userID.ToString() +" on " +strDate +" at " +strTime;
            }

            txtLocation.Text = Comms.strLocation;
            year = Comms.commissionDate[0] + 2000;
            day = Comms.commissionDate[1];
            month = Comms.commissionDate[2] >> 4;
            time = ((Comms.commissionDate[2] & 0x0f) << 8) + Comms.commissionDate[3];
            hours = time / Minutes;
            minutes = time % Minutes;
            success = true;

            try
            {
                date = new DateTime(year, month, day, hours, minutes, 0);
            }
            catch
            {
                success = false;
            }
            if (success == true)
            {
                strDate = date.ToShortDateString();
                strTime = date.ToShortTimeString();
                lblCommissioner.Text = strDate + " at " + strTime;
            }
            // A zero setpoint, such as from defaults that leave it empty, is replaced by the
            // default setpoint.
            if(nmrSetpoint.Value == 0)
                nmrSetpoint.Value = nmrDefault.Value;

            if(valveErrorCode != 0)
                doErrorCode();

            // Clearing both flags lets later user edits reach the handlers.
            scaleSet = false;
            firstTime = false;

            // Only firmware of version 13 or later takes a disinfection setpoint.
            if(version >= TITAN_DISINFECTION_SETPOINT)
                nmrDisinfectionSetpoint.Enabled = true;
            else
                nmrDisinfectionSetpoint.Enabled = false;

            writeDisinfectData();
        }
        #endregion

        #region Read Button
        /// <summary>
        /// Sends the screen to the valve in four steps, or five on newer firmware, with a pause of
        /// 2 seconds before each. Each failing step of the first two returns at once, and every
        /// exit re-enables the three buttons.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // An offset flagged by txtOffset_Validating stops the write before anything is sent.
            if (errorProvider1.GetError(txtOffset) != "")
            {
                txtStatus.Text = "Error on Page";
                return;
            }

            txtStatus.Text = "";
            byte[] buffer = new byte[Utility.BUFFER_LENGTH];

            btnRead.Enabled = false;
            btnWrite.Enabled = false;
            btnValveOnOff.Enabled = false;

            int model;
            Comms cmnd = new Comms();

            txtStatus.Text = "Checking Valve type";
            // Update repaints the status text, because the UI thread is blocked by the calls and
            // sleeps that follow.
            this.Update();
            buffer = cmnd.fetchData(0x00, Utility.FIRMWARE_READ);
            if (Comms.getSuccess() == false)
            {
                txtStatus.Text = LocRM.GetString("strFail");
                btnRead.Enabled = true;
                btnWrite.Enabled = true;
                btnValveOnOff.Enabled = true;
                return;
            }

            // The model number is the first two bytes of the firmware reply. Only numbers above
            // SENSE_VALVES are written.
            model = (buffer[0] << 8) + buffer[1];
            Thread.Sleep(2000);

            if (model > SENSE_VALVES)
            {
                txtStatus.Text = "Checking Status";
                this.Update();
                buffer = cmnd.fetchData(0x00, Utility.VALVE_PRIME_READ);
                // Writing is refused while the valve is on line, the same check the engineer
                // buttons make.
                if ((buffer[0] & 0x01) == 1)
                {
                    MessageBox.Show(LocRM.GetString("strBigWriteWarning"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    btnRead.Enabled = true;
                    btnWrite.Enabled = true;
                    btnValveOnOff.Enabled = true;
                    return;
                }

                this.UseWaitCursor = true;
                bool success = true;

                Thread.Sleep(2000);
                txtStatus.Text = "Writing Setpoints";
                this.Update();

                // Setpoint block: outletData bytes 0-1 at buffer 3-4, then max, min and default at
                // 5-10. Bytes 11-22 follow the 12-byte setup layout: a fixed first byte, error at
                // 12-13, lower and upper deviation at 14-17, and alarmData bytes 7-11 at 18-22.
                buffer = new byte[Utility.BUFFER_LENGTH];
                buffer[0] = Utility.NO_OUTLET_AND_ALARMS;
                buffer[1] = Utility.NO_OUTLET_CONFIG_WRITE;
                buffer[2] = Utility.NO_OUTLET_AND_ALARM_LENGTH;
                buffer[3] = outletData[0];
                buffer[4] = outletData[1];
                Array.Copy(Utility.formatTempFC(nmrMax.Value, tempScale), 0, buffer, 5, 2);
                Array.Copy(Utility.formatTempFC(nmrMin.Value, tempScale), 0, buffer, 7, 2);
                Array.Copy(Utility.formatTempFC(nmrDefault.Value, tempScale), 0, buffer, 9, 2);
                buffer[11] = 0x48;
                Array.Copy(Utility.formatTempFC(nmrErrorAlarm.Value, tempScale), 0, buffer, 12, 2);
                Array.Copy(Utility.formatTempRelativeFC(nmrLowerAlarm.Value, tempScale), 0, buffer, 14, 2);
                Array.Copy(Utility.formatTempRelativeFC(nmrUpperAlarm.Value, tempScale), 0, buffer, 16, 2);
                // The relay bit is taken from the checkbox again just before alarmData is copied
                // into the buffer.
                if (chkRelayAlarm.Checked == true) alarmData[8] |= AlarmRelay; else alarmData[8] &= NoAlarmRelay;
                SByte offset = 0;
                // The second byte of the relative encoding is read as the signed offset. Text that
                // does not parse gives 100, which fails the ±50 check below. On failure
                // alarmData[9] is left as it was.
                try { offset = (SByte)Utility.formatTempRelativeFC(Convert.ToDecimal(txtOffset.Text), tempScale)[1]; }
                catch { offset = 100; }

                if (offset > 50 || offset < -50)
                    errorProvider1.SetError(txtOffset, "value must be less than 5 deg C(9 deg F)");
                else
                {
                    alarmData[9] = (byte)offset;
                    errorProvider1.SetError(txtOffset, "");
                }

                Array.Copy(alarmData, 7, buffer, 18, 5);


                if (cmnd.sendData(buffer))
                {
                    // On success the sent bytes are mirrored into Comms' outlet and setup arrays,
                    // so Comms matches the valve without a new read.
                    Array.Copy(buffer, 3, Comms.outlet, 0, 8);
                    Array.Copy(buffer, 11, Comms.valveSetup, 0, 12);
                    dirtyData = false;
                }
                else
                {
                    txtStatus.Text = "Failed Setpoints";
                    success = false;
                    this.UseWaitCursor = false;
                    btnRead.Enabled = true;
                    btnWrite.Enabled = true;
                    btnValveOnOff.Enabled = true;
                    return;
                }

                Thread.Sleep(2000);

                //writing for setpoint
                txtStatus.Text = "Writing Temps";
                this.Update();

                // The buffer from the previous step is reused, and only the header and the two
                // setpoint bytes are rewritten.
                buffer[0] = 0x00; buffer[1] = Utility.SETPOINT_WRITE; buffer[2] = Utility.SETPOINT_LENGTH;
                Array.Copy(Utility.formatTempFC(nmrSetpoint.Value, tempScale), 0, buffer, 3, 2);

                if (cmnd.sendData(buffer))
                {
                    txtStatus.Text = "OK";
                    Array.Copy(Utility.formatTempFC(nmrSetpoint.Value, tempScale), 0, valveData, 1, 2);
                    dirtyData = false;
                }
                else
                {
                    txtStatus.Text = "Failed Temps";
                    success = false;
                    btnRead.Enabled = true;
                    btnWrite.Enabled = true;
                    btnValveOnOff.Enabled = true;
                    this.UseWaitCursor = false;
                    return;
                }

                Thread.Sleep(2000);
                txtStatus.Text = "Writing Options";
                this.Update();


                buffer = new byte[Utility.BUFFER_LENGTH];
                buffer[0] = 0x00;
                buffer[1] = Utility.RECIRCULATION_VALVE_CONFIG_WRITE;
                buffer[2] = Utility.RECIRCULATION_CONFIG_LENGTH;
                // The timeout is encoded again from the control here, so the whole 12-byte
                // alarmData block sent next includes it.
                Array.Copy(Utility.formatInt(nmrDisinfectionTimeout.Value), 0, alarmData, 10, 2);
                Array.Copy(alarmData, 0, buffer, 3, 12);

                if (cmnd.sendData(buffer))
                {
                    txtStatus.Text = "OK";
                    // From here Comms.valveSetup and alarmData are the same array.
                    Comms.valveSetup = alarmData;
                    dirtyData = false;
                }
                else
                {
                    txtStatus.Text = "Failed Options";
                    success = false;
                    this.UseWaitCursor = false;
                }

		// Firmware of version 13 or later also takes the disinfection setpoint. The encoded value
		// goes into disinfectTemp and then into buffer bytes 11-12 after the fixed bytes.
		if(version >= TITAN_DISINFECTION_SETPOINT)
		{
			Thread.Sleep(2000);
			txtStatus.Text = "Writing TD SP";
			this.Update();

			buffer = new byte[Utility.BUFFER_LENGTH];
			buffer[0x00] = 0x00; buffer[0x01] = Utility.VALVE_CONFIG_WRITE; buffer[0x02] = Utility.VALVE_LENGTH; buffer[0x03] = 0x08;
			buffer[0x04] = 0x00; buffer[0x05] = 0x00; buffer[0x06] = 0x64; buffer[0x07] = 0x00; 
			buffer[0x08] = 0xc8; buffer[0x09] = 0x01; buffer[0x0A] = 0x2c;

			Array.Copy(Utility.formatTempFC(nmrDisinfectionSetpoint.Value, tempScale), 0, disinfectTemp, 0, 2);
			Array.Copy(disinfectTemp, 0, buffer, 11, 2);

			if (cmnd.sendData(buffer))
			{
				txtStatus.Text = "OK";
				Comms.disinfectTemp = disinfectTemp;
				dirtyData = false;
			}
			else
			{
				txtStatus.Text = "Failed TD SP";
				success = false;
				this.UseWaitCursor = false;
			}
		}

		// "Done" appears only if every step succeeded. A failed Options or TD step leaves its own
		// message in place.
		if (success)
                txtStatus.Text = "Done";
            this.UseWaitCursor = false;
            btnRead.Enabled = true;
            btnWrite.Enabled = true;
            btnValveOnOff.Enabled = true;
            }
            else
            {
                btnRead.Enabled = true;
                btnWrite.Enabled = true;
                btnValveOnOff.Enabled = true;
            }
        }

        /// <summary>
        /// Reads the firmware, then the whole valve. The screen adopts the data only if the model
        /// number is above SENSE_VALVES.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            txtStatus.Text = "";
            btnRead.Enabled = false;
            btnWrite.Enabled = false;
            btnValveOnOff.Enabled = false;

            Thread.Sleep(500);
            writing = false;
            // This array is replaced by the array fetchData returns.
            byte[] buffer = new byte[10];
            Comms cmnd = new Comms();

            //
            //---fetch data for permanent, various locations and commisioning date---//
            //
            buffer = cmnd.fetchData(0x00, Utility.FIRMWARE_READ);
            if (Comms.getSuccess() == false)
            {
                txtStatus.Text = LocRM.GetString("strFail");
                btnRead.Enabled = true;
                btnWrite.Enabled = true;
                btnValveOnOff.Enabled = true;
                return;
            }
            txtStatus.Text = "OK";

            Thread.Sleep(2000);
            
            int model = (buffer[0] << 8) + buffer[1];
            // The complete read runs before the model check. Its data is used only in the branch
            // below.
            cmnd.fetchData(READ_VALVE, COMPLETE);
            if (model > SENSE_VALVES)
            {
                // The arrays are taken by reference from Comms, so later edits on the screen
                // change Comms' copies directly.
                valveInfo = Comms.permanentData;
                valveData = Comms.valvePrimaryData;
                setupData = Comms.valveSetup;
                alarmData = Comms.valveSetup;
                outletData = Comms.outlet;
                location = Comms.locality;
                disinfectTemp = Comms.disinfectTemp;
                commissionData = Comms.commissionDate;

                // Set unit scale
                if ((alarmData[8] & fahrenheit) == fahrenheit)
                {
                    rdoF.Checked = true;
                }
                else
                {
                    rdoC.Checked = true;
                }

                // Set address system
                if ((alarmData[8] & 0x80) == 0x80)
                {
                    rdoAddressAlt.Checked = true;
                }
                else
                {
                    rdoAddressStd.Checked = true;
                }

                // scaleSet stops refreshScreen's control updates from writing back into the arrays
                // just read.
                scaleSet = true;
                refreshScreen();
            }
            else
                MessageBox.Show("This Valve is not a VALVIVEL DRV80!");
            writing = true;
            btnRead.Enabled = true;
            btnWrite.Enabled = true;
            btnValveOnOff.Enabled = true;
        }

        /// <summary>
        /// Sends only the setpoint, with no on line check and no other field.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[Utility.BUFFER_LENGTH];

            buffer[0] = 0x00; buffer[1] = Utility.SETPOINT_WRITE; buffer[2] = Utility.SETPOINT_LENGTH;
            Array.Copy(Utility.formatTempFC(nmrSetpoint.Value, tempScale), 0, buffer, 3, 2);

            Comms cmnd = new Comms();

            if (cmnd.sendData(buffer))
            {
                txtStatus.Text = "OK";
                Array.Copy(Utility.formatTempFC(nmrSetpoint.Value, tempScale), 0, valveData, 1, 2);
                dirtyData = false;
            }
            else
            {
                txtStatus.Text = LocRM.GetString("strFail");
            }
        }

        /// <summary>
        /// Toggles the valve between on line and off line by sending the primary block back with
        /// bit 0 of its first byte flipped. For example, 0x05 becomes 0x04.
        /// </summary>
        private void btnValveOnOff_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[Utility.BUFFER_LENGTH];
            Array.Copy(Comms.valvePrimaryData, 0, buffer, 3, 9);
            if ((Comms.valvePrimaryData[0] & 0x01) == 1)
                buffer[3] = (byte)(Comms.valvePrimaryData[0] & 0xfe);
            else
                buffer[3] = (byte)(Comms.valvePrimaryData[0] | 0x01);
            buffer[0] = 0x00; buffer[1] = Utility.VALVE_PRIME_WRITE; buffer[2] = Utility.PRIME_LENGTH;

            Comms cmnd = new Comms();
            if (cmnd.sendData(buffer))
            {
                // Comms is updated only after the valve accepts the change. The other checks of
                // the on line state read it there.
                Comms.valvePrimaryData[0] = buffer[3];
                if ((Comms.valvePrimaryData[0] & 0x01) != 1)
                {
                    txtValveStatus.Text = "Off line";

                    WaitWindow wait = new WaitWindow();
                    // Going off line opens WaitWindow modally, and the disinfection buttons are
                    // disabled once it closes.
                    wait.ShowDialog();

                    btnTrigger.Enabled = false;
                    btnLog.Enabled = false;
                    btnClear.Enabled = false;
                }
                else
                    txtValveStatus.Text = "On line";
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        #endregion
        #region Disinfection
        // Disinfection panel
        private void btnArm_Click(object sender, EventArgs e)
        {
            // Checks the Disinfect bit in Comms.outlet, which btnWrite updates only after a
            // successful setpoint write.
            if ((Comms.outlet[1] & Disinfect) == Disinfect)
            {
                armTime = true;
                lblLastDisinfection.Visible = false;
                lblBy.Visible = false;
                lblDisinfectedWhen.Visible = false;
                lblDisinfector.Visible = false;
                txtSending.Text = LocRM.GetString("strArming");
                byte[] buffer = new byte[Utility.BUFFER_LENGTH];
                buffer[0] = 0x00; buffer[1] = Utility.DISINFECTION_ARM; buffer[2] = 0x00;

                Comms cmnd = new Comms();
                if (cmnd.sendData(buffer))
                {
                    // Starts the arm window: 25 ticks of one second, with Trigger enabled at tick
                    // 3.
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
                MessageBox.Show(LocRM.GetString("strDisinfectNotEnable"));
        }
        /// <summary>
        /// Runs once a second for both the arm window and the post-trigger countdown. time decides
        /// which event happens on each tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // In the arm phase the text is blanked at TRIGGER_ENABLE_TIME, so the count stops
            // updating there and txtTimer stays hidden.
            if (txtTimer.Text != "")
            {
                txtTimer.Text = time.ToString();
            }
            time--;

            // When the count runs out, the green light is reset, so a late Trigger click does
            // nothing. An arm window that ran out with no trigger shows the last-disinfection
            // labels again; a finished trigger countdown shows the hint.
            if (time <= 0)
            {
                timer1.Enabled = false;
                txtLight.BackColor = System.Drawing.SystemColors.Window;
                txtTimer.Visible = false;
                if (armTime)
                {
                    lblLastDisinfection.Visible = true;
                    lblBy.Visible = true;
                    lblDisinfectedWhen.Visible = true;
                    lblDisinfector.Visible = true;
                    armTime = false;
                }
                else
                {
                    lblHint.Text = LocRM.GetString("strDisHintTitan");
                }
                btnClear.Enabled = true;
                btnLog.Enabled = true;
            }
            // Counting down from 25, this is reached on the third tick. A countdown that starts at
            // DISINFECT_TIME (9) never reaches it.
            if (time == TRIGGER_ENABLE_TIME)
            {
                txtLight.BackColor = Color.Green;
                txtSending.Text = "OK";
                txtTimer.Text = "";
                btnTrigger.Enabled = true;
            }
        }
        private void btnTrigger_Click(object sender, EventArgs e)
        {
            // A click counts only while the light is green, that is, from the third tick of an arm
            // window until it ends.
            if (txtLight.BackColor == Color.Green)
            {
                byte[] buffer = new byte[Utility.BUFFER_LENGTH], dateBytes = new byte[4];

                if (Comms.valveModel == Comms.SATURN)
                {
                    btnLog.Enabled = false;
                    btnClear.Enabled = false;
                }

                txtSending.Text = LocRM.GetString("strTriggering");
                buffer[0] = Utility.DISINFECT; buffer[1] = Utility.DISINFECTION_TRIGGER; buffer[2] = 0x00;
                // The packed time and user ID go to the valve at bytes 3-8. They are also stored
                // in Comms.disinfectDate and disinfectID, which writeDisinfectData displays.
                dateBytes = Utility.compactTime();
                Array.Copy(dateBytes, 0, buffer, 3, 4);
                Array.Copy(dateBytes, 0, Comms.disinfectDate, 0, 4);
                buffer[7] = (byte)(userID >> 8);
                buffer[8] = (byte)(userID & 0xff);
                Array.Copy(buffer, 7, Comms.disinfectID, 0, 2);
                Comms cmnd = new Comms();
                if (cmnd.sendData(buffer))
                {
                    valveData[0] |= 0x01;
                    txtValveStatus.Text = "On";
                    armTime = false;
                    txtLight.BackColor = System.Drawing.Color.Red;
                    timer1.Enabled = true;
                    txtTimer.Visible = true;
                    this.Update();
                    // Restarts timer1's count at 9. The timer is already running, so the arm
                    // window is replaced by the trigger countdown.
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
                    btnLog.Enabled = true;
                    btnClear.Enabled = true;
                }
                else
                {
                    txtLight.BackColor = System.Drawing.SystemColors.Window;
                    MessageBox.Show(LocRM.GetString("strDisinfectNotEnable"));
                }
                txtSending.Text = "OK";
            }
        }
        /// <summary>
        /// Sends the cool-down command, then shows the last-disinfection details.
        /// writeDisinfectData redraws them and disables Cool Down and Abort again.
        /// </summary>
        private void btnLog_Click(object sender, EventArgs e)
        {
            Comms cmnd = new Comms();
            byte[] buffer = new byte[Utility.BUFFER_LENGTH];

            buffer[0] = 0x00; buffer[1] = Utility.DISINFECTION_COOL_DOWN; buffer[2] = 0x00;

            if (cmnd.sendData(buffer))
            {
                txtSending.Text = "OK";
            }
            else
            {
                txtSending.Text = LocRM.GetString("strFail");
            }
            lblLastDisinfection.Visible = true;
            lblBy.Visible = true;
            lblHint.Visible = false;
            btnTrigger.Enabled = false;

            writeDisinfectData();
        }
        /// <summary>
        /// The same button clears the disinfection log on the SATURN model and aborts a
        /// disinfection on any other.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            Comms cmnd = new Comms();
            if (Comms.valveModel == Comms.SATURN)
            {
                txtSending.Text = LocRM.GetString("strClearing");
                byte[] buffer = new byte[Utility.BUFFER_LENGTH];
                buffer[0] = 0x00; buffer[1] = Utility.DISINFECTION_LOG_CLEAR; buffer[2] = 0x00;
                if (cmnd.sendData(buffer))
                {
                    txtSending.Text = "OK";
                }
                else
                {
                    txtSending.Text = LocRM.GetString("strFail");
                }
            }
            else
            {
                byte[] buffer = new byte[Utility.BUFFER_LENGTH];
                buffer[0] = 0x00; buffer[1] = Utility.DISINFECTION_ABORT; buffer[2] = 0x00;
                if (cmnd.sendData(buffer))
                {
                    btnTrigger.Enabled = false;
                    lblHint.Visible = false;
                    txtSending.Text = "OK";
                }
                else
                {
                    txtSending.Text = LocRM.GetString("strFail");
                }
            }
        }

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
        #endregion
        private void mnuQuit_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Exit application?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
                Application.Exit();
        }
        #region Conversions
        private static int degCtodegFConverter(int value)
        {
            value = (value / 5) * 9;
            value = value + 32;
            return value;
        }

        /// <summary>
        /// Integer arithmetic drops any fraction. For example, 158 F gives 126 × 5 / 9 = 70, and
        /// 212 F gives 100.
        /// </summary>
        private static int degFtodegCConverter(int value)
        {
            value = value - 32;
            value = value * 5;
            value = value / 9;
            return value;
        }
        #endregion
        #region Write Disinfection
        /// <summary>
        /// Shows the last disinfection from Comms, using the same date packing as refreshScreen. It
        /// always ends by disabling Abort and Cool Down, which timer1 enables again when a
        /// countdown ends.
        /// </summary>
        private void writeDisinfectData()
        {
            bool success = true;
            int year = Comms.disinfectDate[0] + 2000;
            int day = Comms.disinfectDate[1];
            int month = Comms.disinfectDate[2] >> 4;
            int time = ((Comms.disinfectDate[2] & 0x0f) << 8) + Comms.disinfectDate[3];
            int hours = time / Minutes;
            int minutes = time % Minutes;
            try
            {
                date = new DateTime(year, month, day, hours, minutes, 0);
            }
            catch
            {
                success = false;
            }

            if (success == true)
            {
                string strDate = date.ToShortDateString();
                string strTime = date.ToShortTimeString();
                // The ID is rebuilt high byte first, matching the order btnTrigger stored it in.
                int userID = (Comms.disinfectID[0] << 8) + Comms.disinfectID[1];
                lblDisinfector.Text = userID.ToString();
                lblDisinfectedWhen.Text = strDate + LocRM.GetString("strAt") + strTime;
                lblDisinfector.Visible = true;
                lblDisinfectedWhen.Visible = true;
            }

            btnClear.Enabled = false;
            btnLog.Enabled = false;
        }
        #endregion
        #region MenuItems
        /// <summary>
        /// Loads a recipe file into the working arrays and redraws the screen. The file must start
        /// with the marker 0x02, the byte mnuFilesave writes.
        /// </summary>
        private void mnuFileOpen_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[90];
            OpenFileDialog file = new OpenFileDialog();
            file.Filter = "Recipe files (*.rcp)|*.rcp|All files (*.*)|*.*";
            if (file.ShowDialog() == DialogResult.OK)
            {
                path_save = file.FileName;
                // An empty file makes data[0] throw. A file shorter than 24 bytes makes one of the
                // copies below throw.
                data = File.ReadAllBytes(path_save);
                if (data[0] == 0x02)
                {
                    Comms.totalData = data;
                    // File layout: bytes 1-2 setpoint, 3-10 the outlet block, 11-21 alarmData
                    // bytes 1 to 11, and 22-23 the disinfection setpoint.
                    Array.Copy(data, 1, valveData, 1, 2);
                    Array.Copy(data, 3, outletData, 0, 8);
                    Array.Copy(data, 11, alarmData, 1, 11);
                    Array.Copy(data, 22, disinfectTemp, 0, 2);
                    scaleSet = true;
                    refreshScreen();
                    btnValveOnOff.Enabled = true;
                }
                else
                {
                    MessageBox.Show("This File is not for Valvivel DRV80!");
                }
            }
        }
        /// <summary>
        /// Builds a 90-byte recipe from the controls in the layout mnuFileOpen reads. Only the
        /// first 24 bytes carry data; the rest stay zero.
        /// </summary>
        private void mnuFilesave_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[90];

            data[0] = 0x02;
            //Valve flush Temp
            Array.Copy(Utility.formatTempFC(nmrSetpoint.Value, tempScale), 0, data, 1, 2);
            //Valve mixing mode
            data[3] = 0x00;
            //Valve Disinfection mode
            if (chkDisinfectEnable.Checked == true)
                data[4] |= Disinfect;
            else
                data[4] &= Utility.NOT_DISINFECTION;
            //max set temp
            Array.Copy(Utility.formatTempFC(nmrMax.Value, tempScale), 0, data, 5, 2);
            //min set temp
            Array.Copy(Utility.formatTempFC(nmrMin.Value, tempScale), 0, data, 7, 2);
            //permanent temp
            Array.Copy(Utility.formatTempFC(nmrDefault.Value, tempScale), 0, data, 9, 2);
            //error temp
            Array.Copy(Utility.formatTempFC(nmrErrorAlarm.Value, tempScale), 0, data, 11, 2);
            //lower deviation temp
            Array.Copy(Utility.formatTempRelativeFC(nmrLowerAlarm.Value, tempScale), 0, data, 13, 2);
            //upper deviation temp
            Array.Copy(Utility.formatTempRelativeFC(nmrUpperAlarm.Value, tempScale), 0, data, 15, 2);
            //Valve Alarm time
            data[17] = 0x00;
            //Valve Option
            data[18] = 0x00;
            // Builds the option byte from the controls. For example, relay on, external source,
            // Fahrenheit and standard address give 0x10 | 0x02 | 0x01 = 0x13.
            if (chkRelayAlarm.Checked == true) data[18] |= AlarmRelay; else data[18] &= NoAlarmRelay;
            if (rdoExternal.Checked == true) data[18] |= External; else data[18] &= 0xfd;
            if (rdoF.Checked == true) data[18] |= fahrenheit; else data[18] &= 0xfe;
            if (rdoAddressAlt.Checked == true)data[18] |= 0x80; else data[18] &= 0x7f;
            SByte offset = 0;
            try
            {
                offset = (SByte)Utility.formatTempRelativeFC(Convert.ToDecimal(txtOffset.Text), tempScale)[1];
            }
            catch
            {
                offset = 100;
            }
            // An offset outside ±50 is marked on the form and saved as 0.
            if (offset > 50 || offset < -50)
            {
                errorProvider1.SetError(txtOffset, "Value must be less than +/- 5 deg c ( 9 deg F");
                data[19] = 0;
            }
            else
            {
                data[19] = (byte)offset;
                errorProvider1.SetError(txtOffset, "");
            }
            //Disinfection time
            Array.Copy(Utility.formatInt(nmrDisinfectionTimeout.Value), 0, data, 20, 2);

            Array.Copy(Utility.formatTempFC(nmrDisinfectionSetpoint.Value, tempScale), 0, data, 22, 2);
            
            SaveFileDialog file = new SaveFileDialog();
            file.Filter = "Recipe files (*.rcp)|*.rcp|All files (*.*)|*.*";
            if(file.ShowDialog() == DialogResult.OK)
            {
                if (file.FileName != "")
                    path_save = file.FileName;
                File.WriteAllBytes(path_save, data);
                // After saving, the working arrays take the saved values, so the screen's arrays
                // match the file.
                Array.Copy(data, 1, valveData, 1, 2);
                Array.Copy(data, 3, outletData, 0, 8);
                Array.Copy(data, 11, alarmData, 1, 11);
            }
        }
        #endregion
        /// <summary>
        /// Shows a localized reason for the valve's error code. Codes listed with only a break, and
        /// codes not listed at all, make the label visible but leave its text unchanged.
        /// </summary>
        private void doErrorCode()
        {
            lblErrorReason.Visible = true;
            switch (valveErrorCode)
            {
                case 0x00:
                    lblErrorReason.Text = "The Valve has an Error. " + LocRM.GetString("strError0");
                    break;
                case 0x01:
                case 0x09:
                case 0x0a:
                case 0x0b:
                case 0x0c:
                case 0x0d:
                case 0x0e:
                case 0x0f:
                case 0x21:
                case 0x22:
                case 0x26:
                case 0x27:
                    break;
                case 0x03:
                    lblErrorReason.Text = "The Valve has an Error. " + LocRM.GetString("strErrorT1");
                    break;
                case 0x02:
                case 0x04:
                case 0x05:
                case 0x06:
                case 0x08:
                case 0x10:
                case 0x20:
                case 0x23:
                case 0x24:
                case 0x25:
                case 0x28:
                case 0x2d:
                case 0x50:
                    lblErrorReason.Text = "The Valve has an Error. " + LocRM.GetString("strErrorPcb");
                    break;
                case 0x07:
                    lblErrorReason.Text = "The Valve has an Error. " + LocRM.GetString("strErrorT2");
                    break;
                case 0x32:
                    lblErrorReason.Text = "The Valve has an Error. " + LocRM.GetString("strError50");
                    break;
                case 0x3c:
                    lblErrorReason.Text = "The Valve has an Error. " + LocRM.GetString("strError60");
                    break;
                case 0x46:
                    lblErrorReason.Text = "The Valve has an Error. " + LocRM.GetString("strError70");
                    break;
            }
        }

        /// <summary>
        /// Keeps valveData bytes 1-2 in step with the control, so a later refreshScreen shows the
        /// edited setpoint.
        /// </summary>
        private void nmrSetpoint_ValueChanged(object sender, EventArgs e)
        {
            if (scaleSet == true)
                return;
            Array.Copy(Utility.formatTempFC(nmrSetpoint.Value, tempScale), 0, valveData, 1, 2);
        }

        private void Recipe_Titan_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        private void Recipe_Titan_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form ends the whole application.
            Application.Exit();
        }

        /// <summary>
        /// Lower deviation goes to alarmData bytes 3-4. Unlike the upper deviation, it is not
        /// checked against the error temperature.
        /// </summary>
        private void nmrLowerAlarm_ValueChanged(object sender, EventArgs e)
        {
            if (scaleSet == true)
                return;

            Array.Copy(Utility.formatTempRelativeFC(nmrLowerAlarm.Value, tempScale), 0, alarmData, 3, 2);
        }

        #region Help Boxes
        private void btnHelpOptions_Click(object sender, EventArgs e)
        {
            HelpBox help = new HelpBox(1);
            help.Show();
        }

        private void btnHelpDisinfection_Click(object sender, EventArgs e)
        {
            HelpBox help = new HelpBox(2);
            help.Show();
        }

        private void btnHelpSpecial_Click(object sender, EventArgs e)
        {
            HelpBox help = new HelpBox(3);
            help.Show();
        }

        private void btnHelpSetpoints_Click(object sender, EventArgs e)
        {
            HelpBox help = new HelpBox(4);
            help.Show();
        }

        private void btnHelpTemps_Click(object sender, EventArgs e)
        {
            HelpBox help = new HelpBox(5);
            help.Show();
        }

        private void btnHelpInfo_Click(object sender, EventArgs e)
        {
            HelpBox help = new HelpBox(6);
            help.Show();
        }
        #endregion

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            AboutBox1 about = new AboutBox1();
            about.ShowDialog();
        }

        /// <summary>
        /// Reloads the factory defaults, including the disinfection setpoint bytes, clears any
        /// error code and redraws with firstTime set.
        /// </summary>
        private void mnuDefaults_Click(object sender, EventArgs e)
        {
            read = false;
            // The defaults go into the screen's own arrays, not the valve data they may share.
            valveData = new byte[10];
            setupData = new byte[12];
            outletData = new byte[10];
            disinfectTemp = new byte[2];
            Array.Copy(valveDefaultData, valveData, 9);
            Array.Copy(setupDefaultData, setupData, 12);
            Array.Copy(outletDefaultData, outletData, 8);
            Array.Copy(TDDefaultData, disinfectTemp, 2);
            alarmData = setupData;
            valveErrorCode = 0;
            firstTime = true;

            refreshScreen();
        }

        private void mnuHelpContents_Click(object sender, EventArgs e)
        {
            HelpBox help = new HelpBox(8);
            help.Show();
        }

        /// <summary>
        /// Fires for both directions because both address buttons sit in groupBox1. 0x7f clears bit
        /// 0x80.
        /// </summary>
        private void rdoAddressStd_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAddressStd.Checked == true)
                alarmData[8] &= 0x7f;
            else
                alarmData[8] |= 0x80;
            dirtyData = true;
        }

        /// <summary>
        /// Runs the same offset check as btnWrite. A failed check marks txtOffset, and btnWrite
        /// then refuses to send until the mark is cleared.
        /// </summary>
        private void txtOffset_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SByte offset = 0;
            try { offset = (SByte)Utility.formatTempRelativeFC(Convert.ToDecimal(txtOffset.Text), tempScale)[1]; }
            catch { offset = 100; }
            if (offset > 50 || offset < -50)
                errorProvider1.SetError(txtOffset, "value must be less than 5 deg C(9 deg F)");
            else
            {
                alarmData[9] = (byte)offset;
                errorProvider1.SetError(txtOffset, "");
            }
        }
        /// <summary>
        /// Stores the disinfection setpoint in tenths of a degree Celsius. For example, 158 F
        /// becomes 70 C and is stored as 700, and 70 C is stored as 700 directly.
        /// </summary>
        private void nmrDisinfectionTemp_ValueChanged(object sender, EventArgs e)
        {
            if (scaleSet == true)
                return;
            dirtyData = true;
            if (nmrDisinfectionSetpoint.Value > nmrDisinfectionSetpoint.Maximum)
                nmrDisinfectionSetpoint.Value = nmrDisinfectionSetpoint.Maximum;
            if (nmrDisinfectionSetpoint.Value < nmrDisinfectionSetpoint.Minimum)
                nmrDisinfectionSetpoint.Value = nmrDisinfectionSetpoint.Minimum;

            if (rdoF.Checked == true)
                Array.Copy(Utility.formatInt(degFtodegCConverter(Convert.ToInt32(nmrDisinfectionSetpoint.Value)) * 10), 0, disinfectTemp, 0, 2);

            else
                Array.Copy(Utility.formatInt(nmrDisinfectionSetpoint.Value * 10), 0, disinfectTemp, 0, 2);
        }
    }
}
