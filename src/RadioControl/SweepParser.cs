/*
 * Turns a stream of command-39 radio packets into complete SweepFrame objects. ProcessPacket finds
 * the two-byte part header, which fixes its offset after the first success. It filters by scope
 * and starts a new frame on part 1, decoding that part's frequency header through ParseHeader.
 * Data bytes from consecutive parts go into a shared buffer. The final part copies the buffer into
 * the frame and raises SweepCompleted. A restart or sequence gap discards the partial sweep and
 * counts it in DroppedSweeps. FrameParser decodes the five-byte BCD frequencies.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace RadioControl
{
    public sealed class SweepFrameEventArgs : EventArgs
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SweepFrame frame;

        public SweepFrameEventArgs(SweepFrame frame)
        {
          Frame = frame;
        }

        public SweepFrame
          Frame
        {
          get => frame;
          private set => frame= value;
        }
    }

    /// <summary>
    /// Carries the whole raw payload of the first part of each sweep, header included.
    /// </summary>
    public sealed class PayloadEventArgs : EventArgs
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] payload;

        public PayloadEventArgs(byte[] payload)
        {
          Payload = payload;
        }

        public byte[]
          Payload
        {
          get => payload;
          private set => payload= value;
        }
    }

    // Reassembles multi-part command-39 spectrum sweeps.
    public sealed class SweepParser
    {
        /// <summary>
        /// Same value as the literal 39 tested in ProcessPacket.
        /// </summary>
        public const byte SweepCommandId = 0x27; // 39

        public const byte PayloadHeaderByte = 0x00;
        public const byte EnableSubCommand = 0x10;
        public const byte DisableSubCommand = 0x11;

        public event System.EventHandler<SweepFrameEventArgs> SweepCompleted;
        public event System.EventHandler<PayloadEventArgs> PayloadReceived;

        /// <summary>
        /// Accumulates point bytes across the parts of the current sweep. It is cleared on
        /// completion, on a restart and on a gap.
        /// </summary>
        private readonly List<byte> buffer = new List<byte>(1024);
        private int totalParts;
        private SweepFrame currentFrame;
        /// <summary>
        /// Once a header offset has passed validation it is reused for every later packet, and
        /// Reset does not clear it.
        /// </summary>
        private bool offsetLocked;
        private int nextPart = 1;

        private int lockedOffset = 2;
        /// <summary>
        /// Negative disables filtering; otherwise only packets whose scope byte matches are
        /// assembled.
        /// </summary>
        public int requiredScopeIndex = -1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int sweepCount;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int droppedSweeps;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int lastPointCount;
        /// <summary>
        /// -1 while undecided, 1 when every sampled sweep carried a marker byte of 0 or 1, and 0
        /// otherwise. Reset leaves it as is.
        /// </summary>
        public int
          detectedFormat = -1;
        private int
          sampledSweeps,
          markerSweeps;
        private const int
          SampleWindow = 8;              // sample-window size

        public int
          SweepCount
        {
          get => sweepCount;
          private set => sweepCount= value;
        }
        public int
          DroppedSweeps
        {
          get => droppedSweeps;
          private set => droppedSweeps= value;
        }
        public int
          LastPointCount
        {
          get => lastPointCount;
          private set => lastPointCount= value;
        }

        /// <summary>
        /// Discards any partial sweep without counting it as dropped.
        /// </summary>
        public void
          Reset()
        {
          buffer.Clear();
          currentFrame = null;
          nextPart = 1;
          totalParts = 0;
        }

        // Returns true if the frame was a command-39 sweep report.
        public bool
          ProcessPacket(RadioFrame packet)
        {
          if (packet == null
              || packet.Command != 39)

            return false;
          byte[] payload = packet.Payload;
          // Four bytes is the least that holds the leading zero, a scope byte and a part header at
          // offset 2.
          if (payload.Length < 4
              || payload[0] != 0x00)

            return false;

          int headerOffset
            = offsetLocked ? lockedOffset
                                     : FindHeaderOffset(payload);
          // Returning true still reports the packet as a sweep report, even though it is
          // discarded.
          if (headerOffset < 0 || headerOffset + 1 >= payload.Length)

            return true; // drop silently
          int part = DecodeBcdByte(payload[headerOffset]);
          int partCount = DecodeBcdByte(payload[headerOffset + 1]);
          // Bytes 0x02 0x05 decode to part 2 of 5; 0x06 0x05 fails because the part exceeds the
          // count.
          if (part < 1 || partCount < 1 || partCount > 60 || part > partCount)

            return true;
          if (!offsetLocked)
          {
            lockedOffset = headerOffset;
            offsetLocked = true;
          }

          // The scope byte exists only in the offset-2 layout; other offsets report scope 0.
          int scopeIndex
            = headerOffset == 2 ? payload[1] : 0;
          if (requiredScopeIndex >= 0 && scopeIndex != requiredScopeIndex)

            return true;
          int dataStart = headerOffset + 2;

          if (part == 1)
          {
            // New sweep begins. (If we were mid-sweep, that partial one is dropped.)
            if (PayloadReceived != null)

              PayloadReceived(this, new PayloadEventArgs(payload));

            // nextPart not beyond totalParts means the previous sweep never reached its last part.
            if (currentFrame != null && nextPart <= totalParts)

              DroppedSweeps++;

            buffer.Clear();
            totalParts = partCount;
            nextPart = 1;
            currentFrame = new SweepFrame
            {
              ScopeIndex = scopeIndex
            };
            // ParseHeader moves dataStart past the header and any marker so they are not stored as
            // points. On a rejected header it leaves dataStart unchanged.
            dataStart = ParseHeader(payload, dataStart, currentFrame);
          }
          else if (currentFrame == null || part != nextPart)
          {
            // A later part with no sweep in progress is ignored without counting. With one in
            // progress, such as part 4 when nextPart is 3, the partial sweep is counted as
            // dropped.
            if (currentFrame != null)
            {
              DroppedSweeps++; // sequence gap -> discard the partial sweep
              currentFrame = null;
              buffer.Clear();
            }
            return true;
          }

          for (int i = dataStart; i < payload.Length; i++)
            buffer.Add(payload[i]);

          nextPart = part + 1;

          // A one-part sweep (1 of 1) completes on the same packet that started it.
          if (part == partCount && currentFrame != null)
          {
            currentFrame.Points = buffer.ToArray();
            LastPointCount = currentFrame.Points.Length;
            SweepCount++;
            if (SweepCompleted != null)

              SweepCompleted(this, new SweepFrameEventArgs(currentFrame));

            currentFrame = null;
            buffer.Clear();
            nextPart = 1;
          }

          return true;
        }

        private static int FindHeaderOffset(byte[] payload)
        {
          // Offsets are tried in this order, and the first whose two bytes decode to a plausible
          // part and count wins. For example, 00 05 01 03 is taken at offset 2 as part 1 of 3.
          int[] candidates
            = { 2, 1, 3 };

          foreach (int
            candidate
            in candidates)
          {
            if (candidate + 1 >= payload.Length)

              continue;

            int part = DecodeBcdByte(payload[candidate]);
            int partCount = DecodeBcdByte(payload[candidate + 1]);
            if (part >= 1 && partCount >= 1 && partCount <= 60 && part <= partCount)

              return candidate;
          }

          return -1;
        }

        // Returns the index after the header, or the given offset on short/bad data.
        private int ParseHeader(byte[] payload, int offset, SweepFrame frame)
        {
          // The header needs the level byte plus two five-byte BCD numbers, 11 bytes from offset.
          if (offset + 11 > payload.Length)
            return offset;
          byte levelByte = payload[offset];
          if (levelByte > 3)
            return offset;

          if (!FrameParser.TryParseBcd(payload, offset + 1, out long first))
            return offset;
          if (!FrameParser.TryParseBcd(payload, offset + 6, out long second))
            return offset;
          // Level 0 reads the numbers as centre and half-span; any other accepted level reads them
          // as lower and upper edge.
          bool isEdgeForm = levelByte != 0;
          if (first > 500000000
              || second <= 0
              || (!isEdgeForm && first < 100000)) // centre form must never be close to zero
            return offset;

          long lower, upper, center, span;
          if (isEdgeForm)
          {
            if (second > 500000000 || second <= first)
              return offset;
            lower = first;
            upper = second;
            // Edges 7000000 and 7300000 give centre 7150000 and span 300000.
            center = (first + second) / 2;
            span = second - first;
          }
          else
          {
            if (second > 10000000)
              return offset;
            // Centre 14100000 with half-span 50000 gives edges 14050000 to 14150000 and span
            // 100000.
            lower = first - second;
            upper = first + second;
            center = first;
            span = second * 2;
          }

          // Rejects a half-span wider than the centre, which would put the lower edge below zero.
          if (lower < 0)
            return offset;

          frame.Mode = (Level)levelByte;
          frame.FixedMode = levelByte == 1;
          frame.LowerEdgeHz = lower;
          frame.UpperEdgeHz = upper;
          frame.CenterHz = center;
          frame.SpanHz = span;

          int markerIndex = offset + 11;
          if (markerIndex >= payload.Length)
            return markerIndex;
          byte marker = payload[markerIndex];
          bool isMarker = marker == 0
                                     || marker == 1;
          // While undecided, each sweep trusts its own byte. Once decided, the detected format
          // alone governs, whatever the byte holds.
          bool evidence = detectedFormat < 0
            ? isMarker
            : detectedFormat == 1;
          // Samples the first eight sweeps whose header passes and has a byte after it. Format 1
          // needs all eight to show 0 or 1, so one other value settles format 0. The short-circuit
          // stops the counter once decided.
          if (detectedFormat < 0 && ++sampledSweeps <= SampleWindow)
          {
            if (isMarker) markerSweeps++;
            if (sampledSweeps == SampleWindow)
              detectedFormat = markerSweeps == SampleWindow ? 1 : 0;
          }
          if (evidence)
          {
            frame.OutOfRange = marker == 1;
            markerIndex++;
          }
          return markerIndex;
        }

        /// <summary>
        /// 0x37 gives 37. A nibble above 9, as in 0x3A, gives -1, which every caller rejects
        /// through its range checks.
        /// </summary>
        private static int DecodeBcdByte(byte value)
        {
          int high = (value >> 4) & 0x0F;
          int low = value & 0x0F;
          if (high > 9 || low > 9)
            return -1;
          return high * 10 + low;
        }

        /// <summary>
        /// Sends two command-39 frames with sub-command bytes 16 and 17, each followed by 1.
        /// </summary>
        public static void
          StartSweep()
        {
          IcomStreamClient.SendCivFrame(new byte[] { 39, 16, 0x01 });
          IcomStreamClient.SendCivFrame(new byte[] { 39, 17, 0x01 });
        }

        /// <summary>
        /// Sends only sub-command 17 with 0; nothing is sent for sub-command 16.
        /// </summary>
        public static void
          StopSweep()
        {
          IcomStreamClient.SendCivFrame(new byte[] { 39, 17, 0x00 });
        }
    }

    public static class FrameParser
    {
        /// <summary>
        /// Reads a five-byte CI-V frequency: packed BCD, least significant pair first, so
        /// 00 50 10 07 00 gives 7105000. False if the bytes run short or a nibble exceeds 9.
        /// </summary>
        public static bool TryParseBcd(byte[] data, int offset, out long value)
        {
          value = 0;
          if (offset < 0 || offset + 5 > data.Length)
            return false;
          // Walking from the last byte down makes each earlier pair the lower digits, since value
          // * 100 shifts what has been read two decimal places left.
          for (int i = offset + 4; i >= offset; i--)
          {
            int high = data[i] >> 4, low = data[i] & 0x0F;
            if (high > 9 || low > 9)
              return false;
            value = value * 100 + high * 10 + low;
          }
          return true;
        }
    }
}
