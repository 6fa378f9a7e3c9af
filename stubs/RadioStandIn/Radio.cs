// Stand-in: plays an Icom transceiver on 127.0.0.1 for the radio link. It answers the remote
// server's login that DeviceCommands.Authenticate sends, the Icom LAN handshake that
// IcomStreamClient waits for (LanServer.cs), then CI-V frames from its own state. It is no radio:
// it keeps what it is told and reads it back.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using RadioControl;

namespace RadioStandIn
{
    public partial class Radio
    {
        public const int DefaultUdpPort = 50000;
        public const int DefaultLanPort = 50001;

        public byte Address = 0x98;
        public string User = "";
        public string Password = "";
        /// <summary>The name the LAN link reports.</summary>
        public string Name = "IC-7610";

        public long FrequencyA = 14074000;
        public long FrequencyB = 7074000;
        /// <summary>CI-V mode code (00 LSB, 01 USB, 02 AM, 03 CW, 05 FM ...).</summary>
        public byte Mode = 0x01;
        public byte ModeB = 0x00;
        public byte Filter = 0x01;
        public byte DataMode = 0x00;
        public bool Split;
        /// <summary>10 simplex, 11 and 12 the two repeater shifts.</summary>
        public byte Duplex = 0x10;
        public bool VfoBSelected;
        public bool DualWatch;
        public bool PowerOn = true;
        /// <summary>Set by a scan start (0E 01 to 0E 23), cleared by the stop (0E 00).</summary>
        public bool Scanning;

        /// <summary>
        /// Levels, meters and switches by their command and sub-command (14 xx, 15 xx, 16 xx,
        /// 1A xx ...): what a set stores, a read returns. Those whose zero is no value of theirs
        /// start set, and so do those wider than their command's default: AGC (16 12) takes 1 to 3;
        /// 1A 0D carries its value in the third data byte; the RIT offset (21 00) is two BCD bytes
        /// and a sign byte.
        /// </summary>
        public readonly Dictionary<string, byte[]> Settings = new Dictionary<string, byte[]>
        {
            { "16-12", new byte[] { 0x02 } },
            { "1A-0D", new byte[3] },
            { "21-00", new byte[3] },
        };

        /// <summary>A band stacking register: what the radio tunes to when the band is chosen.</summary>
        public class BandRegister
        {
            public long Frequency;
            public byte Mode;
            public byte Filter;
        }

        /// <summary>
        /// Band stacking registers (1A 01) by band code (01 160 m to 09 10 m, 10 6 m, 11 2 m,
        /// 12 70 cm) and register (1 to 3), each starting at its band's low edge.
        /// </summary>
        public readonly Dictionary<(byte Band, byte Register), BandRegister> BandStack = new Dictionary<(byte Band, byte Register), BandRegister>();

        public Radio()
        {
            long[] bandEdges = { 1800000, 3500000, 7000000, 10100000, 14000000, 18068000, 21000000, 24890000, 28000000, 50000000, 144000000, 430000000 };
            byte[] bandCodes = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x10, 0x11, 0x12 };
            for (int band = 0; band < bandCodes.Length; band++)
                for (byte register = 1; register <= 3; register++)
                    BandStack[(bandCodes[band], register)] = new BandRegister { Frequency = bandEdges[band], Mode = (byte)(bandEdges[band] < 10000000 ? 0x00 : 0x01), Filter = 0x01 };
        }

        public int UdpPort { get; private set; }
        public int LanPort { get; private set; }
        /// <summary>The user name and model that the last accepted remote login gave.</summary>
        public string LoggedInUser { get; private set; }
        public string LoggedInModel { get; private set; }

        private readonly object stateLock = new object();
        private UdpClient udp;
        private Thread udpThread;
        private LanServer lan;
        private readonly HashSet<IPEndPoint> loggedIn = new HashSet<IPEndPoint>();
        private volatile bool running;

