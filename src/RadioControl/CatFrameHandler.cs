/*
 * Bridges a serial port to a framed binary protocol in which each frame starts with FE FE and ends
 * with FD. A background receive loop reads single bytes until a frame is assembled and records its
 * address bytes 2 and 3. Command 0x17 frames are decoded and answered with the ack or nak frame.
 * Other short frames may be echoed, and every complete non-0x17 frame goes to HandleFrame. When
 * timer polling is on, the loop instead starts a repeating timer whose handler writes the current
 * VFO frequency as packed BCD, then the mode and filter, to the port.
 */
using Mitov.PlotLab;
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;

namespace RadioControl {
    public partial class CatFrameHandler {
        /// <summary>
        /// Every read and write goes through this port, which AttachPort sets and which stays null
        /// until then.
        /// </summary>
        SerialPort port;

        Thread readerThread;
        BlobStore address;

        string radioModel;
        private System.Timers.Timer pollTimer;

        /// <summary>
        /// Holds byte 2 of the last received frame; SendFrame writes it back as byte 3, so replies
        /// carry the received address bytes swapped.
        /// </summary>
        private byte radioAddress;
        /// <summary>
        /// Holds byte 3 of the last received frame; SendFrame writes it as byte 2. Until a frame
        /// arrives, both address fields are 0.
        /// </summary>
        private byte peerAddress;
        string lastDecoded;

        bool isBusy = false;

        byte[] singleByteBuffer = new byte[1];
        /// <summary>
        /// Can hold a frame of up to 1000 bytes; if no FD arrives by index 999, the frame is left
        /// without a new length.
        /// </summary>
        byte[] frameBuffer = new byte[1000];
        int frameLength = 0;
        bool isRunning = true;

        /// <summary>
        /// SendFrame replaces bytes 2 and 3 of these reply frames before each write.
        /// </summary>
        byte[] ackFrame = new byte[] { (byte)0xFE, (byte)0xFE, 0xE0, 0x98, 0xFB, 0xFD };
        byte[] nakFrame = new byte[] { (byte)0xFE, (byte)0xFE, 0xE0, 0x98, 0xFA, 0xFD };

        /// <summary>
        /// Bytes 5 to 9 are refilled with the packed BCD frequency on every poll tick.
        /// </summary>
        byte[] frequencyFrame = new byte[] { 0xFE, 0xFE, 0x00, 0x98, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xFD };

        /// <summary>
        /// Byte 5 carries the mode code and byte 6 the filter number, both set on each poll tick.
        /// </summary>
        byte[] modeFrame = new byte[] { 0xFE, 0xFE, 0x00, 0x98, 0x01, 0x00, 0x00, 0xFD };
        byte[] statusFrame = new byte[] { 0xFE, 0xFE, 0x00, 0x98, 0x15, 0x11, 0x00, 0x00, 0xFD };

        private int pollCounter = 0;
        private int sendCounter = 0;
        private int errorCount = 0;
        private int readCounter = 0;

        private int writeCounter = 0;
        private int lastVfoAHz = 0;
        private int lastVfoBHz = 0;
        private int lastModeIndex = 0;

        // Controls whether unhandled transceiver frames are echoed back to the device.
        private bool echoEnabled = true;
        string pendingCommand = "0x55";
        bool timerPolling = false;
        public CatFrameHandler() {
        }


        public void AttachPort(SerialPort serialBox) {
            port = serialBox;
            // Reads the model name from application settings and keeps it in radioModel.
            radioModel = WelveTor.Properties.Settings.Default.IcomModel;
        }

        public void SetPendingCommand(string value) {
            pendingCommand = value;
        }

        public void SetEchoEnabled(bool value) {
            echoEnabled = value;
        }

        public void SetTimerPolling(bool value) {
            timerPolling = value;
        }

