using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RadioControl;
using Xunit;
using Settings = WelveTor.Properties.Settings;

namespace RadioControl.Tests
{
    public class RadioLinkTests
    {
        static readonly string Ok = StringTable.Get(5820), Failed = StringTable.Get(5825), VfoA = StringTable.GetString(21223);

        [Fact]
        public void ConnectsOverUdpThenReadsAndSetsFrequencyAndMode()
        {
            var radio = new RadioStandIn.Radio { User = "op", Password = "secret" };
            radio.Start(0);
            try
            {
                // As the connection window leaves them for the remote server.
                Settings.Default.ConnectionType = StringTable.Get(50294);
                Settings.Default.IcomModel = "IC-7610";
                Settings.Default.IcomCustomAddress = "98";
                Assert.Equal(Ok, DeviceCommands.OpenUdp("127.0.0.1", radio.UdpPort));
                Assert.Equal(StringTable.Get(75895), DeviceCommands.Authenticate("op", "wrong"));
                Assert.Equal(Ok, DeviceCommands.Authenticate("op", "secret"));
                DeviceCommands.SelectRadio("IC-7610", "98");

                Assert.Equal("14074000", DeviceCommands.ReadVfoFrequency(VfoA));
                Assert.Equal(Ok, DeviceCommands.WriteCounterValue("7100000"));
                Assert.Equal("7100000", DeviceCommands.ReadVfoFrequency(VfoA));
                Assert.Equal(7100000, radio.FrequencyA);

                Assert.Equal(Ok, DeviceCommands.WriteModeFilter(VfoA, StringTable.GetString(8365), StringTable.GetString(21362), StringTable.GetString(37679)));
                Assert.Equal(2, radio.Mode);
                Assert.Equal(2, radio.Filter);
                Assert.Equal(new[] { "", "00", "02" }, DeviceCommands.ReadModeFilter(VfoA));

                // The off text sets the attenuator to 0.
                Assert.Equal(Ok, DeviceCommands.WriteAttenuator("12"));
                Assert.Equal(Ok, DeviceCommands.WriteAttenuator(StringTable.GetString(18625)));
                Assert.Equal("0", DeviceCommands.ReadAttenuator());

                // The flag sets the on/off byte of the antenna command and keeps the antenna.
                Assert.Equal(Ok, DeviceCommands.SaveOptions(StringTable.GetString(18471), StringTable.GetString(18625)));
                Assert.Equal(Ok, DeviceCommands.SaveFlag(StringTable.GetString(18632)));
                Assert.Equal(new[] { StringTable.GetString(18471), StringTable.GetString(18632) }, DeviceCommands.ReadAntenna());

                // A tone is read in hertz; a memory saved with it and a ten-letter name goes out whole.
                Assert.Equal(Ok, DeviceCommands.WriteSerialNumber("88.5"));
                string tone = DeviceCommands.ReadDeviceId();
                Assert.Equal("88.5", tone);
                Assert.Equal(Ok, DeviceCommands.SendCommand(new[] { "1", "", "7100000", "", "", "", tone, tone, "MEMORY ONE", "" }));
                Assert.Equal(new byte[] { 0x00, 0x08, 0x85 }, radio.Settings["1A-00-00-01"].Skip(9).Take(3));

                // A memory reply shorter than a record reports no record.
                Assert.Equal(0, DeviceCommands.BuildStatusResponse("01")[0]);
                Assert.Equal(0, DeviceCommands.ReadSatelliteMemory("01")[0]);
                DeviceCommands.ProcessCommand(StringTable.Get(38262));
                Assert.Equal(0, DeviceCommands.Read705FrequencyMemory(1, "01")[0]);
                // For this model the duplex offset is written at and read from the same bytes.
                Assert.Equal(Ok, DeviceCommands.WriteDuplexOffset("600"));
                Assert.Equal("600000", DeviceCommands.ReadDuplexOffset());
                DeviceCommands.ProcessCommand(StringTable.Get(38009));
            }
            finally
            {
                radio.Stop();
            }
        }

