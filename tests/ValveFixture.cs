using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TalvoVio.Tests
{
    /// <summary>Starts a fresh valve stand-in from one of the example files and points the IrDA
    /// stand-in at it, as the README's start commands do.</summary>
    static class ValveFixture
    {
        /// <summary>A single read of one register, as the screens make it.</summary>
        public static byte[] Read(byte command)
        {
            return new Comms().fetchData(0, command);
        }

        public static void Start(string file)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            Thread valve = new Thread(() => ValveStandIn.Program.Main(new[] { port.ToString(), path }));
            valve.IsBackground = true;
            valve.Start();
            Environment.SetEnvironmentVariable("IRDA_DEVICE", "127.0.0.1:" + port);
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); return; }
                catch (SocketException) { Thread.Sleep(50); }
            }
        }
    }
}
