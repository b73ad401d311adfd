// Stand-in for the 32feet.NET IrDA library (InTheHand.Net.Sockets). There is no IrDA link on
// these machines: the link is carried over TCP to the valve stand-in (stubs/ValveStandIn) at the
// address in the setting IRDA_DEVICE (host:port, e.g. 127.0.0.1:7001). On each connection the
// valve stand-in first announces its device name in one line; the valve's own bytes follow.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace InTheHand.Net
{
    /// <summary>Where the stand-in link reaches the valve.</summary>
    internal static class IrDASetting
    {
        internal static TcpClient Open(out string name)
        {
            string[] address = (Environment.GetEnvironmentVariable("IRDA_DEVICE") ?? "").Split(':');
            if (address.Length != 2)
                throw new SocketException((int)SocketError.HostNotFound);
            TcpClient tcp = new TcpClient(address[0], int.Parse(address[1]));
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = tcp.GetStream().ReadByte()) > 0 && b != '\n')
                line.Append((char)b);
            name = line.ToString();
            return tcp;
        }
    }
}

namespace InTheHand.Net.Sockets
{
    public class IrDADeviceInfo
    {
        public string DeviceName { get; internal set; }
    }

    public class IrDAClient
    {
        private TcpClient tcp;

        /// <summary>The one device that answers at IRDA_DEVICE, or none.</summary>
        public IrDADeviceInfo[] DiscoverDevices(int maxDevices)
        {
            try
            {
                string name;
                IrDASetting.Open(out name).Close();
                return new IrDADeviceInfo[] { new IrDADeviceInfo { DeviceName = name } };
            }
            catch (Exception)
            {
                return new IrDADeviceInfo[0];
            }
        }

        public void Connect(string serviceName)
        {
            string name;
            tcp = IrDASetting.Open(out name);
        }

        public Stream GetStream()
        {
            return tcp.GetStream();
        }

        public void Close()
        {
            if (tcp != null)
                tcp.Close();
        }
    }
}
