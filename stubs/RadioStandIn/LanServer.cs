// Stand-in: the Icom LAN side of the radio stand-in. It answers the handshake that
// IcomStreamClient and ReliableUdpSession wait for on the control, CI-V and audio ports (the
// control port and the two above it, on 127.0.0.1), then carries CI-V frames to Radio.Answer and
// its replies back. No audio is sent; once a second the radio reports its frequency, as a radio
// in transceive mode does, so the client sees the link alive.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using RadioControl;

namespace RadioStandIn
{
    internal sealed class LanServer
    {
        private readonly Radio radio;
        private readonly Port[] ports = new Port[3];
        private readonly byte[] token = { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66 };
        private volatile bool running;
        private Timer transceive;

        public LanServer(Radio radio)
        {
            this.radio = radio;
        }

        public int Start(int controlPort)
        {
            running = true;
            for (int index = 0; index < ports.Length; index++)
            {
                int number = controlPort == 0 ? 0 : controlPort + index;
                var port = new Port { Udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, number)), RadioId = (uint)(0x52410000 + index), Kind = index };
                ports[index] = port;
                new Thread(() => Serve(port)) { IsBackground = true, Name = "RadioStandIn LAN " + index }.Start();
            }
            transceive = new Timer(_ => ReportFrequency(), null, 1000, 1000);
            return ((IPEndPoint)ports[0].Udp.Client.LocalEndPoint).Port;
        }

        public void Stop()
        {
            running = false;
            if (transceive != null) transceive.Dispose();
            foreach (var port in ports)
                if (port != null) port.Udp.Close();
        }

        private sealed class Port
        {
            public UdpClient Udp;
            public uint RadioId;
            public uint ClientId;
            public IPEndPoint Client;
            public int Kind;
            public ushort Sequence;
            public bool LoggedIn;
        }

        private void Serve(Port port)
        {
            while (running)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] packet;
                try { packet = port.Udp.Receive(ref from); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { return; }
                if (packet.Length < 16) continue;
                lock (port)
                {
                    port.Client = from;
                    Handle(port, packet);
                }
            }
        }

        private void Handle(Port port, byte[] packet)
        {
            if (packet.Length == 16 && (packet[4] == 3 || packet[4] == 6))
            {
                // Are you there (3) is answered with I am here (4); are you ready (6) with ready.
                port.ClientId = ReadUInt32(packet, 8);
                Send(port, Header(16, packet[4] == 3 ? (byte)4 : (byte)6, port));
                return;
            }
            if (packet.Length == 21 && packet[4] == 7 && packet[16] == 0)
            {
                byte[] pong = Header(21, 7, port);
                pong[6] = packet[6]; pong[7] = packet[7]; pong[16] = 1;
                Array.Copy(packet, 17, pong, 17, 4);
                Send(port, pong);
                return;
            }
            if (port.Kind == 0) Control(port, packet);
            else if (port.Kind == 1 && packet.Length > 21 && packet[16] == 0xC1) Civ(port, packet);
        }

        private void Control(Port port, byte[] packet)
        {
            switch (packet.Length)
            {
                case 128:
                    // Login: the user and password fields as HexCodec puts them.
                    bool accepted = Same(packet, 0x40, HexCodec.Encode(radio.User)) && Same(packet, 0x50, HexCodec.Encode(radio.Password));
                    byte[] reply = Header(0x60, 0, port);
                    Array.Copy(token, 0, reply, 26, 6);
                    if (!accepted) { reply[48] = 0xFF; reply[49] = 0xFF; reply[50] = 0xFF; reply[51] = 0xFE; }
                    port.LoggedIn = accepted;
                    Send(port, reply);
                    break;
                case 64:
                    if (!port.LoggedIn) break;
                    byte[] tokenReply = Header(64, 0, port);
                    tokenReply[21] = packet[21];
                    Array.Copy(token, 0, tokenReply, 26, 6);
                    Send(port, tokenReply);
                    byte[] info = Header(168, 0, port);
                    Encoding.ASCII.GetBytes("RadioStandIn-GUID").CopyTo(info, 66);
                    Encoding.ASCII.GetBytes(radio.Name).CopyTo(info, 82);
                    Send(port, info);
                    break;
                case 144:
                    if (!port.LoggedIn) break;
                    byte[] status = Header(144, 0, port);
                    Array.Copy(token, 0, status, 26, 6);
                    Encoding.ASCII.GetBytes(radio.Name).CopyTo(status, 64);
                    status[96] = 1;
                    Send(port, status);
                    break;
            }
        }

        private void Civ(Port port, byte[] packet)
        {
            int length = Math.Min(packet[17] | (packet[18] << 8), packet.Length - 21);
            byte[] frame = new byte[length];
            Array.Copy(packet, 21, frame, 0, length);
            byte[] answer = radio.Answer(frame);
            if (answer != null) SendCiv(port, answer);
        }

        private void ReportFrequency()
        {
            Port port = ports[1];
            if (port == null || port.Client == null) return;
            byte[] frame = radio.Answer(new byte[] { 0xFE, 0xFE, radio.Address, 0xE0, 0x03, 0xFD });
            frame[2] = 0x00;
            frame[4] = 0x00;
            lock (port) SendCiv(port, frame);
        }

        /// <summary>A frame that the radio sends on its own (scope sweeps) goes to the CI-V client.</summary>
        internal void Report(byte[] frame)
        {
            Port port = ports[1];
            if (port != null && port.Client != null) lock (port) SendCiv(port, frame);
        }

        private void SendCiv(Port port, byte[] frame)
        {
            byte[] packet = Header(21 + frame.Length, 0, port);
            packet[16] = 0xC1;
            packet[17] = (byte)frame.Length;
            packet[19] = (byte)(port.Sequence >> 8);
            packet[20] = (byte)port.Sequence++;
            Array.Copy(frame, 0, packet, 21, frame.Length);
            Send(port, packet);
        }

        private static byte[] Header(int length, byte type, Port port)
        {
            byte[] packet = new byte[length];
            packet[0] = (byte)length; packet[1] = (byte)(length >> 8);
            packet[4] = type;
            WriteUInt32(packet, 8, port.RadioId);
            WriteUInt32(packet, 12, port.ClientId);
            return packet;
        }

        private static void Send(Port port, byte[] packet)
        {
            try { port.Udp.Send(packet, packet.Length, port.Client); }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private static bool Same(byte[] packet, int offset, byte[] field)
        {
            for (int index = 0; index < field.Length; index++)
                if (packet[offset + index] != field[index]) return false;
            return true;
        }

        private static uint ReadUInt32(byte[] buffer, int offset)
        {
            return (uint)buffer[offset] << 24 | (uint)buffer[offset + 1] << 16 | (uint)buffer[offset + 2] << 8 | buffer[offset + 3];
        }

        private static void WriteUInt32(byte[] buffer, int offset, uint value)
        {
            buffer[offset] = (byte)(value >> 24); buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8); buffer[offset + 3] = (byte)value;
        }
    }
}
