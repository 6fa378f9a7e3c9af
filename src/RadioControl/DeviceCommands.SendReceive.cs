/*
 * Sends command bytes to a radio and picks out its reply, over a serial port when isConnected is
 * set, over a stream client when ConnectionMode equals one configured string, and over UDP
 * otherwise for reads. Send writes the frame and keeps it in LastSent, and ReadResponse then
 * matches replies against it. In stream mode, ApplyHeader hooks OnFrameReceived on the first
 * write. That handler fills a shared list of up to 256 frames guarded by queueLock, and
 * WaitForFrame blocks on that lock until a matching frame arrives or the time runs out.
 * ExecuteHexCommand parses a hex string and runs Send and then ReadResponse.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using RadioControl;

using System.Threading;



namespace RadioControl
{
    public static partial class DeviceCommands
    {
        /// <summary>
        /// Callers such as ExecuteHexCommand test the first byte of the result for 0x0, which the
        /// error paths and several UDP branches force.
        /// </summary>
        public static byte[] ReadResponse(byte[] command, int length)
        {
            if (isConnected)
            {
                byte[] decoded = DecodeFrame(command, length);
                return decoded;
            }

            if (ConnectionMode == StringTable.Get(46649))
            {
                byte[] frame = WaitForFrame(command, length);
                return frame;
            }

            try
            {
                // Up to 50 datagrams are read per call. A frame with command 0x27 and subcommand
                // 0x00 resets the count to -1 until the read deadline passes, after which those
                // frames count towards the limit.
                DateTime readDeadline = DateTime.UtcNow.AddMilliseconds(ReadTimeoutMs);
                for (int attempt = 0; attempt < 50; attempt++)
                {
                    // Receive blocks until a datagram arrives. Socket errors, including a receive
                    // timeout if one is set, go to the SocketException handler. Packets too short
                    // for the indexes below throw and go to the general handler.
                    byte[] packet = udpClient.Receive(ref remoteEndPoint);

                    if (packet[packet.Length - 2] == 0xfa)
                    {
                        packet[0] = 0x0;
                        return packet;
                    }

                    if (packet[4] == 0x27 && packet[5] == 0x00)
                    {
                        ackTemplate[4] = 0xff;
                        ackTemplate[5] = 0xff;

                        // A third byte of 0x00 sends the frame to the outbound queue; any other
                        // value sends it to the inbound queue.
                        if (packet[6] == 0x00)
                        {
                            EnqueueOutbound(packet);
                        }
                        else
                        {
                            EnqueueInbound(packet);
                        }

                        // Setting attempt to -1 lets the loop increment bring it back to 0, so the
                        // 50-packet count restarts.
                        if (DateTime.UtcNow < readDeadline) attempt = -1;
                    }
                    else if (packet[4] == 0x1a && packet[5] == 0x00 && packet[8] == 0xff && packet[9] == 0xfd)
                    {
                        packet[0] = 0x00;

                        ackTemplate[4] = 0xff;
                        ackTemplate[5] = 0xff;
                        ackTemplate[8] = 0xff;
                        ackTemplate[9] = 0xff;
                        return packet;
                    }
                    else if (packet[4] == 0x1a && packet[5] == 0x00 && packet[9] == 0xff && packet[10] == 0xfd)
                    {
                        packet[0] = 0x00;

                        ackTemplate[4] = 0xff;
                        ackTemplate[5] = 0xff;
                        ackTemplate[8] = 0xff;
                        ackTemplate[9] = 0xff;
                        return packet;
                    }
                    else 
                    
                    if (packet[4] == 0xFB)                        
                    {
                        return packet;
                    }
                    else if (packet[4] == LastSent[4])
                    {
                        return packet;
                    }
                    else
                    {
                        packet[0] = 0x0;
                        return packet;
                    }
                }

                // Every other branch returns at once, so this is reached only after 50 straight
                // 0x27/0x00 packets once the deadline has passed.
                return EmptyResponse;
            }
            catch (SocketException)
            {
                // ExpiryTime holds the time of the previous socket error. For example, with errors
                // at t=0 s and t=20 s, the second error first raises the count and then resets it
                // to 0 because more than 15 s have passed.
                ErrorCount += 1;
                StartTime = DateTime.Now;
                if (StartTime.Subtract(ExpiryTime).TotalSeconds > 15) ErrorCount = 0;
                ExpiryTime = DateTime.Now;

                // The fresh one-byte zero array makes the caller's first-byte test see 0.
                ErrorResponse = new byte[1];
                ErrorResponse[0] = 0x0;
                return ErrorResponse;
            }
            catch (Exception)
            {
                ErrorResponse = new byte[1];
                ErrorResponse[0] = 0x0;
                return ErrorResponse;
            }
        }
        /// <summary>
        /// Every branch writes from index 0, so offset does not change the data sent. Exceptions
        /// are swallowed, and nothing is sent when ConnectionMode matches neither string and the
        /// port is not connected.
        /// </summary>
        public static void Send(byte[] data, int offset, int length)
        {
            if (isConnected)
            {
                serialPort.Write(data, 0, length);
                return;
            }

            if (ConnectionMode == StringTable.Get(50294))
            {
                try
                {
                    // This stores a reference to the caller's array, which ReadResponse then
                    // compares by its command byte.
                    LastSent = data;

                    int sent = udpClient.Send(data, length);
                }
                catch (Exception)
                {
                }

                return;
            }

            if (ConnectionMode == StringTable.Get(46649))
            {
                try
                {
                    LastSent = data;
                    WriteFrame(LastSent, 0, length);
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Copies bytes 2 and 3 of each outgoing frame into the stream client's radio and
        /// controller address fields. The IsVerified flag stops later calls from adding the receive
        /// handler again.
        /// </summary>
        private static void ApplyHeader(byte[] frame)
        {
            if (frame != null && frame.Length > 3)
            {
                IcomStreamClient.CivRadioAddress = frame[2];
                IcomStreamClient.CivControllerAddress = frame[3];
            }

            if (IsVerified) return;
            IsVerified = true;
            IcomStreamClient.RawFrameReceived += OnFrameReceived;
        }
        private static void OnFrameReceived(object sender, RadioFrame e)
        {
            // Frames with command 0x27 and payload starting with 0x00 are neither logged nor
            // queued: they go to the scope windows.
            FrameSubscription.Broadcast(e);
            // Every frame is broadcast to subscribers before this filter runs.
            bool shouldLog = !(e.Command == 0x27 && e.Payload != null && e.Payload.Length >= 1 && e.Payload[0] == 0x00);
            if (shouldLog) FileLogger.Log(StringTable.Get(75900) + BitConverter.ToString(e.Frame));

            bool isOutboundEcho = e.Command == 0x27 && e.Payload != null && e.Payload.Length >= 1 && e.Payload[0] == 0x00;
            if (isOutboundEcho) return;

            lock (queueLock)
            {
                // When the list holds 256 frames, the oldest one is dropped before the new one is
                // added.
                if (frameHistory.Count >= 0x100) frameHistory.RemoveAt(0);
                frameHistory.Add(e.Frame);
                // This wakes any thread blocked in WaitForFrame so it rescans the list.
                Monitor.PulseAll(queueLock);
            }
        }
        /// <summary>
        /// Null data or a length of zero or less is ignored. A length larger than data makes
        /// BlockCopy throw before the try block.
        /// </summary>
        public static void WriteFrame(byte[] data, int offset, int length)
        {
            if (data == null || !(length > 0)) return;

            byte[] frame = data;
            if (length != data.Length)
            {
                frame = new byte[length];
                Buffer.BlockCopy(data, 0, frame, 0, length);
            }

            FileLogger.Log(StringTable.Get(75907) + BitConverter.ToString(frame));
            ApplyHeader(frame);

            try
            {
                IcomStreamClient.SendIfConnected(frame);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The search runs in two passes. While time remains, a frame must match the command and
        /// its payload. After the deadline, a single pass accepts a command match alone. If neither
        /// pass finds a frame, a zero-filled array of expectedLength is returned, and its first
        /// byte reads as 0.
        /// </summary>
        public static byte[] WaitForFrame(byte[] data, int expectedLength)
        {
            if (expectedLength <= 0) expectedLength = 6;
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(ReadTimeoutMs);

            lock (queueLock)
            {
                while (true)
                {
                    for (int index = 0; index < frameHistory.Count; index++)
                    {
                        bool matches = IsMatchingFrame(frameHistory[index], data, expectedLength, true);
                        if (!matches) continue;
                        byte[] match = frameHistory[index];
                        frameHistory.RemoveAt(index);
                        return match;
                    }

                    int remaining = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                    if (remaining <= 0)
                    {
                        for (int fallbackIndex = 0; fallbackIndex < frameHistory.Count; fallbackIndex++)
                        {
                            bool loosMatch = IsMatchingFrame(frameHistory[fallbackIndex], data, expectedLength, false);
                            if (!loosMatch) continue;
                            byte[] fallback = frameHistory[fallbackIndex];
                            frameHistory.RemoveAt(fallbackIndex);
                            return fallback;
                        }
                        break;
                    }

                    // Monitor.Wait releases queueLock while it waits and takes it back on a pulse
                    // or on timeout. The loop then rescans the whole list.
                    bool signaled = Monitor.Wait(queueLock, remaining);
                }
            }

            return new byte[expectedLength];
        }

        private static bool IsMatchingFrame(byte[] frame, byte[] data, int expectedLength, bool matchPayload)
        {
            if (frame == null || frame.Length < 6) return false;
            if (frame[3] != DeviceAddress) return false;

            // Frames with 0xFB or 0xFA in the command position pass on length alone. For example,
            // with the default length of 6, any 6-byte 0xFB frame from the device matches,
            // whatever was sent.
            if (frame[4] == 0xFB || frame[4] == 0xFA)
                return frame.Length == expectedLength;

            if (data == null || data.Length < 5) return false;
            if (frame[4] != data[4]) return false;

            if (!matchPayload) return true;

            // Example: an 8-byte command gives payloadLength 3. The frame needs at least 8 bytes,
            // and offsets 1 and 2 compare bytes 5 and 6.
            int payloadLength = data.Length - 5;
            if (frame.Length < (5 + payloadLength)) return false;

            for (int offset = 1; offset < payloadLength; offset++)
                if (frame[4 + offset] != data[4 + offset]) return false;

            return true;
        }
        /// <summary>
        /// After this call, WaitForFrame sees only frames that arrive later.
        /// </summary>
        public static void ClearQueue()
        {
            lock (queueLock)
            {
                frameHistory.Clear();
            }
        }
        public static string ExecuteHexCommand(string data)
        {
            try
            {
                // Each two hex characters become one byte, so "FE0A" gives {0xFE, 0x0A}. A
                // trailing odd character is dropped, and invalid hex throws into the catch, which
                // returns the same string as a zero first byte.
                byte[] bytes = new byte[data.Length / 2];
                for (int index = 0; index < bytes.Length; index++)
                {
                    string pair = data.Substring(index * 2, 2);
                    bytes[index] = byte.Parse(pair, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
                }

                Send(bytes, 0, bytes.Length);

                lastResponse = ReadResponse(bytes, 6);

                if (lastResponse[0] == 0x0)
                {
                    return StringTable.Get(5825);
                }
                else return StringTable.Get(5820);
            }
            catch (Exception)
            {
                return StringTable.Get(5825);
            }
        }
    }
}
