// Stand-in for a power supply (PS-02, PS-03 or PS-08) with probes in its slots. The supply and the
// probes are devices that are not on this machine; this small program plays one of them on
// loopback so that the client can be run and tested. It is not a model of the real firmware.
//
//   mono PowerSupplyStandIn.exe DATAFILE [--address 127.0.0.1]
//
// DATAFILE lines: "DEVICE I2C REGISTER text TEXT" or "DEVICE I2C REGISTER hex HEXBYTES". DEVICE is
// 0 for the supply and 1..8 for the slots, I2C is hex, REGISTER is decimal (or hex with 0x);
// "\n" in TEXT stands for a newline. '#' starts a comment line.
// It serves the byte link on TCP 10001, answers the search query on UDP 30718 and serves
// /PowerSupplyMetadata.xml on HTTP port 80. "unplug N" / "plug N" on standard input take the probe
// in slot N away and bring it back; end of input or Ctrl+C ends the device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;

namespace PowerSupplyStandIn
{
    public static class Program
    {
        private const byte CStx = 0x02, CEtx = 0x03, CAck = 0x06, CNak = 0x15, CCr = 0x0D;
        private const int CReadPointerAddr = 0x0C01, CWritePointerAddr = 0x0C00, CDataAddr = 0x1000;
        private const int CFireFlyErrorWriteAddr = 2068, CFireFlyErrorAddr = 2598;

        private static readonly object _lock = new object();
        /// <summary>Memory by "device/I2C address"; the supply (device 0) has one memory for every address.</summary>
        private static readonly Dictionary<string, byte[]> _memories = new Dictionary<string, byte[]>();
        private static readonly Dictionary<string, int> _pointers = new Dictionary<string, int>();
        private static readonly HashSet<int> _unplugged = new HashSet<int>();

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: PowerSupplyStandIn.exe DATAFILE [--address 127.0.0.1]");
                return 2;
            }
            load(args[0]);
            IPAddress address = IPAddress.Parse(args.Length > 2 && args[1] == "--address" ? args[2] : "127.0.0.1");

