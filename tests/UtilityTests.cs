/*
 * Checks Utility's conversions between screen values and device bytes, the ordering of setpoints,
 * the packed date and time, and a form's texts. The assembly attribute runs tests one at a time,
 * since the test classes share the static Comms buffers, the IRDA_DEVICE variable and
 * Application.OpenForms.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalvoVio.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void TitanTemperaturesAreTenthsOfCelsiusBothWays()
        {
            // 45.5 C becomes 455 (0x01C7); 122 F becomes 50.0 C, which is 500 (0x01F4). Converting
            // 455 back rounds to 46.
            Assert.Equal(new byte[] { 0x01, 0xC7 }, Utility.formatTempFC(45.5m, false));
            Assert.Equal(new byte[] { 0x01, 0xF4 }, Utility.formatTempFC(122m, true));
            Assert.Equal(46m, Utility.tempConvertFC(455, false));
            Assert.Equal(122m, Utility.tempConvertFC(500, true));
            // Spans have no 32 F offset.
            Assert.Equal(new byte[] { 0x00, 0xC8 }, Utility.formatTempRelativeFC(36m, true));
            Assert.Equal(36m, Utility.tempConvertRelativeFC(200, true));
        }

        [Fact]
        public void SaturnTemperaturesUseTheSenseScaleBothWays()
        {
            // 0x038B is 907. The deg F input is built as 14 per degree less 1042, and
            // formatTemp(40) gives 407 (0x0197).
            Assert.Equal(new byte[] { 0x03, 0x8B }, Utility.formatTempFC_Sense(60m, false));
            Assert.Equal(60m, Utility.tempConvertFCSaturn(907, false));
            Assert.Equal(140m, Utility.tempConvertFCSaturn((140 * 14) - 1042, true));
            Assert.Equal(new byte[] { 0x01, 0x97 }, new Utility().formatTemp(40m));
            Assert.Equal(40, Utility.tempRevert(0x01, 0x97));
            // Below about 24 C the device value is negative.
            byte[] twenty = new Utility().formatTemp(20m);
            Assert.Equal(20, Utility.tempRevert(twenty[0], twenty[1]));
        }

        [Fact]
        public void CheckSetpointsWantsMinNotAboveDefaultNotAboveMax()
        {
            Utility u = new Utility();
            // Arguments go max, min, default. A min or default above the max fails, and
            // non-numeric text returns false rather than throwing.
            Assert.True(u.checkSetpoints("50", "30", "40"));
            Assert.True(u.checkSetpoints("40", "40", "40"));
            Assert.False(u.checkSetpoints("30", "50", "40"));
            Assert.False(u.checkSetpoints("50", "30", "55"));
            Assert.False(u.checkSetpoints("50", "x", "40"));
        }

        [Fact]
        public void CompactTimePacksYearDayMonthAndMinuteOfDay()
        {
            DateTime before = DateTime.Now;
            byte[] packed = Utility.compactTime();
            DateTime after = DateTime.Now;
            // The minute of day is 12 bits: byte 2's low nibble, then byte 3.
            Assert.Equal(before.Year - 2000, packed[0]);
            Assert.Equal(before.Day, packed[1]);
            Assert.Equal(before.Month, packed[2] >> 4);
            int minutes = ((packed[2] & 0x0F) << 8) + packed[3];
            Assert.InRange(minutes, before.Hour * 60 + before.Minute, after.Hour * 60 + after.Minute);
        }

        [Fact]
        public void FormsTakeTheirTextsFromTheEmbeddedStrings()
        {
            using (ValveInfo info = new ValveInfo())
            {
                Assert.Equal("Firmware Type", info.Controls.Find("lblFirmwareType", true)[0].Text);
            }
        }
    }
}
