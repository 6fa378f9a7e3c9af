// Stand-in: the radio's scope output. While the scope is on (27 10 01, as it is at the start) and
// its data go out on CI-V (27 11 01, off at the start), the radio sends waveform frames (27 00) of
// its main scope (centred on VFO A) and its sub scope (centred on VFO B) ten times a second, in
// the radio's divided form. The span is the one that 27 15 set (25 kHz each side until then); the
// levels are a noise floor and a carrier at the VFO, from 0 to 160 as the radio gives them.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace RadioStandIn
{
    public partial class Radio
    {
        /// <summary>Points a sweep: 13 divisions of 50 and one of 39 follow the header division.</summary>
        public const int SweepPoints = 689;
        private const int DivisionPoints = 50;
        private const int Divisions = 15;

        private readonly Random scopeNoise = new Random();
        private Timer scopeTimer;

        /// <summary>27 xx is kept as stored values; 27 10 and 27 11 start or stop the sweeps.</summary>
        private byte[] Scope(byte[] body)
        {
            // The scope itself is on until it is switched off.
            if (!Settings.ContainsKey("27-10")) Settings["27-10"] = new byte[] { 1 };
            byte[] answer = Stored(body);
            bool on = IsOne("27-10") && IsOne("27-11");
            if (on && scopeTimer == null)
                scopeTimer = new Timer(_ => SendSweeps(), null, 100, 100);
            else if (!on && scopeTimer != null)
            {
                scopeTimer.Dispose();
                scopeTimer = null;
            }
            return answer;
        }

        private bool IsOne(string key)
        {
            byte[] value;
            return Settings.TryGetValue(key, out value) && value.Length > 0 && value[0] == 1;
        }

        private void SendSweeps()
        {
            var frames = new List<byte[]>();
            lock (stateLock)
            {
                if (scopeTimer == null) return;
                // Once the stand-in is stopped, so are its sweeps.
                if (!running) { scopeTimer.Dispose(); return; }
                frames.AddRange(Sweep(0, FrequencyA));
                frames.AddRange(Sweep(1, FrequencyB));
            }
            try
            {
                IPEndPoint[] clients = udp == null ? new IPEndPoint[0] : new List<IPEndPoint>(loggedIn).ToArray();
                foreach (byte[] frame in frames)
                {
                    foreach (IPEndPoint client in clients) udp.Send(frame, frame.Length, client);
                    if (lan != null) lan.Report(frame);
                }
            }
            // A client gone, or the stand-in stopping.
            catch (Exception) { }
        }

        /// <summary>
        /// One sweep as its divisions: FE FE E0 radio 27 00 scope division count, then division 1
        /// holds the centre-mode header (00, centre and half-span in BCD, out-of-range 00) and the
        /// others the points.
        /// </summary>
        private IEnumerable<byte[]> Sweep(byte scope, long vfo)
        {
            long halfSpan = 25000;
            byte[] span;
            if (Settings.TryGetValue("27-15", out span) && span.Length >= 6)
                halfSpan = ReadBcd(span, 1);
            byte[] levels = new byte[SweepPoints];
            double width = Math.Max(2.0 * halfSpan / SweepPoints, 1) * 2;
            for (int point = 0; point < SweepPoints; point++)
            {
                double hertz = vfo - halfSpan + 2.0 * halfSpan * point / (SweepPoints - 1);
                double carrier = 110 * Math.Exp(-Math.Pow((hertz - vfo) / width, 2));
                levels[point] = (byte)Math.Min(160, 20 + scopeNoise.Next(12) + carrier);
            }
            var header = new List<byte> { 0x00 };
            header.AddRange(Bcd(vfo));
            header.AddRange(Bcd(halfSpan));
            header.Add(0x00);
            yield return Division(scope, 1, header.ToArray());
            for (int division = 2; division <= Divisions; division++)
            {
                int start = (division - 2) * DivisionPoints;
                byte[] points = new byte[Math.Min(DivisionPoints, SweepPoints - start)];
                Array.Copy(levels, start, points, 0, points.Length);
                yield return Division(scope, division, points);
            }
        }

        private byte[] Division(byte scope, int division, byte[] data)
        {
            byte[] frame = new byte[data.Length + 10];
            byte[] head = { 0xFE, 0xFE, 0xE0, Address, 0x27, 0x00, scope, Bcd(division), Bcd(Divisions) };
            head.CopyTo(frame, 0);
            data.CopyTo(frame, head.Length);
            frame[frame.Length - 1] = 0xFD;
            return frame;
        }

        private static byte Bcd(int value) => (byte)(((value / 10) << 4) | (value % 10));
    }
}
