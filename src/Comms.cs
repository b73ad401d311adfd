/*
 * Exchanges data with a valve over an IrDA link. It finds the first device in range, identifies it
 * as Saturn or Titan from its name prefix, connects, reads a 75-byte header packet, then sends
 * either a 3-byte read request or a full write packet and collects the reply into a 150-byte
 * buffer. fetchData and sendData load shared static buffers and flags, then call ListenerThread
 * directly on the caller's thread; afterwards fetchData slices a complete valve read into static
 * arrays exposed through the properties. Because the state is static, every instance sees the last
 * exchange's results.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Net.Sockets;
using InTheHand.Net;
using InTheHand.Net.Sockets;

namespace TalvoVio
{
    class Comms
    {
        private static System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
        /// <summary>
        /// Localized message-box texts are looked up by key in the embedded
        /// "TalvoVio.WinFormStrings" resources of this assembly.
        /// </summary>
        private static ResourceManager LocRM = new ResourceManager("TalvoVio.WinFormStrings", assembly);
        /// <summary>
        /// Model codes stored in valveID, chosen in ListenerThread from the discovered device's
        /// name prefix.
        /// </summary>
        public const byte SATURN = 1;
        public const byte TITAN = 2;
        private readonly string NewLine = Environment.NewLine;
        /// <summary>
        /// Saturn volatile settings, filled from reply bytes 0-7; the valveConfig and
        /// volatileValveData properties both expose this same array.
        /// </summary>
        private static byte[] valveVolatileData = new byte[10];
        private static byte[] showerData = new byte[12];
        private static byte[] bathData = new byte[13];
        private static byte[] interfaceData = new byte[5];
        /// <summary>
        /// Titan outlet configuration, filled from reply bytes 0-7.
        /// </summary>
        private static byte[] noOutletConfig = new byte[8];
        private static byte[] recirculationData = new byte[12];
        private static byte[] valveStat = new byte[2];
        private static byte[] valvePrimary = new byte[9];
        /// <summary>
        /// Holds 16 bytes; a Saturn read fills only the first 15, so the last byte keeps whatever
        /// it held before.
        /// </summary>
        private static byte[] location = new byte[16];
        private static byte[] serviceData = new byte[4];
        private static byte[] serviceMan = new byte[2];
        private static byte[] commissionData = new byte[4];
        private static byte[] disinfectConfig = new byte[35];
        private static byte[] disinfectData = new byte[4];
        private static byte[] disinfectMan = new byte[2];
        private static byte[] disinfectTemperature = new byte[2];
        /// <summary>
        /// Replaced by the 75-byte header packet that ListenerThread reads on each connection.
        /// Bytes 0-3 hold the serial number, 8-9 the type, 10-11 the version and 12-13 the usage
        /// value or the 0xAA55 stacking marker, all big-endian; byte 28 holds the stack count.
        /// </summary>
        private static byte[] valvePermanentData = new byte[31];
        private static int UsageData;
        private static int Type;
        private static int Version;
        private static string strLocale;
        private int numBytesRead;
        private InTheHand.Net.Sockets.IrDAClient m_cli;
        private InTheHand.Net.Sockets.IrDADeviceInfo[] m_devices;
        /// <summary>
        /// One IrDA packet; the 150-byte buffer holds two of them back to back.
        /// </summary>
        private const int IrDA_DATA_PACKET_LENGTH = 75;
        private const int FOUR_SECONDS = 4000;
        private static byte[] bytes;            // Data received from the IrDA link.
        private static byte[] secondByte;       // Data which is expected to contain the second half of the received data.
        private static byte[] buffer;           // The final 150 bytes of received data.
        /// <summary>
        /// First byte of a read request; it selects whether ListenerThread reads extra packets. It
        /// is zero for writes.
        /// </summary>
        private static int readCode;
        private static bool success;
        private static int accessLevel;
        private static int userID;
        private static int serialNo;
        private static int valveID;
        /// <summary>
        /// True makes ListenerThread send the whole bytes array with the WRITE bit set; false sends
        /// only the 3-byte read request.
        /// </summary>
        private static bool readWrite;
        private static byte calData;
        /// <summary>
        /// WRITE and ERROR share 0x80. WRITE is ORed into the outgoing first byte, while ERROR is
        /// compared against the reply's first byte.
        /// </summary>
        private const byte WRITE = 0x80, READ_LENGTH = 0x03, ERROR = 0x80, READ_VALVE = 0x01, COMPLETE = 0x00;
        static System.IO.BinaryReader streamR;
        static System.IO.BinaryWriter streamW;

        /// <summary>
        /// A Windows Forms timer raises Tick through the UI message loop, so it can only fire while
        /// that loop is running.
        /// </summary>
        private Timer commsTimer = new Timer();
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessageWin32(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);
        [System.Runtime.InteropServices.DllImport("coredll.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessageWinCE(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The 150-byte array that ListenerThread fills. Every exchange replaces it, so a reference
        /// taken earlier keeps the old data.
        /// </summary>
        public static byte[] totalData
        {
            get { return buffer; }
            set { buffer = value; }
        }

        /// <summary>
        /// Set only by the two-argument constructor.
        /// </summary>
        public static int user
        {
            get { return userID; }
        }

        public static string strLocation
        {
            get { return strLocale; }
            set { strLocale = value; }
        }

        public static byte[] permanentData
        {
            get { return valvePermanentData; }
            set { valvePermanentData = value; }
        }

        public static byte[] valveConfig
        {
            get { return valveVolatileData; }
            set { valveVolatileData = value; }
        }

        public static byte[] valveStatus
        {
            get { return valveStat; }
            set { valveStat = value; }
        }

        public static byte[] outlet
        {
            get { return noOutletConfig; }
            set { noOutletConfig = value; }
        }

        /// <summary>
        /// Saturn takes this from reply byte 38, Titan from reply byte 20.
        /// </summary>
        public static byte calibration
        {
            get { return calData; }
            set { calData = value; }
        }

        public static byte[] valvePrimaryData
        {
            get { return valvePrimary; }
            set { valvePrimary = value; }
        }

        public static byte[] serviceDate
        {
            get { return serviceData; }
            set { serviceData = value; }
        }

        public static byte[] serviceID
        {
            get { return serviceMan; }
            set { serviceMan = value; }
        }

        public static byte[] disinfectDate
        {
            get { return disinfectData; }
            set { disinfectData = value; }
        }

        public static byte[] disinfectID
        {
            get { return disinfectMan; }
            set { disinfectMan = value; }
        }

        public static byte[] disinfectTemp
        {
            get { return disinfectTemperature; }
            set { disinfectTemperature = value; }
        }

        public static byte[] locality
        {
            get { return location; }
            set { location = value; }
        }

        public static byte[] commissionDate
        {
            get { return commissionData; }
            set { commissionData = value; }
        }

        /// <summary>
        /// Big-endian value from header bytes 8-9, set by a complete valve read.
        /// </summary>
        public static int valveType
        {
            get { return Type; }
        }

        public static int valveVersion
        {
            get { return Version; }
        }

        public static byte[] valveSetup
        {
            get { return recirculationData; }
            set { recirculationData = value; }
        }

        /// <summary>
        /// True only when ListenerThread reaches its final close step.
        /// </summary>
        public static bool commsSuccess
        {
            get { return success; }
        }

        public static int valveModel
        {
            get { return valveID; }
        }

        public static byte[] volatileValveData
        {
            get { return valveVolatileData; }
            set { valveVolatileData = value; }
        }

        public static byte[] shower
        {
            get { return showerData; }
            set { showerData = value; }
        }

        public static byte[] bath
        {
            get { return bathData; }
            set { bathData = value; }
        }

        /// <summary>
        /// Set only for Saturn, from header bytes 12-13; for example 0x01 0x2C gives 300.
        /// </summary>
        public static int UsagePresent
        {
            get { return UsageData; }
        }

        /// <summary>
        /// Saturn copies reply bytes 33-36 into this 5-byte array, so its last byte is left
        /// unchanged.
        /// </summary>
        public static byte[] flowTimes
        {
            get { return interfaceData; }
            set { interfaceData = value; }
        }

        /// <summary>
        /// Saturn fills this with 35 bytes taken from the second packet in buffer, starting at
        /// offset 75.
        /// </summary>
        public static byte[] disinfectionConfig
        {
            get { return disinfectConfig; }
            set { disinfectConfig = value; }
        }

        /// <summary>
        /// Arms nothing yet: this sets the four-second interval and allocates fresh static buffers,
        /// which replaces them for every instance.
        /// </summary>
        public Comms()
        {
            commsTimer.Interval = FOUR_SECONDS;
            commsTimer.Tick += new EventHandler(commsTimer_Tick);

            bytes = new byte[IrDA_DATA_PACKET_LENGTH];
            secondByte = new byte[120];
            buffer = new byte[150]; 
        }

        /// <summary>
        /// Also stores the access level and user and clears the location string.
        /// </summary>
        public Comms(int access, int user)
        {
            accessLevel = access;
            userID = user;

            commsTimer.Interval = FOUR_SECONDS;
            commsTimer.Tick += new EventHandler(commsTimer_Tick);

            bytes = new byte[IrDA_DATA_PACKET_LENGTH];
            secondByte = new byte[120];
            buffer = new byte[150]; 

            strLocale = "";
        }

        /// <summary>
        /// Closes the current client and replaces it with a new, unconnected one.
        /// </summary>
        private void newIrdaClient()
        {
            m_cli.Close();
            m_cli = new IrDAClient();
        }

        /// <summary>
        /// Control.Invoke blocks until uiUpdate has run on the control's thread.
        /// </summary>
        private static void UiInvoke(Control labelState, EventHandler uiUpdate)
        {
            if (labelState.InvokeRequired)
            {
                // Execute the same method, but this time on the GUI thread
                labelState.Invoke(uiUpdate);
            }
            else
            {
                // The control is on the GUI thread - simply call the method
                uiUpdate(labelState, new EventArgs());
            }
        }

        /// <summary>
        /// Runs one full exchange on the calling thread: discover, identify, connect, read the
        /// header, send, then read the reply and any extra packets. The outcome is left in success,
        /// bytes, buffer and valvePermanentData.
        /// </summary>
        private void ListenerThread()
        {
            m_cli = new IrDAClient();

            buffer = new byte[150]; 
            // Stays false on every early return; only the last step sets it to true.
            success = false;

            try
            {
                // Get the existing IrDA devices in range
                m_devices = m_cli.DiscoverDevices(1);
            }
            catch
            {
                // Discovery throws when no IrDA hardware is present. The method returns with
                // success false and the timer still enabled.
                MessageBox.Show("No IrDA Dongle! Please connect one");
                return;
            }
            // No device in range: success stays false and the method ends here, because the rest
            // sits in the else branch.
            if (m_devices.Length == 0)
            {
                commsTimer.Enabled = false;
                m_cli.Close();
                MessageBox.Show(LocRM.GetString("strNotReady"));

                success = false;
            }
            else
            {
                // Connect to the remote device
                IrDADeviceInfo device0 = m_devices[0];
                string dev = device0.DeviceName;

                // "Saturn" is matched without a trailing space and "Titan " with one; any other
                // name is rejected.
                if (dev.StartsWith("Saturn"))
                {
                    valveID = SATURN;
                }
                else if (dev.StartsWith("Titan "))
                {
                    valveID = TITAN;
                }
                else
                {
                    commsTimer.Enabled = false;
                    m_cli.Close();
                    MessageBox.Show(LocRM.GetString("strNotValid"));

                    success = false;
                    return;
                }

                // m_cli was assigned above and is not null, so the body runs once; a failed
                // Connect returns from the method.
                do
                {
                    try
                    {
                        m_cli.Connect(dev);
                    }
                    catch
                    {
                        commsTimer.Enabled = false;
                        m_cli.Close();
                        MessageBox.Show(LocRM.GetString("strFailConnect"));

                        success = false;
                        return;
                    }
                } while (m_cli == null);

                // The link gives up on a valve that stops answering; the forms timer can't tick
                // while a read holds this thread.
                m_cli.GetStream().ReadTimeout = FOUR_SECONDS;
                // BinaryReader.ReadBytes blocks until 75 bytes arrive or the stream ends, and an
                // empty result means the link closed. The header must be read before anything is
                // sent.
                streamR = new System.IO.BinaryReader(m_cli.GetStream());
                do
                {
                    try
                    {
                        valvePermanentData = streamR.ReadBytes(IrDA_DATA_PACKET_LENGTH);
                        if (valvePermanentData.Length == 0)     // the link has ended
                            throw new System.IO.EndOfStreamException();
                    }
                    catch
                    {
                        MessageBox.Show(LocRM.GetString("strLostConnectio"));
                        streamR.Close();
                        numBytesRead = 1;

                        return;
                    }

                    numBytesRead = valvePermanentData.Length;
                } while (numBytesRead == 0);

                streamW = new System.IO.BinaryWriter(m_cli.GetStream());

                int WriteLen;
                // For a write, the whole message goes out with its first byte's top bit set, so
                // 0x05 becomes 0x85. For a read, only the code, the command and a third byte are
                // sent.
                if (readWrite == true)
                {
                    WriteLen = bytes.Length;
                    bytes[0] |= WRITE; 
                }
                else
                {
                    readCode = bytes[0];
                    WriteLen = READ_LENGTH;
                }

                // SEND _______________________________________________________

                streamW.Write(bytes, 0, WriteLen);

                // receive Start ____________________________________________

                do
                {
                    try
                    {
                        // The reply replaces bytes, so fetchData and sendData read the valve's
                        // answer from bytes once this point is reached.
                        bytes = streamR.ReadBytes(IrDA_DATA_PACKET_LENGTH);
                        if (bytes.Length == 0)     // the link has ended
                            throw new System.IO.EndOfStreamException();

                    }
                    catch
                    {
                        commsTimer.Enabled = false;
                        MessageBox.Show(LocRM.GetString("strLostConnectio"));
                        streamR.Close();
                        numBytesRead = 1;

                        return;
                    }

                    numBytesRead = bytes.Length;
                } while (numBytesRead == 0);

                // The first reply packet always lands at buffer offset 0.
                Array.Copy(bytes, 0, buffer, 0, numBytesRead);

                // Titan - check if second portion of data needs to be fetched.
                if (readCode == READ_VALVE && valvePermanentData.Length > 28 && (valvePermanentData[12] * 256) + valvePermanentData[13] == 0xAA55)
                {
                    // Read vertical stacking information from Titan.
                    if (valvePermanentData[28] > 1)     // More than one stack
                    {
                        do
                        {
                            try
                            {
                                secondByte = streamR.ReadBytes(IrDA_DATA_PACKET_LENGTH);
                                if (secondByte.Length == 0)     // the link has ended
                                    throw new System.IO.EndOfStreamException();

                            }
                            catch
                            {
                                MessageBox.Show(LocRM.GetString("strLostConnectio"));
                                streamR.Close();
                                numBytesRead = 1;

                                return;
                            }

                            numBytesRead = secondByte.Length;
                        } while (numBytesRead == 0);

                        // The second packet follows the first at buffer offset 75.
                        Array.Copy(secondByte, 0, buffer, IrDA_DATA_PACKET_LENGTH, numBytesRead);
                    }
                }

                // Reads with code 0x07 or 0x52 are paged when reply byte 23 exceeds 15. Each
                // further packet's byte 0 is a continue flag; bytes 1 to n-2 are copied to offset
                // 24 + page*15.
                if (readCode == 0x07 || readCode == 0x52)
                {
                    if (bytes.Length > 23 && bytes[23] > 15)
                    {
                        int page = 1;
                        while (true)
                        {
                            try
                            {
                                secondByte = streamR.ReadBytes(IrDA_DATA_PACKET_LENGTH);
                                if (secondByte.Length == 0)     // the link has ended
                                    throw new System.IO.EndOfStreamException();

                            }
                            catch
                            {
                                commsTimer.Enabled = false;
                                MessageBox.Show(LocRM.GetString("strLostConnectio"));
                                streamR.Close();
                                numBytesRead = 1;

                                return;
                            }

                            numBytesRead = secondByte.Length;

                            if (numBytesRead > 0)
                            {
                                // Worked values: page 1 gives offset 39 and count min(75-2, 111) =
                                // 73. Page 8 gives offset 144 and count 6. From page 9 the offset
                                // 159 is past the end, so the data is dropped and page no longer
                                // advances.
                                int offset = 24 + (page * 15);
                                if (offset < buffer.Length)
                                {
                                    int count = Math.Min(Math.Max(numBytesRead - 2, 0), buffer.Length - offset);
                                    Array.Copy(secondByte, 1, buffer, offset, count);
                                    page++;
                                }

                                // A byte is never negative, so only a zero flag ends the loop;
                                // that flag packet's own data has already been copied.
                                if (secondByte[0] <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                // Reached only after every read has succeeded; this is the one place success
                // becomes true.
                streamR.Close();
                streamW.Close();
                m_cli.Close();
                success = true;
            }
        }

        /// <summary>
        /// Sends a read request with the given code and command and returns the new 150-byte
        /// buffer. The buffer is returned even after a failure, holding zeros or partial data.
        /// </summary>
        public byte[] fetchData(byte ReadCode, byte command) 
        {
            commsTimer.Interval = FOUR_SECONDS;

            // Fresh zeroed arrays make the third request byte zero and clear any earlier reply.
            bytes = new byte[IrDA_DATA_PACKET_LENGTH];
            secondByte = new byte[120];
            buffer = new byte[150]; 
            bytes[0] = ReadCode;
            bytes[1] = command;
            readWrite = false;

            // Arms the timer that closes the client once when it ticks.
            commsTimer.Enabled = true;


            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Show();
            // Run ListenerThread
            ListenerThread();

            // Read was successful.
            if (success && bytes[0] != ERROR)
            {

                // A complete valve read is sliced by model. A reply shorter than the last offset
                // read makes Array.Copy throw ArgumentException.
                if (ReadCode == READ_VALVE && command == COMPLETE)
                {
                    if (valveID == SATURN)
                    {
                        // Saturn layout: 0-7 volatile, 8-19 shower, 20-32 bath, 33-36 flow times,
                        // 38 calibration, 39-40 primary, 41-55 location, 57-60 service date, 61-62
                        // service ID, 63-66 commission date. Bytes 37 and 56 are not copied.
                        Array.Copy(bytes, 0, valveVolatileData, 0, 8);
                        Array.Copy(bytes, 8, showerData, 0, 12);
                        Array.Copy(bytes, 20, bathData, 0, 13);
                        Array.Copy(bytes, 33, interfaceData, 0, 4);
                        calData = bytes[38];
                        Array.Copy(bytes, 39, valvePrimary, 0, 2);
                        Array.Copy(bytes, 41, location, 0, 15);
                        Array.Copy(bytes, 57, serviceData, 0, 4);
                        Array.Copy(bytes, 61, serviceMan, 0, 2);
                        Array.Copy(bytes, 63, commissionData, 0, 4);
                        Array.Copy(buffer, IrDA_DATA_PACKET_LENGTH, disinfectConfig, 0, 35);
                        UsageData = (valvePermanentData[12] * 256) + valvePermanentData[13];
                    }
                    else // TITAN 
                    {
                        // Volatile data
                        Array.Copy(bytes, 0, noOutletConfig, 0, 8);
                        // Titan layout continues: 8-19 recirculation, 20 calibration, 21-29
                        // primary, 30-45 location, 46-51 service, 52-55 commission, 56-63
                        // disinfection date, ID and temperature.
                        Array.Copy(bytes, 8, recirculationData, 0, 12);

                        calData = bytes[20];
                        // Primary valve data
                        Array.Copy(bytes, 21, valvePrimary, 0, 9);

                        // Location
                        Array.Copy(bytes, 30, location, 0, 16);

                        // Service data
                        Array.Copy(bytes, 46, serviceData, 0, 4);
                        Array.Copy(bytes, 50, serviceMan, 0, 2);

                        // Commissioned data
                        Array.Copy(bytes, 52, commissionData, 0, 4);

                        // Disinfection data
                        Array.Copy(bytes, 56, disinfectData, 0, 4);
                        Array.Copy(bytes, 60, disinfectMan, 0, 2);
                        Array.Copy(bytes, 62, disinfectTemp, 0, 2);
                    }
                    // Big-endian serial; the header bytes 00 01 02 03 give 65536 + 512 + 3 =
                    // 66051.
                    serialNo = (valvePermanentData[0] * 16777216) + (valvePermanentData[1] * 65536) + (valvePermanentData[2] * 256) + valvePermanentData[3];
                    Type = (valvePermanentData[8] * 256) + valvePermanentData[9];
                    Version = (valvePermanentData[10] * 256) + valvePermanentData[11];

                    int x = 0;
                    strLocale = "";
                    // Each byte becomes the char with the same code, stopping at the first zero
                    // byte or after 16 bytes.
                    for (x = 0; x < location.Length && location[x] != 0; x++)
                    {
                        strLocale += Convert.ToChar(location[x]);
                    }
                }
            }
            // Restores the cursor whether the read succeeded or not.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.Cursor.Hide();

            return buffer;
        }

        /// <summary>
        /// Sends the caller's array itself, so its first byte is ORed with 0x80 in place. Returns
        /// true when bytes[0] is 1 afterwards; bytes holds the valve's reply only once one has been
        /// read.
        /// </summary>
        public bool sendData(byte[] message)
        {
            readWrite = true;
            bytes = message;
            // A zero read code keeps ListenerThread from reading any extra packets.
            readCode = 0;

            commsTimer.Enabled = true;


            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Show();

       
            ListenerThread();
         

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.Cursor.Hide();

            if (bytes[0] == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Gives the same value as commsSuccess.
        /// </summary>
        public static bool getSuccess()
        {
            return success;
        }


        // TIMER FOR THE COMMS THREAD _________

        
        private void commsTimer_Tick(object sender, EventArgs e)
        { 
            // The instance made at start (Comms(access, user)) never opened a client.
            if (m_cli != null)
                m_cli.Close();
            // Disarming here makes each arming produce a single tick.
            commsTimer.Enabled = false;
        }
    }
}