        [Fact]
        public void ConnectsOverTheIcomLanLinkThenSetsAndReadsFrequency()
        {
            // IcomStreamClient's own ports: control 50001-50003 on the radio, 50004-50006 here.
            var radio = new RadioStandIn.Radio { User = "op", Password = "secret" };
            radio.Start(-1, IcomStreamClient.ControlPort);
            try
            {
                Settings.Default.IcomModel = "IC-7610";
                Settings.Default.ConnectionType = StringTable.Get(46649);
                Assert.True(IcomStreamClient.ConnectAsync("127.0.0.1", "op", "secret").Wait(20000));
                Assert.Equal(Importance.Major, IcomStreamClient.CurrentState);
                DeviceCommands.SelectRadio("IC-7610", "98");

                Assert.Equal(Ok, DeviceCommands.WriteCounterValue("7150000"));
                Assert.Equal("7150000", DeviceCommands.ReadVfoFrequency(VfoA));
            }
            finally
            {
                IcomStreamClient.DisconnectAsync().Wait(5000);
                radio.Stop();
            }
        }

        [Fact]
        public void BcdEncodesMostSignificantPairFirstAndDecodesBack()
        {
            Assert.Equal(new byte[] { 0x00, 0x14, 0x07, 0x40, 0x00 }, DeviceCommands.EncodeBcd(14074000));
            Assert.Equal(14074000, DeviceCommands.DecodeBcd(DeviceCommands.EncodeBcd(14074000)));
            Assert.Equal(255, DeviceCommands.DecodeBcd(new byte[] { 0x02, 0x55 }));
            Assert.Throws<FormatException>(() => DeviceCommands.DecodeBcd(new byte[] { 0x1A }));
            Assert.Throws<ArgumentOutOfRangeException>(() => DeviceCommands.EncodeBcd(-1));
        }

        [Fact]
        public void UdpRepliesAreCheckedForAcknowledgementNgAndCommand()
        {
            using (var server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                Settings.Default.ConnectionType = StringTable.Get(50294);
                DeviceCommands.OpenUdp("127.0.0.1", ((IPEndPoint)server.Client.LocalEndPoint).Port);
                // FB acknowledges; FA is NG; a reply to another command is no reply.
                Assert.Equal(Ok, Exchange(server, 0xFB));
                Assert.Equal(Failed, Exchange(server, 0xFA));
                Assert.Equal(Failed, Exchange(server, 0x03));
                // Nor is a longer frame of another command a reply to the mode read.
                var stray = new Thread(() =>
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    server.Receive(ref from);
                    byte[] reply = { 0xFE, 0xFE, 0xE0, 0x98, 0x03, 0x00, 0x40, 0x07, 0x14, 0x00, 0xFD };
                    server.Send(reply, reply.Length, from);
                });
                stray.Start();
                Assert.Equal(Failed, DeviceCommands.ReadModeFilter(VfoA)[0]);
                stray.Join();
            }
        }

        static string Exchange(UdpClient server, byte replyCommand)
        {
            var answer = new Thread(() =>
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                server.Receive(ref from);
                byte[] reply = { 0xFE, 0xFE, 0xE0, 0x98, replyCommand, 0xFD };
                server.Send(reply, reply.Length, from);
            });
            answer.Start();
            string result = DeviceCommands.ExecuteHexCommand("FEFE98E00F01FD");
            answer.Join();
            return result;
        }

        [Fact]
        public void LanReadGivesUpAfterTheReadTimeout()
        {
            Settings.Default.ConnectionType = StringTable.Get(46649);
            int saved = DeviceCommands.ReadTimeoutMs;
            DeviceCommands.ReadTimeoutMs = 100;
            try
            {
                var started = DateTime.UtcNow;
                Assert.Equal(Failed, DeviceCommands.ReadVfoFrequency(VfoA));
                Assert.InRange((DateTime.UtcNow - started).TotalMilliseconds, 90, 3000);
            }
            finally
            {
                DeviceCommands.ReadTimeoutMs = saved;
            }
        }
    }
}