            TcpListener link = listen(address, 10001);
            TcpListener http = listen(address, 80);
            var udp = new UdpClient(new IPEndPoint(address, 30718));
            startThread(() => { while (true) { TcpClient c = link.AcceptTcpClient(); startThread(() => serveConnection(c, serveLink)); } });
            startThread(() => { while (true) { TcpClient c = http.AcceptTcpClient(); startThread(() => serveConnection(c, serveHttp)); } });
            startThread(() => serveSearch(udp));
            Console.WriteLine("ready on " + address);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ');
                int slot;
                if (words.Length == 2 && int.TryParse(words[1], out slot))
                {
                    lock (_lock)
                    {
                        if (words[0] == "unplug") _unplugged.Add(slot);
                        if (words[0] == "plug") _unplugged.Remove(slot);
                    }
                    Console.WriteLine(line.Trim());
                }
            }
            return 0;
        }

        private static TcpListener listen(IPAddress p_address, int p_port)
        {
            var listener = new TcpListener(p_address, p_port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            return listener;
        }

        private static void startThread(ThreadStart p_start)
        {
            new Thread(p_start) { IsBackground = true }.Start();
        }

        private static string key(int p_device, int p_i2c)
        {
            return p_device == 0 ? "0" : p_device + "/" + p_i2c;
        }

        private static void load(string p_path)
        {
            foreach (string raw in File.ReadAllLines(p_path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] f = line.Split(new[] { ' ' }, 5);
                int device = int.Parse(f[0]);
                int i2c = int.Parse(f[1], NumberStyles.HexNumber);
                int register = f[2].StartsWith("0x") ? int.Parse(f[2].Substring(2), NumberStyles.HexNumber) : int.Parse(f[2]);
                byte[] value = f[3] == "hex" ? fromHex(f[4].Replace(" ", "")) : Encoding.GetEncoding("iso-8859-1").GetBytes(f[4].Replace("\\n", "\n"));
                byte[] memory;
                if (!_memories.TryGetValue(key(device, i2c), out memory))
                {
                    _memories[key(device, i2c)] = memory = new byte[0x10000];
                }
                Array.Copy(value, 0, memory, register, value.Length);
            }
        }

        private static byte[] fromHex(string p_hex)
        {
            var bytes = new byte[p_hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(p_hex.Substring(2 * i, 2), NumberStyles.HexNumber);
            }
            return bytes;
        }

        /// <summary>A client that goes away (e.g. its process ended) ends its own connection only.</summary>
        private static void serveConnection(TcpClient p_client, Action<TcpClient> p_serve)
        {
            try
            {
                p_serve(p_client);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>One request STX ... ETX, one reply, as long as the connection stays open.</summary>
        private static void serveLink(TcpClient p_client)
        {
            using (p_client)
            {
                NetworkStream stream = p_client.GetStream();
                var request = new StringBuilder();
                int b;
                while ((b = stream.ReadByte()) >= 0)
                {
                    if (b == CStx) request.Clear();
                    else if (b != CEtx) request.Append((char)b);
                    else
                    {
                        byte[] reply = answer(request.ToString());
                        stream.Write(reply, 0, reply.Length);
                    }
                }
            }
        }

        /// <summary>
        /// "RD"/"WR", device (one hex digit), I2C address (2), B or W, register (4), length (2),
        /// for WR the value as hex text. The reply carries ACK or NAK, a 7-character header, the
        /// payload as hex text and one trailing character.
        /// </summary>
        private static byte[] answer(string p_request)
        {
            bool ack = false;
            string payload = string.Empty;
            try
            {
                int device = int.Parse(p_request.Substring(2, 1), NumberStyles.HexNumber);
                int i2c = int.Parse(p_request.Substring(3, 2), NumberStyles.HexNumber);
                int register = int.Parse(p_request.Substring(6, 4), NumberStyles.HexNumber);
                int length = int.Parse(p_request.Substring(10, 2), NumberStyles.HexNumber);
                string k = key(device, i2c);
                lock (_lock)
                {
                    byte[] memory;
                    if (_memories.TryGetValue(k, out memory) && !_unplugged.Contains(device))
                    {
                        int pointer;
                        if (register == CDataAddr && _pointers.TryGetValue(k + (p_request.StartsWith("RD") ? "R" : "W"), out pointer))
                        {
                            register = pointer;
                        }
                        if (p_request.StartsWith("RD"))
                        {
                            var hex = new StringBuilder();
                            for (int i = 0; i < length; i++) hex.Append(memory[(register + i) & 0xFFFF].ToString("X2"));
                            payload = hex.ToString();
                            ack = true;
                        }
                        else if (p_request.StartsWith("WR"))
                        {
                            byte[] value = fromHex(p_request.Substring(12, 2 * length));
                            Array.Copy(value, 0, memory, register, value.Length);
                            if (register == CReadPointerAddr || register == CWritePointerAddr)
                            {
                                _pointers[k + (register == CReadPointerAddr ? "R" : "W")] = (value[0] << 8) | value[1];
                            }
                            if (register == CFireFlyErrorWriteAddr)
                            {
                                // The FireFly takes what is written here as its error code.
                                Array.Copy(value, 0, memory, CFireFlyErrorAddr, value.Length);
                            }
                            ack = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                ack = false;
            }
            string header = (p_request + "0000000").Substring(0, 7);
            string text = (char)(ack ? CAck : CNak) + header + payload + "#";
            var reply = new List<byte> { CStx };
            reply.AddRange(Encoding.ASCII.GetBytes(text));
            reply.Add(CEtx);
            reply.Add(CCr);
            return reply.ToArray();
        }

        private static void serveSearch(UdpClient p_udp)
        {
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] query = p_udp.Receive(ref from);
                if (query.Length >= 4 && query[0] == 0 && query[1] == 0 && query[2] == 0 && query[3] == 0xF8)
                {
                    p_udp.Send(new byte[] { 0, 0, 0, 0xF9 }, 4, from);
                }
            }
        }

        private static void serveHttp(TcpClient p_client)
        {
            using (p_client)
            {
                var reader = new StreamReader(p_client.GetStream(), Encoding.ASCII);
                string requestLine = reader.ReadLine() ?? string.Empty;
                string line;
                while (!string.IsNullOrEmpty(line = reader.ReadLine())) { }

                string[] parts = requestLine.Split(' ');
                bool found = parts.Length > 1 && parts[0] == "GET" && parts[1] == "/PowerSupplyMetadata.xml";
                byte[] body = Encoding.UTF8.GetBytes(found ? metadataXml() : "Not Found");
                string head = "HTTP/1.0 " + (found ? "200 OK" : "404 Not Found") + "\r\nContent-Type: " + (found ? "text/xml" : "text/plain")
                    + "; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
                byte[] headBytes = Encoding.ASCII.GetBytes(head);
                NetworkStream stream = p_client.GetStream();
                stream.Write(headBytes, 0, headBytes.Length);
                stream.Write(body, 0, body.Length);
            }
        }

        /// <summary>The supply's metadata (the CSV at device 0, register 0) as the XML of its fields.</summary>
        private static string metadataXml()
        {
            string[] names = { "EEPROMLayoutRev", "SerialNumber", "Manufacturer", "Model", "Description", "ProductionDate",
                               "CalibrationDueDate", "CalibrationInstance", "HardwareRev", "SoftwareRev", "UUID" };
            string csv;
            lock (_lock)
            {
                csv = Encoding.GetEncoding("iso-8859-1").GetString(_memories["0"], 0, 200).TrimEnd('\0');
            }
            string[] fields = csv.Split('\n');
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<MetaData>\n");
            for (int i = 0; i < names.Length && i < fields.Length; i++)
            {
                xml.Append("  <" + names[i] + ">" + SecurityElement.Escape(fields[i]) + "</" + names[i] + ">\n");
            }
            return xml.Append("</MetaData>\n").ToString();
        }
    }
}
