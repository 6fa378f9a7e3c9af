/*
 * Splits a raw radio frame into destination, sender, command and payload bytes and carries them as
 * event arguments. Parsing happens once in the constructor, and Frame keeps the original array.
 */
namespace RadioControl {
    using System;
    using System.Diagnostics;

    public sealed class RadioFrame : EventArgs {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] frame;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte to;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte from;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte command;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] payload;

        public RadioFrame(byte[] frame) {
            Frame = frame;
            byte toAddress;
            {
                // Bytes 0 and 1 are skipped, and any header byte the frame is too short to hold
                // reads as 255. For a 4-byte frame, To and From come from bytes 2 and 3 and
                // Command is 255. A null frame throws here.
                if (frame.Length <= 2) toAddress = 255; else toAddress = frame[2];
                To = toAddress;
                From = frame.Length > 3 ? frame[3] : (byte)255;
                Command = frame.Length > 4 ? frame[4] : (byte)255;
                // The payload runs from byte 5 up to, but not including, the last byte. An 8-byte
                // frame gives bytes 5 and 6, and frames of 6 bytes or fewer give an empty payload.
                int payloadLength = frame.Length - 6;
                Payload = payloadLength > 0 ? new byte[payloadLength] : new byte[0];
                if (payloadLength > 0)
                    Array.Copy(frame, 5, Payload, 0, payloadLength);
            }
        }

        public byte[] Frame {
            get {
                return frame;
            }
            private set {
                frame = value;
            }
        }

        public byte To {
            get {
                return to;
            }
            private set {
                to = value;
            }
        }

        public byte From {
            get {
                return from;
            }
            private set {
                from = value;
            }
        }

        public byte Command {
            get {
                return command;
            }
            private set {
                command = value;
            }
        }

        public byte[] Payload {
            get {
                return payload;
            }
            private set {
                payload = value;
            }
        }
    }
}