        /// <summary>
        /// Binds 127.0.0.1 only; a port of 0 takes a free one, -1 leaves that side off. The LAN side
        /// takes its control port and the two above it.
        /// </summary>
        public void Start(int udpPort = DefaultUdpPort, int lanPort = -1)
        {
            running = true;
            if (udpPort >= 0)
            {
                udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort));
                UdpPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
                udpThread = new Thread(ServeUdp) { IsBackground = true, Name = "RadioStandIn UDP" };
                udpThread.Start();
            }
            if (lanPort >= 0)
            {
                lan = new LanServer(this);
                LanPort = lan.Start(lanPort);
            }
        }

        public void Stop()
        {
            running = false;
            if (udp != null) udp.Close();
            if (lan != null) lan.Stop();
        }

        private void ServeUdp()
        {
            while (running)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] packet;
                try { packet = udp.Receive(ref from); }
                catch (Exception) when (!running) { return; }
                catch (SocketException) { continue; }
                byte[] reply;
                if (packet.Length >= 2 && packet[0] == 0xFE && packet[1] == 0xFE)
                    reply = loggedIn.Contains(from) ? Answer(packet) : null;
                else
                    reply = Login(Encoding.ASCII.GetString(packet), from);
                try { if (reply != null) udp.Send(reply, reply.Length, from); }
                // Once stopped, Mono's closed client throws NullReferenceException, not
                // ObjectDisposedException.
                catch (Exception) when (!running) { return; }
                catch (SocketException) { }
            }
        }

        /// <summary>
        /// The remote server's login: the same hidden tokens that Authenticate puts around the user
        /// name, password, model and address. A wrong user or password is refused.
        /// </summary>
        private byte[] Login(string text, IPEndPoint from)
        {
            string start = StringTable.Get(75833), afterUser = StringTable.Get(75842), afterPassword = StringTable.Get(75851), afterModel = StringTable.Get(75866), end = StringTable.Get(5796);
            if (!text.StartsWith(start) || !text.EndsWith(end)) return null;
            string body = text.Substring(start.Length, text.Length - start.Length - end.Length);
            int userEnd = body.IndexOf(afterUser);
            int passwordEnd = userEnd < 0 ? -1 : body.IndexOf(afterPassword, userEnd + afterUser.Length);
            int modelEnd = passwordEnd < 0 ? -1 : body.IndexOf(afterModel, passwordEnd + afterPassword.Length);
            if (modelEnd < 0) return Encoding.ASCII.GetBytes(StringTable.Get(75895));
            string user = body.Substring(0, userEnd);
            string password = body.Substring(userEnd + afterUser.Length, passwordEnd - userEnd - afterUser.Length);
            if (user != User || password != Password) return Encoding.ASCII.GetBytes(StringTable.Get(75895));
            LoggedInUser = user;
            LoggedInModel = body.Substring(passwordEnd + afterPassword.Length, modelEnd - passwordEnd - afterPassword.Length);
            loggedIn.Add(from);
            return Encoding.ASCII.GetBytes(StringTable.Get(5820));
        }

        /// <summary>
        /// One CI-V frame in, its answer out: a read gets the state, a set changes it and gets FB,
        /// a command the radio does not know gets FA. Frames for another address get nothing.
        /// </summary>
        public byte[] Answer(byte[] frame)
        {
            int end = Array.IndexOf(frame, (byte)0xFD);
            if (end < 5 || (frame[2] != Address && frame[2] != 0x00)) return null;
            byte controller = frame[3];
            byte[] body = new byte[end - 4];
            Array.Copy(frame, 4, body, 0, body.Length);
            byte[] answer;
            lock (stateLock)
                answer = Execute(body);
            byte[] reply = new byte[answer.Length + 5];
            reply[0] = 0xFE; reply[1] = 0xFE; reply[2] = controller; reply[3] = Address;
            Array.Copy(answer, 0, reply, 4, answer.Length);
            reply[reply.Length - 1] = 0xFD;
            return reply;
        }

        private static readonly byte[] Ok = { 0xFB };
        private static readonly byte[] Ng = { 0xFA };

        private byte[] Execute(byte[] body)
        {
            byte command = body[0];
            int dataLength = body.Length - 1;
            switch (command)
            {
                case 0x03:
                    return Join(body, 1, Frequency(VfoBSelected));
                case 0x04:
                    return new byte[] { 0x04, VfoBSelected ? ModeB : Mode, Filter };
                case 0x05:
                    if (dataLength < 5) return Ng;
                    SetFrequency(VfoBSelected, body, 1);
                    return Ok;
                case 0x06:
                    if (dataLength < 1) return Ng;
                    if (VfoBSelected) ModeB = body[1]; else Mode = body[1];
                    if (dataLength > 1) Filter = body[2];
                    return Ok;
                case 0x07:
                    return Vfo(body);
                case 0x0E:
                    if (dataLength > 0 && body[1] <= 0x23) Scanning = body[1] != 0x00;
                    return Ok;
                case 0x0F:
                    // Read: 01 split on, else the duplex shift (11, 12), or 00 on simplex.
                    if (dataLength == 0) return new byte[] { 0x0F, Split ? (byte)1 : Duplex == 0x10 ? (byte)0 : Duplex };
                    if (body[1] <= 1) Split = body[1] == 1;
                    else if (body[1] >= 0x10 && body[1] <= 0x12) Duplex = body[1];
                    else return Ng;
                    return Ok;
                case 0x18:
                    PowerOn = dataLength > 0 && body[1] == 1;
                    return Ok;
                case 0x19:
                    return new byte[] { 0x19, 0x00, Address };
                case 0x1A when dataLength >= 3 && body[1] == 0x01:
                    return BandStackRegister(body);
                case 0x25:
                    if (dataLength < 1 || body[1] > 1) return Ng;
                    bool otherVfo = (body[1] == 1) != VfoBSelected;
                    if (dataLength == 1) return Join(body, 2, Frequency(otherVfo));
                    if (dataLength < 6) return Ng;
                    SetFrequency(otherVfo, body, 2);
                    return Ok;
                case 0x26:
                    if (dataLength < 1 || body[1] > 1) return Ng;
                    bool unselected = (body[1] == 1) != VfoBSelected;
                    if (dataLength == 1) return new byte[] { 0x26, body[1], unselected ? ModeB : Mode, DataMode, Filter };
                    if (unselected) ModeB = body[2]; else Mode = body[2];
                    if (dataLength > 2) DataMode = body[3];
                    if (dataLength > 3) Filter = body[4];
                    return Ok;
                case 0x08: case 0x0A: case 0x11: case 0x12: case 0x13: case 0x14: case 0x15: case 0x16:
                case 0x17: case 0x1A: case 0x1B: case 0x1C: case 0x1F: case 0x21: case 0x28:
                    return Stored(body);
                case 0x27:
                    return Scope(body);
                default:
                    return Ng;
            }
        }

        private byte[] Vfo(byte[] body)
        {
            if (body.Length == 1) return new byte[] { 0x07, (byte)(VfoBSelected ? 1 : 0) };
            switch (body[1])
            {
                case 0x00: VfoBSelected = false; return Ok;
                case 0x01: VfoBSelected = true; return Ok;
                case 0xA0: if (VfoBSelected) FrequencyA = FrequencyB; else FrequencyB = FrequencyA; return Ok;
                case 0xB0: long frequency = FrequencyA; FrequencyA = FrequencyB; FrequencyB = frequency; return Ok;
                case 0xC0: case 0xC1: DualWatch = body[1] == 0xC1; return Ok;
                case 0xC2:
                    if (body.Length > 2) { DualWatch = body[2] == 1; return Ok; }
                    return new byte[] { 0x07, 0xC2, (byte)(DualWatch ? 1 : 0) };
                case 0xD0: case 0xD1: VfoBSelected = body[1] == 0xD1; return Ok;
                case 0xD2:
                    if (body.Length > 2) { VfoBSelected = body[2] == 1; return Ok; }
                    return new byte[] { 0x07, 0xD2, (byte)(VfoBSelected ? 1 : 0) };
                default: return Ng;
            }
        }

        /// <summary>
        /// Commands kept as stored values: the command and sub-command (four bytes for 1A 05 menu
        /// items and 1A 00 memory channels, one for 11, 12 and 13) name the value; bytes after them
        /// set it, none read it.
        /// Meters (15 xx) are read only.
        /// </summary>
        private byte[] Stored(byte[] body)
        {
            int keyLength = body[0] == 0x11 || body[0] == 0x12 || body[0] == 0x13 || body[0] == 0x17 || body[0] == 0x08 || body[0] == 0x0A ? 1
                : body[0] == 0x1A && body.Length > 1 && (body[1] == 0x05 || body[1] == 0x00) ? 4 : 2;
            if (body.Length < keyLength) return Ng;
            string key = BitConverter.ToString(body, 0, keyLength);
            if (body.Length == keyLength)
            {
                byte[] value;
                if (!Settings.TryGetValue(key, out value))
                    value = new byte[body[0] == 0x14 || body[0] == 0x15 ? 2 : 1];
                byte[] answer = new byte[keyLength + value.Length];
                Array.Copy(body, answer, keyLength);
                Array.Copy(value, 0, answer, keyLength, value.Length);
                return answer;
            }
            if (body[0] == 0x15) return Ng;
            byte[] stored = new byte[body.Length - keyLength];
            Array.Copy(body, keyLength, stored, 0, stored.Length);
            Settings[key] = stored;
            return Ok;
        }

        /// <summary>
        /// 1A 01 band register: a read answers the register's frequency, mode and filter after the
        /// band and register; bytes after them (frequency, then mode and filter) set it.
        /// </summary>
        private byte[] BandStackRegister(byte[] body)
        {
            BandRegister entry;
            if (!BandStack.TryGetValue((body[2], body[3]), out entry)) return Ng;
            if (body.Length == 4)
                return Join(Join(body, 4, Bcd(entry.Frequency)), 9, new[] { entry.Mode, entry.Filter });
            if (body.Length < 9) return Ng;
            entry.Frequency = ReadBcd(body, 4);
            if (body.Length > 9) entry.Mode = body[9];
            if (body.Length > 10) entry.Filter = body[10];
            return Ok;
        }

        private byte[] Frequency(bool vfoB)
        {
            return Bcd(vfoB ? FrequencyB : FrequencyA);
        }

        private static byte[] Bcd(long hertz)
        {
            byte[] bcd = new byte[5];
            for (int index = 0; index < 5; index++)
            {
                int pair = (int)(hertz % 100);
                hertz /= 100;
                bcd[index] = (byte)(((pair / 10) << 4) | (pair % 10));
            }
            return bcd;
        }

        private void SetFrequency(bool vfoB, byte[] body, int offset)
        {
            long hertz = ReadBcd(body, offset);
            if (vfoB) FrequencyB = hertz; else FrequencyA = hertz;
        }

        private static long ReadBcd(byte[] body, int offset)
        {
            long hertz = 0;
            for (int index = offset + 4; index >= offset; index--)
                hertz = hertz * 100 + (body[index] >> 4) * 10 + (body[index] & 0x0F);
            return hertz;
        }

        private static byte[] Join(byte[] body, int prefixLength, byte[] data)
        {
            byte[] answer = new byte[prefixLength + data.Length];
            Array.Copy(body, answer, prefixLength);
            Array.Copy(data, 0, answer, prefixLength, data.Length);
            return answer;
        }
    }
}
