/*
 * Exercises Comms against a fixture valve and against small fake devices on a loopback socket.
 * Each test points IRDA_DEVICE at one device, reads through Comms.fetchData or writes through
 * sendData, and checks the static fields that a complete read fills. FakeValve replaces the device
 * address for the tests after it. ReadEnds runs a read on a separate STA thread so that a hung
 * read or a message box cannot stall the test.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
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
            // Bytes 5 and 6 form a big-endian word: 0x02 << 8 plus 0x2D gives 0x022D, which is
            // 557.
            Assert.Equal(0x022D, (Comms.shower[5] << 8) + Comms.shower[6]);
            Assert.Equal(0x5A, Comms.flowTimes[1]);
            // The disinfection configuration comes in the second packet.
            Assert.Equal(60, Comms.disinfectionConfig[2]);
            // Three bytes read big-endian: 123456 is 0x01E240, so the bytes are 0x01, 0xE2 and
            // 0x40.
            Assert.Equal(123456, (Comms.permanentData[1] << 16) + (Comms.permanentData[2] << 8) + Comms.permanentData[3]);
        }

        [Fact]
        public void AWriteIsWhatTheNextReadReturns()
        {
            ValveFixture.Start("saturn.valve");
            byte[] frame = new byte[40];
            frame[0] = 0x03; frame[1] = 0x8C; frame[2] = 11;
            byte[] shower = { 2, 0x61, 0x1F, 1, 3, 0x01, 0xFB, 0x00, 0x9D, 0x01, 0x97, 1 };
            // The payload goes in after the three header bytes, so it occupies indexes 3 to 14 of
            // the 40-byte frame.
            Array.Copy(shower, 0, frame, 3, shower.Length);
            Assert.True(new Comms().sendData(frame));
            byte[] read = new Comms().fetchData(0, 0x0C);
            // Only the first 12 bytes are compared, because the read may return a longer buffer
            // than the payload that was written.
            Assert.Equal(shower, new ArraySegment<byte>(read, 0, shower.Length));
        }

        [Fact]
        public void ALogOfMoreThanFifteenSamplesIsReadAcrossPackets()
        {
            ValveFixture.Start("saturn.valve");
            byte[] log = new Comms().fetchData(7, 0x49);
            // Byte 23 holds the sample count and the samples start at index 24. With 20 samples,
            // index 24+15 is the sixteenth sample, the first past fifteen, and 24+19 is the last.
            Assert.Equal(20, log[23]);
            Assert.Equal(0x8C, log[24 + 15]);
            Assert.Equal(0x50, log[24 + 19]);
        }

        [Fact]
        public void AReadThatTheValveDoesNotFinishFailsAndKeepsTheLastData()
        {
            ValveFixture.Start("saturn.valve");
            // A full read first, so the later failed reads have earlier data in the shared fields
            // to keep or lose.
            new Comms().fetchData(1, 0);
            // It falls silent after the request.
            FakeValve("Saturn 9", false);
            Assert.True(ReadEnds(1, 0));
            Assert.False(Comms.commsSuccess);
            // The location still comes from the complete read above; the failed read did not
            // overwrite it.
            Assert.Equal("Ward 7 Shower", Comms.strLocation);
            // It hangs up after the request, and after the first of two log packets.
            FakeValve("Saturn 9", true);
            Assert.True(ReadEnds(1, 0));
            // A single 75-byte packet whose count byte says 20 samples, so the reader expects a
            // second packet that never arrives.
            byte[] firstOfTwo = new byte[75];
            firstOfTwo[23] = 20;
            FakeValve("Saturn 9", true, firstOfTwo);
            Assert.True(ReadEnds(7, 0x49));
            Assert.False(Comms.commsSuccess);
        }

        [Fact]
        public void ADeviceWithAShortNameIsNotAValve()
        {
            FakeValve("Sat", true);
            Assert.True(ReadEnds(1, 0));
            Assert.False(Comms.commsSuccess);
        }

        /// <summary>Reads on a thread of its own, closing the message box that a failed read shows,
        /// and says whether the read ended in time without an exception.</summary>
        static bool ReadEnds(byte readCode, byte command)
        {
            // Captured from the worker thread, because an exception thrown there would not reach
            // the test.
            Exception error = null;
            Thread read = new Thread(() =>
            {
                // Registered on the worker thread before the read, so a message box from a failed
                // read gets closed instead of waiting for a click.
                Screen.Answer("", f => { });
                try { new Comms().fetchData(readCode, command); }
                catch (Exception e) { error = e; }
            });
            // WinForms dialogs need a single-threaded apartment.
            read.SetApartmentState(ApartmentState.STA);
            read.IsBackground = true;
            read.Start();
            // Gives false if the read hangs past 20 seconds or throws.
            return read.Join(20000) && error == null;
        }

        /// <summary>A device that gives its name and an empty permanent block, then answers a
        /// request with the given packets and hangs up or falls silent.</summary>
        static void FakeValve(string name, bool hangUp, params byte[][] packets)
        {
            // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Environment.SetEnvironmentVariable("IRDA_DEVICE", "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Thread device = new Thread(() =>
            {
                while (true)
                {
                    // Clients are accepted one after another, so a discovery connection and a
                    // later read each get served.
                    TcpClient client = listener.AcceptTcpClient();
                    try
                    {
                        NetworkStream stream = client.GetStream();
                        byte[] hello = Encoding.ASCII.GetBytes(name + "\n");
                        stream.Write(hello, 0, hello.Length);
                        // A 75-byte block of zeros stands for the permanent data. Every packet the
                        // device sends is 75 bytes.
                        stream.Write(new byte[75], 0, 75);
                        // A discovery reads the name only.
                        if (stream.Read(new byte[75], 0, 75) > 0)
                        {
                            foreach (byte[] packet in packets)
                                stream.Write(packet, 0, 75);
                            // When the device stays silent, continue skips Close and the
                            // connection stays open without an answer.
                            if (!hangUp)
                                continue;
                        }
                    }
                    catch (IOException) { }
                    client.Close();
                }
            });
            // A background thread, so the endless accept loop does not keep the test process
            // running.
            device.IsBackground = true;
            device.Start();
        }
    }
}
