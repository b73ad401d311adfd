/*
 * Writes outlet, bath and flow-time settings through their screens against the Saturn fixture.
 * Each test then reads the raw block back from the fixture to check the bytes. Next it empties the
 * shared Comms copy and uses the screen's Read button to show that the values come back from the
 * valve. Temperatures are turned from byte pairs into degrees with Utility.tempRevert.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace TalvoVio.Tests
{
    public class OutletScreenTests
    {
        /// <summary>
        /// The pair at index and index+1 is passed to tempRevert.
        /// </summary>
        static int Saturn(byte[] block, int index)
        {
            return Utility.tempRevert(block[index], block[index + 1]);
        }

        [Fact]
        public void OutletWritesAndReadsBackTheShowerSetpointsAndKeepsMinBelowMax()
        {
            ValveFixture.Start("saturn.valve");
            new Comms().fetchData(1, 0);
            using (Outlet screen = new Outlet(2, "Outlet"))
            {
                screen.Show();
                Assert.Equal(46, Screen.Number(screen, "nmrMax").Value);
                // 49 is above the maximum of 46, and the screen pulls the minimum back to 43.
                Screen.Number(screen, "nmrMin").Value = 49;
                Assert.Equal(43, Screen.Number(screen, "nmrMin").Value);
                Screen.Number(screen, "nmrMin").Value = 36;
                Screen.Number(screen, "nmrMax").Value = 45;
                Screen.Number(screen, "nmrDefault").Value = 40;
                Screen.Get<CheckBox>(screen, "chkFullCold").Checked = true;
                Screen.Click(screen, "btnWrite");
            }
            byte[] shower = ValveFixture.Read(Utility.SHOWER_READ);
            // Maximum, minimum and default sit at byte pairs 5, 7 and 9; byte 11 is the full-cold
            // flag.
            Assert.Equal(new[] { 45, 36, 40, 1 }, new[] { Saturn(shower, 5), Saturn(shower, 7), Saturn(shower, 9), shower[11] });
            Assert.Equal(0x1F, shower[2]);
            // Emptied so that what the next screen shows can only come from its Read.
            Comms.shower = new byte[12];
            using (Outlet screen = new Outlet(2, "Outlet"))
            {
                screen.Show();
                Screen.Click(screen, "btnRead");
                Assert.Equal(45, Screen.Number(screen, "nmrMax").Value);
                Assert.Equal(36, Screen.Number(screen, "nmrMin").Value);
                Assert.Equal(40, Screen.Number(screen, "nmrDefault").Value);
                Assert.True(Screen.Get<CheckBox>(screen, "chkFullCold").Checked);
            }
        }

        [Fact]
        public void BathWritesAndReadsBackTheBathSetpoints()
        {
            ValveFixture.Start("saturn.valve");
            new Comms().fetchData(1, 0);
            using (Bath screen = new Bath(2, "Bath"))
            {
                screen.Show();
                // 44 is the bath maximum that the Saturn fixture holds.
                Assert.Equal(44, Screen.Number(screen, "nmrMax").Value);
                Screen.Number(screen, "nmrDefault").Value = 42;
                Screen.Get<CheckBox>(screen, "chkFullCold").Checked = true;
                Screen.Click(screen, "btnWrite");
            }
            byte[] bath = ValveFixture.Read(Utility.BATH_READ);
            // In the bath block, the maximum is at pair 2, the default at pair 6, and byte 12 is
            // the full-cold flag.
            Assert.Equal(new[] { 44, 42, 1 }, new[] { Saturn(bath, 2), Saturn(bath, 6), bath[12] });
            // Emptied so that the second screen must read from the valve.
            Comms.bath = new byte[13];
            using (Bath screen = new Bath(2, "Bath"))
            {
                screen.Show();
                Screen.Click(screen, "btnRead");
                Assert.Equal(42, Screen.Number(screen, "nmrDefault").Value);
            }
        }

        [Fact]
        public void FlowTimesShowsTheValvesOutletsAndWritesMinutesAndSeconds()
        {
            ValveFixture.Start("saturn.valve");
            new Comms().fetchData(1, 0);
            // Constructed with 1, the screen shows only the second outlet's panel.
            using (FlowTimes bathOnly = new FlowTimes(1))
            {
                bathOnly.Show();
                Assert.False(Screen.Get<Panel>(bathOnly, "pnlOutlet1").Visible);
                Assert.True(Screen.Get<Panel>(bathOnly, "pnlOutlet2").Visible);
            }
            using (FlowTimes screen = new FlowTimes(3))
            {
                screen.Show();
                // The valve holds 90 seconds, shown as 1 minute 30.
                Assert.Equal(1, Screen.Number(screen, "nmrFlow1Mins").Value);
                Assert.Equal(30, Screen.Number(screen, "nmrFlow1Secs").Value);
                Screen.Number(screen, "nmrFlow2Mins").Value = 0;
                // With zero minutes, the seconds show 5.
                Assert.Equal(5, Screen.Number(screen, "nmrFlow2Secs").Value);
                Screen.Number(screen, "nmrFlow2Mins").Value = 2;
                Screen.Number(screen, "nmrFlow2Secs").Value = 15;
                Screen.Click(screen, "btnWrite");
            }
            byte[] times = ValveFixture.Read(Utility.INTERFACE_READ);
            // Each time is a big-endian count of seconds: 1:30 gives 90 and 2:15 gives 135.
            Assert.Equal(new[] { 90, 135 }, new[] { (times[0] << 8) + times[1], (times[2] << 8) + times[3] });
            // Emptied so the Read button must fetch 15 from the valve.
            Comms.flowTimes = new byte[5];
            using (FlowTimes screen = new FlowTimes(3))
            {
                screen.Show();
                Screen.Click(screen, "btnRead");
                Assert.Equal(15, Screen.Number(screen, "nmrFlow2Secs").Value);
            }
        }
    }
}
