/*
 * Writes settings through the SetpointConfig, Valve, SaturnValve and DisinfectionConfig screens
 * against the fixtures. Each test reads them back both as raw blocks and through each screen's
 * Read button. Some tests plant a value with sendData before a Read, and one clears IRDA_DEVICE to
 * make a write fail. Every test starts with Read(1, 0) so the shared Comms fields hold the
 * fixture's data before a screen opens.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace TalvoVio.Tests
{
    public class ReadWriteScreenTests
    {
        /// <summary>
        /// A thin wrapper that returns the raw block for a read code and command.
        /// </summary>
        static byte[] Read(byte code, byte command)
        {
            return new Comms().fetchData(code, command);
        }

        [Fact]
        public void SetpointConfigWritesTheAlarmsWhereItsReadFindsThem()
        {
            ValveFixture.Start("titan.valve");
            Read(1, 0);
            using (SetpointConfig screen = new SetpointConfig())
            {
                screen.Show();
                Screen.Get<NumericUpDown>(screen, "nmrLowerAlarm").Value = 2;
                Screen.Get<NumericUpDown>(screen, "nmrUpperAlarm").Value = 4;
                Screen.Click(screen, "btnWrite");
            }
            // The setup bytes start at offset 8 of this block.
            byte[] block = Read(9, 14);
            // Setup bytes 3-4 are the lower offset, 5-6 the upper, in tenths.
            Assert.Equal(20, (block[8 + 3] << 8) + block[8 + 4]);
            Assert.Equal(40, (block[8 + 5] << 8) + block[8 + 6]);
            using (SetpointConfig screen = new SetpointConfig())
            {
                screen.Show();
                Screen.Click(screen, "btnRead");
                Assert.Equal(2, Screen.Get<NumericUpDown>(screen, "nmrLowerAlarm").Value);
                Assert.Equal(4, Screen.Get<NumericUpDown>(screen, "nmrUpperAlarm").Value);
            }
        }

        [Fact]
        public void ValveWritesTheSetpointAndClampsOneReadOutsideItsLimits()
        {
            ValveFixture.Start("titan.valve");
            Read(1, 0);
            using (Valve screen = new Valve())
            {
                screen.Show();
                NumericUpDown setpoint = Screen.Get<NumericUpDown>(screen, "nmrSetpoint");
                setpoint.Value = 43;
                Screen.Click(screen, "btnWrite");
                // 43 degrees is stored as 430 tenths in bytes 1 and 2.
                Assert.Equal(430, (Read(0, 1)[1] << 8) + Read(0, 1)[2]);
                // 50.0 C is above the outlet maximum of 46.
                byte[] frame = new byte[40];
                // 0x01F4 is 500 tenths, so 50.0 C.
                frame[1] = 0xA1; frame[2] = 2; frame[3] = 0x01; frame[4] = 0xF4;
                Assert.True(new Comms().sendData(frame));
                Screen.Click(screen, "btnRead");
                // On reading, the setpoint is clamped to the outlet maximum, and the send status
                // stays OK.
                Assert.Equal(46, setpoint.Value);
                Assert.Equal("OK", Screen.Get<TextBox>(screen, "txtSending").Text);
            }
        }

        [Fact]
        public void ValveReadOfAValveInSetupModeOpensServiceData()
        {
            ValveFixture.Start("titan.valve");
            Read(1, 0);
            byte[] frame = new byte[40];
            // A three-byte value is planted that makes the screen's Read open ServiceData.
            frame[1] = 0x81; frame[2] = 3; frame[3] = 0x80; frame[4] = 5;
            Assert.True(new Comms().sendData(frame));
            string mode = null, hours = null;
            using (Valve screen = new Valve())
            {
                screen.Show();
                // ServiceData's fields are captured while it is open, because it is gone once the
                // click returns.
                Screen.Answer("ServiceData", f =>
                {
                    mode = Screen.Get<TextBox>(f, "txtMode").Text;
                    hours = Screen.Get<TextBox>(f, "txtHoursDisinfected").Text;
                });
                Screen.Click(screen, "btnRead");
            }
            // The mode shows 5 and the hours 24.
            Assert.Equal("5", mode);
            Assert.Equal("24", hours);
        }

        [Fact]
        public void SaturnValveShowsAndWritesTheWaitInDaysAndHours()
        {
            ValveFixture.Start("saturn.valve");
            Read(1, 0);
            using (SaturnValve screen = new SaturnValve())
            {
                screen.Show();
                NumericUpDown days = Screen.Get<NumericUpDown>(screen, "nmrWaitDays");
                NumericUpDown hours = Screen.Get<NumericUpDown>(screen, "nmrFlushWait");
                days.Value = 0;
                hours.Value = 5;
                // The valve holds 2880 minutes: 2 days 0 hours.
                Screen.Click(screen, "btnRead");
                Assert.Equal(2, days.Value);
                Assert.Equal(0, hours.Value);
                days.Value = 1;
                // 1 day and 5 hours is 29 hours, which is 1740 minutes.
                hours.Value = 5;
                Screen.Click(screen, "btnWrite");
                // A write that the valve never gets leaves the shared copy as the valve has it.
                string valve = Environment.GetEnvironmentVariable("IRDA_DEVICE");
                Environment.SetEnvironmentVariable("IRDA_DEVICE", null);
                days.Value = 3;
                Screen.Answer("MessageBoxForm", f => { });
                // With no address, this write of 3 days and 5 hours (77 hours) fails, and the
                // message box it raises is closed.
                Screen.Click(screen, "btnWrite");
                // The shared copy still holds 1740 from the last write that reached the valve.
                Assert.Equal(29 * 60, (Comms.volatileValveData[2] << 8) + Comms.volatileValveData[3]);
                Environment.SetEnvironmentVariable("IRDA_DEVICE", valve);
            }
            byte[] config = Read(0, 0x0B);
            // The valve itself holds the same 1740.
            Assert.Equal(29 * 60, (config[2] << 8) + config[3]);
        }

        [Fact]
        public void DisinfectionConfigWritesTheCurveOfTheChangedUpperTemperatureAndReadsItBack()
        {
            ValveFixture.Start("saturn.valve");
            Read(1, 0);
            using (DisinfectionConfig screen = new DisinfectionConfig())
            {
                screen.Show();
                Screen.Get<ComboBox>(screen, "cboType").SelectedIndex = 1;
                // Changing the upper temperature is what makes the screen write a new curve.
                Screen.Get<NumericUpDown>(screen, "nmrUpperTemp").Value = 65;
                Screen.Number(screen, "nmrLowerTime").Value = 6;
                Screen.Click(screen, "btnWrite");
                // Changed after the write, so that the Read must restore 6 from the valve.
                Screen.Number(screen, "nmrLowerTime").Value = 5;
                Screen.Click(screen, "btnRead");
                Assert.Equal(6, Screen.Number(screen, "nmrLowerTime").Value);
            }
            byte[] config = Read(0, 0x18);
            // Byte 0 holds the selected type, 1.
            Assert.Equal(0x01, config[0]);
            Assert.Equal(6, config[1]);     // one point a degree from 60 to 65
            Assert.Equal(65, config[3]);
        }
    }
}
