using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TalvoVio.Tests
{
    public class RecipeTitanTests
    {
        /// <summary>
        /// Same setup order as the Saturn tests: the screen fills from what the complete read left
        /// in Comms. The caller disposes it.
        /// </summary>
        static Recipe_Titan Open()
        {
            ValveFixture.Start("titan.valve");
            new Comms().fetchData(1, 0);
            Recipe_Titan screen = new Recipe_Titan(77, 2, 0);
            screen.Show();
            return screen;
        }

        [Fact]
        public void OpensOnTheValvesValuesAndLoadsTheDefaults()
        {
            using (Recipe_Titan screen = Open())
            {
                Assert.Equal(41, Screen.Number(screen, "nmrSetpoint").Value);
                Assert.Equal(46, Screen.Number(screen, "nmrMax").Value);
                Assert.Equal(3, Screen.Number(screen, "nmrLowerAlarm").Value);
                Assert.Equal(5, Screen.Number(screen, "nmrUpperAlarm").Value);
                Assert.Equal(70, Screen.Number(screen, "nmrDisinfectionSetpoint").Value);
                Assert.Equal("Ward 3 Basin 2", Screen.Get<TextBox>(screen, "txtLocation").Text);
                // The factory defaults are in deg F.
                Screen.Menu(screen, "mnuDefaults");
                Assert.True(Screen.Get<RadioButton>(screen, "rdoF").Checked);
                // 158 deg F is 70 deg C, since 70 × 9 / 5 + 32 = 158.
                Assert.Equal(158, Screen.Number(screen, "nmrSetpoint").Value);
                // The defaults are the screen's; the valve's data as read stays as it was.
                Assert.Equal(410, (Comms.valvePrimaryData[1] << 8) + Comms.valvePrimaryData[2]);
            }
            // Without a valve, the screen opens on the factory defaults, alarms included.
            using (Recipe_Titan screen = new Recipe_Titan(77, 2))
            {
                screen.Show();
                // Alarms of 4 and 4 differ from the valve's 3 and 5 checked above, so they come
                // from the defaults.
                Assert.Equal(4, Screen.Number(screen, "nmrLowerAlarm").Value);
                Assert.Equal(4, Screen.Number(screen, "nmrUpperAlarm").Value);
            }
        }

        [Fact]
        public void WritesTheSetpointsAndAlarmsAndReadsThemBack()
        {
            using (Recipe_Titan screen = Open())
            {
                Screen.Number(screen, "nmrLowerAlarm").Value = 2;
                Screen.Number(screen, "nmrUpperAlarm").Value = 4;
                Screen.Number(screen, "nmrMax").Value = 45;
                Screen.Click(screen, "btnWrite");
            }
            // Reads the block back with command 9. Values are big-endian tenths: 450 is the max of
            // 45, and 20 and 40 are the alarms 2 and 4.
            byte[] block = new Comms().fetchData(9, 14);
            Assert.Equal(450, (block[2] << 8) + block[3]);
            Assert.Equal(20, (block[8 + 3] << 8) + block[8 + 4]);
            Assert.Equal(40, (block[8 + 5] << 8) + block[8 + 6]);
            Assert.Equal(0x10, block[8 + 8]);
            // A fresh screen and a Read then prove the values make the round trip.
            using (Recipe_Titan screen = new Recipe_Titan(77, 2, 0))
            {
                screen.Show();
                Screen.Click(screen, "btnRead");
                Assert.Equal(45, Screen.Number(screen, "nmrMax").Value);
                Assert.Equal(2, Screen.Number(screen, "nmrLowerAlarm").Value);
                Assert.Equal(4, Screen.Number(screen, "nmrUpperAlarm").Value);
            }
        }

        [Fact]
        public void SetsTheSetpointAndSwitchesTheValveOnAndOff()
        {
            using (Recipe_Titan screen = Open())
            {
                Screen.Number(screen, "nmrSetpoint").Value = 39;
                Screen.Click(screen, "btnSet");
                // Register 1 holds the setpoint in tenths in bytes 1 and 2, so 39 becomes 390.
                Assert.Equal(390, (ValveFixture.Read(1)[1] << 8) + ValveFixture.Read(1)[2]);

                Button onOff = Screen.Get<Button>(screen, "btnValveOnOff");
                onOff.Enabled = true;       // enabled by a Read or an opened recipe
                onOff.PerformClick();
                // Bit 0 of register 1's byte 0 is checked as the on/off state.
                Assert.Equal(1, ValveFixture.Read(1)[0] & 1);
                Assert.Equal("On line", Screen.Get<TextBox>(screen, "txtValveStatus").Text);
                bool waited = false;
                // Registered only before the second click, so the switch-on click must not open a
                // modal WaitWindow, because nothing would answer it. The switch-off click must
                // show one; waited records that it did.
                Screen.Answer("WaitWindow", f => waited = true, DialogResult.None);
                onOff.PerformClick();
                Assert.Equal(0, ValveFixture.Read(1)[0] & 1);
                Assert.True(waited);
                Assert.Equal("Off line", Screen.Get<TextBox>(screen, "txtValveStatus").Text);
            }
        }

        [Fact]
        public void CalibratesCommissionsAndServices()
        {
            using (Recipe_Titan screen = Open())
            {
                Screen.Number(screen, "nmrCalibration").Value = 120;
                Screen.Answer("MessageBoxForm", f => { });
                Screen.Click(screen, "btnCalibrate");
                Assert.Equal(120, ValveFixture.Read(0x15)[0]);

                Screen.Get<TextBox>(screen, "txtLocation").Text = "Ward 9";
                Screen.Answer("MessageBoxForm", f => { });
                Screen.Click(screen, "btnCommission");
                // The Titan's commission record is register 0x43, with the day in byte 1 and the
                // location as six ASCII bytes from offset 4. The Saturn's is register 0x44, with
                // the location from offset 0.
                byte[] commission = ValveFixture.Read(0x43);
                Assert.Equal(DateTime.Now.Day, commission[1]);
                Assert.Equal("Ward 9", System.Text.Encoding.ASCII.GetString(commission, 4, 6));
                // The Setpoints panel keeps the valve's limits as read.
                Assert.Equal(new decimal[] { 46, 60 }, Screen.Numbers(screen, "nmrMax", "nmrErrorAlarm"));

                Screen.Answer("MessageBoxForm", f => { });
                Screen.Click(screen, "btnService");
                byte[] service = ValveFixture.Read(0x4D);
                Assert.Equal(DateTime.Now.Day, service[1]);
                Assert.Equal(77, (service[4] << 8) + service[5]);
                // The limits are checked again after the service as well.
                Assert.Equal(new decimal[] { 46, 60 }, Screen.Numbers(screen, "nmrMax", "nmrErrorAlarm"));
            }
        }

        [Fact]
        public void DisinfectionArmsTriggersAbortsAndCoolsDown()
        {
            using (Recipe_Titan screen = Open())
            {
                Screen.Click(screen, "btnArm");
                Button trigger = Screen.Get<Button>(screen, "btnTrigger");
                Screen.WaitFor(() => trigger.Enabled, 5000);
                trigger.PerformClick();
                // Register 0x4A holds 77, the screen's first argument, big-endian in bytes 0 and
                // 1.
                Assert.Equal(77, (ValveFixture.Read(0x4A)[0] << 8) + ValveFixture.Read(0x4A)[1]);
                Screen.Click(screen, "btnClear");
                Assert.Equal("OK", Screen.Get<TextBox>(screen, "txtSending").Text);
                // The Saturn's log opens a DisinfectLog window; the Titan's btnLog shows its
                // result on this screen, in lblDisinfector.
                Screen.Click(screen, "btnLog");
                Assert.Equal("77", Screen.Get<Label>(screen, "lblDisinfector").Text);
                Assert.True(Screen.Get<Label>(screen, "lblDisinfector").Visible);
            }
        }

        [Fact]
        public void SavesARecipeFileThatOpensOnItsValuesInADegFScreen()
        {
            string path = Path.Combine(Path.GetTempPath(), "talvovio-titan.rcp");
            File.Delete(path);
            using (Recipe_Titan screen = Open())
            {
                Screen.Number(screen, "nmrMax").Value = 44;
                Screen.Number(screen, "nmrDefault").Value = 40;
                Screen.Answer("DialogForm", dialog => Screen.Choose(dialog, path));
                Screen.Menu(screen, "mnuFilesave");
                Assert.Equal(0x02, File.ReadAllBytes(path)[0]);
                // The live setup block keeps its layout after the save.
                Assert.Equal(0x48, Comms.valveSetup[0]);
                Assert.Equal(0x10, Comms.valveSetup[8]);
            }
            // The main window's Titan recipe starts on the factory defaults, in deg F.
            using (Recipe_Titan screen = new Recipe_Titan(77, 2))
            {
                screen.Show();
                Screen.Answer("DialogForm", dialog => Screen.Choose(dialog, path));
                Screen.Menu(screen, "mnuFileOpen");
                // Opening the file switches the deg F screen back to deg C. The alarms 3 and 5 and
                // the error alarm 60, not set before saving, match the valve's values seen in the
                // other tests.
                Assert.True(Screen.Get<RadioButton>(screen, "rdoC").Checked);
                Assert.Equal(new decimal[] { 44, 40, 38, 60, 3, 5 }, Screen.Numbers(screen,
                    "nmrMax", "nmrDefault", "nmrMin", "nmrErrorAlarm", "nmrLowerAlarm", "nmrUpperAlarm"));
            }
        }

        [Fact]
        public void HelpAndAboutBoxesOpen()
        {
            using (Recipe_Titan screen = Open())
            {
                // Each help button and the contents menu item opens a HelpBox that does not block
                // the click, so the boxes are counted afterwards.
                foreach (string button in new[] { "btnHelpOptions", "btnHelpDisinfection", "btnHelpSpecial", "btnHelpSetpoints", "btnHelpTemps" })
                    Screen.Click(screen, button);
                Screen.Menu(screen, "mnuHelpContents");
                int boxes = 0;
                // Enumerates a copy, because closing a form removes it from Application.OpenForms
                // during the loop. Only boxes with text count, so six means each one showed help.
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (f is HelpBox)
                    {
                        boxes += Screen.Get<TextBox>(f, "txtHelp").Text.Length > 0 ? 1 : 0;
                        f.Close();
                    }
                }
                Assert.Equal(6, boxes);
                string about = null;
                // The about box is modal, so its answer is registered before the menu click.
                Screen.Answer("AboutBox1", f => about = Screen.Get<Label>(f, "lblMain").Text);
                Screen.Menu(screen, "mnuAbout");
                Assert.StartsWith("Valvivel Digital Manager", about);
            }
        }

        [Fact]
        public void ServiceMenuOpensBothOfItsScreens()
        {
            ValveFixture.Start("titan.valve");
            Comms.disinfectionConfig = new byte[35];        // as the program starts
            new Comms().fetchData(1, 0);
            using (Engineer menu = new Engineer(77))
            {
                menu.Show();
                string setpoints = null, disinfection = null;
                Screen.Answer("SetpointConfig", f => setpoints = Screen.Get<Label>(f, "lblHeading").Text);
                Screen.Click(menu, "btnSetpoints");
                // A Titan's complete read holds no disinfection configuration: the screen warns
                // until Read fetches it.
                Screen.Answer("MessageBoxForm", box => Screen.Answer("DisinfectionConfig", f =>
                {
                    Screen.Click(f, "btnRead");
                    disinfection = Screen.Get<NumericUpDown>(f, "nmrLowerTemp").Value.ToString();
                }));
                // Both answers run within this one click. The warning is answered first, and only
                // then is the DisinfectionConfig answer registered. That screen's Read fills the
                // lower temperature before it is recorded.
                Screen.Click(menu, "btnDisinfection");
                Assert.Equal("Setpoints", setpoints);
                Assert.Equal("70", disinfection);
            }
        }
    }
}
