/*
 * Converts temperatures between display values and the two-byte big-endian form exchanged with a
 * device, and holds the command codes, payload lengths and flag bytes used in its messages. Two
 * encodings appear: a raw linear scale (°C*25-593, or °F*14-1042), handled by tempRevert,
 * tempConvertFCSaturn, formatTemperature, formatTemp and formatTempFC_Sense; and a
 * tenths-of-a-degree Celsius scale, handled by the FC and RelativeFC pairs. Every packer writes
 * the high byte at index 0 and the low byte at index 1. The class also packs the local time into
 * four bytes, checks setpoint strings and filters keystrokes; no method reads instance fields.
 */
using System;
using System.Windows.Forms;

namespace TalvoVio
{
    public class Utility
    {
        /// <summary>
        /// Raw Celsius scale: raw = °C*25 - 593, so 70 °C is 1157 and adding 593 then dividing by
        /// 25 inverts it.
        /// </summary>
        public const int TEMP_CONST = 593;
        public const int TEMP_COEFF = 25;
        /// <summary>
        /// Raw Fahrenheit scale: raw = °F*14 - 1042, so 77 °F is 36.
        /// </summary>
        public const int TEMP_CONST_F = 1042;
        public const int TEMP_COEFF_F = 14;
        public const byte On = 1;
        public Utility()
        {
            
        }

        public void insertTemperature(String Temperature, char position, byte[] message)
        {
            // Writes the two encoded bytes at message[position] and message[position+1]; the char
            // converts implicitly to an int index, and Array.Copy throws if fewer than two bytes
            // remain.
            Array.Copy(formatTemperature(Temperature), 0, message, position, 2);

        }


        public static decimal tempConvert(int temp)
        {
            // Integer division runs before the conversion, so the result is always whole: raw 1157
            // gives 1750/25 = 70.
            return Convert.ToDecimal((temp + TEMP_CONST) / TEMP_COEFF);
        }

        public static decimal tempConvertFCSaturn(int temp, bool F)
        {
                
            decimal converted;
            if(F)
            {
                // Example: raw 36 gives (36+1042)/14 = 77, matching formatTempFC_Sense with F set.
                converted = Convert.ToDecimal((temp + TEMP_CONST_F) / TEMP_COEFF_F);

            }
            else
            {
            converted = Convert.ToDecimal((temp + TEMP_CONST) / TEMP_COEFF);

            }

            return converted;
        }

        public static decimal tempConvertFC(int temp, bool F)
        {
            decimal converted = Convert.ToDecimal(temp);
            if (F)
            {
                // Input is in tenths of °C; 32 °F becomes 320 tenths so the sum stays in tenths:
                // 250 gives 450+320 = 770.
                converted = Convert.ToDecimal((temp * 9 / 5) + 32*10);
            
            }

            // Scales tenths to whole degrees with decimal.Round, which rounds midpoints to even:
            // 770 gives 77, and unconverted 250 gives 25.
            return decimal.Round(converted/10, 0);
        }

       

        public static decimal tempConvertRelativeFC(int temp, bool F)
        {
            decimal converted = Convert.ToDecimal(temp);
            if (F)
            {
                // A temperature difference needs no 32-degree offset, only the 9/5 ratio: 100
                // tenths of °C gives 180, then 18.
                converted = Convert.ToDecimal((temp * 9 / 5));

            }

            return decimal.Round(converted / 10, 0);
        }

        public static int tempRevert(byte hi, byte low)
        {
            // Casting the high byte to sbyte sign-extends it, so bytes 0xFF,0x00 give -256 rather
            // than 65280.
            int temp = (sbyte)hi << 8;     // the device value is signed
            temp += low;
            // Example: 0x04,0x85 is 1157, and (1157+593)/25 = 70.
            return (temp + TEMP_CONST) / TEMP_COEFF;
        }


