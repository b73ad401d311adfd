using System;
using Xunit;

namespace TalvoVio.Tests
{
    public class CommsTests
    {
        [Fact]
        public void CompleteReadFillsCommsFromTheValve()
        {
            ValveFixture.Start("saturn.valve");
            new Comms().fetchData(1, 0);
            Assert.True(Comms.commsSuccess);
            Assert.Equal(Comms.SATURN, Comms.valveModel);
            Assert.Equal("Ward 7 Shower", Comms.strLocation);
            Assert.Equal(new byte[] { 0x61, 0x03 }, new[] { Comms.valveConfig[0], Comms.valveConfig[1] });
            Assert.Equal(0x022D, (Comms.shower[5] << 8) + Comms.shower[6]);
            Assert.Equal(0x5A, Comms.flowTimes[1]);
            // The disinfection configuration comes in the second packet.
            Assert.Equal(60, Comms.disinfectionConfig[2]);
            Assert.Equal(123456, (Comms.permanentData[1] << 16) + (Comms.permanentData[2] << 8) + Comms.permanentData[3]);
        }

        [Fact]
        public void AWriteIsWhatTheNextReadReturns()
        {
            ValveFixture.Start("saturn.valve");
            byte[] frame = new byte[40];
            frame[0] = 0x03; frame[1] = 0x8C; frame[2] = 11;
            byte[] shower = { 2, 0x61, 0x1F, 1, 3, 0x01, 0xFB, 0x00, 0x9D, 0x01, 0x97, 1 };
            Array.Copy(shower, 0, frame, 3, shower.Length);
            Assert.True(new Comms().sendData(frame));
            byte[] read = new Comms().fetchData(0, 0x0C);
            Assert.Equal(shower, new ArraySegment<byte>(read, 0, shower.Length));
        }

        [Fact]
        public void ALogOfMoreThanFifteenSamplesIsReadAcrossPackets()
        {
            ValveFixture.Start("saturn.valve");
            byte[] log = new Comms().fetchData(7, 0x49);
            Assert.Equal(20, log[23]);
            Assert.Equal(0x8C, log[24 + 15]);
            Assert.Equal(0x50, log[24 + 19]);
        }
    }
}