        /// <summary>
        /// Changes the caller's array in place before writing, so the shared frame fields keep the
        /// last addresses used.
        /// </summary>
        void SendFrame(byte[] frame, int offset, int count) {
            frame[2] = peerAddress;
            frame[3] = radioAddress;

            port.Write(frame, offset, count);
        }

        /// <summary>
        /// Overwrites bytes 2 and 3 of the frame in place before decoding, and caches the decoder's
        /// text in lastDecoded.
        /// </summary>
        string DecodeResponse(byte[] frame, int count) {

            frame[2] = address.RadioAddress;
            frame[3] = 244;

            lastDecoded = DeviceCommands.ProcessBlock(frame, count);
            return lastDecoded;
        }

        /// <summary>
        /// Runs until isRunning is false, the port closes or throws an IOException, or timer
        /// polling takes over.
        /// </summary>
        private void ReceiveLoop() {

            bool e = false;
            ackFrame[3] = address.RadioAddress;
            nakFrame[3] = address.RadioAddress;
            while (isRunning) {
                if (!timerPolling) {
                    try {

                        // Blocks until one byte arrives; any byte other than FE is dropped while
                        // the loop hunts for a frame start.
                        int i = port.Read(singleByteBuffer, 0, 1);
                        if (singleByteBuffer[0] == 0xFE) {
                            frameBuffer[0] = singleByteBuffer[0];

                            // The second byte must also be FE; otherwise the pair is discarded and
                            // the search starts again with the next byte.
                            int d = port.Read(singleByteBuffer, 0, 1);
                            frameBuffer[1] = singleByteBuffer[0];
                            if (singleByteBuffer[0] == 0xFE) {
                                for (int b = 2; b < 1000; b++) {
                                    int k = port.Read(singleByteBuffer, 0, 1);
                                    frameBuffer[b] = singleByteBuffer[0];
                                    if (frameBuffer[b] == 0xFD) {
                                        // For FE FE E0 98 03 FD the terminator sits at index 5, so
                                        // frameLength is 6.
                                        frameLength = b + 1;
                                        e = true;

                                        // The sender and receiver bytes are saved before byte 2 is
                                        // overwritten with this side's own address.
                                        radioAddress = frameBuffer[2];
                                        peerAddress = frameBuffer[3];

                                        frameBuffer[2] = address.RadioAddress;
                                        break;
                                    }
                                }

                                if (e) {
                                    // Command 0x17 (CW text) is sent to the radio and gets an
                                    // accept or reject reply here, by the decoder's success string.
                                    if (frameBuffer[4] == 0x17) {
                                        string response = DecodeResponse(frameBuffer, frameLength);

                                        if (response == StringTable.Get(5820)) {
                                            SendFrame(ackFrame, 0, ackFrame.Length);
                                        }
                                        else {
                                            SendFrame(nakFrame, 0, nakFrame.Length);
                                        }

                                    }
                                    else {
                                        // Only frames shorter than 32 bytes with a nonzero command
                                        // byte are echoed. Byte 2 is first restored to the
                                        // received value, which was replaced above.
                                        if (frameLength < 32) {
                                            if (echoEnabled) {
                                                if (frameBuffer[4] != 0) {
                                                    frameBuffer[2] = radioAddress;
                                                    port.Write(frameBuffer, 0, frameLength);
                                                }
                                            }
                                        }
                                    }

                                    // Every complete frame but 0x17, answered above, is passed
                                    // on, whether or not an echo was sent.
                                    if (frameBuffer[4] != 0x17) {
                                        HandleFrame(frameBuffer, frameLength);
                                    }
                                }
                            }
                        }
                    }

                    catch (System.Exception ex) {
                        // Only a closed port or an IOException ends the thread; other exceptions,
                        // such as a read timeout on an open port, are swallowed and reading
                        // resumes.
                        if (!port.IsOpen || ex is System.IO.IOException) {
                            System.Diagnostics.Trace.WriteLine("Receive loop stopped: " + ex.Message);
                            return;
                        }
                    }
                }
                else {

                    // Polling replaces reading: the timer fires every Aux1AutoRate milliseconds
                    // and the thread returns at once. Turning timerPolling off later does not
                    // restart the receive loop.
                    pollTimer = new System.Timers.Timer();
                    pollTimer.AutoReset = true;
                    pollTimer.Elapsed += new ElapsedEventHandler(OnPollTimerElapsed);
                    pollTimer.Interval = Convert.ToDouble(WelveTor.Properties.Settings.Default.Aux1AutoRate);
                    pollTimer.Enabled = true;
                    pollTimer.Start();
                    return;
                }
            }
            return;
        }

