/*
 * Shows, edits and writes a valve's configuration and keeps it in recipe files. The constructor
 * takes byte arrays from the static fields on Comms into the form's own fields, and refreshScreen
 * decodes them into the controls. btnWrite_Click checks the valve's model and configuration first.
 * It then sends the valve, outlet 1, optional outlet 2, disinfection and flow-time packets one
 * after another, with two-second pauses, and copies what was sent back into the arrays.
 * btnRead_Click fetches everything again and redraws. The file menu saves and loads one fixed byte
 * layout, and the disinfection buttons arm, trigger and time a cycle with timer1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;      
using System.Threading;

namespace TalvoVio
{
   
    
    /// <summary>
    /// Form state lives in two places: the controls, and byte arrays that mirror the valve's
    /// packets. Every decode goes through refreshScreen, and every save or write rebuilds the
    /// arrays from the controls.
    /// </summary>
    public class Recipe_Saturn : Form
    {
        /// <summary>
        /// Registry key whose values are all deleted when the form closes.
        /// </summary>
        private string regPath = @"Software\Brivetia Jalbetor\Digital Programmer\Recent Files";
       
        /// <summary>
        /// Type names looked up with the configuration type value minus one, so value 8 gives the
        /// last entry. Values 5 to 7 give the placeholder entries.
        /// </summary>
        private string[] valveType = { "Bath", "Shower",  "BSM","Bidet", "Invalid Type","Invalid Type","Invalid Type", "Basin" };
        /// <summary>
        /// Looked up by the 16-bit model number in bytes 8 and 9 of the permanent data. Numbers
        /// past the end of the table are shown as plain digits.
        /// </summary>
        private string[] models = {"","Jalbetor DM C2/C4 HP", "Jalbetor DM C6 HP", "Jalbetor DM C6 Pumped", "Valvivel Sense C2/C4",
                                      "Valvivel Sense C6","Brivetia DM C2/C4", "Valvivel Sense C2/C4", "Valvivel Sense C6","Jalbetor DM C2/C4 HP",
                                      "Jalbetor DM C6 Pumped", "Valvivel Sense C2","Valvivel DRV 80","Valvivel Clinical"};
      
        /// <summary>
        /// Source of the localised texts, looked up by key.
        /// </summary>
        private System.Resources.ResourceManager LocRM = new System.Resources.ResourceManager("TalvoVio.WinFormStrings", typeof(Recipe_Saturn).Assembly);

        /// <summary>
        /// MAX_SPAN comes to 20, the widest gap allowed between the lower and upper disinfection
        /// temperatures. MAX_SPAN_F is the same span in Fahrenheit steps: 20 * 9 / 5 = 36.
        /// </summary>
        const int DUTCH_RULE = 1;
        const int MAX_SPAN = DUTCH_RULE * 20;
        const int MAX_SPAN_F = MAX_SPAN * 9 / 5;
        /// <summary>
        /// Fahrenheit and Celsius bounds. MIN_C and MAX_C (60 to 85) are the range refreshScreen
        /// gives the two disinfection temperature controls.
        /// </summary>
        const int MAX_F = 185;
        const int MIN_F = 140;
        const int DEFAULT_F = 158;
        const int MAX_C = 85;
        const int MIN_C = 60;
        const int DEFAULT_C = 60;
        /// <summary>
        /// Values put into the disinfection time controls when decoding the stored configuration
        /// throws: lower time 5, maximum 10, warm-up 2.
        /// </summary>
        const int DEFAULT_TIME = 5;
        const int DEFAULT_MAX_TIME = 10;
        const int DEFAULT_WARMUP_TIME = 2;
        const int DEFAULT_MAX_C = 70;
        const int DEFAULT_MAX_F = 158;
        const byte READ_VALVE = 1;
        const byte COMPLETE = 0x00;

        const byte SINGLE_POINT = 0x01;
        const byte ERROR = 0x80;        // bitwise bit indicating an error from the first byte
        /// <summary>
        /// Compared with Comms.valveModel to choose model-specific behaviour in the info panel, the
        /// disinfection buttons and calibration.
        /// </summary>
        const byte SATURN = 0x01;
        const byte TITAN = 0x02;

        /// <summary>
        /// Range that refreshScreen restores on both default setpoint controls before decoding. The
        /// outlet handlers narrow those controls to the current min and max, so the range has to be
        /// reset first.
        /// </summary>
        const byte MAX_TEMP = 50;
        const byte MIN_TEMP = 30;

        /// <summary>
        /// Fixed bytes of the outlet 1 packet: the outlet number, then the three bytes sent after
        /// the flags.
        /// </summary>
        const byte SHOWER = 2;
        const byte ALL_OUTLETS = 0x1F;
        const byte BODY_JETS = 0x01;
        const byte FLOW = 3;

        /// <summary>
        /// Byte counts copied from the outlet 1 and outlet 2 packets into showerData and bathData.
        /// They are also the sizes of those blocks in a recipe file.
        /// </summary>
        const int OUTLET1_LENGTH = 12;
        const byte BATH = 1;
        const int OUTLET2_LENGTH = 13;
        /// <summary>
        /// A model number from the firmware read that is at or below this value passes the checks
        /// in the read and write handlers.
        /// </summary>
        const int SENSE_VALVES = 11;
        const int BSM = 2;

        /// <summary>
        /// Seconds for the arm countdown. The trigger becomes usable when the count reaches
        /// TRIGGER_ENABLE_TIME, which is three ticks after arming. DISINFECT_TIME seconds are
        /// counted after a trigger.
        /// </summary>
        const int ARM_TIME = 25;
        const int TRIGGER_ENABLE_TIME = 22;
        const int DISINFECT_TIME = 9;
        /// <summary>
        /// Interval of both timers, in milliseconds.
        /// </summary>
        const int ONE_SECOND = 1000;
        /// <summary>
        /// Start count for block, which timer2 counts down.
        /// </summary>
        const int BLOCK_TIME = 3;

       /// <summary>
       /// valveData, showerData, bathData, interfaceData and disinfectionConfig each hold the bytes
       /// that follow the three header bytes of their write packet. That is how btnWrite_Click
       /// refreshes them straight from the buffer it sent.
       /// </summary>
       private byte[] valveData;
       /// <summary>
       /// Permanent data as refreshScreen reads it: serial in bytes 0-3, packed build date in 4-7,
       /// model in 8-9, firmware in 10-11, usage counters from 14 on.
       /// </summary>
       private byte[] valveInfo;
		private byte[] showerData;
		private byte[] bathData;
        private byte[] interfaceData;
		private byte[] disinfectionConfig;
		/// <summary>
		/// Location as single-byte characters ended by a zero byte, and the packed commission date.
		/// </summary>
		private byte[] location;
		private byte[] commissionData;
      
		/// <summary>
		/// Access level 1 hides the engineering panels and disables the outlet option boxes. userID
		/// goes as two big-endian bytes into the service and trigger packets.
		/// </summary>
		private int access;
		private int userID;
		private int serialNo;
		/// <summary>
		/// 0 for the standard cycle, 1 for the exponential one. It decides how the temperature
		/// handlers keep the two temperatures in step.
		/// </summary>
		private byte disinfectionType;
		private byte flow;			// Reduced flow, bit 7 of the disinfection config byte
		/// <summary>
		/// Disinfection settings as last decoded or edited. Exponential reads tempLower and
		/// tempUpper, not the controls.
		/// </summary>
		private byte tempLower, tempUpper;
		private byte timeOut, warmUp;
		private byte timeLower, timeUpper;
		/// <summary>
		/// First two table entries of the stored disinfection configuration. They are used to
		/// recover the lower time from the stored target.
		/// </summary>
		private byte coeff_1, coeff_2;
		private byte valveErrorCode;	// standard error codes in low byte status
		/// <summary>
		/// Set by Standard or Exponential and then scaled by 1.1 by their caller before it is
		/// stored, so those calls must come first.
		/// </summary>
		private int target ;
		/// <summary>
		/// Seconds left on the timer1 countdown.
		/// </summary>
		private int  time;
		/// <summary>
		/// Ticks left before timer2 switches itself off.
		/// </summary>
		private int block;
		/// <summary>
		/// Table length left by the last call to Standard or Exponential. Callers read it straight
		/// after that call.
		/// </summary>
		private byte noDataPoints;
		/// <summary>
		/// Set by the editing handlers and cleared after each successful send.
		/// </summary>
		private bool dirtyData;
        private bool initialising;	// flag to stop hiding of values by max min checks
		private bool writing;		// flag to prevent unwanted updates while first read
		/// <summary>
		/// Raised by intervalTimer_Tick.
		/// </summary>
		private bool interMessage;
        private bool read;      //flag to display memory screens if it's read from valve
        private bool armTime; // to determine if last disinfect time update should occur
        /// <summary>
        /// Passed as the scale argument to every Utility temperature conversion in this form.
        /// </summary>
        private bool tempScale;
        /// <summary>
        /// Location text decoded by refreshScreen or taken from the text box when commissioning. It
        /// is shown in the window title.
        /// </summary>
        private string strLocation;

		/// <summary>
		/// Path of the recipe file last saved or opened.
		/// </summary>
		private string path_save, path_read;
		/// <summary>
		/// Scratch value for each packed date being decoded.
		/// </summary>
		private DateTime date;
        
        #region formComponents

        private IContainer components;
        private Panel pnlBath;
        private CheckBox chkDutyFlush2;
        private CheckBox chkDisinfect2;
        private CheckBox chkFullCold2;
        private NumericUpDown nmrOutlet2Min;
        private NumericUpDown nmrOutlet2Default;
        private NumericUpDown nmrOutlet2Max;
        private Panel pnlValve;
        private Panel pnlDisinfectionConfig;
        private NumericUpDown nmrWaitDays;
        private NumericUpDown nmrWaitHours;
        private NumericUpDown nmrFlushTime;
        private NumericUpDown nmrFlushTemp;
        private Panel pnlShower;
        private NumericUpDown nmrOutlet1Min;
        private NumericUpDown nmrOutlet1Default;
        private NumericUpDown nmrOutlet1Max;
        private CheckBox chkValveDutyFlush;
        private CheckBox chkValveDisinfect;
        private CheckBox chkFlow;
        private ComboBox cboType;
        private NumericUpDown nmrLowerTemp;
        private NumericUpDown nmrMaxTime;
        private NumericUpDown nmrUpperTemp;
        private NumericUpDown nmrWarmupTime;
        private NumericUpDown nmrLowerTime;
        private NumericUpDown nmrFlow2Secs;
        private NumericUpDown nmrFlow2Mins;
        private NumericUpDown nmrFlow1Mins;
        private NumericUpDown nmrFlow1Secs;
        private Label lblOutlet2;
        private Label lblValve;
        private Label lblDisinfectConfig;
        private Label lblOutlet1;
        private Button btnRead;
        private Button btnWrite;
        private TextBox txtStatus;
        private Label lblHeading;
        private Label lblFlowTime2;
        private Label lblOptions2;
        private Label lblMin2;
        private Label lblDefault2;
        private Label lblMax2;
        private Label lblDays;
        private Label lblFlushTime;
        private Label lblFlushTemp;
        private Label lblTopTemp;
        private Label lblFlow;
        private Label lblDuration;
        private Label lblWarmup;
        private Label lblMinTime;
        private Label lblMinTemp;
        private Label lblSecs;
        private Label lblMins;
        private Label lblMin;
        private Label lblDefault;
        private Label lblMax;
        private Label lblFlowTime;
        private Label lblSetpoints;
        private Label lblOptions;
        private CheckBox chkDutyFlush;
        private CheckBox chkDisinfect;
        private CheckBox chkFullCold;
        private Label lblSecs2;
        private Label lblMins2;
        private Label lblType;
        private Label lblWait;
        private Label lblDutyFlush;
        private Label lblSetpoints2;
        private Label lblValveType;
        private ComboBox cboValveType;
        private Label lblCalibration;
        private Label lblLocation;
        private Label lblCommissioned;
        private Label ServicedBy;
        private Button btnCommission;
        private Button btnService;
        private Panel pnlInfo;
        private Panel pnlService;
        private TextBox txtLocation;
        private Label lblPanelVersion;
        private Label lblDate;
        private Label lblFirmware;
        private Label lblSerial;
        private Label lblSerialNo;
        private Label lblInterface;
        private Label lblMandate;
        private Label lblVersion;
        private NumericUpDown nmrCalibration;
        private Label lblServicer;
        private Label lblCommissioner;
        private Label lblInfo;
        private Label lblIndividual;
        private Button btnCalibrate;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem mnuFileSave;
        private ToolStripMenuItem helpToolStripMenuItem;
        private Label lblDisinfector;
        private TextBox txtTimer;
        private Label lblDisinfectedWhen;
        private TextBox txtSending;
        private Label lblBy;
        private Label lblLastDisinfection;
        private Label lblHint;
        private TextBox txtLight;
        private Button btnClear;
        private Button btnLog;
        private Button btnTrigger;
        private Button btnArm;
        private Panel pnlDisinfection;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuExit;
        private Label label2;
        private Panel pnlValveLog;
        private Label lblHoursSince;
        private Label lblDaysSince;
        private Label lblNumber;
        private Label lblTotalMins;
        private Label lblActivations;
        private Label lblStepPulses;
        private Label lblStepperPulses;
        private Label label7;
        private Label lblHoursUsed;
        private Label lblDaysLastUsed;
        private Label lblSinceLastDisinfect;
        private Label lblHoursDisinfected;
        private Label lblDaysDisinfected;
        private Label lblMinutesOn;
        private Label lblValveOn;
        private Label lblUsage;
        private ToolStripMenuItem mnuAbout;
        private PictureBox pictureBox1;
        private Label lblErrorReason;
        private Button btnHelpOutlet2;
        private Button btnHelpOutlet1;
        private Button btnHelpEngineer;
        private Button btnHelpValve;
        private Button btnHelpDisinfectConfig;
        private Button btnHelpUsage;
        private Button btnHelpDisinfection;
        private Label lblEngineer;


        #endregion        
 		
 		/// <summary>
 		/// The caller passes the error code, and refreshScreen shows a message for it when it is
 		/// nonzero.
 		/// </summary>
 		public Recipe_Saturn( Int32 user, Int32 accessLevel, byte errorCode)
		{
			
			// Must run before anything below touches a control.
			InitializeComponent();
			this.access = accessLevel;
			this.userID = user;
            this.read = false;
			this.valveErrorCode = errorCode;

            pnlValveLog.Visible = false;

            // Index 0 is the standard cycle and index 1 the exponential one; the write and save
            // code build the table from this index.
            cboType.Items.Add(LocRM.GetString("strDisConfigStd"));
            cboType.Items.Add(LocRM.GetString("strDisConfigExp"));

            // Setting the index here fires cboType_SelectedIndexChanged, which hides the upper
            // temperature and sets disinfectionType to 0 before any data is decoded.
            cboType.SelectedIndex = 0;

            btnArm.Text = LocRM.GetString("strArm");
            btnTrigger.Text = LocRM.GetString("strTrigger");
            btnClear.Text = LocRM.GetString("strClearLog");
            btnLog.Text = LocRM.GetString("strReadLog");

            btnCalibrate.Text = LocRM.GetString("strCalibrate");
            btnCommission.Text = LocRM.GetString("strCommission");
            btnService.Text = LocRM.GetString("strServiced");
            lblOutlet1.Text = LocRM.GetString("strOutlet1");
            lblOutlet2.Text = LocRM.GetString("strOutlet2"); 
            lblSetpoints.Text = LocRM.GetString("strSetpointC");
            lblSetpoints2.Text = LocRM.GetString("strSetpointC");

            lblOptions.Text = LocRM.GetString("strOption");
            lblOptions2.Text = LocRM.GetString("strOption");
            
            lblSetpoints.Text = LocRM.GetString("strSetpoints");
            lblSetpoints2.Text = LocRM.GetString("strSetpoints");

            lblFlowTime.Text = LocRM.GetString("strFlowTime");
            lblFlowTime2.Text = LocRM.GetString("strFlowTime");

            lblMins.Text = LocRM.GetString("strMins");
            lblMins2.Text = LocRM.GetString("strMins");

            lblSecs.Text = LocRM.GetString("strSecs");
            lblSecs2.Text = LocRM.GetString("strSecs");

            lblCalibration.Text = LocRM.GetString("strCalNo");
            lblLocation.Text = LocRM.GetString("strLocation");

            lblCommissioned.Text = LocRM.GetString("strCommissioned");
            lblServicer.Text = LocRM.GetString("strServicedBy");
            lblEngineer.Text = LocRM.GetString("strEngineer");

            lblMinTemp.Text = LocRM.GetString("strMinTemp");
            lblMinTime.Text = LocRM.GetString("strMinTime");
            lblWarmup.Text = LocRM.GetString("strWarmup");
            lblDuration.Text = LocRM.GetString("strDuration");
            lblDisinfectConfig.Text = LocRM.GetString("strDisinfectionConfiguration");

            lblFlow.Text = LocRM.GetString("strFlow");

            lblType.Text = LocRM.GetString("strType");

            lblValve.Text = LocRM.GetString("strValve");
            chkFullCold.Text = LocRM.GetString("strFullCold");
            chkFullCold2.Text = LocRM.GetString("strFullCold");

            chkDisinfect.Text = LocRM.GetString("strDisinfectEnable");
            chkDisinfect2.Text = LocRM.GetString("strDisinfectEnable");

            chkDutyFlush.Text = LocRM.GetString("strDutyFlush");
            chkDutyFlush2.Text = LocRM.GetString("strDutyFlush");
            
            chkFlow.Text = LocRM.GetString("strReduced");

			// get the instance data into local copies

            valveData = Comms.volatileValveData;
            // Only flow times are cloned, so edits to them stay local until a successful write
            // copies them back into Comms.flowTimes. The other arrays are assigned as Comms gives
            // them.
            valveInfo = Comms.permanentData;
			showerData = Comms.shower;
			bathData = Comms.bath;
			disinfectionConfig = Comms.disinfectionConfig;
			interfaceData = (byte[])Comms.flowTimes.Clone();
			// and the new fields
			location = Comms.locality;
			commissionData = Comms.commissionDate;

            btnTrigger.Enabled = false;

            // Big-endian serial number. For example, bytes 0x00, 0x01, 0x02, 0x03 give 66051.
            this.serialNo = (valveInfo[0] << 24) + (valveInfo[1] << 16) + (valveInfo[2] << 8) + valveInfo[3];

            

            // A nonzero flag byte in the valve data is taken to mean the data came from a valve,
            // which lets refreshScreen show the usage panel.
            if (valveData[0] != 0x00)
            {
                this.read = true;
                this.Text = "Valve Location - " + strLocation;
            }

            // Both timers tick once a second while enabled.
            this.timer1.Interval = ONE_SECOND;
            this.timer2.Interval = ONE_SECOND;

            
            // Combo indexes 0 to 3 stand for type values 1 to 4. cboValveType_SelectedIndexChanged
            // adds one to the index when it stores the type.
            for (Int32 i = 0; i < 4; i++)
            {
                cboValveType.Items.Add(valveType[i]);
            }
                
            // The fifth item stands for type value 8 rather than 5.
            cboValveType.Items.Add("Basin");

            

			// Level 1 users see only the outlet, info and disinfection sections.
			if(accessLevel == 1)
			{
                this.pnlDisinfectionConfig.Visible = false;
                this.pnlService.Visible = false;
                this.pnlValve.Visible = false;
                this.cboValveType.Visible = false;
			}
			// Decodes every array into the controls. It needs the arrays and combo items set
			// above.
			refreshScreen();

            if (valveData[0] != 0x00)
            {
                this.read = true;
                this.Text = "Valve Location - " + strLocation;
            }

		}
	
    	/// <summary>
    	/// Called after construction, reads, file opens, type changes, servicing and commissioning.
    	/// It decodes every array into the controls, lays out the panels by valve type, and shows
    	/// the error reason.
    	/// </summary>
    	private void refreshScreen()
		{

            // Shown again only by doErrorCode, when an error code is set.
            this.lblErrorReason.Visible = false;
			decimal value;
            String out_value, out_time, model = "";
            // The low four bits of the configuration byte are the valve type: 1 bath, 2 shower,
            // 3 both, 4 bidet, 8 basin. Types other than 1-3 take the shower-only layout.
            Int32 valveType = valveData[1] & 0x0F, number = 0, item = 0, raw;
            Boolean dataValid;
            Int32 year, month, day, time, hour, min;

            // Big-endian model number. For example, bytes 0x00, 0x05 give 5, which picks the sixth
            // name in models.
            item = (valveInfo[8] << 8);
            item += valveInfo[9];

            if (item < models.Length)
                model = models[item];
            else
                model = item.ToString();

            // The value indexes the type names from 1.
            if (valveType > 0 && valveType < 9)
                this.lblValveType.Text = "Valve Type: " + model + " configured as " + this.valveType[valveType - 1];
            else
                this.lblValveType.Text = "Please load a valid Recipe OR Select a Valve Type";

            // Once a read has happened the usage panel stays visible. This line never hides it.
            if (read)
                pnlValveLog.Visible = true;

			// Type 3 (BATH + SHOWER) shows both outlet panels and moves every other panel 250
			// pixels right. Bidet and basin types fall into the shower-only layout.
			switch (valveType)
			{
				case BATH:
					pnlBath.Visible = true;
					pnlShower.Visible = false;
                    pnlBath.Location = new Point(20, 91);
                    pnlService.Location = new Point(520, 91);
                    pnlDisinfection.Location = new Point(270, 91);
                    // Passes the x position where the info panel goes for users at access level 1.
                    moveInfoPanel(520);

					break;

				case SHOWER:
                    pnlBath.Visible = false;
                    pnlShower.Visible = true;
                    pnlService.Location = new Point(520, 91);
                    pnlDisinfection.Location = new Point(270, 91);
                    moveInfoPanel(520);
					break;

				case (BATH + SHOWER):
                    pnlBath.Visible = true;
                    pnlShower.Visible = true;
                    pnlBath.Location = new Point(270, 91);
                    pnlService.Location = new Point(770, 91);
                    moveInfoPanel(770);

                    pnlDisinfection.Location = new Point(520, 91);
					break;

                default:
                    pnlBath.Visible = false;
                    pnlShower.Visible = true;
                    pnlService.Location = new Point(520, 91);
                    pnlDisinfection.Location = new Point(270, 91);
                    moveInfoPanel(520);
                    break;

			}

			// valve data first

			if ((valveData[0] & Utility.DUTY_FLUSH) == Utility.DUTY_FLUSH)
				chkValveDutyFlush.Checked = true;
			else
				chkValveDutyFlush.Checked = false;
			
			// Decodes the disinfection flag bit from the valve flags byte.
			if ((valveData[0] & Utility.DISINFECTION) == Utility.DISINFECTION)
				chkValveDisinfect.Checked = true;
			else
				chkValveDisinfect.Checked = false;			// wait time, days first
			
			// Wait time is stored in minutes, big-endian. For example, 0x05, 0xA0 is 1440 minutes,
			// then 24 hours, then 1 day and 0 hours. Leftover minutes are dropped by the integer
			// division.
			raw = (valveData[2] << 8);
			raw += valveData[3];
			
			
			raw = raw / 60;
			// A value outside a control's range throws. The empty catch then leaves that control
			// as it was.
			try
			{
				nmrWaitDays.Value = Convert.ToDecimal(raw / 24);
				nmrWaitHours.Value = Convert.ToDecimal(raw % 24);
			}
			catch
			{
			}
			// flush time
			
			raw = (valveData[4] << 8);
			// Flush time is accepted only from 1 to 59. Zero or anything larger shows as 1.
			raw += valveData[5];
			value = Convert.ToDecimal(raw);
			if (raw <= 59 && raw > 0)
				nmrFlushTime.Value = value;
			else
				nmrFlushTime.Value = 1;
			
			// flush temp
			
			raw = (valveData[6] << 8);
			raw += valveData[7];
			
			// A temperature outside the control's range is skipped and the control keeps its
			// earlier value.
			value = Utility.tempConvertFCSaturn(raw, this.tempScale);
			if (value <= this.nmrFlushTemp.Maximum && value >= this.nmrFlushTemp.Minimum)
				nmrFlushTemp.Value = value;
			
			// now shower data
			
			nmrOutlet1Default.Maximum = MAX_TEMP;
			// Resets the default control's range before decoding, because nmrOutlet1Max and
			// nmrOutlet1Min handlers narrow it once writing is set.
			nmrOutlet1Default.Minimum = MIN_TEMP;
			// Outlet 1 layout: byte 1 flags, bytes 5-6 maximum, 7-8 minimum, 9-10 default, byte 11
			// bit 0 full cold. An out-of-range max or min falls back to the control's minimum.
			raw = (showerData[5] << 8) + showerData[6];
			value = Utility.tempConvertFCSaturn(raw, this.tempScale);
			if (value <= this.nmrOutlet1Max.Maximum && value >= this.nmrOutlet1Max.Minimum)
				nmrOutlet1Max.Value = value;
			else
				nmrOutlet1Max.Value = this.nmrOutlet1Max.Minimum;
			
			raw = (showerData[7] << 8) + showerData[8];
			value = Utility.tempConvertFCSaturn(raw, this.tempScale);
			if (value <= this.nmrOutlet1Min.Maximum && value >= this.nmrOutlet1Min.Minimum)
                nmrOutlet1Min.Value = value;
			else
                nmrOutlet1Min.Value = this.nmrOutlet1Min.Minimum;
			
			raw = (showerData[9] << 8) + showerData[10];
			value = Utility.tempConvertFCSaturn(raw, this.tempScale);
			if (value <= this.nmrOutlet1Default.Maximum && value >= this.nmrOutlet1Default.Minimum)
				nmrOutlet1Default.Value = value;
			else
				nmrOutlet1Default.Value = this.nmrOutlet1Default.Minimum;
			
			
			// Access level 1 may see these options but not change them.
			if (access == 1)
			{
				chkDisinfect.Enabled = false;
				chkDutyFlush.Enabled = false;
			}
			if ((showerData[1] & Utility.DISINFECTION) == Utility.DISINFECTION)
				chkDisinfect.Checked = true;
			else
				chkDisinfect.Checked = false;
			
			if ((showerData[1] & Utility.DUTY_FLUSH) == Utility.DUTY_FLUSH)
				chkDutyFlush.Checked = true;
			else
				chkDutyFlush.Checked = false;
			
			// Decodes full cold from bit 0 of byte 11.
			if ((showerData[11] & 0x01) == 0x01)
				chkFullCold.Checked = true;
			else
				chkFullCold.Checked = false;
			
			// bath data no and finally the Interface data (flow times)
			
			raw = (interfaceData[0] << 8);
			// Flow times are seconds, big-endian. For example, 0x00, 0x5A is 90, which shows as 1
			// minute 30 seconds.
			raw += interfaceData[1];
			nmrFlow1Mins.Value = Convert.ToDecimal(raw / 60);
			nmrFlow1Secs.Value = Convert.ToDecimal(raw % 60);

            


			// Outlet 2 layout: bytes 2-3 maximum, 4-5 minimum, 6-7 default. Unlike outlet 1, an
			// out-of-range max or min is left unchanged here.
			try
			{
				nmrOutlet2Default.Maximum = MAX_TEMP;
				nmrOutlet2Default.Minimum = MIN_TEMP;
				raw = (bathData[2] << 8) + bathData[3];
				value = Utility.tempConvertFCSaturn(raw, this.tempScale);
				if (value <= this.nmrOutlet2Max.Maximum && value >= this.nmrOutlet2Max.Minimum)
					nmrOutlet2Max.Value = value;

				raw = (bathData[4] << 8) + bathData[5];
				value = Utility.tempConvertFCSaturn(raw, this.tempScale);
				if (value <= this.nmrOutlet2Min.Maximum && value >= this.nmrOutlet2Min.Minimum)
                    nmrOutlet2Min.Value = value;

				raw = (bathData[6] << 8) + bathData[7];
				value = Utility.tempConvertFCSaturn(raw, this.tempScale);
				if (value <= this.nmrOutlet2Default.Maximum && value >= this.nmrOutlet2Default.Minimum)
                    nmrOutlet2Default.Value = value;
				else
					nmrOutlet2Default.Value = this.nmrOutlet2Default.Minimum;
			}
			catch
			{}
			
			// Same rule as for outlet 1: level 1 cannot change the options.
			if (access == 1)
			{
				chkDisinfect2.Enabled = false;
				chkDutyFlush2.Enabled = false;
			}
			
			if ((bathData[1] & Utility.DISINFECTION) == Utility.DISINFECTION)
                chkDisinfect2.Checked = true;
			else
				chkDisinfect2.Checked = false;
			
			if ((bathData[1] & Utility.DUTY_FLUSH) == Utility.DUTY_FLUSH)
                chkDutyFlush2.Checked = true;
			else
				chkDutyFlush2.Checked = false;
			
			// Outlet 2 keeps its full-cold bit in byte 12, one place later than outlet 1.
			if ((bathData[12] & 0x01) == 0x01)
                chkFullCold2.Checked = true;
			else
				chkFullCold2.Checked = false;
			
			// bath Interface now
			
			raw = (interfaceData[2] << 8);		// Don't forget the Flow time is stored in seconds!!
			raw += interfaceData[3];
			// Outlet 2 flow time splits into minutes and seconds as outlet 1 does.
			nmrFlow2Mins.Value = Convert.ToDecimal(raw / 60);
			nmrFlow2Secs.Value = Convert.ToDecimal(raw % 60);
			
			
			// Configuration layout: byte 0 type (bit 0 exponential, bit 7 reduced flow), 1 point
			// count, 2 lower temp, 3 upper temp, 4 max time, 5 warm-up, 6-7 scaled target, 8 on
			// the table.
			disinfectionType = disinfectionConfig[0];
			if ((disinfectionConfig[0] & 0x01) == 0x01)
			{
				this.cboType.SelectedIndex = 1;
                lblTopTemp.Visible = true;
                nmrUpperTemp.Visible = true;
			}
			else
			{
                this.cboType.SelectedIndex = 0;
                lblTopTemp.Visible = false;
                nmrUpperTemp.Visible = false;
            }
			
			if ((disinfectionConfig[0] & 0x80) == 0x80)
                chkFlow.Checked = true;
			else
                chkFlow.Checked = false;
			
			try
			{
				// Minimum is set before Value because NumericUpDown throws for a value outside its
				// range. Any such throw jumps to the catch at the end, which puts in the defaults.
				nmrLowerTemp.Minimum = MIN_C;
				nmrUpperTemp.Minimum = MIN_C;
				
				nmrUpperTemp.Value = disinfectionConfig[3];
				nmrLowerTemp.Value = disinfectionConfig[2];
				nmrLowerTemp.Maximum = MAX_C;
				nmrUpperTemp.Maximum = MAX_C;
				tempLower = disinfectionConfig[2];
				tempUpper = disinfectionConfig[3];
				nmrMaxTime.Value = disinfectionConfig[4];
				timeOut = disinfectionConfig[4];
				nmrWarmupTime.Value = disinfectionConfig[5];
				warmUp = disinfectionConfig[5];
				coeff_1 = disinfectionConfig[8];
				coeff_2 = disinfectionConfig[9];
				
				// The stored target is the written target times 1.1, so dividing by 1.1 and rounding
				// recovers it. Example: a stored 2750 gives 2500, and with coeff_1 = 250 that gives a lower
				// time of 2500 / 500 = 5. For an exponential table with coeff_1 = 125, a stored
				// 1375 gives 1250 and again a lower time of 5.
				target = (int)Math.Round(((disinfectionConfig[6] << 8) + disinfectionConfig[7]) / 1.1);
				// The table's first entry is the divisor. A zero coeff_1 divides by zero and also
				// ends in the defaults catch.
				timeLower = (byte)(target / (2 * coeff_1));
				nmrLowerTime.Value = timeLower;
				// Only the exponential cycle has a meaningful second coefficient.
				if (cboType.SelectedIndex == 1)
					timeUpper = (byte)(target / (2 * coeff_2));
				
				// Its warnings flag odd loaded values; the decode goes on whatever it returns.
				checkData();
				
				// Now the info data		
				dataValid = true;			// Date time checks first as it could be invalid
				
				number = (valveInfo[0] << 24);
				number += (valveInfo[1] << 16);
				number += (valveInfo[2] << 8);
				number += valveInfo[3];
				this.lblSerial.Text = Convert.ToString(number, 10);	// or this.serialNo
				// Packed date: byte 0 years after 2000, byte 1 day, high nibble of byte 2 month,
				// then 12 bits of minutes after midnight. For example, 0x62, 0x1C gives month 6
				// and 540 minutes, which is 9:00.
				year = valveInfo[4] + 2000;
				day = valveInfo[5];
				month = valveInfo[6] >> 4;
				time = ((valveInfo[6] & 0x0F) << 8) + valveInfo[7];
				hour = time / 60;
				min = time % 60;
				try
				{
					// An impossible field, such as month 0 or hour 24 or more, throws. The label
					// then keeps its old text.
					date = new DateTime(year, month, day, hour, min, 0);
				}
				catch
				{
					dataValid = false;
				}
				
				if (dataValid)
				{
					out_value = date.ToShortDateString();
					out_time = date.ToShortTimeString();
                    this.lblDate.Text = out_value + " " + out_time;
				}
				
				number = (valveInfo[8] << 8);
				number += valveInfo[9];
				 // Firmware version
				number = (valveInfo[10] << 8);
				number += valveInfo[11];
				this.lblFirmware.Text = Convert.ToString(number, 10);
				
				// The TITAN model has no interface panel, so its version labels are hidden.
				if (Comms.valveModel == TITAN)
				{
					this.lblInterface.Visible = false;
					this.lblPanelVersion.Visible = false;
				}
				
				// The panel version is read from byte 28 only when bytes 12-13 hold 43605.
				// Otherwise it shows 1.
				if ((Comms.permanentData[12] << 8) + Comms.permanentData[13] == 43605)
                    this.lblPanelVersion.Text = Comms.permanentData[28].ToString();
				else
                    this.lblPanelVersion.Text = "1";
				
				// sort out the service date
				
				this.nmrCalibration.Value = Convert.ToDecimal(Comms.calibration);
				// The service date uses the same packing. The servicer shows as the two-byte
				// big-endian service ID.
				year = Comms.serviceDate[0] + 2000;
				day = Comms.serviceDate[1];
				month = Comms.serviceDate[2] >> 4;
				time = ((Comms.serviceDate[2] & 0x0F) << 8) + Comms.serviceDate[3];
				hour = time / 60;
				min = time % 60;
				dataValid = true;
				try
				{
					date = new DateTime(year, month, day, hour, min, 0);
				}
				catch
				{
					dataValid = false;
				}
				if (dataValid)
				{
					out_value = date.ToShortDateString();
					out_time = date.ToShortTimeString();
					
					this.lblServicer.Text = (Comms.serviceID[0] << 8) + Comms.serviceID[1] + " on " + out_value + " at " + out_time;
				}
				
				
				// location is easy
				
				
				strLocation = "";
				// Builds the text one byte per character up to the first zero byte.
				for (int i = 0; location[i] != 0; i++)
					strLocation += Convert.ToChar(location[i]);
				txtLocation.Text = strLocation;
				
				// last the commission date
				
				year = commissionData[0] + 2000;
				day = commissionData[1];
				month = commissionData[2] >> 4;
				time = ((commissionData[2] & 0x0F) << 8) + commissionData[3];
				hour = time / 60;
				min = time % 60;
				dataValid = true;
				
				try
				{
					date = new DateTime(year, month, day, hour, min, 0);
				}
				catch
				{
					dataValid = false;
				}
				
				if (dataValid)
				{
					out_value = date.ToShortDateString();
					out_time = date.ToShortTimeString();
					
                    // The commission date, when valid, shows as date "at" time.
                    this.lblCommissioner.Text = out_value + " at " + out_time;
				}
				
				// Repaints now so the decoded values show before the usage counters below.
				Update();
                
			}
			catch
			{
				// Reached from any throw above, whether range, divide or date. It resets the
				// disinfection settings to the standard cycle with default times. Info fields not
				// yet decoded keep their old text.
				nmrLowerTemp.Value = MIN_C;
				nmrUpperTemp.Value = MIN_C;
				nmrLowerTemp.Maximum = MAX_C;
				nmrUpperTemp.Maximum = MAX_C;
				nmrLowerTime.Value = DEFAULT_TIME;
				nmrWarmupTime.Value = DEFAULT_WARMUP_TIME;
				nmrMaxTime.Value = DEFAULT_MAX_TIME;
				this.cboType.SelectedIndex = 0;
				chkFlow.Checked = false;
				
				
			}

            // Usage counters: bytes 14-15 activations, 16-19 minutes on, 20-23 stepper pulses,
            // 24-25 hours since disinfection, 26-27 hours since use.
            lblValveOn.Text = ((Comms.permanentData[14] << 8) + Comms.permanentData[15]).ToString();
            lblMinutesOn.Text = ((Comms.permanentData[16] << 24) + (Comms.permanentData[17] << 16) + (Comms.permanentData[18] << 8) + Comms.permanentData[19]).ToString();
            // Built as uint so a top byte of 0x80 or more gives a large positive count. With int
            // shifts it would go negative.
            uint pulses = (((uint)Comms.permanentData[20]) << 24) + (((uint)Comms.permanentData[21]) << 16) + (((uint)Comms.permanentData[22]) << 8) + ((uint)Comms.permanentData[23]);
            lblStepPulses.Text = pulses.ToString();
            // Hours split into days and hours. For example, 50 shows as 2 days and 2 hours.
            lblHoursDisinfected.Text = (((Comms.permanentData[24] << 8) + Comms.permanentData[25]) % 24).ToString();
            lblDaysDisinfected.Text = (((Comms.permanentData[24] << 8) + Comms.permanentData[25]) / 24).ToString();
            lblHoursUsed.Text = (((Comms.permanentData[26] << 8) + Comms.permanentData[27]) % 24).ToString();
            lblDaysLastUsed.Text = (((Comms.permanentData[26] << 8) + Comms.permanentData[27]) / 24).ToString();

            // The code comes from the constructor or from the primary data in a read.
            if (valveErrorCode != 0x00)
            {
                doErrorCode();

            }

            // Clears any progress text once the screen reflects the data.
            this.txtStatus.Text = "";
		}
		
		/// <summary>
		/// Returns false after showing the first broken rule. For example, lower 5, warm-up 2 and
		/// maximum 6 fails because 7 exceeds 6. Only the write handler uses the result, to skip the
		/// disinfection packet.
		/// </summary>
		private bool checkData()
		{
			if ((nmrUpperTemp.Value - nmrLowerTemp.Value) > MAX_SPAN)
			{
				MessageBox.Show("Temperature range too high!", "Warning");
				return false;
			}
			
            if((nmrLowerTime.Value >=  nmrMaxTime.Value) )
			{
				MessageBox.Show("Lower time must be less than Maximum time!", "Warning");
				return false;
			}

            if(nmrLowerTime.Value + nmrWarmupTime.Value > nmrMaxTime.Value){
            	MessageBox.Show("Maximum time must at least Max. Warmup time + Lower time", "Warning");
            	return false;
            }
			return true;
		}
		
		/// <summary>
		/// Builds upper - lower + 1 points. With lower time L and span s, target is 500 * L /
		/// 2^(0.2s), and entry i is target / (2L / 2^(0.2i)). The last entry comes to about 250.
		/// For example, L 5 and s 5 give target 1250 and entries 125 up to 250.
		/// </summary>
		private byte[] Exponential()
		{
			// 2^0.2df  where df = diff of temps in deg C
			
			noDataPoints = (byte) (tempUpper - tempLower + 1);
			byte[] data = new byte[noDataPoints];
			
			target = (int)(500 * ((double)nmrLowerTime.Value / Math.Pow(2, 0.2 * (tempUpper - tempLower))));
			for (int i = 0; i < noDataPoints; i++)
				data[i] = (byte) (target / (2 * ((double) nmrLowerTime.Value / Math.Pow(2, (0.2 * i)))));
			return data;
		
		}
		
		/// <summary>
		/// Standard cycle: one point, 250, and a target of 500 times the lower time. For example, a
		/// lower time of 5 gives 2500.
		/// </summary>
		private byte[] Standard()
		{
			noDataPoints = 1;
			target = (int) (500 * nmrLowerTime.Value);
			byte[] data = new byte[noDataPoints];
			data[0] = 250;
			return data;
		}
		
		
		// saving of data to the valve
		private void btnWrite_Click(object sender, EventArgs e)
		{
	
			// Checks the model and configuration, then sends five packets in order, pausing two
			// seconds between exchanges. Each send reuses the same buffer. Any failed send stops
			// at once with the failure text and clears the wait cursor.
			byte[] sendBytes = new byte[Utility.BUFFER_LENGTH];
			Int32 valveType;
			
			Comms osComms = new Comms();
			
			txtStatus.Text = "Checking Valve type";
			this.Update();
			// The first two returned bytes are the model number, compared with SENSE_VALVES below.
			sendBytes = osComms.fetchData(0, Utility.FIRMWARE_READ);
			
			if (Comms.getSuccess() == false)
			{
				txtStatus.Text = LocRM.GetString("strFail");
				return;
			}
			valveType = (sendBytes[0] << 8) + sendBytes[1];
			// Pauses before the next exchange with the valve.
			Thread.Sleep(2000);
			if (valveType <= SENSE_VALVES)
			{
				// it's a sense valve so Let's go!
				// But now double check the configuration was not changed in the 2 seconds BEFORE this was called
				
				txtStatus.Text = "Checking Valve Configuration";
				this.Update();
				sendBytes = osComms.fetchData(0, Utility.VALVE_CONFIG_READ);
				
				
				if (Comms.getSuccess() == false)
				{
					txtStatus.Text = LocRM.GetString("strFail");
					return;
				}
				// Byte 1 of the reply is compared with the local configuration byte. Choosing a
				// different type in cboValveType changes valveData[1], so the write stops here
				// before anything is sent.
				if (sendBytes[1] != valveData[1])	 // Valve Config was changed in previous call!
				{
					MessageBox.Show("This Valve has the wrong Configuration!");
					this.Update();
					txtStatus.Text = "";
					return;
				}
				
				Thread.Sleep(2000);

                // Wait cursor stays on until the writes end or one fails.
                this.UseWaitCursor = true;

				Boolean success = true;
				txtStatus.Text = "Writing Valve";
				this.Update();
				// Valve packet: header bytes 0-2, flags at 3 with bit 0 set, type at 4, wait
				// minutes 5-6, flush time 7-8, flush temperature 9-10, a fixed 80 degrees at
				// 11-12. The flag bits come from the outlet 1 check boxes.
				sendBytes[0] = Utility.VALVE_CONFIG;
				sendBytes[1] = Utility.VALVE_CONFIG_WRITE;
				sendBytes[2] = Utility.VALVE_LENGTH;
				sendBytes[3] = 0x01;
				
				if (chkDutyFlush.Checked == true)
					sendBytes[3] |= Utility.DUTY_FLUSH;
				
				if (chkDisinfect.Checked == true)
					sendBytes[3] |= Utility.DISINFECTION;
				
				sendBytes[4] = valveData[1];
				
				// Now the packet itself
				
				Array.Copy(Utility.formatInt((nmrWaitDays.Value * 24 + nmrWaitHours.Value) * 60), 0, sendBytes, 5, 2);
				Array.Copy(Utility.formatInt(nmrFlushTime.Value), 0, sendBytes, 7, 2);
				
				Array.Copy(Utility.formatTempFC_Sense(nmrFlushTemp.Value, this.tempScale), 0, sendBytes, 9, 2);
				// assume the worst
				Array.Copy(Utility.formatTempFC_Sense(80, this.tempScale), 0, sendBytes, 0x0B, 2);
				
				// Store the bits that were sent in valveData for future writes
				
				Array.Copy(sendBytes, 3, valveData, 0, 10);
				
				osComms = new Comms();
				
				if (osComms.sendData(sendBytes))
				{
					txtStatus.Text = "OK";
                    Comms.volatileValveData = valveData;
					dirtyData = false;
				}
				else
				{
					txtStatus.Text = LocRM.GetString("strFail");
					success = false;
                    this.UseWaitCursor = false;
					return;
				}
				System.Threading.Thread.Sleep(2000);

                txtStatus.Text = "Writing Outlet 1";
                this.Update();
				
				// Outlet 1 packet: outlet number 3, flags 4, fixed bytes 5-7, max 8-9, min 10-11,
				// default 12-13, full cold 14. Copying 12 bytes from index 3 puts the max at
				// showerData 5, where refreshScreen reads it.
				sendBytes[0] = Utility.SHOWER_CONFIG;
				sendBytes[1] = Utility.SHOWER_WRITE;
				sendBytes[2] = Utility.SHOWER_LENGTH;		// length
				sendBytes[3] = SHOWER;		// outlet
				sendBytes[4] = 0x01;		// flags
				sendBytes[5] = ALL_OUTLETS;
				sendBytes[6] = BODY_JETS;
				sendBytes[7] = FLOW;
				
				if (chkDutyFlush.Checked == true)
					sendBytes[4] |= Utility.DUTY_FLUSH;
				
				if (chkDisinfect.Checked == true)
					sendBytes[4] |= Utility.DISINFECTION;
				
				Array.Copy(Utility.formatTempFC_Sense(nmrOutlet1Max.Value, this.tempScale), 0, sendBytes, 8, 2);
				Array.Copy(Utility.formatTempFC_Sense(nmrOutlet1Min.Value, this.tempScale), 0, sendBytes, 10, 2);
				Array.Copy(Utility.formatTempFC_Sense(nmrOutlet1Default.Value, this.tempScale), 0, sendBytes, 12, 2);
				
				// Now for the full cold star
				
				if (chkFullCold.Checked == true)
					sendBytes[14] = 1;
				else
					sendBytes[14] = 0;

                Array.Copy(sendBytes, 3, showerData, 0, OUTLET1_LENGTH);
				
				if (osComms.sendData(sendBytes))
				{
					Comms.shower = showerData;
					dirtyData = false;
				}
				else
				{
					txtStatus.Text = LocRM.GetString("strFail");
					success = false;
                    this.UseWaitCursor = false;

					return;
				}
                this.Update();

				// Now outlet 2
				if (valveType == 2 || valveType == 0)
				{
					System.Threading.Thread.Sleep(2000);

                    txtStatus.Text = "Writing Outlet 2";
                    this.Update();

					// Outlet 2 packet: outlet number 3, flags 4, max 5-6, min 7-8, default 9-10,
					// zeros 11-14, full cold 15. Flags and full cold come from the outlet 1 boxes.
					sendBytes[0] = Utility.BATH_CONFIG;
					sendBytes[1] = Utility.BATH_WRITE;
					sendBytes[2] = Utility.BATH_LENGTH;
					sendBytes[3] = BATH;
					sendBytes[4] = 0x01;
					
					if (chkDutyFlush.Checked == true)
						sendBytes[4] |= Utility.DUTY_FLUSH;
					
					if (chkDisinfect.Checked == true)
						sendBytes[4] |= Utility.DISINFECTION;

                    Array.Copy(Utility.formatTempFC_Sense(nmrOutlet2Max.Value, this.tempScale), 0, sendBytes, 5, 2);
                    Array.Copy(Utility.formatTempFC_Sense(nmrOutlet2Min.Value, this.tempScale), 0, sendBytes, 7, 2);
                    Array.Copy(Utility.formatTempFC_Sense(nmrOutlet2Default.Value, this.tempScale), 0, sendBytes, 9, 2);
					// Add units
					
					sendBytes[11] = 0;
					sendBytes[12] = 0;
					sendBytes[13] = 0;
					
					// Now for the full cold star
					sendBytes[14] = 0;
					
					if (chkFullCold.Checked == true)
						sendBytes[15] = 1;
					else
						sendBytes[15] = 0;
					
					// Thirteen bytes from index 3 put full cold at bathData 12, where
					// refreshScreen reads it.
					Array.Copy(sendBytes, 3, bathData, 0, OUTLET2_LENGTH);
					
					if (osComms.sendData(sendBytes))
					{
						Comms.bath = bathData;
						dirtyData = false;
					}
					else
					{
						txtStatus.Text = LocRM.GetString("strFail");
						success = false;
                        this.UseWaitCursor = false;
                        return;
					}
                    this.Update();
				}

				// Now do the disinfection config bits if they are valid
				
				System.Threading.Thread.Sleep(2000);

                txtStatus.Text = "Writing Disinfection";
                this.Update();
				// When checkData fails, its warning shows and the disinfection packet is skipped.
				// The flow times are still written.
				if (checkData())
				{
					byte configByte;

					if (cboType.SelectedIndex == 1)
						configByte = 0x01;
					else
						configByte = 0x00;
					flow = 0;
					if (chkFlow.Checked == true)
						flow = 0x80;
					configByte |= flow;
					// Disinfection packet: config 3, point count 4, lower temp 5, upper temp 6,
					// max time 7, warm-up 8, scaled target 9-10, table from 11.
					sendBytes[0] = 0x00;
					sendBytes[1] = Utility.DISINFECTION_CONFIG_WRITE;
					sendBytes[3] = configByte;
					sendBytes[5] = (byte)nmrLowerTemp.Value;
					sendBytes[6] = (byte)nmrUpperTemp.Value;
					sendBytes[7] = (byte)nmrMaxTime.Value;
					sendBytes[8] = (byte)nmrWarmupTime.Value;
					
					if (cboType.SelectedIndex == 1)
						Array.Copy(Exponential(), 0, sendBytes, 11, noDataPoints);
					else
						Array.Copy(Standard(), 0, sendBytes, 11, noDataPoints);
					
					sendBytes[4] = noDataPoints;
					// The length byte counts the 8 fixed bytes (3 to 10) plus the table. The table
					// starts at byte 11.
					sendBytes[2] = (byte)(8 + noDataPoints);
					
					// Stored target is 1.1 times the computed one. For example, 2500 becomes 2750,
					// sent as 0x0A, 0xBE. refreshScreen divides by 1.1 to undo it.
					target = (int)(target * 1.1);
					sendBytes[9] = (byte)(target >> 8);
					sendBytes[10] = (byte)(target & 0xFF);
					
					if (osComms.sendData(sendBytes))
					{
						dirtyData = false;
						// Copied from index 3 so Comms holds the configuration in the layout
						// refreshScreen decodes, at the full length of that array.
						Array.Copy(sendBytes, 3, Comms.disinfectionConfig, 0, Comms.disinfectionConfig.Length);
					}
					else
					{
						txtStatus.Text = LocRM.GetString("strFail");
						success = false;
                        this.UseWaitCursor = false;
                        return;
					}
                    this.Update();
				}

				System.Threading.Thread.Sleep(2000);

                txtStatus.Text = "Writing Flow times";
                this.Update();
					// Now the flow times
				
				txtStatus.Text = LocRM.GetString("strWriting");
				
				// Flow packet: outlet 1 seconds at 3-4 and outlet 2 at 5-6, big-endian. For
				// example, 1 minute 30 seconds is 90, sent as 0x00, 0x5A.
				sendBytes[0] = 0;
				sendBytes[1] = Utility.INTERFACE_WRITE;
				sendBytes[2] = Utility.INTERFACE_LENGTH;
				
				Int16 in_value = Convert.ToInt16((nmrFlow1Mins.Value * 60) + nmrFlow1Secs.Value);
				sendBytes[4] = (byte)in_value;
				sendBytes[3] = (byte)(in_value >> 8);
				
				in_value = Convert.ToInt16((nmrFlow2Mins.Value*60)+nmrFlow2Secs.Value);
				sendBytes[6] = (byte)in_value;
				sendBytes[5] = (byte)(in_value >> 8);
				
				// The local copy is updated before sending. Comms.flowTimes gets it only after the
				// send succeeds.
				Array.Copy(sendBytes, 3, interfaceData, 0, 4);
				
				if (!osComms.sendData(sendBytes))
				{
					txtStatus.Text = LocRM.GetString("strFail");
					this.UseWaitCursor = false;
					return;
				}
				
				txtStatus.Text = "OK";
				dirtyData = false;
                this.Update();
				Array.Copy(interfaceData, Comms.flowTimes, interfaceData.Length);
				
				if (success == false)
					txtStatus.Text = "Fail";
				this.UseWaitCursor = false;	

				// Replaces the status texts above once every packet has gone.
				txtStatus.Text = "Done";

			}
			else
				// throw away that data.
				MessageBox.Show("This Recipe is not for this type of Valve!");
		}


        /// <summary>
        /// Checks the model, then has Comms fetch every block, picks up the new arrays, takes any
        /// error code and redraws. writing is false during the redraw so the outlet handlers do not
        /// move decoded values.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            
            writing = false;
            Int32 valveType;
            // Replaced by the array fetchData returns.
            byte[] sendBytes = new byte[10];
            Comms osComms = new Comms();

            txtStatus.Text = "Checking Valve type";
            this.Update();
            sendBytes = osComms.fetchData(0, Utility.FIRMWARE_READ);

            if (Comms.getSuccess() == false)
            {
                txtStatus.Text = LocRM.GetString("strFail");
                return;
            }

            valveType = (sendBytes[0] << 8) + sendBytes[1];

            if (valveType <= SENSE_VALVES)
            {
                // it's a sense valve so Let's go!
                    
                System.Threading.Thread.Sleep(2000);

                txtStatus.Text = "Reading Valve Data";
                this.Update();

                // Cleared first so a valve without an error shows none after the redraw.
                valveErrorCode = 0x00;
                // Its return value is not used; the results are read from the Comms fields just
                // after.
                osComms.fetchData(1, 0);
                valveData = Comms.volatileValveData;
                valveInfo = Comms.permanentData;
                showerData = Comms.shower;
                bathData = Comms.bath;
                disinfectionConfig = Comms.disinfectionConfig;
                interfaceData = (byte[])Comms.flowTimes.Clone();
                location = Comms.locality;
                commissionData = Comms.commissionDate;
                this.read = true;
                
                // Bit 7 of primary byte 0 marks an error, and byte 1 then holds its code.
                if ((Comms.valvePrimaryData[0] & 0x80) == 0x80)
                    valveErrorCode = Comms.valvePrimaryData[1];


                refreshScreen();

                this.Text = "Valve Location - " + strLocation;

            }
            else
                // throw away that data.
                MessageBox.Show("This Valve is not a VALVIVEL Sense!");
            
            
            // From here on the outlet handlers keep max, min and default consistent.
            writing = true;
		}

		
		// File menu stuff below
		private void mnuFileSave_Click(object sender, EventArgs e)
		{
			// File layout, 90 bytes: byte 0 is 1 for this recipe type, 1-8 valve bytes 0-7, 9-20
			// outlet 1, 21-33 outlet 2, 34-37 flow times, disinfection configuration from 38.
			byte[] fileBytes = new byte[90];
			fileBytes[0] = 1;			// a Sense Recipe file - VALIDATE on open
			
			// 0xdf clears only bit 5.
			if (chkDutyFlush.Checked == true)
				valveData[0] |= Utility.DUTY_FLUSH;
			else
				valveData[0] &= 0xdf;
			
			if (chkDisinfect.Checked == true)
				valveData[0] |= Utility.DISINFECTION;
			else
				valveData[0] &= Utility.NOT_DISINFECTION;
			
			Array.Copy(Utility.formatInt((nmrWaitDays.Value * 24 + nmrWaitHours.Value) * 60), 0,
				valveData, 2, 2);
			Array.Copy(Utility.formatInt(nmrFlushTime.Value), 0, valveData, 4, 2);
			Array.Copy(Utility.formatTempFC_Sense(nmrFlushTemp.Value, this.tempScale), 0, valveData, 6, 2);
			// Same fixed 80 degrees as the write sends, although only bytes 0-7 go into the file.
			Array.Copy(Utility.formatTempFC_Sense(80, this.tempScale), 0, valveData, 8, 2);
			
			Array.Copy(valveData, 0, fileBytes, 1, 8);
			
			// ST showers
			
			showerData[0] = SHOWER;
			showerData[1] = 0x00;
			if (chkDutyFlush.Checked == true)
				showerData[1] |= Utility.DUTY_FLUSH;
			
			if (chkDisinfect.Checked == true)
				showerData[1] |= Utility.DISINFECTION;
			
			showerData[2] = 0x00;
			showerData[3] = 0x00;
			showerData[4] = 0x00;
			
			Array.Copy(Utility.formatTempFC_Sense(this.nmrOutlet1Max.Value, this.tempScale), 0, showerData, 5, 2);
			Array.Copy(Utility.formatTempFC_Sense(this.nmrOutlet1Min.Value, this.tempScale), 0, showerData, 7, 2);
			Array.Copy(Utility.formatTempFC_Sense(this.nmrOutlet1Default.Value, this.tempScale), 0, showerData, 9, 2);
			
			// Now for the full cold star
			
			if (chkFullCold.Checked == true)
				showerData[11] = 0x01;
			else
				showerData[11] = 0x00;
			
			Array.Copy(showerData, 0, fileBytes, 9, OUTLET1_LENGTH);
			
			// Sense baths
			
			bathData[0] = BATH;
			// Outlet 2 block in its decoded layout, with the four bytes after the default zeroed.
			bathData[1] = 0x00;
			if (chkDutyFlush.Checked == true)
				bathData[1] |= Utility.DUTY_FLUSH;
			
			if (chkDisinfect.Checked == true)
				bathData[1] |= Utility.DISINFECTION;
			
			Array.Copy(Utility.formatTempFC_Sense(this.nmrOutlet2Max.Value, this.tempScale), 0, bathData, 2, 2);
			Array.Copy(Utility.formatTempFC_Sense(this.nmrOutlet2Min.Value, this.tempScale), 0, bathData, 4, 2);
			Array.Copy(Utility.formatTempFC_Sense(this.nmrOutlet2Default.Value, this.tempScale), 0, bathData, 6, 2);
			
			
			// Add units
			
			bathData[8] = 0x00;
			bathData[9] = 0x00;
			bathData[10] = 0x00;
			bathData[11] = 0x00;
			
			// Now for the full cold star
			if (chkFullCold.Checked == true)
				bathData[12] = 0x01;
			else
				bathData[12] = 0x00;
			
			Array.Copy(bathData, 0, fileBytes, 21, OUTLET2_LENGTH);
			
			// Time for flow times
			
			Int32 in_value = Convert.ToInt16((nmrFlow1Mins.Value * 60) + nmrFlow1Secs.Value);
			interfaceData[0] = (byte) (in_value >> 8);
			interfaceData[1] = (byte) in_value;
			
			in_value = Convert.ToInt16((nmrFlow2Mins.Value * 60) + nmrFlow2Secs.Value);
			interfaceData[2] = (byte) (in_value >> 8);
			interfaceData[3] = (byte) in_value;
			
			Array.Copy(interfaceData, 0, fileBytes, 34, 4);
			// Disinfect now
			
			checkData();
			
			// The type byte as the write builds it: bit 0 the exponential cycle, bit 7 reduced flow.
			disinfectionConfig[0] = (byte) (cboType.SelectedIndex | (chkFlow.Checked ? 0x80 : 0));
			disinfectionConfig[2] = (byte) nmrLowerTemp.Value;
			disinfectionConfig[3] = (byte) nmrUpperTemp.Value;
			disinfectionConfig[4] = (byte) nmrMaxTime.Value;
			disinfectionConfig[5] = (byte) nmrWarmupTime.Value;
			
			// The points start at index 8, where the write's copy puts them.
			if (cboType.SelectedIndex == 1)
				Array.Copy(Exponential(), 0, disinfectionConfig, 8, noDataPoints);
			else
				Array.Copy(Standard(), 0, disinfectionConfig, 8, noDataPoints);
			// Point count left by the table builder just called.
			disinfectionConfig[1] = noDataPoints;
			
			// Scaled by 1.1 as in the write, so opening the file decodes the same lower time.
			target = (int)(target * 1.1);
			disinfectionConfig[6] = (byte)(target >> 8);
			disinfectionConfig[7] = (byte)(target & 0xFF);
			
			Array.Copy(disinfectionConfig, 0, fileBytes, 38, disinfectionConfig.Length);
			
			// and save, easy!
			
			
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Recipe files (*.rcp)|*.rcp|All files (*.*)|*.*";
			
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// When the dialog returns OK with an empty name, the previous path is used.
				if (saveFileDialog.FileName != "")
					path_save = saveFileDialog.FileName;
				
				// Replaces any existing file at that path.
				File.WriteAllBytes(path_save, fileBytes);
                this.Text = "Recipe - " + path_save;
                

            }
		}


		/// <summary>
		/// Loads a recipe file into the working arrays at the offsets the save uses, then redraws.
		/// read is cleared so the usage panel is not re-shown from file data.
		/// </summary>
		private void mnuFileOpen_Click(object sender, EventArgs e)
		{
			
			
			
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Recipe files (*.rcp)|*.rcp|All files (*.*)|*.*";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				
				path_save = openFileDialog.FileName;
				byte[] fileBytes;
				
				// Reads the whole file, so a file shorter than the offsets below throws.
				fileBytes = File.ReadAllBytes(path_save);
				
				// first byte determines whether it's a Sense

                if (fileBytes[0] == 1)
                {
                    // The whole file is also kept in Comms.totalData.
                    Comms.totalData = fileBytes;
                    Array.Copy(fileBytes, 1, valveData, 0, 8); 
                    Array.Copy(fileBytes, 9, showerData, 0, OUTLET1_LENGTH);
                    Array.Copy(fileBytes, 21, bathData, 0, OUTLET2_LENGTH);
                    Array.Copy(fileBytes, 34, interfaceData, 0, 4);
                    // Only 35 configuration bytes are taken, starting at offset 38.
                    Array.Copy(fileBytes, 38, disinfectionConfig, 0, 35);
                }
                else
                    MessageBox.Show("This File is not for Valvivel Sense!");
                        
				this.Text = "Recipe - " + path_save;
			}
            read = false; // saved file so prevent user viewing unlocked options
			refreshScreen();
		}
		
		// cleanup the Registry before bailing out
		
		private void Recipe_Saturn_FormClosing(object sender, FormClosingEventArgs e)
		{
			// CreateSubKey opens the key or makes it, so closing works even on a first run.
			RegistryKey regkey = Registry.CurrentUser.CreateSubKey(this.regPath);
			
			if (regkey != null)
			{
				string[] key_names = regkey.GetValueNames();
				// Passing false means a value already gone does not throw.
				for (int i = 0; i < key_names.Length; i++)
					regkey.DeleteValue(key_names[i], false);
				regkey.Close();
			}
		}
		
		// Closing this form ends the whole application. This is done once it has closed, as in
		// Recipe_Titan: Application.Exit raises FormClosing again, and a modal loop would take its quit.
		private void Recipe_Saturn_FormClosed(object sender, FormClosedEventArgs e)
		{
			Application.Exit();
		}
		
		/// <summary>
		/// Combo indexes 0-3 set the type nibble to index + 1 and keep the high nibble. For
		/// example, index 2 gives 3, both outlets. The fifth item replaces the whole byte with 8,
		/// here and in Comms.
		/// </summary>
		private void cboValveType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cboValveType.SelectedIndex < 4)
			{
				valveData[1] &= 0xF0;
				valveData[1] |= (byte)(this.cboValveType.SelectedIndex + 1);
			}
			else
			{
				valveData[1] = 8;
				Comms.volatileValveData[1] = 8;
			}
			refreshScreen();
		}

        /// <summary>
        /// Switching to exponential shows the upper temperature and lifts it to at least the lower
        /// one. Switching to standard hides it, and nmrLowerTemp_ValueChanged then keeps it equal
        /// to the lower one.
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboType.SelectedIndex == 1)
            {
                lblTopTemp.Visible = true;
                nmrUpperTemp.Visible = true;
                disinfectionType = 1;

                if (nmrUpperTemp.Value < nmrLowerTemp.Value)
					nmrUpperTemp.Value = nmrLowerTemp.Value;
            }
            else
            {
                lblTopTemp.Visible = false;
                nmrUpperTemp.Visible = false;
                disinfectionType = 0;
            }
            dirtyData = true;
        }

        /// <summary>
        /// Keeps the maximum at least 5 above warm-up plus lower time. For example, 2 and 5 give at
        /// least 12. Setting Value raises this handler again, and that call passes.
        /// </summary>
        private void nmrMaxTime_ValueChanged(object sender, EventArgs e)
        {
            
            if (nmrMaxTime.Value < nmrWarmupTime.Value + nmrLowerTime.Value + 5)
                nmrMaxTime.Value = nmrWarmupTime.Value + nmrLowerTime.Value + 5;
            dirtyData = true;
        }

        /// <summary>
        /// Keeps the maximum at least 3 above the minimum and caps the default, but only once
        /// writing is set after a read.
        /// </summary>
        private void nmrOutlet1Max_ValueChanged(object sender, EventArgs e)
        {
            
            dirtyData = true;
            if (writing)
            {
                nmrOutlet1Default.Maximum = nmrOutlet1Max.Value;
                // For example, min 40 lifts a max below 43 to 43.
                if (this.nmrOutlet1Max.Value < this.nmrOutlet1Min.Value + 3)
                    nmrOutlet1Max.Value = this.nmrOutlet1Min.Value + 3;
                if (nmrOutlet1Default.Value > nmrOutlet1Max.Value)
                    nmrOutlet1Default.Value = nmrOutlet1Max.Value;
            }
        }

        /// <summary>
        /// Keeps the minimum at least 3 below the maximum and the default between them. The
        /// default's lower limit follows the minimum.
        /// </summary>
        private void nmrOutlet1Min_ValueChanged(object sender, EventArgs e)
        {
            dirtyData = true;
            if (writing)
            {
                nmrOutlet1Default.Minimum = nmrOutlet1Min.Value;
                if (this.nmrOutlet1Min.Value > this.nmrOutlet1Max.Value - 3)
                    nmrOutlet1Min.Value = this.nmrOutlet1Max.Value - 3;
                if (nmrOutlet1Default.Value < nmrOutlet1Min.Value)
                    nmrOutlet1Default.Value = nmrOutlet1Min.Value;
                if (nmrOutlet1Default.Value > nmrOutlet1Max.Value)
                    nmrOutlet1Default.Value = nmrOutlet1Max.Value;
            }
        }

        /// <summary>
        /// Same rules as nmrOutlet1Max_ValueChanged, for outlet 2.
        /// </summary>
        private void nmrOutlet2Max_ValueChanged(object sender, EventArgs e)
        {
            
            dirtyData = true;
            if (writing)
            {
                nmrOutlet2Default.Maximum = nmrOutlet2Max.Value;
                if (this.nmrOutlet2Max.Value <this.nmrOutlet2Min.Value + 3)
                    nmrOutlet2Max.Value = this.nmrOutlet2Min.Value + 3;
                if (nmrOutlet2Default.Value > nmrOutlet2Max.Value)
                    nmrOutlet2Default.Value = nmrOutlet2Max.Value;
            }
        }

        /// <summary>
        /// Same rules as nmrOutlet1Min_ValueChanged, for outlet 2.
        /// </summary>
        private void nmrOutlet2Min_ValueChanged(object sender, EventArgs e)
        {
            dirtyData = true;
            if (writing)
            {
                nmrOutlet2Default.Minimum = nmrOutlet2Min.Value;
                if (this.nmrOutlet2Min.Value > this.nmrOutlet2Max.Value - 3)
                    nmrOutlet2Min.Value = this.nmrOutlet2Max.Value - 3;
                if (nmrOutlet2Default.Value < nmrOutlet2Min.Value)
                    nmrOutlet2Default.Value = nmrOutlet2Min.Value;
                if (nmrOutlet2Default.Value > nmrOutlet2Max.Value)
                    nmrOutlet2Default.Value = nmrOutlet2Max.Value;
            }
        }

        /// <summary>
        /// With zero minutes, outlet 1 flow time is at least 5 seconds.
        /// </summary>
        private void nmrFlow1Secs_ValueChanged(object sender, EventArgs e)
        {
            dirtyData = true;
            if (nmrFlow1Mins.Value == 0)
            {
                if (nmrFlow1Secs.Value < 5)
                    nmrFlow1Secs.Value = 5;
            }
        }

        /// <summary>
        /// With zero minutes, outlet 2 flow time is at least 5 seconds.
        /// </summary>
        private void nmrFlow2Secs_ValueChanged(object sender, EventArgs e)
        {
            dirtyData = true;
            if (nmrFlow2Mins.Value == 0)
            {
                if (nmrFlow2Secs.Value < 5)
                    nmrFlow2Secs.Value = 5;
            }
        }

        /// <summary>
        /// With zero days, the wait time is at least 1 hour.
        /// </summary>
        private void nmrWaitHours_ValueChanged(object sender, EventArgs e)
        {
            if (nmrWaitDays.Value == 0)
            {
                if (nmrWaitHours.Value < 1)
                    nmrWaitHours.Value = 1;
            }
            dirtyData = true;
        }
        
        /// <summary>
        /// Only raises the interMessage flag.
        /// </summary>
        private void intervalTimer_Tick(object sender, EventArgs e)
        {
            this.interMessage = true;
        }

        private void btnService_Click(object sender, EventArgs e)
        {
            // Bit 0 of primary byte 0 set makes the valve refuse this write, so a warning shows
            // instead.
            if ((Comms.valvePrimaryData[0] & 0x01) == 0x01)
            {
                MessageBox.Show(LocRM.GetString("strBigWriteWarning"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            byte[] sendBytes = new byte[Utility.BUFFER_LENGTH];
            byte[] date = new byte[4];
            char[] splitter = { '/', ':', '.', '-' };
            
            
            string strDate = System.DateTime.Now.ToShortDateString();
            string[] datePart = strDate.Split(splitter);

            // Asks the user to confirm, showing today's short date.
            DialogResult result = (MessageBox.Show(LocRM.GetString("strServMess") + strDate, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning));
            if (result == DialogResult.OK)
            {
                // Service packet: compacted current time at 3-6, user ID at 7-8. For example, ID
                // 300 is 0x01, 0x2C.
                sendBytes[0] = Utility.SERVICE;
                sendBytes[1] = Utility.SERVICE_DATE_WRITE;
                sendBytes[2] = Utility.SERVICE_DATE_LENGTH;
                date = Utility.compactTime();
                Array.Copy(date, 0, sendBytes, 3, 4);
                sendBytes[7] = (byte)(this.userID >> 8);
                sendBytes[8] = (byte)(this.userID & 0xFF);

                txtStatus.Text = LocRM.GetString("strWriting");

                Comms osComms = new Comms();
                // Comms is updated only on success, and the redraw then shows the new servicer and
                // date.
                if (osComms.sendData(sendBytes))
                {
                    txtStatus.Text = "OK";
                    Comms.serviceDate = date;
                    Comms.serviceID[0] = (byte)(this.userID >> 8);
                    Comms.serviceID[1] = (byte)(this.userID & 0xFF);
                    refreshScreen();
                }
                else
                    txtStatus.Text = LocRM.GetString("strFail");
            }
        }
        
        private void btnCommission_Click(object sender, EventArgs e)
        {
            // Same busy check as servicing.
            if ((Comms.valvePrimaryData[0] & 0x01) == 0x01)
            {
                MessageBox.Show(LocRM.GetString("strBigWriteWarning"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            byte[] sendBytes = new byte[Utility.BUFFER_LENGTH];
            sendBytes[0] = Utility.COMMISSION;
            sendBytes[1] = Utility.COMMISSION_DATE_WRITE;
            sendBytes[2] = Utility.COMMISSION_LENGTH;

            string strDate = System.DateTime.Now.ToShortDateString();
            DialogResult result = (MessageBox.Show(LocRM.GetString("strCommMess") + strDate, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning));
            if (result == DialogResult.OK)
            {
                Array.Copy(Utility.compactTime(), 0, sendBytes, 3, 4);
                // Add a location built from the text box
                Array.Clear(this.location, 0, 16);
                strLocation = txtLocation.Text;

                for (int i = 0; i < strLocation.Length; i++)
                {
                    // Each character keeps only its low byte. For example, "A1" goes as 0x41,
                    // 0x31, starting at packet byte 7.
                    sendBytes[i + 7] = (byte)strLocation[i];
                    this.location[i] = (byte)strLocation[i];
                }

                btnCommission.Text = LocRM.GetString("strCommDate");
                txtStatus.Text = LocRM.GetString("strWriting");

                Comms osComms = new Comms();
                // On success the new location and commission date go into Comms and the screen is
                // redrawn.
                if (osComms.sendData(sendBytes))
                {
                    txtStatus.Text = "OK";
                    Comms.locality = location;
                    Comms.strLocation = strLocation;
                    Comms.commissionDate = Utility.compactTime();
                    this.commissionData = Comms.commissionDate;
                    dirtyData = false;
                    // show the changes
                    refreshScreen();
                }
                else
                    txtStatus.Text = LocRM.GetString("strFail");
            }
		}

 		/// <summary>
 		/// Loads a recipe file's valve, outlet and flow-time blocks at the save offsets. It leaves
 		/// the disinfection configuration, the title and the read flag as they are, then redraws.
 		/// </summary>
 		private void openFile(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Recipe files (*.rcp)|*.rcp|All files (*.*)|*.*";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				
                path_save = openFileDialog.FileName;
				byte[] fileBytes;
				
				fileBytes = File.ReadAllBytes(path_save);
				
				// first byte determines whether it's a Sense

                if (fileBytes[0] == 1)
                {
                    Comms.totalData = fileBytes;
                    Array.Copy(fileBytes, 1, valveData, 0, 8);       
                    Array.Copy(fileBytes, 9, showerData, 0, OUTLET1_LENGTH);
                    Array.Copy(fileBytes, 21, bathData, 0, OUTLET2_LENGTH);
                    Array.Copy(fileBytes, 34, interfaceData, 0, 4);
                }
                else
                    MessageBox.Show("This File is not for Valvivel Sense!");
			}
			refreshScreen();
		
		}
		
		/// <summary>
		/// Hides this form while the disinfection dialog runs modally, then shows it again.
		/// </summary>
		private void disinfectionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Disinfection disinfection = new Disinfection(this.userID);
			this.Visible = false;
			disinfection.ShowDialog();
			this.Visible = true;
		}
		
		private void btnCalibrate_Click(object sender, EventArgs e)
		{
			// Only the TITAN model is checked for the busy bit before calibrating.
			if (Comms.valveModel == TITAN)
				if ((Comms.valvePrimaryData[0] & 0x01) == 0x01)
				{
					MessageBox.Show(LocRM.GetString("strBigWriteWarning"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			DialogResult result = (MessageBox.Show(LocRM.GetString("strCalMess") + this.nmrCalibration.Value +LocRM.GetString("strCalMess2"),
			                                       LocRM.GetString("strCalTitle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning));
			if (result == DialogResult.OK) // save the date and name
			{
				txtStatus.Text = LocRM.GetString("strWriting");
				byte[] sendBytes = new byte[Utility.BUFFER_LENGTH];
				sendBytes[0] = 0x00;
				sendBytes[1] = Utility.VALVE_CAL_WRITE;
				sendBytes[2] = Utility.CAL_LENGTH;
				// The control's maximum of 255 keeps the value within a byte.
				sendBytes[3] = Convert.ToByte(nmrCalibration.Value);
				Comms osComms = new Comms();
				
				if (osComms.sendData(sendBytes))
				{
					txtStatus.Text = "OK";
					// Comms is updated only after the valve has accepted the value.
					Comms.calibration = sendBytes[3];
					dirtyData = false;
				}
				else
					txtStatus.Text = LocRM.GetString("strFail");
			}
		}

		/// <summary>
		/// Exits at once, without the confirmation mnuQuit_Click asks for.
		/// </summary>
		private void mnuExit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}
		
		
		// all the checking stuff
		
		private void nmrUpperTemp_ValueChanged(object sender, EventArgs e)
		{
			
			// On the exponential cycle the upper temperature may not drop below the lower one.
			if (disinfectionType == 1)
			{
				if (nmrUpperTemp.Value < nmrLowerTemp.Value)
					nmrUpperTemp.Value = nmrLowerTemp.Value;
			}
			if (!initialising)
			{
				// Caps the span at MAX_SPAN. For example, lower 60 and upper 85 give an upper of
				// 80.
				if ((nmrUpperTemp.Value - nmrLowerTemp.Value) > MAX_SPAN)
					nmrUpperTemp.Value = (nmrLowerTemp.Value + MAX_SPAN);
				
				tempUpper = (byte) nmrUpperTemp.Value;
			}
			dirtyData = true;
		}
		
		
		private void nmrLowerTemp_ValueChanged(object sender, EventArgs e)
		{
			// On the exponential cycle the lower temperature may not pass the upper one. On the
			// standard cycle the upper one is set to match, which runs its own handler.
			if (disinfectionType == 1)
			{
				if (nmrLowerTemp.Value > nmrUpperTemp.Value)
					nmrLowerTemp.Value = nmrUpperTemp.Value; }
			else // force them to be identical
				nmrUpperTemp.Value = nmrLowerTemp.Value;
			if (!initialising)
			{
				// Raises the lower temperature when the span passes MAX_SPAN. For example, upper
				// 85 and lower 60 give a lower of 65.
				if ((nmrUpperTemp.Value - nmrLowerTemp.Value) > MAX_SPAN)
					nmrLowerTemp.Value = (nmrUpperTemp.Value - MAX_SPAN);
				tempLower = (byte)nmrLowerTemp.Value;
			}
			dirtyData = true;
		}
		
		/// <summary>
		/// Lower time plus warm-up may not exceed 54. For example, warm-up 2 caps the lower time at
		/// 52, and the maximum is then lifted to at least 59.
		/// </summary>
		private void nmrLowerTime_ValueChanged(object sender, EventArgs e)
		{
			// 54 is max time available after a hot flush	    
			if (nmrLowerTime.Value > 54 - nmrWarmupTime.Value)
				nmrLowerTime.Value = 54-nmrWarmupTime.Value;
			if (nmrMaxTime.Value < nmrLowerTime.Value + nmrWarmupTime.Value + 5)
				nmrMaxTime.Value = nmrLowerTime.Value + nmrWarmupTime.Value + 5;
			dirtyData = true;
		}
		
		/// <summary>
		/// Same 54 cap from the warm-up side, then the same lift of the maximum time.
		/// </summary>
		private void nmrWarmupTime_ValueChanged(object sender, EventArgs e)
		{
			if (nmrWarmupTime.Value > 54 - nmrLowerTime.Value)
				nmrWarmupTime.Value = 54-nmrLowerTime.Value;
			if (nmrMaxTime.Value < nmrLowerTime.Value + nmrWarmupTime.Value + 5)
				nmrMaxTime.Value = nmrLowerTime.Value + nmrWarmupTime.Value + 5;
			dirtyData = true;
		}

        /// <summary>
        /// For access level 1 it moves the info panel and the read, write and status controls
        /// relative to x. For example, 520 puts status at 563 and the buttons at 540 and 645. For
        /// other levels it only sets the usage panel's visibility from read.
        /// </summary>
        private void moveInfoPanel(Int32 x)
        {
            if(access == 1)
            {
                pnlInfo.Location = new Point(x, 91);
                txtStatus.Location = new Point(x + 43, 295);
                btnRead.Location = new Point(x + 20, 331);
                btnWrite.Location = new Point(x + 125, 331);
            }
            else
            {
                if (read)
                    pnlValveLog.Visible = true;
                else
                    pnlValveLog.Visible = false;
            }
            

        }

        /// <summary>
        /// Maps the error code to a localised reason. Codes not listed leave the label visible with
        /// whatever text it already had.
        /// </summary>
        private void doErrorCode()
        {
                
                lblErrorReason.Visible = true;
              switch (valveErrorCode)
                {
                    case 0x00:
                        lblErrorReason.Text = "The Valve has an Error. " +LocRM.GetString("strError0");
                        break;

                    case 0x03:
                        lblErrorReason.Text = "The Valve has an Error. " + LocRM.GetString("strErrorT1");
                        break;

                    case 0x07:
                        lblErrorReason.Text = "The Valve has an Error. " + LocRM.GetString("strErrorT2");
                        break;

                    // These codes share one reason text.
                    case 0x02:
                    case 0x04:
                    case 0x05:
                    case 0x06:
                    case 0x08:
                    case 0x10:
                    case 32:
                    case 35:
                    case 36:
                    case 37:
                    case 40:
                    case 45:
                    case 80:
                        lblErrorReason.Text = "The Valve has an Error. " + LocRM.GetString("strErrorPcb");
                        break;

                    case 70:
                        lblErrorReason.Text = "The Valve has an Error. " + LocRM.GetString("strError70");
                        break;

                    case 60:
                        lblErrorReason.Text = "The Valve has an Error. " + LocRM.GetString("strError60");
                        break;

                    case 50:
                        lblErrorReason.Text = "The Valve has an Error. " + LocRM.GetString("strError50");
                        break;
                    default:
                        break;

                    }
        
        }

        /// <summary>
        /// Needs a read first. It checks that the valve answers, then checks the disinfection flag
        /// in the local valve data rather than in the reply. If set, it sends the arm command and
        /// starts a 25-second countdown.
        /// </summary>
        private void btnArm_Click(object sender, EventArgs e)
        {

            byte[] sendBytes = new byte[10];
            Comms osComms = new Comms();

            if (!this.read)
            {
                MessageBox.Show("Please Read the Valve before trying to Disinfect!");
                return;
            }

            txtSending.Text = "Checking Valve Configuration";
            this.Update();
            sendBytes = osComms.fetchData(0, Utility.VALVE_CONFIG_READ);


            if (Comms.getSuccess() == false)
            {
                txtSending.Text = LocRM.GetString("strFail");
                return;
            }
            Thread.Sleep(2000);
            if ((this.valveData[0] & Utility.DISINFECTION) == Utility.DISINFECTION)
            {
                // Marks the countdown as an arm, so timer1 restores these labels if the arm runs
                // out untriggered.
                this.armTime = true;        // set flag before blanking, so disinfect time isn't wiped too
                this.lblLastDisinfection.Visible = false;
                this.lblBy.Visible = false;
                this.lblDisinfectedWhen.Visible = false;
                this.lblDisinfector.Visible = false;

                txtSending.Text = LocRM.GetString("strArming");

                sendBytes[0] = 0x00;
                sendBytes[1] = Utility.DISINFECTION_ARM;
                sendBytes[2] = 0;

                if (osComms.sendData(sendBytes))
                {
                    // Starts the countdown; timer1 turns the light green after three ticks.
                    time = ARM_TIME;
                    block = BLOCK_TIME;
                    timer1.Enabled = true;
                }
                else
                {
                    MessageBox.Show(LocRM.GetString("strDisinfectNotEnable"));
                    txtSending.Text ="";
                }
                    
            }
            else
                MessageBox.Show(LocRM.GetString("strDisinfectNotEnable"));

           
            
        }

        /// <summary>
        /// One tick a second. At 22 the light goes green and the trigger is enabled. At zero the
        /// timer stops; after an untriggered arm the labels return, and after a trigger the hint is
        /// set. Either way the log and clear buttons come back.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The count is shown only while the box has text. Clearing it at 22 stops the display
            // until a trigger fills it again.
            if (txtTimer.Text != "")
                txtTimer.Text = time.ToString();
            time--;
            if (time <= 0)
            {
                this.timer1.Enabled = false;
                this.txtLight.BackColor = SystemColors.Window;
                this.txtTimer.Visible = false;
                if (this.armTime)
                {
                    this.lblLastDisinfection.Visible = true;
                    this.lblBy.Visible = true;
                    this.lblDisinfectedWhen.Visible = true;
                    this.lblDisinfector.Visible = true;
                    armTime = false;

                }
                else
                {
                    if (Comms.valveModel == SATURN)
                       this.lblHint.Text = LocRM.GetString("strDisHint");
                    else
                        this.lblHint.Text = LocRM.GetString("strDisHintTitan");
                }
                this.btnClear.Enabled = true;
                this.btnLog.Enabled = true;
            }
            if (time == TRIGGER_ENABLE_TIME)
            {
                this.txtLight.BackColor = Color.Green;
                this.txtSending.Text = "OK";
                this.txtTimer.Text = "";
                this.btnTrigger.Enabled = true;
            }
        }

        private void btnTrigger_Click(object sender, EventArgs e)
        {
            // Acts only while the light is green, between the 22-second mark and the end of the
            // arm countdown.
            if (txtLight.BackColor == Color.Green)
            {
                byte[] sendBytes = new byte[Utility.BUFFER_LENGTH];
                byte[] date = new byte[4];

                if (Comms.valveModel == SATURN)
                {
                    this.btnLog.Enabled = false;
                    btnClear.Enabled = false;
                }

                txtSending.Text = LocRM.GetString("strTriggering");

                // Trigger packet: compacted current time at 3-6, user ID at 7-8. Both are also
                // copied into Comms before sending, whatever the result.
                sendBytes[0] = Utility.DISINFECT;
                sendBytes[1] = Utility.DISINFECTION_TRIGGER;
                sendBytes[2] = 0;
                date = Utility.compactTime();

                Array.Copy(date, 0, sendBytes, 3, 4);
                Array.Copy(date, 0, Comms.disinfectDate, 0, 4);
                sendBytes[7] = (byte)(this.userID >> 8);
                sendBytes[8] = (byte)(this.userID & 0xFF);

                //now into the Comms array

                Array.Copy(sendBytes, 7, Comms.disinfectID, 0, 2);

                Comms osComms = new Comms();
                if (osComms.sendData(sendBytes))
                {
                    // A 9-second countdown follows, with the light red. armTime is cleared so its
                    // end shows the hint, not the old labels.
                    this.armTime = false;
                    this.txtLight.BackColor = Color.Red;
                    this.timer1.Enabled = true;
                    this.txtTimer.Visible = true;
                    this.Update();
                    this.time = DISINFECT_TIME;
                    this.txtTimer.Text = this.time.ToString();
                    if (Comms.valveModel == SATURN)
                        this.lblHint.Text = LocRM.GetString("strWarnText");
                    else
                        this.lblHint.Text = LocRM.GetString("strWarnTextTitan");
                    lblHint.Visible = true;
                }
                else
                {
                    this.txtLight.BackColor = SystemColors.Window;
                    MessageBox.Show(LocRM.GetString("strDisinfectNotEnable"));
                }
                this.txtSending.Text = "OK";
            }
        }

        /// <summary>
        /// On the SATURN model it fetches the disinfection log and shows it with the serial number.
        /// On other models it sends the cool-down command and shows the last disinfection from
        /// Comms.
        /// </summary>
        private void btnLog_Click(object sender, EventArgs e)
        {
            Comms osComms = new Comms();
            if (Comms.valveModel == SATURN)           
            {
                byte[] fileBytes = new byte[120];
                txtSending.Text = LocRM.GetString("strReading");

                // A zero first byte is treated as failure.
                fileBytes = osComms.fetchData(7, 0x49);


                if (fileBytes[0] == 0)
                {
                    txtSending.Text = LocRM.GetString("strFail");
                    return;
                }
                txtSending.Text = "OK";

                DisinfectLog displayScreen = new DisinfectLog(fileBytes, this.serialNo);

                displayScreen.ShowDialog();
            }
            else        // time to trigger on a Titan!
            {
                byte[] sendBytes = new byte[Utility.BUFFER_LENGTH];
                sendBytes[0] = 0x00;
                sendBytes[1] = Utility.DISINFECTION_COOL_DOWN;
                sendBytes[2] = 0x00;
                     
                if (osComms.sendData(sendBytes))
                    txtSending.Text = "OK";
                else
                    txtSending.Text = LocRM.GetString("strFail");

                   
                lblLastDisinfection.Visible = true;
                lblBy.Visible = true;
                
                this.lblHint.Visible = false;
                btnTrigger.Enabled = false;
                // Shows the trigger time and user ID that btnTrigger_Click stored in Comms.
                writeDisinfectData();
            }
	}

        /// <summary>
        /// On the SATURN model it clears the disinfection log; on other models it sends the abort
        /// command.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            Comms osComms = new Comms();
            if (Comms.valveModel == SATURN)
            {
                txtSending.Text = LocRM.GetString("strClearing");

                byte[] sendBytes = new byte[Utility.BUFFER_LENGTH];
                sendBytes[0] = 0x00;
                sendBytes[1] = Utility.DISINFECTION_LOG_CLEAR;
                sendBytes[2] = 0x00;
                if (osComms.sendData(sendBytes))
                    txtSending.Text = "OK";
                else
                    txtSending.Text = LocRM.GetString("strFail");
            }
            else
            {
                byte[] sendBytes = new byte[Utility.BUFFER_LENGTH];
                sendBytes[0] = 0x00;
                sendBytes[1] = Utility.DISINFECTION_ABORT;
                sendBytes[2] = 0x00;

                if (osComms.sendData(sendBytes))
                    txtSending.Text = "OK";
                else
                    txtSending.Text = LocRM.GetString("strFail");
            }
        }

            
        /// <summary>
        /// Counts block down once a second and disables itself on the tick after it reaches zero.
        /// For example, 3 gives three decrements, then it stops on the fourth tick.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (this.block > 0)
            {
                this.block--;
                return;
            }
            timer2.Enabled = false;
        }

        private void mnuQuit_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter does not exit.
            if (MessageBox.Show("Exit application?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                Application.Exit();
        }

        /// <summary>
        /// Decodes the stored disinfection date like the other packed dates. When valid, it shows
        /// the time and the two-byte user ID. An impossible date leaves the labels unchanged.
        /// </summary>
        private void writeDisinfectData()
        {
            bool dataValid = true;
            int year, month, day, time, hour, min;

            year = Comms.disinfectDate[0] + 2000;
            day = Comms.disinfectDate[1];
            month = Comms.disinfectDate[2] >> 4;
            time = ((Comms.disinfectDate[2] & 0x0F) << 8) + Comms.disinfectDate[3];
            hour = time / 60;
            min = time % 60;
            try
            {
                date = new DateTime(year, month, day, hour, min, 0);
            }
            catch
            {
                dataValid = false;
            }

            if (dataValid)
            {
                string out_value = date.ToShortDateString();
                string out_time = date.ToShortTimeString();

                Int32 dataID = (Comms.disinfectID[0] << 8);
                dataID += Comms.disinfectID[1];
                this.lblDisinfector.Text = dataID.ToString();
                this.lblDisinfectedWhen.Text = out_value + LocRM.GetString("strAt") + out_time;

            }
        }  
        

		/// <summary>
		/// Disposes the designer container, which owns both timers, when disposing.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It creates the controls, applies their layout and texts from the form's
        /// resources, and wires the click, value-change, timer and closing handlers. The setpoint
        /// controls start at 30 to 50, and the flow seconds at 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lblHours;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Recipe_Saturn));
            this.pnlBath = new System.Windows.Forms.Panel();
            this.lblSetpoints2 = new System.Windows.Forms.Label();
            this.lblSecs2 = new System.Windows.Forms.Label();
            this.lblMins2 = new System.Windows.Forms.Label();
            this.lblFlowTime2 = new System.Windows.Forms.Label();
            this.lblOptions2 = new System.Windows.Forms.Label();
            this.lblMin2 = new System.Windows.Forms.Label();
            this.lblDefault2 = new System.Windows.Forms.Label();
            this.lblMax2 = new System.Windows.Forms.Label();
            this.lblOutlet2 = new System.Windows.Forms.Label();
            this.nmrFlow2Secs = new System.Windows.Forms.NumericUpDown();
            this.nmrFlow2Mins = new System.Windows.Forms.NumericUpDown();
            this.chkDutyFlush2 = new System.Windows.Forms.CheckBox();
            this.chkDisinfect2 = new System.Windows.Forms.CheckBox();
            this.chkFullCold2 = new System.Windows.Forms.CheckBox();
            this.nmrOutlet2Min = new System.Windows.Forms.NumericUpDown();
            this.nmrOutlet2Default = new System.Windows.Forms.NumericUpDown();
            this.nmrOutlet2Max = new System.Windows.Forms.NumericUpDown();
            this.pnlValve = new System.Windows.Forms.Panel();
            this.lblWait = new System.Windows.Forms.Label();
            this.lblDutyFlush = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblFlushTime = new System.Windows.Forms.Label();
            this.lblFlushTemp = new System.Windows.Forms.Label();
            this.lblValve = new System.Windows.Forms.Label();
            this.chkValveDutyFlush = new System.Windows.Forms.CheckBox();
            this.chkValveDisinfect = new System.Windows.Forms.CheckBox();
            this.nmrWaitDays = new System.Windows.Forms.NumericUpDown();
            this.nmrWaitHours = new System.Windows.Forms.NumericUpDown();
            this.nmrFlushTime = new System.Windows.Forms.NumericUpDown();
            this.nmrFlushTemp = new System.Windows.Forms.NumericUpDown();
            this.pnlDisinfectionConfig = new System.Windows.Forms.Panel();
            this.lblType = new System.Windows.Forms.Label();
            this.lblTopTemp = new System.Windows.Forms.Label();
            this.lblFlow = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblWarmup = new System.Windows.Forms.Label();
            this.lblMinTime = new System.Windows.Forms.Label();
            this.lblMinTemp = new System.Windows.Forms.Label();
            this.lblDisinfectConfig = new System.Windows.Forms.Label();
            this.chkFlow = new System.Windows.Forms.CheckBox();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.nmrLowerTemp = new System.Windows.Forms.NumericUpDown();
            this.nmrMaxTime = new System.Windows.Forms.NumericUpDown();
            this.nmrUpperTemp = new System.Windows.Forms.NumericUpDown();
            this.nmrWarmupTime = new System.Windows.Forms.NumericUpDown();
            this.nmrLowerTime = new System.Windows.Forms.NumericUpDown();
            this.pnlShower = new System.Windows.Forms.Panel();
            this.lblOptions = new System.Windows.Forms.Label();
            this.chkDutyFlush = new System.Windows.Forms.CheckBox();
            this.lblFlowTime = new System.Windows.Forms.Label();
            this.chkDisinfect = new System.Windows.Forms.CheckBox();
            this.chkFullCold = new System.Windows.Forms.CheckBox();
            this.lblSetpoints = new System.Windows.Forms.Label();
            this.lblSecs = new System.Windows.Forms.Label();
            this.lblMins = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblDefault = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblOutlet1 = new System.Windows.Forms.Label();
            this.nmrFlow1Mins = new System.Windows.Forms.NumericUpDown();
            this.nmrFlow1Secs = new System.Windows.Forms.NumericUpDown();
            this.nmrOutlet1Min = new System.Windows.Forms.NumericUpDown();
            this.nmrOutlet1Default = new System.Windows.Forms.NumericUpDown();
            this.nmrOutlet1Max = new System.Windows.Forms.NumericUpDown();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblValveType = new System.Windows.Forms.Label();
            this.cboValveType = new System.Windows.Forms.ComboBox();
            this.lblCalibration = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblCommissioned = new System.Windows.Forms.Label();
            this.ServicedBy = new System.Windows.Forms.Label();
            this.btnCommission = new System.Windows.Forms.Button();
            this.btnService = new System.Windows.Forms.Button();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblPanelVersion = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblSerialNo = new System.Windows.Forms.Label();
            this.lblInterface = new System.Windows.Forms.Label();
            this.lblMandate = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.pnlService = new System.Windows.Forms.Panel();
            this.lblIndividual = new System.Windows.Forms.Label();
            this.btnCalibrate = new System.Windows.Forms.Button();
            this.lblServicer = new System.Windows.Forms.Label();
            this.lblCommissioner = new System.Windows.Forms.Label();
            this.nmrCalibration = new System.Windows.Forms.NumericUpDown();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDisinfector = new System.Windows.Forms.Label();
            this.txtTimer = new System.Windows.Forms.TextBox();
            this.lblDisinfectedWhen = new System.Windows.Forms.Label();
            this.txtSending = new System.Windows.Forms.TextBox();
            this.lblBy = new System.Windows.Forms.Label();
            this.lblLastDisinfection = new System.Windows.Forms.Label();
            this.lblHint = new System.Windows.Forms.Label();
            this.txtLight = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnLog = new System.Windows.Forms.Button();
            this.btnTrigger = new System.Windows.Forms.Button();
            this.btnArm = new System.Windows.Forms.Button();
            this.pnlDisinfection = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pnlValveLog = new System.Windows.Forms.Panel();
            this.lblHoursSince = new System.Windows.Forms.Label();
            this.lblDaysSince = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblTotalMins = new System.Windows.Forms.Label();
            this.lblActivations = new System.Windows.Forms.Label();
            this.lblStepPulses = new System.Windows.Forms.Label();
            this.lblStepperPulses = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblHoursUsed = new System.Windows.Forms.Label();
            this.lblDaysLastUsed = new System.Windows.Forms.Label();
            this.lblSinceLastDisinfect = new System.Windows.Forms.Label();
            this.lblHoursDisinfected = new System.Windows.Forms.Label();
            this.lblDaysDisinfected = new System.Windows.Forms.Label();
            this.lblMinutesOn = new System.Windows.Forms.Label();
            this.lblValveOn = new System.Windows.Forms.Label();
            this.lblUsage = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblErrorReason = new System.Windows.Forms.Label();
            this.btnHelpOutlet1 = new System.Windows.Forms.Button();
            this.btnHelpOutlet2 = new System.Windows.Forms.Button();
            this.btnHelpEngineer = new System.Windows.Forms.Button();
            this.btnHelpDisinfectConfig = new System.Windows.Forms.Button();
            this.btnHelpDisinfection = new System.Windows.Forms.Button();
            this.btnHelpValve = new System.Windows.Forms.Button();
            this.btnHelpUsage = new System.Windows.Forms.Button();
            this.lblEngineer = new System.Windows.Forms.Label();
            lblHours = new System.Windows.Forms.Label();
            this.pnlBath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlow2Secs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlow2Mins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOutlet2Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOutlet2Default)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOutlet2Max)).BeginInit();
            this.pnlValve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWaitDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWaitHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlushTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlushTemp)).BeginInit();
            this.pnlDisinfectionConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrLowerTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrMaxTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrUpperTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWarmupTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrLowerTime)).BeginInit();
            this.pnlShower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlow1Mins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlow1Secs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOutlet1Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOutlet1Default)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOutlet1Max)).BeginInit();
            this.pnlInfo.SuspendLayout();
            this.pnlService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrCalibration)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.pnlDisinfection.SuspendLayout();
            this.pnlValveLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHours
            // 
            resources.ApplyResources(lblHours, "lblHours");
            lblHours.Name = "lblHours";
            // 
            // pnlBath
            // 
            this.pnlBath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlBath.Controls.Add(this.btnHelpOutlet2);
            this.pnlBath.Controls.Add(this.lblSetpoints2);
            this.pnlBath.Controls.Add(this.lblSecs2);
            this.pnlBath.Controls.Add(this.lblMins2);
            this.pnlBath.Controls.Add(this.lblFlowTime2);
            this.pnlBath.Controls.Add(this.lblOptions2);
            this.pnlBath.Controls.Add(this.lblMin2);
            this.pnlBath.Controls.Add(this.lblDefault2);
            this.pnlBath.Controls.Add(this.lblMax2);
            this.pnlBath.Controls.Add(this.lblOutlet2);
            this.pnlBath.Controls.Add(this.nmrFlow2Secs);
            this.pnlBath.Controls.Add(this.nmrFlow2Mins);
            this.pnlBath.Controls.Add(this.chkDutyFlush2);
            this.pnlBath.Controls.Add(this.chkDisinfect2);
            this.pnlBath.Controls.Add(this.chkFullCold2);
            this.pnlBath.Controls.Add(this.nmrOutlet2Min);
            this.pnlBath.Controls.Add(this.nmrOutlet2Default);
            this.pnlBath.Controls.Add(this.nmrOutlet2Max);
            resources.ApplyResources(this.pnlBath, "pnlBath");
            this.pnlBath.Name = "pnlBath";
            // 
            // lblSetpoints2
            // 
            resources.ApplyResources(this.lblSetpoints2, "lblSetpoints2");
            this.lblSetpoints2.Name = "lblSetpoints2";
            // 
            // lblSecs2
            // 
            resources.ApplyResources(this.lblSecs2, "lblSecs2");
            this.lblSecs2.Name = "lblSecs2";
            // 
            // lblMins2
            // 
            resources.ApplyResources(this.lblMins2, "lblMins2");
            this.lblMins2.Name = "lblMins2";
            // 
            // lblFlowTime2
            // 
            resources.ApplyResources(this.lblFlowTime2, "lblFlowTime2");
            this.lblFlowTime2.Name = "lblFlowTime2";
            // 
            // lblOptions2
            // 
            resources.ApplyResources(this.lblOptions2, "lblOptions2");
            this.lblOptions2.Name = "lblOptions2";
            // 
            // lblMin2
            // 
            resources.ApplyResources(this.lblMin2, "lblMin2");
            this.lblMin2.Name = "lblMin2";
            // 
            // lblDefault2
            // 
            resources.ApplyResources(this.lblDefault2, "lblDefault2");
            this.lblDefault2.Name = "lblDefault2";
            // 
            // lblMax2
            // 
            resources.ApplyResources(this.lblMax2, "lblMax2");
            this.lblMax2.Name = "lblMax2";
            // 
            // lblOutlet2
            // 
            resources.ApplyResources(this.lblOutlet2, "lblOutlet2");
            this.lblOutlet2.Name = "lblOutlet2";
            // 
            // nmrFlow2Secs
            // 
            resources.ApplyResources(this.nmrFlow2Secs, "nmrFlow2Secs");
            this.nmrFlow2Secs.Name = "nmrFlow2Secs";
            this.nmrFlow2Secs.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nmrFlow2Secs.ValueChanged += new System.EventHandler(this.nmrFlow2Secs_ValueChanged);
            // 
            // nmrFlow2Mins
            // 
            resources.ApplyResources(this.nmrFlow2Mins, "nmrFlow2Mins");
            this.nmrFlow2Mins.Name = "nmrFlow2Mins";
            // 
            // chkDutyFlush2
            // 
            resources.ApplyResources(this.chkDutyFlush2, "chkDutyFlush2");
            this.chkDutyFlush2.Name = "chkDutyFlush2";
            this.chkDutyFlush2.UseVisualStyleBackColor = true;
            // 
            // chkDisinfect2
            // 
            resources.ApplyResources(this.chkDisinfect2, "chkDisinfect2");
            this.chkDisinfect2.Name = "chkDisinfect2";
            this.chkDisinfect2.UseVisualStyleBackColor = true;
            // 
            // chkFullCold2
            // 
            resources.ApplyResources(this.chkFullCold2, "chkFullCold2");
            this.chkFullCold2.Name = "chkFullCold2";
            this.chkFullCold2.UseVisualStyleBackColor = true;
            // 
            // nmrOutlet2Min
            // 
            resources.ApplyResources(this.nmrOutlet2Min, "nmrOutlet2Min");
            this.nmrOutlet2Min.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmrOutlet2Min.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nmrOutlet2Min.Name = "nmrOutlet2Min";
            this.nmrOutlet2Min.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nmrOutlet2Min.ValueChanged += new System.EventHandler(this.nmrOutlet2Min_ValueChanged);
            // 
            // nmrOutlet2Default
            // 
            resources.ApplyResources(this.nmrOutlet2Default, "nmrOutlet2Default");
            this.nmrOutlet2Default.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmrOutlet2Default.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nmrOutlet2Default.Name = "nmrOutlet2Default";
            this.nmrOutlet2Default.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // nmrOutlet2Max
            // 
            resources.ApplyResources(this.nmrOutlet2Max, "nmrOutlet2Max");
            this.nmrOutlet2Max.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmrOutlet2Max.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nmrOutlet2Max.Name = "nmrOutlet2Max";
            this.nmrOutlet2Max.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmrOutlet2Max.ValueChanged += new System.EventHandler(this.nmrOutlet2Max_ValueChanged);
            // 
            // pnlValve
            // 
            this.pnlValve.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlValve.Controls.Add(this.lblWait);
            this.pnlValve.Controls.Add(this.btnHelpValve);
            this.pnlValve.Controls.Add(this.lblDutyFlush);
            this.pnlValve.Controls.Add(lblHours);
            this.pnlValve.Controls.Add(this.lblDays);
            this.pnlValve.Controls.Add(this.lblFlushTime);
            this.pnlValve.Controls.Add(this.lblFlushTemp);
            this.pnlValve.Controls.Add(this.lblValve);
            this.pnlValve.Controls.Add(this.chkValveDutyFlush);
            this.pnlValve.Controls.Add(this.chkValveDisinfect);
            this.pnlValve.Controls.Add(this.nmrWaitDays);
            this.pnlValve.Controls.Add(this.nmrWaitHours);
            this.pnlValve.Controls.Add(this.nmrFlushTime);
            this.pnlValve.Controls.Add(this.nmrFlushTemp);
            resources.ApplyResources(this.pnlValve, "pnlValve");
            this.pnlValve.Name = "pnlValve";
            // 
            // lblWait
            // 
            resources.ApplyResources(this.lblWait, "lblWait");
            this.lblWait.Name = "lblWait";
            // 
            // lblDutyFlush
            // 
            resources.ApplyResources(this.lblDutyFlush, "lblDutyFlush");
            this.lblDutyFlush.Name = "lblDutyFlush";
            // 
            // lblDays
            // 
            resources.ApplyResources(this.lblDays, "lblDays");
            this.lblDays.Name = "lblDays";
            // 
            // lblFlushTime
            // 
            resources.ApplyResources(this.lblFlushTime, "lblFlushTime");
            this.lblFlushTime.Name = "lblFlushTime";
            // 
            // lblFlushTemp
            // 
            resources.ApplyResources(this.lblFlushTemp, "lblFlushTemp");
            this.lblFlushTemp.Name = "lblFlushTemp";
            // 
            // lblValve
            // 
            resources.ApplyResources(this.lblValve, "lblValve");
            this.lblValve.BackColor = System.Drawing.SystemColors.Control;
            this.lblValve.Name = "lblValve";
            // 
            // chkValveDutyFlush
            // 
            resources.ApplyResources(this.chkValveDutyFlush, "chkValveDutyFlush");
            this.chkValveDutyFlush.Name = "chkValveDutyFlush";
            this.chkValveDutyFlush.UseVisualStyleBackColor = true;
            // 
            // chkValveDisinfect
            // 
            resources.ApplyResources(this.chkValveDisinfect, "chkValveDisinfect");
            this.chkValveDisinfect.Name = "chkValveDisinfect";
            this.chkValveDisinfect.UseVisualStyleBackColor = true;
            // 
            // nmrWaitDays
            // 
            resources.ApplyResources(this.nmrWaitDays, "nmrWaitDays");
            this.nmrWaitDays.Name = "nmrWaitDays";
            // 
            // nmrWaitHours
            // 
            resources.ApplyResources(this.nmrWaitHours, "nmrWaitHours");
            this.nmrWaitHours.Name = "nmrWaitHours";
            this.nmrWaitHours.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmrWaitHours.ValueChanged += new System.EventHandler(this.nmrWaitHours_ValueChanged);
            // 
            // nmrFlushTime
            // 
            resources.ApplyResources(this.nmrFlushTime, "nmrFlushTime");
            this.nmrFlushTime.Name = "nmrFlushTime";
            // 
            // nmrFlushTemp
            // 
            resources.ApplyResources(this.nmrFlushTemp, "nmrFlushTemp");
            this.nmrFlushTemp.Name = "nmrFlushTemp";
            // 
            // pnlDisinfectionConfig
            // 
            this.pnlDisinfectionConfig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDisinfectionConfig.Controls.Add(this.btnHelpDisinfectConfig);
            this.pnlDisinfectionConfig.Controls.Add(this.lblType);
            this.pnlDisinfectionConfig.Controls.Add(this.lblTopTemp);
            this.pnlDisinfectionConfig.Controls.Add(this.lblFlow);
            this.pnlDisinfectionConfig.Controls.Add(this.lblDuration);
            this.pnlDisinfectionConfig.Controls.Add(this.lblWarmup);
            this.pnlDisinfectionConfig.Controls.Add(this.lblMinTime);
            this.pnlDisinfectionConfig.Controls.Add(this.lblMinTemp);
            this.pnlDisinfectionConfig.Controls.Add(this.lblDisinfectConfig);
            this.pnlDisinfectionConfig.Controls.Add(this.chkFlow);
            this.pnlDisinfectionConfig.Controls.Add(this.cboType);
            this.pnlDisinfectionConfig.Controls.Add(this.nmrLowerTemp);
            this.pnlDisinfectionConfig.Controls.Add(this.nmrMaxTime);
            this.pnlDisinfectionConfig.Controls.Add(this.nmrUpperTemp);
            this.pnlDisinfectionConfig.Controls.Add(this.nmrWarmupTime);
            this.pnlDisinfectionConfig.Controls.Add(this.nmrLowerTime);
            resources.ApplyResources(this.pnlDisinfectionConfig, "pnlDisinfectionConfig");
            this.pnlDisinfectionConfig.Name = "pnlDisinfectionConfig";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // lblTopTemp
            // 
            resources.ApplyResources(this.lblTopTemp, "lblTopTemp");
            this.lblTopTemp.Name = "lblTopTemp";
            // 
            // lblFlow
            // 
            resources.ApplyResources(this.lblFlow, "lblFlow");
            this.lblFlow.Name = "lblFlow";
            // 
            // lblDuration
            // 
            resources.ApplyResources(this.lblDuration, "lblDuration");
            this.lblDuration.Name = "lblDuration";
            // 
            // lblWarmup
            // 
            resources.ApplyResources(this.lblWarmup, "lblWarmup");
            this.lblWarmup.Name = "lblWarmup";
            // 
            // lblMinTime
            // 
            resources.ApplyResources(this.lblMinTime, "lblMinTime");
            this.lblMinTime.Name = "lblMinTime";
            // 
            // lblMinTemp
            // 
            resources.ApplyResources(this.lblMinTemp, "lblMinTemp");
            this.lblMinTemp.Name = "lblMinTemp";
            // 
            // lblDisinfectConfig
            // 
            resources.ApplyResources(this.lblDisinfectConfig, "lblDisinfectConfig");
            this.lblDisinfectConfig.Name = "lblDisinfectConfig";
            // 
            // chkFlow
            // 
            resources.ApplyResources(this.chkFlow, "chkFlow");
            this.chkFlow.Name = "chkFlow";
            this.chkFlow.UseVisualStyleBackColor = true;
            // 
            // cboType
            // 
            this.cboType.FormattingEnabled = true;
            resources.ApplyResources(this.cboType, "cboType");
            this.cboType.Name = "cboType";
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // nmrLowerTemp
            // 
            resources.ApplyResources(this.nmrLowerTemp, "nmrLowerTemp");
            this.nmrLowerTemp.Name = "nmrLowerTemp";
            this.nmrLowerTemp.ValueChanged += new System.EventHandler(this.nmrLowerTemp_ValueChanged);
            // 
            // nmrMaxTime
            // 
            resources.ApplyResources(this.nmrMaxTime, "nmrMaxTime");
            this.nmrMaxTime.Name = "nmrMaxTime";
            this.nmrMaxTime.ValueChanged += new System.EventHandler(this.nmrMaxTime_ValueChanged);
            // 
            // nmrUpperTemp
            // 
            resources.ApplyResources(this.nmrUpperTemp, "nmrUpperTemp");
            this.nmrUpperTemp.Name = "nmrUpperTemp";
            this.nmrUpperTemp.ValueChanged += new System.EventHandler(this.nmrUpperTemp_ValueChanged);
            // 
            // nmrWarmupTime
            // 
            resources.ApplyResources(this.nmrWarmupTime, "nmrWarmupTime");
            this.nmrWarmupTime.Name = "nmrWarmupTime";
            this.nmrWarmupTime.ValueChanged += new System.EventHandler(this.nmrWarmupTime_ValueChanged);
            // 
            // nmrLowerTime
            // 
            resources.ApplyResources(this.nmrLowerTime, "nmrLowerTime");
            this.nmrLowerTime.Name = "nmrLowerTime";
            this.nmrLowerTime.ValueChanged += new System.EventHandler(this.nmrLowerTime_ValueChanged);
            // 
            // pnlShower
            // 
            this.pnlShower.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlShower.Controls.Add(this.btnHelpOutlet1);
            this.pnlShower.Controls.Add(this.lblOptions);
            this.pnlShower.Controls.Add(this.chkDutyFlush);
            this.pnlShower.Controls.Add(this.lblFlowTime);
            this.pnlShower.Controls.Add(this.chkDisinfect);
            this.pnlShower.Controls.Add(this.chkFullCold);
            this.pnlShower.Controls.Add(this.lblSetpoints);
            this.pnlShower.Controls.Add(this.lblSecs);
            this.pnlShower.Controls.Add(this.lblMins);
            this.pnlShower.Controls.Add(this.lblMin);
            this.pnlShower.Controls.Add(this.lblDefault);
            this.pnlShower.Controls.Add(this.lblMax);
            this.pnlShower.Controls.Add(this.lblOutlet1);
            this.pnlShower.Controls.Add(this.nmrFlow1Mins);
            this.pnlShower.Controls.Add(this.nmrFlow1Secs);
            this.pnlShower.Controls.Add(this.nmrOutlet1Min);
            this.pnlShower.Controls.Add(this.nmrOutlet1Default);
            this.pnlShower.Controls.Add(this.nmrOutlet1Max);
            resources.ApplyResources(this.pnlShower, "pnlShower");
            this.pnlShower.Name = "pnlShower";
            // 
            // lblOptions
            // 
            resources.ApplyResources(this.lblOptions, "lblOptions");
            this.lblOptions.Name = "lblOptions";
            // 
            // chkDutyFlush
            // 
            resources.ApplyResources(this.chkDutyFlush, "chkDutyFlush");
            this.chkDutyFlush.Name = "chkDutyFlush";
            this.chkDutyFlush.UseVisualStyleBackColor = true;
            // 
            // lblFlowTime
            // 
            resources.ApplyResources(this.lblFlowTime, "lblFlowTime");
            this.lblFlowTime.Name = "lblFlowTime";
            // 
            // chkDisinfect
            // 
            resources.ApplyResources(this.chkDisinfect, "chkDisinfect");
            this.chkDisinfect.Name = "chkDisinfect";
            this.chkDisinfect.UseVisualStyleBackColor = true;
            // 
            // chkFullCold
            // 
            resources.ApplyResources(this.chkFullCold, "chkFullCold");
            this.chkFullCold.Name = "chkFullCold";
            this.chkFullCold.UseVisualStyleBackColor = true;
            // 
            // lblSetpoints
            // 
            resources.ApplyResources(this.lblSetpoints, "lblSetpoints");
            this.lblSetpoints.Name = "lblSetpoints";
            // 
            // lblSecs
            // 
            resources.ApplyResources(this.lblSecs, "lblSecs");
            this.lblSecs.Name = "lblSecs";
            // 
            // lblMins
            // 
            resources.ApplyResources(this.lblMins, "lblMins");
            this.lblMins.Name = "lblMins";
            // 
            // lblMin
            // 
            resources.ApplyResources(this.lblMin, "lblMin");
            this.lblMin.Name = "lblMin";
            // 
            // lblDefault
            // 
            resources.ApplyResources(this.lblDefault, "lblDefault");
            this.lblDefault.Name = "lblDefault";
            // 
            // lblMax
            // 
            resources.ApplyResources(this.lblMax, "lblMax");
            this.lblMax.Name = "lblMax";
            // 
            // lblOutlet1
            // 
            resources.ApplyResources(this.lblOutlet1, "lblOutlet1");
            this.lblOutlet1.Name = "lblOutlet1";
            // 
            // nmrFlow1Mins
            // 
            resources.ApplyResources(this.nmrFlow1Mins, "nmrFlow1Mins");
            this.nmrFlow1Mins.Name = "nmrFlow1Mins";
            // 
            // nmrFlow1Secs
            // 
            resources.ApplyResources(this.nmrFlow1Secs, "nmrFlow1Secs");
            this.nmrFlow1Secs.Name = "nmrFlow1Secs";
            this.nmrFlow1Secs.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nmrFlow1Secs.ValueChanged += new System.EventHandler(this.nmrFlow1Secs_ValueChanged);
            // 
            // nmrOutlet1Min
            // 
            resources.ApplyResources(this.nmrOutlet1Min, "nmrOutlet1Min");
            this.nmrOutlet1Min.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmrOutlet1Min.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nmrOutlet1Min.Name = "nmrOutlet1Min";
            this.nmrOutlet1Min.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nmrOutlet1Min.ValueChanged += new System.EventHandler(this.nmrOutlet1Min_ValueChanged);
            // 
            // nmrOutlet1Default
            // 
            resources.ApplyResources(this.nmrOutlet1Default, "nmrOutlet1Default");
            this.nmrOutlet1Default.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmrOutlet1Default.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nmrOutlet1Default.Name = "nmrOutlet1Default";
            this.nmrOutlet1Default.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // nmrOutlet1Max
            // 
            resources.ApplyResources(this.nmrOutlet1Max, "nmrOutlet1Max");
            this.nmrOutlet1Max.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmrOutlet1Max.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nmrOutlet1Max.Name = "nmrOutlet1Max";
            this.nmrOutlet1Max.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmrOutlet1Max.ValueChanged += new System.EventHandler(this.nmrOutlet1Max_ValueChanged);
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            resources.ApplyResources(this.btnWrite, "btnWrite");
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // txtStatus
            // 
            resources.ApplyResources(this.txtStatus, "txtStatus");
            this.txtStatus.Name = "txtStatus";
            // 
            // lblHeading
            // 
            resources.ApplyResources(this.lblHeading, "lblHeading");
            this.lblHeading.Name = "lblHeading";
            // 
            // lblValveType
            // 
            resources.ApplyResources(this.lblValveType, "lblValveType");
            this.lblValveType.Name = "lblValveType";
            // 
            // cboValveType
            // 
            this.cboValveType.FormattingEnabled = true;
            resources.ApplyResources(this.cboValveType, "cboValveType");
            this.cboValveType.Name = "cboValveType";
            this.cboValveType.SelectedIndexChanged += new System.EventHandler(this.cboValveType_SelectedIndexChanged);
            // 
            // lblCalibration
            // 
            resources.ApplyResources(this.lblCalibration, "lblCalibration");
            this.lblCalibration.Name = "lblCalibration";
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            // 
            // lblCommissioned
            // 
            resources.ApplyResources(this.lblCommissioned, "lblCommissioned");
            this.lblCommissioned.Name = "lblCommissioned";
            // 
            // ServicedBy
            // 
            resources.ApplyResources(this.ServicedBy, "ServicedBy");
            this.ServicedBy.Name = "ServicedBy";
            // 
            // btnCommission
            // 
            resources.ApplyResources(this.btnCommission, "btnCommission");
            this.btnCommission.Name = "btnCommission";
            this.btnCommission.UseVisualStyleBackColor = true;
            this.btnCommission.Click += new System.EventHandler(this.btnCommission_Click);
            // 
            // btnService
            // 
            resources.ApplyResources(this.btnService, "btnService");
            this.btnService.Name = "btnService";
            this.btnService.UseVisualStyleBackColor = true;
            this.btnService.Click += new System.EventHandler(this.btnService_Click);
            // 
            // pnlInfo
            // 
            this.pnlInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlInfo.Controls.Add(this.lblInfo);
            this.pnlInfo.Controls.Add(this.lblPanelVersion);
            this.pnlInfo.Controls.Add(this.lblDate);
            this.pnlInfo.Controls.Add(this.lblFirmware);
            this.pnlInfo.Controls.Add(this.lblSerial);
            this.pnlInfo.Controls.Add(this.lblSerialNo);
            this.pnlInfo.Controls.Add(this.lblInterface);
            this.pnlInfo.Controls.Add(this.lblMandate);
            this.pnlInfo.Controls.Add(this.lblVersion);
            resources.ApplyResources(this.pnlInfo, "pnlInfo");
            this.pnlInfo.Name = "pnlInfo";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // lblPanelVersion
            // 
            resources.ApplyResources(this.lblPanelVersion, "lblPanelVersion");
            this.lblPanelVersion.Name = "lblPanelVersion";
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // lblFirmware
            // 
            resources.ApplyResources(this.lblFirmware, "lblFirmware");
            this.lblFirmware.Name = "lblFirmware";
            // 
            // lblSerial
            // 
            resources.ApplyResources(this.lblSerial, "lblSerial");
            this.lblSerial.Name = "lblSerial";
            // 
            // lblSerialNo
            // 
            resources.ApplyResources(this.lblSerialNo, "lblSerialNo");
            this.lblSerialNo.Name = "lblSerialNo";
            // 
            // lblInterface
            // 
            resources.ApplyResources(this.lblInterface, "lblInterface");
            this.lblInterface.Name = "lblInterface";
            // 
            // lblMandate
            // 
            resources.ApplyResources(this.lblMandate, "lblMandate");
            this.lblMandate.Name = "lblMandate";
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // pnlService
            // 
            this.pnlService.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlService.Controls.Add(this.lblEngineer);
            this.pnlService.Controls.Add(this.btnHelpEngineer);
            this.pnlService.Controls.Add(this.lblIndividual);
            this.pnlService.Controls.Add(this.btnCalibrate);
            this.pnlService.Controls.Add(this.lblServicer);
            this.pnlService.Controls.Add(this.lblCommissioner);
            this.pnlService.Controls.Add(this.nmrCalibration);
            this.pnlService.Controls.Add(this.txtLocation);
            this.pnlService.Controls.Add(this.btnService);
            this.pnlService.Controls.Add(this.btnCommission);
            this.pnlService.Controls.Add(this.ServicedBy);
            this.pnlService.Controls.Add(this.lblCommissioned);
            this.pnlService.Controls.Add(this.lblLocation);
            this.pnlService.Controls.Add(this.lblCalibration);
            resources.ApplyResources(this.pnlService, "pnlService");
            this.pnlService.Name = "pnlService";
            // 
            // lblIndividual
            // 
            resources.ApplyResources(this.lblIndividual, "lblIndividual");
            this.lblIndividual.Name = "lblIndividual";
            // 
            // btnCalibrate
            // 
            resources.ApplyResources(this.btnCalibrate, "btnCalibrate");
            this.btnCalibrate.Name = "btnCalibrate";
            this.btnCalibrate.UseVisualStyleBackColor = true;
            this.btnCalibrate.Click += new System.EventHandler(this.btnCalibrate_Click);
            // 
            // lblServicer
            // 
            resources.ApplyResources(this.lblServicer, "lblServicer");
            this.lblServicer.Name = "lblServicer";
            // 
            // lblCommissioner
            // 
            resources.ApplyResources(this.lblCommissioner, "lblCommissioner");
            this.lblCommissioner.Name = "lblCommissioner";
            // 
            // nmrCalibration
            // 
            resources.ApplyResources(this.nmrCalibration, "nmrCalibration");
            this.nmrCalibration.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nmrCalibration.Name = "nmrCalibration";
            // 
            // txtLocation
            // 
            resources.ApplyResources(this.txtLocation, "txtLocation");
            this.txtLocation.Name = "txtLocation";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.mnuFileSave,
            this.toolStripSeparator1,
            this.mnuExit});
            this.fileMenu.Name = "fileMenu";
            resources.ApplyResources(this.fileMenu, "fileMenu");
            // 
            // openToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.mnuFileOpen_Click);
            // 
            // mnuFileSave
            // 
            resources.ApplyResources(this.mnuFileSave, "mnuFileSave");
            this.mnuFileSave.Name = "mnuFileSave";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            resources.ApplyResources(this.mnuAbout, "mnuAbout");
            // 
            // lblDisinfector
            // 
            resources.ApplyResources(this.lblDisinfector, "lblDisinfector");
            this.lblDisinfector.Name = "lblDisinfector";
            // 
            // txtTimer
            // 
            resources.ApplyResources(this.txtTimer, "txtTimer");
            this.txtTimer.Name = "txtTimer";
            // 
            // lblDisinfectedWhen
            // 
            resources.ApplyResources(this.lblDisinfectedWhen, "lblDisinfectedWhen");
            this.lblDisinfectedWhen.Name = "lblDisinfectedWhen";
            // 
            // txtSending
            // 
            resources.ApplyResources(this.txtSending, "txtSending");
            this.txtSending.Name = "txtSending";
            // 
            // lblBy
            // 
            resources.ApplyResources(this.lblBy, "lblBy");
            this.lblBy.Name = "lblBy";
            // 
            // lblLastDisinfection
            // 
            resources.ApplyResources(this.lblLastDisinfection, "lblLastDisinfection");
            this.lblLastDisinfection.Name = "lblLastDisinfection";
            // 
            // lblHint
            // 
            resources.ApplyResources(this.lblHint, "lblHint");
            this.lblHint.Name = "lblHint";
            // 
            // txtLight
            // 
            resources.ApplyResources(this.txtLight, "txtLight");
            this.txtLight.Name = "txtLight";
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnLog
            // 
            resources.ApplyResources(this.btnLog, "btnLog");
            this.btnLog.Name = "btnLog";
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnTrigger
            // 
            resources.ApplyResources(this.btnTrigger, "btnTrigger");
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.UseVisualStyleBackColor = true;
            this.btnTrigger.Click += new System.EventHandler(this.btnTrigger_Click);
            // 
            // btnArm
            // 
            resources.ApplyResources(this.btnArm, "btnArm");
            this.btnArm.Name = "btnArm";
            this.btnArm.UseVisualStyleBackColor = true;
            this.btnArm.Click += new System.EventHandler(this.btnArm_Click);
            // 
            // pnlDisinfection
            // 
            this.pnlDisinfection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDisinfection.Controls.Add(this.btnHelpDisinfection);
            this.pnlDisinfection.Controls.Add(this.label2);
            this.pnlDisinfection.Controls.Add(this.lblDisinfectedWhen);
            this.pnlDisinfection.Controls.Add(this.lblDisinfector);
            this.pnlDisinfection.Controls.Add(this.txtTimer);
            this.pnlDisinfection.Controls.Add(this.txtSending);
            this.pnlDisinfection.Controls.Add(this.lblBy);
            this.pnlDisinfection.Controls.Add(this.lblLastDisinfection);
            this.pnlDisinfection.Controls.Add(this.lblHint);
            this.pnlDisinfection.Controls.Add(this.txtLight);
            this.pnlDisinfection.Controls.Add(this.btnClear);
            this.pnlDisinfection.Controls.Add(this.btnLog);
            this.pnlDisinfection.Controls.Add(this.btnTrigger);
            this.pnlDisinfection.Controls.Add(this.btnArm);
            resources.ApplyResources(this.pnlDisinfection, "pnlDisinfection");
            this.pnlDisinfection.Name = "pnlDisinfection";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // pnlValveLog
            // 
            this.pnlValveLog.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlValveLog.Controls.Add(this.btnHelpUsage);
            this.pnlValveLog.Controls.Add(this.lblHoursSince);
            this.pnlValveLog.Controls.Add(this.lblDaysSince);
            this.pnlValveLog.Controls.Add(this.lblNumber);
            this.pnlValveLog.Controls.Add(this.lblTotalMins);
            this.pnlValveLog.Controls.Add(this.lblActivations);
            this.pnlValveLog.Controls.Add(this.lblStepPulses);
            this.pnlValveLog.Controls.Add(this.lblStepperPulses);
            this.pnlValveLog.Controls.Add(this.label7);
            this.pnlValveLog.Controls.Add(this.lblHoursUsed);
            this.pnlValveLog.Controls.Add(this.lblDaysLastUsed);
            this.pnlValveLog.Controls.Add(this.lblSinceLastDisinfect);
            this.pnlValveLog.Controls.Add(this.lblHoursDisinfected);
            this.pnlValveLog.Controls.Add(this.lblDaysDisinfected);
            this.pnlValveLog.Controls.Add(this.lblMinutesOn);
            this.pnlValveLog.Controls.Add(this.lblValveOn);
            this.pnlValveLog.Controls.Add(this.lblUsage);
            resources.ApplyResources(this.pnlValveLog, "pnlValveLog");
            this.pnlValveLog.Name = "pnlValveLog";
            // 
            // lblHoursSince
            // 
            resources.ApplyResources(this.lblHoursSince, "lblHoursSince");
            this.lblHoursSince.Name = "lblHoursSince";
            // 
            // lblDaysSince
            // 
            resources.ApplyResources(this.lblDaysSince, "lblDaysSince");
            this.lblDaysSince.Name = "lblDaysSince";
            // 
            // lblNumber
            // 
            resources.ApplyResources(this.lblNumber, "lblNumber");
            this.lblNumber.Name = "lblNumber";
            // 
            // lblTotalMins
            // 
            resources.ApplyResources(this.lblTotalMins, "lblTotalMins");
            this.lblTotalMins.Name = "lblTotalMins";
            // 
            // lblActivations
            // 
            resources.ApplyResources(this.lblActivations, "lblActivations");
            this.lblActivations.Name = "lblActivations";
            // 
            // lblStepPulses
            // 
            this.lblStepPulses.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblStepPulses, "lblStepPulses");
            this.lblStepPulses.Name = "lblStepPulses";
            // 
            // lblStepperPulses
            // 
            resources.ApplyResources(this.lblStepperPulses, "lblStepperPulses");
            this.lblStepperPulses.Name = "lblStepperPulses";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblHoursUsed
            // 
            this.lblHoursUsed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblHoursUsed, "lblHoursUsed");
            this.lblHoursUsed.Name = "lblHoursUsed";
            // 
            // lblDaysLastUsed
            // 
            this.lblDaysLastUsed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblDaysLastUsed, "lblDaysLastUsed");
            this.lblDaysLastUsed.Name = "lblDaysLastUsed";
            // 
            // lblSinceLastDisinfect
            // 
            resources.ApplyResources(this.lblSinceLastDisinfect, "lblSinceLastDisinfect");
            this.lblSinceLastDisinfect.Name = "lblSinceLastDisinfect";
            // 
            // lblHoursDisinfected
            // 
            this.lblHoursDisinfected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblHoursDisinfected, "lblHoursDisinfected");
            this.lblHoursDisinfected.Name = "lblHoursDisinfected";
            // 
            // lblDaysDisinfected
            // 
            this.lblDaysDisinfected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblDaysDisinfected, "lblDaysDisinfected");
            this.lblDaysDisinfected.Name = "lblDaysDisinfected";
            // 
            // lblMinutesOn
            // 
            this.lblMinutesOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblMinutesOn, "lblMinutesOn");
            this.lblMinutesOn.Name = "lblMinutesOn";
            // 
            // lblValveOn
            // 
            this.lblValveOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblValveOn, "lblValveOn");
            this.lblValveOn.Name = "lblValveOn";
            // 
            // lblUsage
            // 
            resources.ApplyResources(this.lblUsage, "lblUsage");
            this.lblUsage.Name = "lblUsage";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblErrorReason
            // 
            resources.ApplyResources(this.lblErrorReason, "lblErrorReason");
            this.lblErrorReason.Name = "lblErrorReason";
            // 
            // btnHelpOutlet1
            // 
            resources.ApplyResources(this.btnHelpOutlet1, "btnHelpOutlet1");
            this.btnHelpOutlet1.ForeColor = System.Drawing.Color.Blue;
            this.btnHelpOutlet1.Name = "btnHelpOutlet1";
            this.btnHelpOutlet1.UseVisualStyleBackColor = true;
            // 
            // btnHelpOutlet2
            // 
            resources.ApplyResources(this.btnHelpOutlet2, "btnHelpOutlet2");
            this.btnHelpOutlet2.ForeColor = System.Drawing.Color.Blue;
            this.btnHelpOutlet2.Name = "btnHelpOutlet2";
            this.btnHelpOutlet2.UseVisualStyleBackColor = true;
            // 
            // btnHelpEngineer
            // 
            resources.ApplyResources(this.btnHelpEngineer, "btnHelpEngineer");
            this.btnHelpEngineer.ForeColor = System.Drawing.Color.Blue;
            this.btnHelpEngineer.Name = "btnHelpEngineer";
            this.btnHelpEngineer.UseVisualStyleBackColor = true;
            // 
            // btnHelpDisinfectConfig
            // 
            resources.ApplyResources(this.btnHelpDisinfectConfig, "btnHelpDisinfectConfig");
            this.btnHelpDisinfectConfig.ForeColor = System.Drawing.Color.Blue;
            this.btnHelpDisinfectConfig.Name = "btnHelpDisinfectConfig";
            this.btnHelpDisinfectConfig.UseVisualStyleBackColor = true;
            // 
            // btnHelpDisinfection
            // 
            resources.ApplyResources(this.btnHelpDisinfection, "btnHelpDisinfection");
            this.btnHelpDisinfection.ForeColor = System.Drawing.Color.Blue;
            this.btnHelpDisinfection.Name = "btnHelpDisinfection";
            this.btnHelpDisinfection.UseVisualStyleBackColor = true;
            // 
            // btnHelpValve
            // 
            resources.ApplyResources(this.btnHelpValve, "btnHelpValve");
            this.btnHelpValve.ForeColor = System.Drawing.Color.Blue;
            this.btnHelpValve.Name = "btnHelpValve";
            this.btnHelpValve.UseVisualStyleBackColor = true;
            // 
            // btnHelpUsage
            // 
            resources.ApplyResources(this.btnHelpUsage, "btnHelpUsage");
            this.btnHelpUsage.ForeColor = System.Drawing.Color.Blue;
            this.btnHelpUsage.Name = "btnHelpUsage";
            this.btnHelpUsage.UseVisualStyleBackColor = true;
            // 
            // lblEngineer
            // 
            resources.ApplyResources(this.lblEngineer, "lblEngineer");
            this.lblEngineer.Name = "lblEngineer";
            // 
            // Recipe_Saturn
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblErrorReason);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pnlValveLog);
            this.Controls.Add(this.pnlDisinfection);
            this.Controls.Add(this.pnlService);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.cboValveType);
            this.Controls.Add(this.lblValveType);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.pnlShower);
            this.Controls.Add(this.pnlDisinfectionConfig);
            this.Controls.Add(this.pnlValve);
            this.Controls.Add(this.pnlBath);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Recipe_Saturn";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Recipe_Saturn_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Recipe_Saturn_FormClosed);
            this.pnlBath.ResumeLayout(false);
            this.pnlBath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlow2Secs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlow2Mins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOutlet2Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOutlet2Default)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOutlet2Max)).EndInit();
            this.pnlValve.ResumeLayout(false);
            this.pnlValve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWaitDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWaitHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlushTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlushTemp)).EndInit();
            this.pnlDisinfectionConfig.ResumeLayout(false);
            this.pnlDisinfectionConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrLowerTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrMaxTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrUpperTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrWarmupTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrLowerTime)).EndInit();
            this.pnlShower.ResumeLayout(false);
            this.pnlShower.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlow1Mins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrFlow1Secs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOutlet1Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOutlet1Default)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrOutlet1Max)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.pnlService.ResumeLayout(false);
            this.pnlService.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrCalibration)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.pnlDisinfection.ResumeLayout(false);
            this.pnlDisinfection.PerformLayout();
            this.pnlValveLog.ResumeLayout(false);
            this.pnlValveLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }	
		
	}
}
