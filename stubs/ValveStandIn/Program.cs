// Stand-in for a Saturn or Titan thermostatic valve (a device) at the far end of the IrDA link.
// Usage: mono ValveStandIn.exe PORT FILE. It listens on 127.0.0.1:PORT, where the IrDA stand-in
// (stubs/InTheHand.Net) reaches it, and plays the valve whose name and memory FILE holds (the
// format is explained at the top of saturn.valve). Each connection is one exchange, as Comms
// makes it: device name line, 75-byte permanent block, request, answer packets. One line per
// exchange (request and answer in hex) goes to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ValveStandIn
{
    public class Program
    {
        const int PACKET = 75;
        string name;
        byte[] permanent = new byte[PACKET];
        byte[] log = new byte[150];
        List<byte> memory = new List<byte>();
        Dictionary<int, int> address = new Dictionary<int, int>();
        string state = "idle";

        // The complete read (read code 1, command 0): register, offset in it, length, in the
        // order Comms.fetchData takes them out of the packet for each model.
        static readonly int[,] saturnComplete = { { 0x0B, 0, 8 }, { 0x0C, 0, 12 }, { 0x0D, 0, 13 },
            { 0x17, 0, 5 }, { 0x15, 0, 1 }, { 0x01, 0, 2 }, { 0x44, 0, 16 }, { 0x4D, 0, 4 },
            { 0x4E, 0, 2 }, { 0x43, 0, 4 } };
        static readonly int[,] titanComplete = { { 0x0E, 0, 8 }, { 0x11, 0, 12 }, { 0x15, 0, 1 },
            { 0x01, 0, 9 }, { 0x44, 0, 16 }, { 0x4D, 0, 4 }, { 0x4E, 0, 2 }, { 0x43, 0, 4 },
            { 0x49, 0, 4 }, { 0x4A, 0, 2 }, { 0x0B, 8, 2 } };

        public static void Main(string[] args)
        {
            Program valve = new Program(File.ReadAllLines(args[1]));
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("valve '" + valve.name + "' on 127.0.0.1:" + args[0]);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try { valve.Exchange(client); }
                    catch (IOException) { }
                }
            }
        }

        Program(string[] lines)
        {
            foreach (string raw in lines)
            {
                string line = raw.Split('#')[0].Trim();
                if (line.StartsWith("name "))
                {
                    name = line.Substring(5);
                    continue;
                }
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                byte[] data = words.Skip(words[0] == "reg" ? 2 : 1).Select(w => Convert.ToByte(w, 16)).ToArray();
                if (words[0] == "permanent")
                    data.CopyTo(permanent, 0);
                else if (words[0] == "log")
                    data.CopyTo(log, 0);
                else if (words[0] == "reg")
                {
                    address[Convert.ToInt32(words[1], 16)] = memory.Count;
                    memory.AddRange(data);
                }
            }
        }

        void Exchange(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            byte[] hello = Encoding.ASCII.GetBytes(name + "\n");
            stream.Write(hello, 0, hello.Length);
            stream.Write(permanent, 0, PACKET);

            byte[] request = new byte[3];
            for (int got = 0; got < 3; )
            {
                int n = stream.Read(request, got, 3 - got);
                if (n == 0)
                    return;     // a discovery: the client only wanted the name
                got += n;
            }
            // A write is sent as one frame of any length; take all of it.
            if ((request[0] & 0x80) != 0)
            {
                List<byte> frame = new List<byte>(request);
                byte[] chunk = new byte[512];
                while (client.Client.Poll(50000, SelectMode.SelectRead) && client.Available > 0)
                    frame.AddRange(chunk.Take(stream.Read(chunk, 0, chunk.Length)));
                request = frame.ToArray();
            }

            List<byte[]> answer = (request[0] & 0x80) != 0 ? Write(request) : Read(request[0], request[1]);
            foreach (byte[] packet in answer)
                stream.Write(packet, 0, PACKET);
            Console.WriteLine("> " + Hex(request) + " | < " + string.Join(" / ", answer.Select(Hex)) + " [" + state + "]");
        }

        List<byte[]> Read(byte readCode, byte command)
        {
            List<byte[]> packets = new List<byte[]>();
            byte[] first = new byte[PACKET];
            packets.Add(first);
            if (readCode == 1 && command == 0)
            {
                int[,] layout = name.StartsWith("Saturn") ? saturnComplete : titanComplete;
                for (int i = 0, at = 0; i < layout.GetLength(0); at += layout[i, 2], i++)
                    Copy(layout[i, 0], layout[i, 1], first, at, layout[i, 2]);
                // A second packet follows when the permanent block says so (Comms reads it then).
                if ((permanent[12] << 8) + permanent[13] == 0xAA55 && permanent[28] > 1)
                {
                    byte[] second = new byte[PACKET];
                    Copy(0x18, 0, second, 0, PACKET);
                    packets.Add(second);
                }
            }
            else if (readCode == 7)
            {
                // The log record: header and the first 15 samples, then 15 samples a packet, each
                // led by the number of packets still to come.
                int samples = log[23];
                Array.Copy(log, first, 24 + Math.Min(samples, 15));
                int pages = (Math.Max(samples, 1) - 1) / 15;
                for (int page = 1; page <= pages; page++)
                {
                    byte[] more = new byte[PACKET];
                    more[0] = (byte)(pages - page);
                    Array.Copy(log, 24 + page * 15, more, 1, 15);
                    packets.Add(more);
                }
            }
            else if (!Copy(command, 0, first, 0, PACKET))
                first[0] = 0x80;
            return packets;
        }

        List<byte[]> Write(byte[] request)
        {
            byte[] answer = new byte[PACKET];
            answer[0] = 1;
            byte register = request[1];
            switch (register)
            {
                case 0xF0: state = "armed"; break;
                case 0xF1:
                    // Trigger: the packed date and user ID it carries become the last
                    // disinfection and the head of the log record.
                    state = "disinfecting";
                    Store(0x49, 0, request, 3, 4);
                    Store(0x4A, 0, request, 7, 2);
                    Array.Copy(request, 3, log, 0, 6);
                    log[6] = 0;
                    Copy(0x44, 0, log, 7, 16);
                    break;
                case 0xF2: state = "aborted"; break;
                case 0xF3: state = "confirmed"; break;
                case 0xF5: state = "cooling down"; break;
                case 0xCB:
                    state = "log cleared";
                    Array.Clear(log, 23, log.Length - 23);
                    break;
                case 0xA1: answer[0] = Store(0x01, 1, request, 3, request[2]); break;        // setpoint
                case 0xCC: answer[0] = Store(0x4D, 0, request, 3, request[2]); break;        // service date and ID
                default: answer[0] = Store(register & 0x7F, 0, request, 3, Math.Max(request[2], Size(register & 0x7F))); break;
            }
            return new List<byte[]> { answer };
        }

        // Memory holds the registers one after another, so a longer read or write runs on.
        bool Copy(int register, int offset, byte[] to, int at, int length)
        {
            if (!address.ContainsKey(register))
                return false;
            int from = address[register] + offset;
            for (int i = 0; i < length && from + i < memory.Count; i++)
                to[at + i] = memory[from + i];
            return true;
        }

        byte Store(int register, int offset, byte[] from, int at, int length)
        {
            if (!address.ContainsKey(register) || at + length > from.Length)
                return 0x80;
            for (int i = 0; i < length && address[register] + offset + i < memory.Count; i++)
                memory[address[register] + offset + i] = from[at + i];
            return 1;
        }

        // A write fills at least its whole register.
        int Size(int register)
        {
            if (!address.ContainsKey(register))
                return 0;
            return address.Values.Where(a => a > address[register]).DefaultIfEmpty(memory.Count).Min() - address[register];
        }

        static string Hex(byte[] bytes)
        {
            int end = bytes.Length;
            while (end > 1 && bytes[end - 1] == 0)
                end--;
            return BitConverter.ToString(bytes, 0, end).Replace('-', ' ');
        }
    }
}