        public byte[] formatTemperature(String Temp)
        {
            // Throws FormatException or OverflowException when the string is not a number; parsing
            // uses the current culture.
            float converted = Convert.ToSingle(Temp);
            converted = (converted * TEMP_COEFF) - TEMP_CONST;
            // The cast drops any fraction: "70" gives 1750-593 = 1157, i.e. bytes 0x04,0x85.
            short number = (short)converted;
            byte[] numberBytes = new byte[2];
            numberBytes[1] = (byte)(number & 0xFF);
            numberBytes[0] = (byte)(number >> 8);
            return numberBytes;
        }

        public byte[] formatTemp(decimal Temp)
        {
            // Convert.ToInt16 rounds half to even and throws outside the short range, before the
            // raw scaling is applied.
            int converted = Convert.ToInt16(Temp);

            converted = (converted * TEMP_COEFF) - TEMP_CONST;
            byte[] numberBytes = new byte[2];
            numberBytes[1] = (byte)(converted & 0xFF);
            numberBytes[0] = (byte)(converted >> 8);
            return numberBytes;
        }


        public static byte[] formatTempFC_Sense(decimal Temp, bool F)
        {
            int converted = Convert.ToInt16(Temp);
            if(F)
            {
                // Inverse of tempConvertFCSaturn: 77 °F gives 77*14-1042 = 36, i.e. bytes
                // 0x00,0x24.
                converted = (converted * TEMP_COEFF_F) - TEMP_CONST_F;
            }
            else
            {
                converted = (converted * TEMP_COEFF) - TEMP_CONST;
            }
            
            byte[] numberBytes = new byte[2];
            numberBytes[1] = (byte)(converted & 0xFF);
            numberBytes[0] = (byte)(converted >> 8);
            return numberBytes;
        }

        public static byte[] formatTempFC(decimal Temp, bool F)
        {
            int converted;
            if (F)
            {
                // Converts °F to tenths of °C in one step, since (F-32)*5/9*10 equals (F-32)*50/9:
                // 77 gives 250.
                Temp = (Temp-32) * new decimal(50) / new decimal(9);
                Temp = decimal.Round(Temp,0);
                converted = (int)Temp;
            }
            else
            {
                // Celsius input is only scaled to tenths; the cast truncates any fraction below a
                // tenth.
                converted = (int)(Temp*10);
            }
            
            byte[] numberBytes = new byte[2];
            numberBytes[1] = (byte)(converted & 0xFF);
            numberBytes[0] = (byte)(converted >> 8);
            return numberBytes;
        }

        public static byte[] formatTempRelativeFC(decimal Temp, bool F)
        {
            int converted;
            if (F)
            {
                // Inverse of tempConvertRelativeFC: an 18 °F difference gives 18*50/9 = 100 tenths
                // of °C.
                Temp = Temp * new decimal(50) / new decimal(9);
                Temp = decimal.Round(Temp, 0);
                converted = (int)Temp;
            }
            else
            {
                converted = (int)(Temp * 10);
            }

            byte[] numberBytes = new byte[2];
            numberBytes[1] = (byte)(converted & 0xFF);
            numberBytes[0] = (byte)(converted >> 8);
            return numberBytes;
        }

        public static byte[] formatInt(decimal number)
        {
            // Convert.ToUInt16 rounds half to even and throws OverflowException outside 0..65535,
            // so negative values are rejected here.
            uint converted = Convert.ToUInt16(number);
            byte[] numberBytes = new byte[2];
            numberBytes[1] = (byte)(converted & 0xFF);
            numberBytes[0] = (byte)(converted >> 8);
            return numberBytes;
        }
    

