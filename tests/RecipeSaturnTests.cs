using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TalvoVio.Tests
{
    public class RecipeSaturnTests
    {
        /// <summary>
        /// Shared setup: the order matters, since the screen is filled from what the complete read
        /// left in Comms. The caller owns the returned screen and must dispose it.
        /// </summary>
        static Recipe_Saturn Open()
        {
            ValveFixture.Start("saturn.valve");
            new Comms().fetchData(1, 0);
            Recipe_Saturn screen = new Recipe_Saturn(77, 2, 0);
            screen.Show();
            return screen;
        }

        [Fact]
        public void ReadValveOpensTheSaturnRecipeAndTheButtonsOpenTheSaturnScreens()
        {
            ValveFixture.Start("saturn.valve");
            // Starts from the main window: its btnDownload opens the Saturn recipe modeless, so
            // Screen.Opened finds it among the open forms, with the values held in saturn.valve.
            using (DownLoad main = new DownLoad(2, 77))
            {
                main.Show();
                Screen.Click(main, "btnDownload");
                Recipe_Saturn recipe = Screen.Opened<Recipe_Saturn>();
                Assert.Equal(46, Screen.Number(recipe, "nmrOutlet1Max").Value);
                Assert.Equal("Outlet 2", Screen.Get<Label>(recipe, "lblOutlet2").Text);
                Assert.Equal("Ward 7 Shower", Screen.Get<TextBox>(recipe, "txtLocation").Text);
                recipe.Dispose();

                string opened = null, bathHeading = null;
                // Each pass registers an answer with an empty type name, which takes whichever
                // modal window the click opens, records its type name and closes it. The timer
                // stops after one match, so the answer is registered again for every button.
                foreach (string button in new[] { "btn1", "btn2", "btn3", "btn4", "btn5", "btn7" })
                {
                    Screen.Answer("", f =>
                    {
                        opened += f.GetType().Name + " ";
                        if (f is Bath)
                            bathHeading = Screen.Get<Label>(f, "lblHeading").Text;
                        if (f is FlowTimes)
                            opened += Screen.Get<Panel>(f, "pnlOutlet2").Visible ? "(both) " : "";
                    });
                    Screen.Click(main, button);
                }
                // Each type name is appended with a trailing space, in button order; FlowTimes
                // adds its marker when its second outlet panel is visible.
                Assert.Equal("Outlet Bath FlowTimes (both) Disinfection SaturnValve Engineer ", opened);
                Assert.Equal("Fixed", bathHeading);
            }
        }

        [Fact]
        public void ABasicUserSeesNoPanelOverAnother()
        {
            ValveFixture.Start("saturn.valve");
            new Comms().fetchData(1, 0);
            // Built with 1 as the second argument, where the other tests pass 2; this is the case
            // the test name calls a basic user.
            using (Recipe_Saturn screen = new Recipe_Saturn(77, 1, 0))
            {
                screen.Show();
                // Keeps only the visible names and maps them to their controls, so a count of
                // eight means all are shown. The nested loop then fails on any two distinct
                // controls whose bounds intersect.
                Control[] shown = Array.FindAll(new[] { "pnlShower", "pnlBath", "pnlDisinfection", "pnlInfo", "pnlValveLog", "btnRead", "btnWrite", "txtStatus" },
                    n => Screen.Get<Control>(screen, n).Visible).Select(n => Screen.Get<Control>(screen, n)).ToArray();
                Assert.Equal(8, shown.Length);
                foreach (Control a in shown)
                    foreach (Control b in shown)
                        Assert.True(a == b || !a.Bounds.IntersectsWith(b.Bounds), a.Name + " over " + b.Name + a.Bounds + b.Bounds);
            }
        }

        [Fact]
        public void WritesEachBlockAndReadsItBack()
        {
            using (Recipe_Saturn screen = Open())
            {
                Screen.Number(screen, "nmrFlushTemp").Value = 65;
                Screen.Number(screen, "nmrOutlet1Max").Value = 45;
                Screen.Number(screen, "nmrOutlet2Default").Value = 42;
                Screen.Number(screen, "nmrFlow2Secs").Value = 45;
                Screen.Number(screen, "nmrLowerTemp").Value = 62;
                Screen.Number(screen, "nmrLowerTime").Value = 12;
                Screen.Click(screen, "btnWrite");
                Assert.Equal("Done", Screen.Get<TextBox>(screen, "txtStatus").Text);
            }
            // Temperatures are read back with tempRevert from a pair of bytes whose offset differs
            // per register. Register 0x17 is checked as a big-endian 16-bit value from bytes 2 and
            // 3.
            byte[] valve = ValveFixture.Read(0x0B);
            Assert.Equal(65, Utility.tempRevert(valve[6], valve[7]));
            Assert.Equal(45, Utility.tempRevert(ValveFixture.Read(0x0C)[5], ValveFixture.Read(0x0C)[6]));
            Assert.Equal(42, Utility.tempRevert(ValveFixture.Read(0x0D)[6], ValveFixture.Read(0x0D)[7]));
            Assert.Equal(165, (ValveFixture.Read(0x17)[2] << 8) + ValveFixture.Read(0x17)[3]);
            Assert.Equal(62, ValveFixture.Read(0x18)[2]);

            // Zeroes the cached volatile data before the second screen is built, so the values
            // checked after btnRead have to come from that Read.
            Comms.volatileValveData = new byte[10];
            using (Recipe_Saturn screen = new Recipe_Saturn(77, 2, 0))
            {
                screen.Show();
                Screen.Number(screen, "nmrWaitDays").Value = 0;
                Screen.Number(screen, "nmrWaitHours").Value = 5;
                Screen.Click(screen, "btnRead");
                Assert.Equal(65, Screen.Number(screen, "nmrFlushTemp").Value);
                Assert.Equal(45, Screen.Number(screen, "nmrOutlet1Max").Value);
                Assert.Equal(12, Screen.Number(screen, "nmrLowerTime").Value);
                // 2880 minutes: 2 days 0 hours.
                Assert.Equal(2, Screen.Number(screen, "nmrWaitDays").Value);
                Assert.Equal(0, Screen.Number(screen, "nmrWaitHours").Value);
            }

            // A valve without flow times refuses that last block: the write fails, and the flow
            // times as read stay.
            string refusing = Path.Combine(Path.GetTempPath(), "talvovio-noflow.valve");
            File.WriteAllLines(refusing, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "saturn.valve")).Where(l => !l.StartsWith("reg 17")));
            ValveFixture.Start(refusing);
            new Comms().fetchData(1, 0);
            // Snapshots the flow times from the complete read; Assert.Equal later compares the
            // arrays element by element.
            byte[] flowTimes = (byte[])Comms.flowTimes.Clone();
            using (Recipe_Saturn screen = new Recipe_Saturn(77, 2, 0))
            {
                screen.Show();
                Screen.Number(screen, "nmrFlow2Secs").Value = 30;
                Screen.Click(screen, "btnWrite");
                Assert.NotEqual("Done", Screen.Get<TextBox>(screen, "txtStatus").Text);
            }
            Assert.Equal(flowTimes, Comms.flowTimes);
        }

        [Fact]
        public void CalibratesCommissionsAndServices()
        {
            // Each click that shows a MessageBoxForm gets its own Answer first: the timer stops
            // after one match, and an unanswered modal box would block the test.
            using (Recipe_Saturn screen = Open())
            {
                Screen.Number(screen, "nmrCalibration").Value = 90;
                Screen.Answer("MessageBoxForm", f => { });
                Screen.Click(screen, "btnCalibrate");
                Assert.Equal(90, ValveFixture.Read(0x15)[0]);

                Screen.Get<TextBox>(screen, "txtLocation").Text = "Ward 8";
                Screen.Answer("MessageBoxForm", f => { });
                Screen.Click(screen, "btnCommission");
                // The location is the first six ASCII bytes of register 0x44, the length of "Ward
                // 8".
                Assert.Equal("Ward 8", System.Text.Encoding.ASCII.GetString(ValveFixture.Read(0x44), 0, 6));

                Screen.Answer("MessageBoxForm", f => { });
                Screen.Click(screen, "btnService");
                byte[] service = ValveFixture.Read(0x4D);
                // The service record has today's day in byte 1, where compactTime puts it, and 77
                // (the screen's first argument) big-endian in bytes 4 and 5.
                Assert.Equal(DateTime.Now.Day, service[1]);
                Assert.Equal(77, (service[4] << 8) + service[5]);
            }
        }

        [Fact]
        public void DisinfectionReadsAndClearsTheLogThenArmsAndTriggers()
        {
            using (Recipe_Saturn screen = Open())
            {
                int samples = -1;
                // samples starts at -1, so a log window that never opened fails the check. The
                // value 20 means the graph's scroll bar was hidden.
                Screen.Answer("DisinfectLog", f => samples = Screen.Get<HScrollBar>(f, "hsbGraph").Visible ? 99 : 20);
                Screen.Click(screen, "btnLog");
                Assert.Equal(20, samples);
                Screen.Click(screen, "btnClear");
                // A fresh command-7 read of register 0x49 shows the clear reached the valve.
                Assert.Equal(0, new Comms().fetchData(7, 0x49)[23]);

                Screen.Click(screen, "btnArm");
                Button trigger = Screen.Get<Button>(screen, "btnTrigger");
                // Pumps messages for up to six seconds while the screen enables the trigger after
                // arming.
                Screen.WaitFor(() => trigger.Enabled, 6000);
                trigger.PerformClick();
                byte[] last = ValveFixture.Read(0x49);
                Assert.Equal(DateTime.Now.Day, last[1]);
                Assert.Equal(77, (last[4] << 8) + last[5]);
            }
        }

        [Fact]
        public void SavesARecipeFileThatOpensIntoTheSameScreen()
        {
            string path = Path.Combine(Path.GetTempPath(), "talvovio-saturn.rcp");
            // Deleting first ensures the file opened later is the one this test saved. File.Delete
            // does not throw when the file is absent.
            File.Delete(path);
            using (Recipe_Saturn screen = Open())
            {
                Screen.Get<ComboBox>(screen, "cboType").SelectedIndex = 1;
                Screen.Number(screen, "nmrUpperTemp").Value = 65;
                Screen.Get<CheckBox>(screen, "chkFlow").Checked = true;
                Screen.Number(screen, "nmrOutlet1Max").Value = 44;
                Screen.Answer("DialogForm", dialog => Screen.Choose(dialog, path));
                Screen.Menu(screen, "mnuFileSave");

                Screen.Get<ComboBox>(screen, "cboType").SelectedIndex = 0;
                Screen.Get<CheckBox>(screen, "chkFlow").Checked = false;
                Screen.Number(screen, "nmrOutlet1Max").Value = 48;
                Screen.Answer("DialogForm", dialog => Screen.Choose(dialog, path));
                Screen.Menu(screen, "openToolStripMenuItem");
                Assert.Equal(1, Screen.Get<ComboBox>(screen, "cboType").SelectedIndex);
                Assert.True(Screen.Get<CheckBox>(screen, "chkFlow").Checked);
                Assert.Equal(65, Screen.Number(screen, "nmrUpperTemp").Value);
                // nmrLowerTime is never set here, so 5 is what the screen held from the valve when
                // it saved.
                Assert.Equal(5, Screen.Number(screen, "nmrLowerTime").Value);
                Assert.Equal(44, Screen.Number(screen, "nmrOutlet1Max").Value);
            }
        }
    }
}