        /// <summary>
        /// Runs on each timer tick. The timer keeps firing while timerPolling is false, but each
        /// tick then does nothing.
        /// </summary>
        public void OnPollTimerElapsed(object sender, System.Timers.ElapsedEventArgs args) {

            try {

                if (timerPolling) {
                    //frequency Out
                    frequencyFrame[3] = address.RadioAddress;

                    int frequency;

                    // Only the exact value "A" selects VFO A; any other value uses VFO B.
                    if (MainForm6.activeVFO == "A") {
                        frequency = Convert.ToInt32(MainForm6.vfoAFrequency);
                    }
                    else {

                        frequency = Convert.ToInt32(MainForm6.vfoBFrequency);
                    }

                    // The five BCD bytes are copied in reverse order, so bcd[4] lands in byte 5
                    // and bcd[0] in byte 9.
                    byte[] bcd = ToPackedBcd(frequency);

                    frequencyFrame[5] = bcd[4];
                    frequencyFrame[6] = bcd[3];
                    frequencyFrame[7] = bcd[2];
                    frequencyFrame[8] = bcd[1];
                    frequencyFrame[9] = bcd[0];

                    SendFrame(frequencyFrame, 0, frequencyFrame.Length);

                    // Mode Out
                    modeFrame[3] = address.RadioAddress;

                    string mode = MainForm6.Mode;

                    // An unlisted mode leaves byte 5 at its previous value, which is 0x00 before
                    // the first match.
                    switch (mode) {
                        case "LSB":
                            modeFrame[5] = 0x00;
                            break;

                        case "USB":
                            modeFrame[5] = 0x01;
                            break;

                        case "AM":
                            modeFrame[5] = 0x02;
                            break;

                        case "CW":
                            modeFrame[5] = 0x03;
                            break;

                        case "RTTY":
                            modeFrame[5] = 0x04;
                            break;

                        case "FM":
                            modeFrame[5] = 0x05;
                            break;

                        case "WFM":
                            modeFrame[5] = 0x06;
                            break;

                        case "CWR":
                            modeFrame[5] = 0x07;
                            break;

                        case "RTTYR":
                            modeFrame[5] = 0x08;
                            break;

                        case "DD":
                            modeFrame[5] = 0x11;
                            break;

                        case "DV":
                            modeFrame[5] = 0x12;
                            break;

                        case "PSK":
                            modeFrame[5] = 0x13;
                            break;

                        case "DATA-MODE":
                            modeFrame[5] = 0x17;
                            break;
                    }

                    string filter = MainForm6.filter;

                    // An unlisted filter likewise leaves byte 6 unchanged from the last tick.
                    switch (filter) {
                        case "FIL-1":
                            modeFrame[6] = 0x01;
                            break;

                        case "FIL-2":
                            modeFrame[6] = 0x02;
                            break;

                        case "FIL-3":
                            modeFrame[6] = 0x03;
                            break;
                    }

                    // Eight bytes is the whole mode frame, terminator included.
                    SendFrame(modeFrame, 0, 8);
                }
            }
            catch (System.Exception) {
                // Any failure on a tick, such as a frequency value that cannot be converted, is
                // dropped silently, and the next tick tries again.
                return;
            }
        }
    }
}
