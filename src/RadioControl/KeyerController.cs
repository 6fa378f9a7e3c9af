/*
 * Drives a Morse keyer on a serial port. Connect opens the port named in the WKComport setting at
 * 1200 baud and calls DetectKeyer up to three times. Each detection reads a model byte from the
 * keyer, records the model and pushes the stored keyer settings through ApplySettings, which in
 * turn calls ApplyModeFlags and ApplyPinConfig. Once connected, callers send raw commands with
 * WriteCommand and plain text with WriteText, and read a single byte back with ReadStatus;
 * Disconnect sends the host-close admin command and closes the port. Nearly every port operation
 * swallows its exceptions, so a failure shows only as a false or 0 return or as a command that was
 * silently skipped.
 */
using System;
using System.IO.Ports;

namespace RadioControl
{
    public class KeyerController
    {
        /// <summary>
        /// Hidden from the debugger's variable views; the keyerPort property reads and writes this
        /// same field.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IO.Ports.SerialPort keyerSerialPort;

        const byte ModeBit7 = 128, ModeBit6 = 64, ModeBit5 = 32, ModeBit4 = 16;

        const byte ModeBit3 = 8, ModeBit2 = 4, ModeBit1 = 2, ModeBit0 = 1;

        const byte PinBit3 = 8, PinBit2 = 4, PinBit1 = 2, PinBit0 = 1;

        const byte SidetoneBit3 = 8, SidetoneBit2 = 4, SidetoneBit1 = 2, SidetoneBit0 = 1, SidetoneOff = 0;

        const byte UltimaticBit7 = 128, UltimaticBit6 = 64, UltimaticOff = 0;

        /// <summary>
        /// These equal 0x30, 0x20 and 0x10, the values ApplyModeFlags ORs into bits 4-5 for the key
        /// mode.
        /// </summary>
        const byte KeyMode3 = 48, KeyMode2 = 32, KeyMode1 = 16;

        MainForm9 mainForm;

        string keyerText = "";

        /// <summary>
        /// Starts as the same table string that ApplyPinConfig compares WKUltimaticMode against to
        /// select the 0x00 ultimatic bits.
        /// </summary>
        string ultimaticSetting = StringTable.GetString(164830);

        /// <summary>
        /// Set in every branch of DetectKeyer that reads a reply byte, and cleared by Disconnect
        /// only after the port has closed.
        /// </summary>
        bool keyerDetected = false;

        // CommandBytes
        byte CmdAdmin = 0x00;
        byte CmdSidetone = 0x01;
        byte CmdSetSpeed = 0x02;
        byte CmdSetWeight = 0x03;
        byte CmdSetPttLeadTail = 0x04;
        byte CmdSetSpeedPot = 0x05;
        byte CmdSetPause = 0x06;
        byte CmdGetSpeedPot = 0x07;
        byte CmdBackspace = 0x08;
        byte CmdSetPinConfig = 0x09;
        byte CmdClearBuffer = 0x0A;
        byte CmdKeyImmediate = 0x0B;
        byte CmdSetHscw = 0x0C;
        byte CmdSetFarnsworth = 0x0D;
        byte CmdSetMode = 0x0E;
        byte CmdLoadDefaults = 0x0F;
        byte CmdSetFirstExtension = 0x10;
        byte CmdSetKeyComp = 0x11;
        byte CmdSetSwitchpoint = 0x12;
        byte CmdNull = 0x13;
        byte CmdSoftwarePaddle = 0x14;
        byte CmdRequestStatus = 0x15;
        byte CmdPointer = 0x16;
        byte CmdSetRatio = 0x17;
        byte CmdPttOnOff = 0x18;
        byte CmdKeyBuffered = 0x19;
        byte CmdWait = 0x1A;
        byte CmdMergeLetters = 0x1B;
        byte CmdChangeSpeedBuffered = 0x1C;
        byte CmdHscwSpeed = 0x1D;
        /// <summary>
        /// Holds the same value as CmdHscwSpeed.
        /// </summary>
        byte CmdHscwSpeedAlt = 0x1D;
        byte CmdCancelBufferedSpeed = 0x1E;
        byte CmdBufferedNop = 0x1F;
        byte CmdExtended = 0x40;
        /// <summary>
        /// CmdPinConfig, CmdCancelSpeed, CmdRatio and CmdClear repeat the values of
        /// CmdSetPinConfig, CmdCancelBufferedSpeed, CmdSetRatio and CmdClearBuffer; ApplyPinConfig
        /// sends CmdPinConfig.
        /// </summary>
        byte CmdPinConfig = 0x09;
        byte CmdCancelSpeed = 0x1E;
        byte CmdRatio = 0x17;
        byte CmdClear = 0x0A;


