/*
 * Drives the Disinfection, DisinfectLog and ValveInfo forms against the Saturn and Titan fixtures,
 * and checks the packed time from Utility.compactTime. Each screen test starts a fixture and first
 * reads with fetchData(1, 0) so the shared Comms fields are filled before a form opens. Outcomes
 * are then checked in the valve's own data, in the form's controls, or in a saved file. The time
 * test changes TZ and the culture, and restores both in finally.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TalvoVio.Tests
{
    public class DisinfectionTests
    {
        /// <summary>
        /// Arming enables the trigger only after some delay, so the click waits up to five seconds
        /// for it.
        /// </summary>
        static void ArmAndTrigger(Form screen)
        {
            Screen.Click(screen, "btnArm");
            Button trigger = Screen.Get<Button>(screen, "btnTrigger");
            Screen.WaitFor(() => trigger.Enabled, 5000);
            // Fails here, rather than at a silent click on a disabled button, if arming never
            // finished.
            Assert.True(trigger.Enabled);
            trigger.PerformClick();
        }

        [Fact]
        public void SaturnArmsTriggersReadsAndClearsTheLog()
        {
            ValveFixture.Start("saturn.valve");
            new Comms().fetchData(1, 0);
            using (Disinfection screen = new Disinfection(77))
            {
                screen.Show();
                string heading = null, bars = null;
                // The handler must be registered before the click, because btnLog opens the log
                // form and the values are read from it then.
                Screen.Answer("DisinfectLog", log =>
                {
                    heading = Screen.Get<Label>(log, "lblDisinfectDate").Text;
                    bars = Screen.Get<HScrollBar>(log, "hsbGraph").Visible.ToString();
                });
                Screen.Click(screen, "btnLog");
                Assert.EndsWith(" ID 1234", heading);
                Assert.Equal("False", bars);      // 20 samples fit on the graph

                Screen.Click(screen, "btnClear");
                // After the clear, the log's count byte 23 reads back as zero.
                Assert.Equal(0, new Comms().fetchData(7, 0x49)[23]);

                ArmAndTrigger(screen);
                // Taken after the trigger, so the minute the valve stored can be this one or the
                // one before.
                DateTime now = DateTime.Now;
                byte[] last = ValveFixture.Read(0x49);
                // Byte 0 is the year less 2000 and byte 1 the day of the month.
                Assert.Equal(new byte[] { (byte)(now.Year - 2000), (byte)now.Day }, new[] { last[0], last[1] });
                // The low 12 bits of bytes 2 and 3 hold minutes since midnight. For example, 14:30
                // gives 870, which is 0x366, so 0x03 and 0x66. The range allows one minute of
                // rollover.
                Assert.InRange(((last[2] & 0x0F) << 8) + last[3], now.Hour * 60 + now.Minute - 1, now.Hour * 60 + now.Minute);
                // Bytes 4 and 5 carry the 77 passed to the Disinfection constructor.
                Assert.Equal(77, (last[4] << 8) + last[5]);
            }
        }

        [Fact]
        public void DisinfectLogSavesTheSamplesAsTheValveSentThem()
        {
            ValveFixture.Start("saturn.valve");
            new Comms().fetchData(1, 0);
            byte[] data = new Comms().fetchData(7, 0x49);
            data[24] = 40;      // 20 C, below the graph's floor of 25 C
            string path = Path.Combine(Path.GetTempPath(), "talvovio-log.txt");
            // Removed first, so a file found afterwards can only come from this save.
            File.Delete(path);
            using (DisinfectLog log = new DisinfectLog(data, 123456))
            {
                log.Show();
                // Paints the form and handles queued messages before the menu is used.
                log.Refresh();
                Application.DoEvents();
                // The save dialog is answered with the temp path.
                Screen.Answer("DialogForm", dialog => Screen.Choose(dialog, path));
                Screen.Menu(log, "mnuSave");
            }
            string[] lines = File.ReadAllLines(path);
            // Each line is a time and a temperature separated by a tab. The raw 40 appears as 20
            // even though it is below the graph's floor.
            Assert.Equal("0\t20", lines[5]);
            Assert.Equal("30\t50", lines[6]);
        }

        [Fact]
        public void TitanAbortsAndCoolsDownShowingTheLastRun()
        {
            ValveFixture.Start("titan.valve");
            new Comms().fetchData(1, 0);
            using (Disinfection screen = new Disinfection(77))
            {
                screen.Show();
                Screen.Click(screen, "btnArm");
                // The disinfector label stays hidden until a log has been read.
                Assert.False(Screen.Get<Label>(screen, "lblDisinfector").Visible);
                // A trigger that the valve never gets is no run: "Not ready", then the screen's own box.
                Button trigger = Screen.Get<Button>(screen, "btnTrigger");
                Screen.WaitFor(() => trigger.Enabled, 5000);
                string valve = Environment.GetEnvironmentVariable("IRDA_DEVICE");
                // Clearing the address leaves no valve to reach, so the trigger's send fails.
                Environment.SetEnvironmentVariable("IRDA_DEVICE", null);
                // The nested handler closes the second box after the first one closes.
                Screen.Answer("MessageBoxForm", f => Screen.Answer("MessageBoxForm", g => { }));
                trigger.PerformClick();
                Assert.NotEqual("OK", Screen.Get<TextBox>(screen, "txtSending").Text);
                Environment.SetEnvironmentVariable("IRDA_DEVICE", valve);
                Screen.Click(screen, "btnClear");
                // With the address restored, the clear reaches the valve and txtSending shows OK
                // again.
                Assert.Equal("OK", Screen.Get<TextBox>(screen, "txtSending").Text);
                Screen.Click(screen, "btnLog");
                Assert.True(Screen.Get<Label>(screen, "lblDisinfectedWhen").Visible);
                Assert.True(Screen.Get<Label>(screen, "lblDisinfector").Visible);
                // The disinfector label shows the 123 that the Titan fixture holds.
                Assert.Equal("123", Screen.Get<Label>(screen, "lblDisinfector").Text);
            }
        }

        [Fact]
        public void ValveInfoShowsSerialDateAndFirmware()
        {
            ValveFixture.Start("titan.valve");
            new Comms().fetchData(1, 0);
            using (ValveInfo info = new ValveInfo())
            {
                info.Show();
                Assert.Equal("155025", Screen.Get<TextBox>(info, "txtSerialNo").Text);
                // The expected text is built with the current culture's short date and time
                // formats, so the test holds under any culture.
                Assert.Equal(new DateTime(2022, 10, 5, 9, 0, 0).ToShortDateString() + " " + new DateTime(2022, 10, 5, 9, 0, 0).ToShortTimeString(),
                    Screen.Get<TextBox>(info, "txtDateTime").Text);
                Assert.Equal("Valvivel DRV 80", Screen.Get<TextBox>(info, "txtFirmwareType").Text);
                Assert.Equal("13", Screen.Get<TextBox>(info, "txtVersion").Text);
            }
        }

        [Fact]
        public void CompactTimeTakesTheAfternoonHourUnderEnUs()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            string zone = Environment.GetEnvironmentVariable("TZ");
            try
            {
                // A zone where it is now 15:00-15:59.
                int ahead = (15 - DateTime.UtcNow.Hour + 24) % 24;
                if (ahead > 14) ahead -= 24;
                // Etc zone names invert the sign: Etc/GMT-3 is three hours ahead of UTC.
                Environment.SetEnvironmentVariable("TZ", ahead >= 0 ? "Etc/GMT-" + ahead : "Etc/GMT+" + -ahead);
                // Without clearing the cache, DateTime.Now would keep the earlier local zone.
                TimeZoneInfo.ClearCachedData();
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.Equal(15, DateTime.Now.Hour);
                byte[] packed = Utility.compactTime();
                // Minutes over 60 must give 15 under en-US, whose clock shows 3 PM.
                Assert.Equal(15, ((((packed[2] & 0x0F) << 8) + packed[3]) / 60));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }
    }
}