        public bool checkSetpoints(String strMax, String strMin, String strDef)
        {	//checks wether the limits are right
            float Max, Min, Def;
            // Any parse failure, including a null string, is treated as invalid limits.
            try
            {
                Max = Convert.ToSingle(strMax);
                Min = Convert.ToSingle(strMin);
                Def = Convert.ToSingle(strDef);
            }
            catch
            {
                return false;
            }

            // Limits equal to each other pass; only Min <= Def <= Max is required.
            if (Min > Max || Def < Min || Def > Max)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public int extractInt(byte[] bytes, int index)
        {
            // Reads four bytes big-endian starting at index; bytes index..index+3 must exist, and
            // a first byte of 0x80 or more yields a negative int because the top bits wrap.
            int i = (bytes[index] << 8) + bytes[index + 1];
            i = (i << 8) + bytes[index + 2];
            i = (i << 8) + bytes[index + 3];

            return i;
        }
        public static byte[] compactTime()
        {

            int t;
            int offset;
            DateTime now = DateTime.Now;
            byte[] time_result = new byte[4];

            // Byte 0 holds the year offset from 2000 and byte 1 the day of month.
            time_result[0] = (byte)(now.Year - 2000);
            time_result[1] = (byte)now.Day;
            // Month goes in the top four bits of a 16-bit field; minutes since midnight (at most
            // 1439) fit in the lower twelve.
            t = now.Month << 12;
            offset = now.Hour * 60;
            offset += now.Minute;
            // Example: month 3, 14:30 gives 3<<12 = 12288 plus 870 = 13158, stored as 0x33,0x66.
            t += offset;
            time_result[3] = (byte)(t & 0xff);
            time_result[2] = (byte)(t >> 8);
            return time_result;

        }
        public static void textBoxNumerals(KeyPressEventArgs e)     //this is a funcion that add a numeral filter to any input. example: textBoxNumerals(e) which goes in the main loop of the keypress event
        {

            int keyInput = e.KeyChar;


            if (!IsNumeric(keyInput))
            {
                // Marking the event handled stops the control from inserting the character.
                e.Handled = true;
                return;
            }

            e.Handled = false;
            return;


        }
        //is numeric return true if value is in range, false otherwise.
        public static bool IsNumeric(int Val)   //this function is the boolian function for the one above, an integer value input must be passed  
        {
            // Accepts ASCII digits '0' to '9' plus backspace (8) and escape (27), so editing keys
            // still work.
            if ((Val >= 48 && Val <= 57) || Val == 8 || Val == 27)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Command codes sent to the device; for most read/write pairs the write code is the read
        /// code with bit 0x80 set, but the SERVICE_DATE and SERVICE_ID pairs do not follow that
        /// pattern.
        /// </summary>
        public const byte SINGLE_COMMAND = 0x00;
        public const byte VALVE_CONFIG = 0x02;
        public const byte SHOWER_CONFIG = 0x03;
        public const byte BATH_CONFIG = 0x04;
        public const byte COMMISSION = 0x05;
        public const byte SERVICE = 0x06;
        public const byte DISINFECTOR = 0x07;
        public const byte DISINFECT = 0x08;
        public const byte NO_OUTLET_AND_ALARMS = 0x09;
        public const byte BATH_READ = 0x0D;
        public const byte BATH_WRITE = 0x8D;

        public const byte COMMISSION_DATE_READ = 0x43;
        public const byte COMMISSION_DATE_WRITE = 0xC3;
        public const byte CONFIG_TYPE_READ = 0x16;
        

        public const byte DISINFECTION_ARM = 0xF0;
        public const byte DISINFECTION_TRIGGER = 0xF1;
        public const byte DISINFECTION_ABORT = 0xF2;
        public const byte DISINFECTION_CONFIRM = 0xF3;
        public const byte DISINFECTION_DATE_READ = 0x49;
        public const byte DISINFECTION_DATE_WRITE = 0xC9;
        public const byte DISINFECTION_ID_READ = 0x4A;
        public const byte DISINFECTION_ID_WRITE = 0xCA;
        public const byte DISINFECTION_LOG_READ = 0x4B;
        public const byte DISINFECTION_LOG_CONT = 0x4C;
        public const byte DISINFECTION_LOG_CLEAR = 0xCB;
       
        public const byte DISINFECTION_COOL_DOWN = 0xF5;

        public const byte FIRMWARE_READ = 0x54;
        public const byte INTERFACE_READ = 0x17;
        public const byte INTERFACE_WRITE = 0x97;
        public const byte LOCATION_READ = 0x44;
        public const byte LOCATION_WRITE = 0xC4;
        public const byte MANUFACTURE_DATE_READ = 0x41;
        public const byte NO_OUTLET_CONFIG_READ = 0x0E;
        public const byte NO_OUTLET_CONFIG_WRITE = 0x8E;
        public const byte RECIRCULATION_VALVE_CONFIG_READ = 0x11;
        public const byte RECIRCULATION_VALVE_CONFIG_WRITE = 0x91;
        public const byte SERIAL_NO_READ = 0x40;
        public const byte SERVICE_DATE_READ = 0x4D;
        public const byte SERVICE_DATE_WRITE = 0xCC;
        public const byte SERVICE_ID_READ = 0x4E;
        public const byte SERVICE_ID_WRITE = 0xCD;
        public const byte SETPOINT_WRITE = 0xA1;
        public const byte SHOWER_READ = 0x0C;
        public const byte SHOWER_WRITE = 0x8C;
        public const byte VALVE_CAL_READ = 0x15;
        public const byte VALVE_CAL_WRITE = 0x95;
        public const byte VALVE_CONFIG_READ = 0x0B;
        public const byte VALVE_CONFIG_WRITE = 0x8B;
        public const byte VALVE_PRIME_READ = 0x01;
        public const byte VALVE_PRIME_WRITE = 0x81;
        public const byte VALVE_USE_LOG_READ = 0x52;
        public const byte VALVE_STATE_WRITE = 0xA0;
        public const byte DISINFECTION_CONFIG_READ = 0x18;
        public const byte DISINFECTION_CONFIG_WRITE = 0x98;

        /// <summary>
        /// Payload byte counts for the matching commands above.
        /// </summary>
        public const byte BATH_LENGTH = 12;
        public const byte CAL_LENGTH = 1;
        public const byte COMMISSION_LENGTH = 20;
        public const byte DISINFECTION_COMMAND_LENGTH = 0;
        public const byte DISINFECTION_TEMP_LENGTH = 2;
        public const byte INTERFACE_LENGTH = 7;
        public const byte PRIME_LENGTH = 3;
        public const byte RECIRCULATION_CONFIG_LENGTH = 12;
        public const byte SERVICE_DATE_LENGTH = 6;
        public const byte SHOWER_LENGTH = 11;
        public const byte VALVE_LENGTH = 10;
        public const byte NO_OUTLET_AND_ALARM_LENGTH = 20;
        public const byte VALVE_STATE_LENGTH = 1;
        public const byte SETPOINT_LENGTH = 2;
        public const byte FIRMWARE_READ_LENGTH = 0;

        public const byte BATH = 1;
        public const byte SHOWER = 2;
        public const int BUFFER_LENGTH = 40;
        public const byte FULL_COLD = 0x01;
        public const byte DISINFECTION = 0x40;
        /// <summary>
        /// Bitwise complement of DISINFECTION (0xFF ^ 0x40), usable as an AND mask to clear that
        /// flag bit.
        /// </summary>
        public const byte NOT_DISINFECTION = 0xBF;
        public const byte DUTY_FLUSH = 0x20;
        public const byte ON = 1;
        public const byte ERROR = 0x80;
        public const byte MAX_LOCATION_LEN = 16;
        /// <summary>
        /// A 20 °C span equals 36 °F (20*9/5), matching MAX_RANGE_F.
        /// </summary>
        public const byte MAX_RANGE = 20;
        /// <summary>
        /// Also equals MaximumSetpointF minus MinimumSetpointF below.
        /// </summary>
        public const byte MAX_RANGE_F = 36;     // 122 - 86

        public const byte MAX_COEFF = 250;
        public const byte FORCE_CAL = 0x11;
        public const byte FORCE_FULL_COLD = 0x05;
        public const byte ALTERNATE_ADDRESS = 0x80;

        public const int MaximumSetpointF = 122;
        public const int MinimumSetpointF = 86;

        public static String strPWordFile = "C:\\Contoso Controls\\sense.spw";      // Old password file path
        public static String strPWordPath;

        public static byte Fahrenheit = 0x01;
    }
}