        /// <summary>
        /// DetectKeyer replaces this before it calls ApplySettings, and ApplyPinConfig depends on
        /// that order because it tests this value.
        /// </summary>
        string keyerModel = StringTable.GetString(165032);

        bool isConnected = false;


        /// <summary>
        /// Counts DetectKeyer attempts within one Connect call and is reset to 0 on both outcomes,
        /// so each Connect gets three tries.
        /// </summary>
        int connectAttempts = 0;

        public KeyerController()
        {
           
        }


        /// <summary>
        /// Connect assigns a new SerialPort here on each call. Every other method goes through this
        /// property, so with a null port their calls throw inside their try blocks and are ignored.
        /// </summary>
        public System.IO.Ports.SerialPort keyerPort
        {
            get => keyerSerialPort;
			set => keyerSerialPort = value;
        }

        public bool Connect()
        {
            string port = WelveTor.Properties.Settings.Default.WKComport;
            int baud = 1200;

            try
            {
                // Try to open port and change baud rate
                keyerPort = new System.IO.Ports.SerialPort(port, baud);
                // A read that waits longer than 200 ms throws TimeoutException, which DetectKeyer
                // and ReadStatus catch and report as no keyer or as status 0.
                keyerPort.ReadTimeout = 200;
                keyerPort.WriteTimeout = 2000;

                keyerPort.DtrEnable = true;
                keyerPort.RtsEnable = false;

                keyerPort.Open();
            }
            catch (Exception)
            {
                // If the port cannot be opened, Connect returns false without any detection
                // attempt, and keyerPort keeps the unopened port.
                return false;
            }

            bool result = false;

            // Each pass costs the 1 s sleep in DetectKeyer plus up to 200 ms waiting for a reply,
            // so a silent keyer blocks Connect for roughly 3 × 1.2 s = 3.6 s.
            while (result == false)
            {

                result = DetectKeyer();

                connectAttempts++;

                // Reached only after a failed attempt, because a success ends the loop first; the
                // third failure stops the retries.
                if (connectAttempts == 3)
                        break;
            }


            if (result)
            {
                connectAttempts = 0;
                return true;
            }
            else
            {
                connectAttempts = 0;
                try
                {
                    // Closes the port after a failed detection so it is not left open; any error
                    // from Close is ignored and false is still returned.
                    keyerPort.Close();
                }
                catch (Exception)
                {
                }
                return false;
            }
        }

        private bool DetectKeyer()
        {

            try
            {
                // Waits 1 s before every attempt, including the first.
                System.Threading.Thread.Sleep(1000);

                // Find keyer model
                keyerPort.Write(new byte[] { CmdAdmin, 0x02 }, 0, 2);
                keyerPort.Write(new byte[] { CmdAdmin, 0x02 }, 0, 2);

                // Read reply
                int ModelID = keyerPort.ReadByte();

                // A reply of 31 selects the 3x branch, 23 selects the 2x branch, and any other
                // byte, such as 10 or 255, takes the last branch.
                if (ModelID >= 30 && ModelID < 40)
                {
                    keyerDetected = true;
                    keyerModel = StringTable.GetString(179252);
                    ConfigureVersion3x();
                }
                else if (ModelID >= 20 && ModelID < 30)
                {
                    keyerDetected = true;
                    keyerModel = StringTable.GetString(179271);
                    string result = ConfigureVersion2x();
                }
                else 
                {
                    // A reply byte outside 20..39 also counts as a detected keyer; only a read
                    // timeout or a write error reaches the catch and returns false.
                    keyerDetected = true;
                    keyerModel = StringTable.GetString(179290);
                    string result = ConfigureOtherVersion();
                }

                if (keyerDetected == true)
                {
                    isConnected = true;
                   
                }
                else
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        public void Disconnect()
        {
            // Close port
            try
            {
                // Admin zurück setzen ADMIN HOST CLOSE=03
                keyerPort.Write(new byte[] { CmdAdmin, 0x03 }, 0, 2);

                // If the close command cannot be written (for example the port is already closed
                // or null), Close and the flag resets are skipped.
                keyerPort.Close();

                keyerDetected = false;
                isConnected = false;
            }
            catch (Exception)
            {
            }
        }

        // Send direct command
        public void WriteCommand(byte first, byte second, byte third, byte fourth, byte count)
        {
            try
            {
                // Only the first count arguments are sent, in order; a count of 0 or above 4 sends
                // nothing, and the unused trailing arguments are ignored.
                switch (count)
                {
                    case 1:
                        keyerPort.Write(new byte[] { first }, 0, 1);
                        break;
                    case 2:
                        keyerPort.Write(new byte[] { first, second }, 0, 2);
                        break;
                    case 3:
                        keyerPort.Write(new byte[] { first, second, third }, 0, 3);
                        break;
                    case 4:
                        keyerPort.Write(new byte[] { first, second, third, fourth }, 0, 4);
                        break;
                }

            }
            catch (Exception)
            {
            }
        }

        // Send text to the keyer
        public void WriteText(string text)
        {
            try
            {
                // SerialPort.Write(string) encodes the text with the port's Encoding (ASCII by
                // default) and adds no terminator.
                keyerPort.Write(text);
            }
            catch (Exception)
            {
            }
        }

        public void ClearInput()
        {
            try
            {
                // Drops bytes already received, so the next ReadByte sees only a reply that
                // arrives after this call.
                keyerPort.DiscardInBuffer();
            }
            catch (Exception)
            {
            }
        }
        public int ReadStatus()
        {
            try
            {
                // Sends the single byte 0x07, the same value as CmdGetSpeedPot, then returns the
                // one reply byte (0..255). A timeout also returns 0, so it cannot be told apart
                // from a real reply of 0.
                keyerPort.Write(new byte[] { 0x07 }, 0, 1);

                int status = keyerPort.ReadByte();
                return status;



            }
            catch (Exception)
            {
                return 0;
            }
        }


        /// <summary>
        /// All three Configure methods run the same ApplySettings and return the model string that
        /// DetectKeyer has already stored in keyerModel; DetectKeyer keeps the result only in a
        /// local variable.
        /// </summary>
        private string ConfigureVersion3x()
        {
            ApplySettings();

            return StringTable.GetString(179252);
        }
        private string ConfigureVersion2x()
        {
            ApplySettings();

            return StringTable.GetString(179271);
        }
        private string ConfigureOtherVersion()
        {
            ApplySettings();

            return StringTable.GetString(179290);
        }

        /// <summary>
        /// Steps run in order inside one try, so the first failure drops every command after it.
        /// That includes a port error or Convert.ToByte throwing OverflowException on a setting
        /// outside 0..255, and the dropped commands include the mode flags, pin configuration and
        /// sidetone.
        /// </summary>
        private void ApplySettings()
        {
            try
            {
                keyerPort.Write(new byte[] { CmdClearBuffer }, 0, 1);
                keyerPort.Write(new byte[] { CmdRequestStatus }, 0, 1);

                if (WelveTor.Properties.Settings.Default.WKSpeedEnable)
                {
                    // Sends speed 0 before the pot range is set when the pot range is enabled.
                    keyerPort.Write(new byte[] { CmdSetSpeed, 0x00 }, 0, 2);
                    byte speedMin = Convert.ToByte(WelveTor.Properties.Settings.Default.WKSpeedMin);
                    byte speedMax = Convert.ToByte(WelveTor.Properties.Settings.Default.WKSpeedMax);

                    byte speedRange;

                    // With min 10 and max 35 the range is 35 - 10 = 25; if max is below min the
                    // range is sent as 0 instead of a negative value.
                    if (speedMax < speedMin)
                    {
                        speedRange = 0x00;
                        keyerPort.Write(new byte[] { CmdSetSpeedPot, speedMin, speedRange, 0x00 }, 0, 4);
                    }
                    else
                    {
                        speedRange = Convert.ToByte(speedMax - speedMin);
                        keyerPort.Write(new byte[] { CmdSetSpeedPot, speedMin, speedRange, 0x00 }, 0, 4);
                    }

                }
                else
                {
                    // Without the pot, a single SetSpeed carries the fixed TerminalKeyerSpeed
                    // value.
                    byte speedMax = Convert.ToByte(WelveTor.Properties.Settings.Default.TerminalKeyerSpeed);

                    // Terminal keyer
                    keyerPort.Write(new byte[] { CmdSetSpeed, speedMax }, 0, 2);
                }


                byte farnsworth = Convert.ToByte(WelveTor.Properties.Settings.Default.WKFarnsworthSpeed);
                // Unlike the other settings, this goes through
                // SharedServiceHolder.Instance.WriteCommand rather than keyerPort, with count 2,
                // so only the command and speed bytes are sent.
                SharedServiceHolder.Instance.WriteCommand(CmdSetFarnsworth, farnsworth, 0x00, 0x00, 2);

                byte weight = Convert.ToByte(WelveTor.Properties.Settings.Default.WKWeight);
                keyerPort.Write(new byte[] { CmdSetWeight, weight }, 0, 2);

                byte leadin = Convert.ToByte(WelveTor.Properties.Settings.Default.WKLeadin);
                byte tail = Convert.ToByte(WelveTor.Properties.Settings.Default.WKTail);
                // Three bytes: the command, then lead-in, then tail.
                keyerPort.Write(new byte[] { CmdSetPttLeadTail, leadin, tail }, 0, 3);

                byte compensation = Convert.ToByte(WelveTor.Properties.Settings.Default.WKComp);
                keyerPort.Write(new byte[] { CmdSetKeyComp, compensation }, 0, 2);

                byte ratio = Convert.ToByte(WelveTor.Properties.Settings.Default.WKRatio);
                keyerPort.Write(new byte[] { CmdSetRatio, ratio }, 0, 2);

                byte switchpointDelay = Convert.ToByte(WelveTor.Properties.Settings.Default.WKSwitchpointDelay);
                keyerPort.Write(new byte[] { CmdSetSwitchpoint, switchpointDelay }, 0, 2);

                // Both methods catch their own write errors, so a failure inside them does not
                // stop the sidetone step after them.
                ApplyModeFlags();
                ApplyPinConfig();

                byte sidetoneCode = 0;

                // Switch sidetone
                string sidetoneFrequency = System.Convert.ToString(WelveTor.Properties.Settings.Default.WKSidetoneFrequency);

                // The ten recognised strings map in order to codes 0x01 through 0x0A; ORing into a
                // code that starts at zero amounts to a plain assignment.
                if (sidetoneFrequency == StringTable.GetString(7278))
                    sidetoneCode = Convert.ToByte(sidetoneCode | 0x01);
                else if (sidetoneFrequency == StringTable.GetString(165247))
                    sidetoneCode = Convert.ToByte(sidetoneCode | 0x02);
                else if (sidetoneFrequency == StringTable.GetString(165256))
                    sidetoneCode = Convert.ToByte(sidetoneCode | 0x03);
                else if (sidetoneFrequency == StringTable.GetString(50537))
                    sidetoneCode = Convert.ToByte(sidetoneCode | 0x04);
                else if (sidetoneFrequency == StringTable.GetString(165265))
                    sidetoneCode = Convert.ToByte(sidetoneCode | 0x05);
                else if (sidetoneFrequency == StringTable.GetString(165272))
                    sidetoneCode = Convert.ToByte(sidetoneCode | 0x06);
                else if (sidetoneFrequency == StringTable.GetString(165279))
                    sidetoneCode = Convert.ToByte(sidetoneCode | 0x07);
                else if (sidetoneFrequency == StringTable.GetString(75676))
                    sidetoneCode = Convert.ToByte(sidetoneCode | 0x08);
                else if (sidetoneFrequency == StringTable.GetString(165286))
                    sidetoneCode = Convert.ToByte(sidetoneCode | 0x09);
                else if (sidetoneFrequency == StringTable.GetString(165293))
                    sidetoneCode = Convert.ToByte(sidetoneCode | 0x0A);

                // An unrecognised frequency string leaves the code at 0, and then no sidetone
                // command is sent at all.
                if (sidetoneCode != 0)
                {
                    keyerPort.Write(new byte[] { CmdSidetone, sidetoneCode }, 0, 2);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Bit 6 (0x40) is always set, bits 4-5 hold the key mode, and 0x08, 0x02 and 0x01 are
        /// swap, autospace and CT spacing. For example, the third mode string with swap and
        /// autospace gives 0x40|0x20|0x08|0x02 = 0x6A.
        /// </summary>
        public void ApplyModeFlags()
        {
            byte modeFlags = 0;

            modeFlags = Convert.ToByte(modeFlags | 0x40);

            string mode = WelveTor.Properties.Settings.Default.WKMode;

            // A mode string that matches none of the four leaves bits 4-5 at zero, the same result
            // as the first string.
            if (mode == StringTable.GetString(164796))
            {
                modeFlags = Convert.ToByte(modeFlags | 0x00);
            }
            else if (mode == StringTable.GetString(164781))
            {
                modeFlags = Convert.ToByte(modeFlags | 0x10);
            }
            else if (mode == StringTable.GetString(164811))
            {
                modeFlags = Convert.ToByte(modeFlags | 0x20);
            }
            else if (mode == StringTable.GetString(164859))
            {
                modeFlags = Convert.ToByte(modeFlags | 0x30);
            }

            // Swap
            if (WelveTor.Properties.Settings.Default.WKSwap)
            {
                modeFlags = Convert.ToByte(modeFlags | 0x08);
            }

            if (WelveTor.Properties.Settings.Default.WKAutospace)
            {
                modeFlags = Convert.ToByte(modeFlags | 0x02);
            }

            if (WelveTor.Properties.Settings.Default.WKCTSpacing)
            {
                modeFlags = Convert.ToByte(modeFlags | 0x01);
            }

            try
            {
                keyerPort.Write(new byte[] { CmdSetMode, modeFlags }, 0, 2);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs only when keyerModel is the 3x or 2x model string; for any other model no pin
        /// command is sent.
        /// </summary>
        private void ApplyPinConfig()
        {
            byte modeFlags = 0;

            if (keyerModel == StringTable.GetString(179252) || keyerModel == StringTable.GetString(179271))
            {
                if (WelveTor.Properties.Settings.Default.WKPTTEnable)
                {
                    // Enable PTT
                    modeFlags = Convert.ToByte(modeFlags | 0x01);
                    // The choice between 0x08 and 0x04 applies only when PTT is enabled; with PTT
                    // off, neither bit is set.
                    if (WelveTor.Properties.Settings.Default.WKPPTPort1)
                    {

                        modeFlags = Convert.ToByte(modeFlags | 0x08);
                    }
                    else
                    {
                        modeFlags = Convert.ToByte(modeFlags | 0x04);
                    }
                }
                else
                {
                    // PTT off
                    modeFlags = Convert.ToByte(modeFlags | 0x00);
                }

                // Set ultimatic mode
                if (WelveTor.Properties.Settings.Default.WKMode == StringTable.GetString(164811))
                {
                    // These bits are set only when WKMode is the string that ApplyModeFlags maps
                    // to 0x20. Any ultimatic setting other than the two named strings falls
                    // through to 0x40.
                    if (WelveTor.Properties.Settings.Default.WKUltimaticMode == StringTable.GetString(164830))
                    {
                        modeFlags = Convert.ToByte(modeFlags | 0x00);
                    }
                    else if (WelveTor.Properties.Settings.Default.WKUltimaticMode == StringTable.GetString(165025))
                    {
                        modeFlags = Convert.ToByte(modeFlags | 0x80);
                    }
                    else
                    {
                        modeFlags = Convert.ToByte(modeFlags | 0x40);
                    }
                }


                // Set hang time
                string hangtime = WelveTor.Properties.Settings.Default.WKHangtimeDits;

                // Hang time occupies bits 4-5; a string that matches none of the four leaves them
                // at zero.
                if (hangtime == StringTable.GetString(165064))
                {
                    modeFlags = Convert.ToByte(modeFlags | 0x00);
                }
                else if (hangtime == StringTable.GetString(165075))
                {
                    modeFlags = Convert.ToByte(modeFlags | 0x10);
                }
                else if (hangtime == StringTable.GetString(165088))
                {
                    modeFlags = Convert.ToByte(modeFlags | 0x20);
                }
                else if (hangtime == StringTable.GetString(165101))
                {
                    modeFlags = Convert.ToByte(modeFlags | 0x30);
                }


                if (WelveTor.Properties.Settings.Default.WKPaddleSidetoneEnable)
                {
                    modeFlags = Convert.ToByte(modeFlags | 0x02);
                }
                else
                {
                    modeFlags = Convert.ToByte(modeFlags | 0x00);
                }

                try
                {
                    // For example, PTT enabled on port 1, the second hang-time string and paddle
                    // sidetone give 0x01|0x08|0x10|0x02 = 0x1B.
                    keyerPort.Write(new byte[] { CmdPinConfig, modeFlags }, 0, 2);
                }
                catch (Exception)
                {
                }

            }
        }
    }
}
