/*
 * Drives a Morse keyer over a serial port. connectToWinKeyerPort opens the port named in settings
 * and retries initializeKeyer up to three times; each attempt asks the keyer for a version byte,
 * records the keyer type and pushes the stored settings (speed or speed pot, Farnsworth,
 * weighting, PTT timing, compensation, ratio, switchpoint, mode, PTT parameters, sidetone) as
 * command bytes. Other code then sends commands through writeToWinKeyer or text through
 * writeASCIIToWinkeyer on the same keyerPort. Each serial call sits in a try block that discards
 * exceptions, so a failed write shows only as a missing effect, apart from the boolean or numeric
 * results of the connect and speed-pot calls.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace WelveTor
{
    public class WinKeyerClass
    {
        /* 1x00  Admin cmd.
           1x01  Sidetone frequency.
           1x02  Speed. Set WPM speed. For speed pot, send value equal to minSpeed.
           1x03  Weighting.
           1x04  PTT lead and tail time.
           1x05  Speed Pot setup.
           1x06  Pause.
           1x07  Get speed pot value.
           1x08  Backspace.
           1x09  Pin config.
           1x0A  Clear buffer.
           1x0B  Key Immediate.
           1x0C  Hsw speed.
           1x0D  Farnsworth speed.
           1x0E  WinKeyer mode.
           1x0F  Load defaults.
           1x10  First extention.
           1x11  Key compensation.
           1x12  Paddle Switchpoint.
           1x13  Nul command.
           1x14  SW Paddle input.
           1x15  WinKeyer status.
           1x16  Buffer pointer.
           1x17  Dit/Dah ratio
           1x18  PTT control.
           1x19  Tomed - Keydown
           1x1A  Wait
           1x1B  Merge Letters
           1x1C  Speed change
           1x1D  HSCW speed buffered
           1x1D  Port select
           1x1E  Cancel buffed speed change.
           1x1F  Buffered NOP.
        */

        //WinKeyer Mode
        private const int b1000_0000 = 0x80;
        private const int b0100_0000 = 0x40;
        private const int b0010_0000 = 0x20;
        private const int b0001_0000 = 0x10;
        private const int b0000_1000 = 0x08;  //paddle swap
        private const int b0000_0100 = 0x04;
        private const int b0000_0010 = 0x02;  //Autospace enable
        private const int b0000_0001 = 0x01;  //CT Spacing

        //WinKeyer_1 PTT Mode
        private const int wk10000_1000 = 0x08;
        private const int wk1_0000_0100 = 0x04;
        private const int wk1_0000_0010 = 0x02;
        private const int wk1_0000_0001 = 0x01;

        //WinKeyer_3 PTT Mode
        private const int wk3_0000_1000 = 0x08;
        private const int wk3_0000_0100 = 0x04;
        private const int wk3_0000_0010 = 0x02;
        private const int wk3_0000_0001 = 0x01;
        private const int wk3_0000_0000 = 0x00;

        //Ultimatic Mode
        private const int ult_1000_0000 = 0x80;  //Set ultimatic mode to DIT priority
        private const int ult_0100_0000 = 0x40;  //Set ultimatic mode to last on DAH priority 
        private const int ult_0000_0000 = 0x00;  //Normal Ultimatic Mode
        private const int ult_0011_0000 = 0x30;  //Bug Mode
        private const int ult_0010_0000 = 0x20;
        private const int ult_0001_0000 = 0x10;  //Iambic Mode A

        private Terminal parent;   //Terminal

        private string currentMode = "";
        private string currentUltimaticMode = "normal";
        /// <summary>
        /// Set true by initializeKeyer for any version reply and cleared by
        /// disconnectFromWinKeyerPort; initializeKeyer checks it before marking initialization
        /// complete.
        /// </summary>
        private bool keyerPortOpened = false;

        //WinKeyer commands
        private byte admin = 0X00;
        private byte setSidetoneFrequency = 0X01;
        private byte setWPMSpeed = 0X02;
        private byte weighting = 0X03;
        private byte pttLeadinTail = 0X04;
        private byte speedPotSetup = 0X05;
        private byte pause = 0X06;
        private byte getSpeedPot = 0x07;
        private byte backspace = 0X08;
        private byte pinConfig = 0X09;
        private byte clearBuffer = 0X0A;
        private byte keyImmediate = 0X0B;
        private byte hscwSpeed = 0X0C;
        private byte farnsworth = 0X0D;
        private byte winkeyerMode = 0X0E;
        private byte loadDefaults = 0X0F;
        private byte firstExtension = 0x10;
        private byte keyCompensation = 0X11;
        private byte paddleSwitchpoint = 0X12;
        private byte nullCommand = 0X13;
        private byte swPaddelInput = 0X14;
        private byte winkeyerStatus = 0X15;
        private byte bufferPointer = 0X16;
        private byte ditdahRatio = 0X17;
        private byte pttControl = 0X18;
        private byte timedKeyDown = 0X19;
        private byte wait = 0X1a;
        private byte mergeLetters = 0x1b;
        private byte speedChange = 0x1c;
        private byte hscwSpeedBuffered = 0x1d;
        private byte portSelect = 29;
        private byte cancelBuffSpeed = 0X1e;
        private byte bufferedNOP = 0X1f;

        /// <summary>
        /// Base value that setMode ORs into every mode byte, so bit 0x40 is always set in the mode
        /// command.
        /// </summary>
        private byte winkeyerModeValue = 0x40;
        /// <summary>
        /// Used by setPTTParameters as the command byte for the PTT settings write; it has the same
        /// value as pinConfig.
        /// </summary>
        private byte winkeyerPTTMode = 0x09;

        //Keyer versions
        private byte winkeyer3 = 0x1e;
        private byte winkeyer2 = 0x17;
        private byte winkeyer1 = 0x0A;   

        /// <summary>
        /// Overwritten by initializeKeyer with "winkeyer3", "winkeyer2" or "winkeyer1" before the
        /// settings are sent; setPTTParameters compares against the first two.
        /// </summary>
        private string typeOfKeyer = "winkey3";

        //Winkeyer Port variables
        public SerialPort keyerPort { get; set; }

        //Winkeyer status
        bool initializationComplete = false;

        //Keyer error count
        int errorCount = 0;

        /// <summary>
        /// Returns false if the port cannot be opened, or if three initialization attempts all
        /// fail, in which case the port is closed again. errorCount counts attempts, a successful
        /// one included, and is reset on both paths so the next connect again gets three tries.
        /// Each attempt first sleeps one second, so a keyer that never answers costs at least three
        /// seconds.
        /// </summary>
        public bool connectToWinKeyerPort()
        {
            string portName = Properties.Settings.Default.WKComport;

            int baudRate = 1200;

            try
            {
                keyerPort = new SerialPort(portName, baudRate);
                // The 100 ms read timeout bounds the wait for the version byte in initializeKeyer;
                // a silent keyer makes ReadByte throw a TimeoutException, which counts as a failed
                // attempt.
                keyerPort.ReadTimeout = 100;
                keyerPort.WriteTimeout = 2000;
                keyerPort.DtrEnable = true;
                keyerPort.RtsEnable = false;
                keyerPort.Open();
            }
            catch (Exception)
            {
                return false;
            }

            bool keyerInitializationStatus = false;

            while (keyerInitializationStatus == false)
            {
                keyerInitializationStatus = initializeKeyer();
                errorCount++;
                if (errorCount == 3)
                    break;
            }

            if (keyerInitializationStatus == true)
            {
                errorCount = 0;
                return true;
            }
            else
            {
                errorCount = 0;
                try
                {
                    keyerPort.Close();
                }
                catch (Exception) { }
                return false;
            }
        }

        /// <summary>
        /// Sends the admin command with sub-code 0x02 twice, then reads one reply byte and picks
        /// the keyer type by range: 0x1E to 0x27 gives winkeyer3, 0x14 to 0x1D gives winkeyer2,
        /// anything else gives winkeyer1; a reply of 0x17, for example, lands in the second range.
        /// Every branch sets keyerPortOpened, and the settings sequence swallows its own errors, so
        /// this returns false only when one of these writes or the read throws.
        /// </summary>
        private bool initializeKeyer()
        {
            try
            {
                Thread.Sleep(1000);
                keyerPort.Write(new byte[] { admin, 0X02 }, 0, 2);
                keyerPort.Write(new byte[] { admin, 0X02 }, 0, 2);

                int receiveByte = keyerPort.ReadByte();
                if (receiveByte >= 0x1E && receiveByte < 0x28)
                {
                    keyerPortOpened = true;
                    typeOfKeyer = "winkeyer3";
                    initializeWinkeyer3();
                }
                else if (receiveByte >= 0x14 && receiveByte < 0x1E)
                {
                    keyerPortOpened = true;
                    typeOfKeyer = "winkeyer2";
                    initializeWinkeyer2();
                }
                else
                {
                    keyerPortOpened = true;
                    typeOfKeyer = "winkeyer1";
                    initializeWinkeyer1();
                }

                if (keyerPortOpened)
                    initializationComplete = true;
                else
                    return false;

                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// This is the disconnect from WinKeyer port.
        /// </summary>
        public void disconnectFromWinKeyerPort()
        {
            try
            {
                // If this write throws, as it does on a port that is already closed, Close and the
                // flag resets are skipped and the flags keep their values.
                keyerPort.Write(new byte[] { admin, 0X03 }, 0, 2);
                keyerPort.Close();
                keyerPortOpened = false;
                initializationComplete = false;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// This function writes to keyer port
        /// </summary>
        public void writeToWinKeyer(byte command, byte param1, byte param2,
                                    byte param3, byte param4)
        {
            try
            {
                // param4 is the number of bytes to send, counting the command: 1 sends the command
                // alone, 4 sends command, param1, param2 and param3. Any other value sends
                // nothing, and parameters beyond the count are ignored.
                switch (param4)
                {
                    case 1:
                        {
                            keyerPort.Write(new byte[] { command }, 0, 1);
                            break;
                        }
                    case 2:
                        {
                            keyerPort.Write(new byte[] { command, param1 }, 0, 2);
                            break;
                        }
                    case 3:
                        {
                            keyerPort.Write(new byte[] { command, param1, param2 }, 0, 3);
                            break;
                        }
                    case 4:
                        {
                            keyerPort.Write(new byte[] { command, param1, param2, param3 }, 0, 4);
                            break;
                        }
                };
            }
            catch (Exception) { }
        }

        public void writeASCIIToWinkeyer(string ascii)
        {
            try
            {
                // SerialPort.Write(string) encodes with the port's Encoding, ASCII unless changed;
                // any exception, including a null keyerPort before connecting, is discarded.
                keyerPort.Write(ascii);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Clears the receiving buffer
        /// </summary>
        public void clearWinKeyerPortBuffer()
        {
            try
            {
                // Drops bytes received but not yet read; on a closed or missing port the exception
                // is discarded.
                keyerPort.DiscardInBuffer();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Only requests the pot value; no reply is read here. The result reports whether the
        /// request byte was written: 1 on success, 0 when Write threw.
        /// </summary>
        public int getSpeedPotValue()
        {
            try
            {
                keyerPort.Write(new byte[] { getSpeedPot }, 0, 1);
                return 1;
            }
            catch (Exception)
            { 
                return 0;
            }
        }

        /// <summary>
        /// The three version-specific initializers run the same initializeWinKeyer sequence and
        /// differ only in the returned name, which initializeKeyer does not use.
        /// </summary>
        string initializeWinkeyer3()
        {
            initializeWinKeyer();

            return "winkeyer3";     //Set winkeyer3 initialization
        }

        string initializeWinkeyer2()
        {
            initializeWinKeyer();

            return "winkeyer2";
        }

        string initializeWinkeyer1()
        {
            initializeWinKeyer();

            return "winkeyer1";
        }

        /// <summary>
        /// Sends the stored settings as a fixed command sequence. Each value passes through
        /// Convert.ToByte, so a setting that does not fit a byte throws; the catch then ends the
        /// sequence, later settings such as mode, PTT and sidetone are not sent, and
        /// initializeKeyer still reports success.
        /// </summary>
        void initializeWinKeyer()
        {
            try
            {
                keyerPort.Write(new byte[] { clearBuffer}, 0, 1);
                // Both commands go out as single bytes; any reply to the status request is not
                // read here.
                keyerPort.Write(new byte[] { winkeyerStatus }, 0, 1);
                //Read and set winkeyer defaults
                //Set WPM
                if (Properties.Settings.Default.WKSpeedEnable)      //Speedpot
                {
                    // With the speed pot enabled, speed 0 is sent and the pot is set up with its
                    // minimum and the span above it: min 10 and max 35 give a range byte of 25.
                    // When max is below min the range is 0, since the byte difference would
                    // otherwise wrap, for min 35 and max 10 to 231.
                    keyerPort.Write(new byte[] { setWPMSpeed, 0 }, 0, 2); //Set speedpot (byte can be sent but will not be used)
                    byte speedPotMin = Convert.ToByte(Properties.Settings.Default.WKSpeedMin);
                    byte speedPotMax = Convert.ToByte(Properties.Settings.Default.WKSpeedMax);
                    byte setSpeedRange;
                    if (speedPotMax < speedPotMin)
                    {
                        setSpeedRange = 0x00;
                        keyerPort.Write(new byte[] { speedPotSetup, speedPotMin, setSpeedRange, 0 },
                                        0, 4);  //setting up a speedpot (using speedpot minimum value set by user
                    }
                    else
                    {
                        setSpeedRange = (byte)(speedPotMax - speedPotMin);
                        keyerPort.Write(new byte[] { speedPotSetup, speedPotMin, setSpeedRange, 0 },
                                        0, 4);  //setting up a speedpot (using speedpot minimum value set by user
                    }

                }
                else
                {
                    // Without the pot, the fixed terminal keyer speed setting is sent as the WPM
                    // value.
                    byte wpm = Convert.ToByte( Properties.Settings.Default.TerminalKeyerSpeed);
                    //Set speed
                    keyerPort.Write(new byte[] { setWPMSpeed, wpm }, 0, 2);
                }

                // The Farnsworth value goes through writeToWinKeyer on the instance held by
                // global_WinKeyerClass.WinKeyerClassInstance; with a count of 2, the command and
                // farn are written to that instance's keyerPort.
                byte farn = (Convert.ToByte(Properties.Settings.Default.WKFarnsworthSpeed));
                //set farnsworth speed
                global_WinKeyerClass.WinKeyerClassInstance.writeToWinKeyer(farnsworth, farn, 0, 0, 2);

                byte weight = Convert.ToByte(Properties.Settings.Default.WKWeight);
                keyerPort.Write(new byte[] { weighting, weight }, 0, 2);

                //Set leadin
                byte leadin = Convert.ToByte(Properties.Settings.Default.WKLeadin);
                //Set tail
                byte tail = Convert.ToByte(Properties.Settings.Default.WKTail);
                // Lead-in and tail travel in one three-byte command, in that order.
                keyerPort.Write(new byte[] { pttLeadinTail, leadin, tail }, 0, 3);

                byte comp = Convert.ToByte(Properties.Settings.Default.WKComp);
                keyerPort.Write(new byte[] { keyCompensation, comp }, 0, 2);

                byte ratio = Convert.ToByte(Properties.Settings.Default.WKRatio);
                keyerPort.Write(new byte[] { ditdahRatio, ratio }, 0, 2);

                //Set switchpoint delay
                byte switchpointDelay = Convert.ToByte(Properties.Settings.Default.WKSwitchpointDelay);
                keyerPort.Write(new byte[] { paddleSwitchpoint, switchpointDelay }, 0, 2);

                // Mode and PTT settings follow the timing values; setPTTParameters relies on
                // typeOfKeyer, which initializeKeyer has already set.
                setMode();

                setPTTParameters();


                byte freq = 0;
                // The sidetone setting is matched as text against ten frequencies, each mapped to
                // a code from 0x01 to 0x0A; since freq starts at 0 the OR just yields the code, so
                // "800" sends 0x05. Any other value sends no sidetone command.
                switch (Convert.ToString(Properties.Settings.Default.WKSidetoneFrequency))
                {
                    case "4000":
                        {
                            freq = Convert.ToByte(freq | 0X01);
                            keyerPort.Write(new byte[] { setSidetoneFrequency, freq }, 0, 2);
                            break;
                        }
                    case "2000":
                        {
                            freq = Convert.ToByte(freq | 0X02);
                            keyerPort.Write(new byte[] { setSidetoneFrequency, freq }, 0, 2);
                            break;
                        }
                    case "1333":
                        {
                            freq = Convert.ToByte(freq | 0X03);
                            keyerPort.Write(new byte[] { setSidetoneFrequency, freq }, 0, 2);
                            break;
                        }
                    case "1000":
                        {
                            freq = Convert.ToByte(freq | 0X04);
                            keyerPort.Write(new byte[] { setSidetoneFrequency, freq }, 0, 2);
                            break;
                        }
                    case "800":
                        {
                            freq = Convert.ToByte(freq | 0X05);
                            keyerPort.Write(new byte[] { setSidetoneFrequency, freq }, 0, 2);
                            break;
                        }
                    case "666":
                        {
                            freq = Convert.ToByte(freq | 0X06);
                            keyerPort.Write(new byte[] { setSidetoneFrequency, freq }, 0, 2);
                            break;
                        }
                    case "571":
                        {
                            freq = Convert.ToByte(freq | 0X07);
                            keyerPort.Write(new byte[] { setSidetoneFrequency, freq }, 0, 2);
                            break;
                        }
                    case "500":
                        {
                            freq = Convert.ToByte(freq | 0X08);
                            keyerPort.Write(new byte[] { setSidetoneFrequency, freq }, 0, 2);
                            break;
                        }
                    case "444":
                        {
                            freq = Convert.ToByte(freq | 0X09);
                            keyerPort.Write(new byte[] { setSidetoneFrequency, freq }, 0, 2);
                            break;
                        }
                    case "400":
                        {
                            freq = Convert.ToByte(freq | 0X0A);
                            keyerPort.Write(new byte[] { setSidetoneFrequency, freq }, 0, 2);
                            break;
                        }
                };
            }
            catch(Exception){                }
        }

        /// <summary>
        /// Builds the mode byte by ORing bits onto the 0x40 base: paddle mode in bits 4-5 (iambicb
        /// 0x00, iambica 0x10, ultimatic 0x20, bug 0x30), swap 0x08, 0x04 always, autospace 0x02,
        /// CT spacing 0x01. For example iambica with swap and nothing else gives
        /// 0x40|0x10|0x08|0x04 = 0x5C. An unrecognised mode string adds no mode bits, the same as
        /// iambicb. The byte never exceeds 0x7F, so these Convert.ToByte calls cannot overflow.
        /// </summary>
        public void setMode()
        {
            byte mode = 0;
            mode = Convert.ToByte(mode | winkeyerModeValue);

            switch (Properties.Settings.Default.WKMode)
            {
                case "iambicb":
                    {
                        mode = Convert.ToByte(mode | 0X00);
                        break;
                    }
                case "iambica":
                    {
                        mode = Convert.ToByte(mode | 0X10);
                        break;
                    }
                case "ultimatic":
                    {
                        mode = Convert.ToByte(mode | 0X20);
                        break;
                    }
                case "bug":
                    {
                        mode = Convert.ToByte(mode | 0X30);
                        break;
                    }
            }
            if (Properties.Settings.Default.WKSwap)
            {
                mode = Convert.ToByte(mode | 0X08);
            }
            mode = Convert.ToByte(mode | 0X04);

            if (Properties.Settings.Default.WKAutospace)
            {
                mode = Convert.ToByte(mode | 0X02);
            }
            if (Properties.Settings.Default.WKCTSpacing)
            {
                mode = Convert.ToByte(mode | 0X01);
            }

            //Set keyer mode.
            try
            {
                keyerPort.Write(new byte[] { winkeyerMode, mode }, 0, 2);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This function sets PTT parameters for winkeyer2 and winkeyer3
        /// </summary>
        void setPTTParameters()
        {
            // Builds one byte from separate bit groups and sends it with command byte 0x09: PTT
            // enable 0x01 plus 0x08 for port 1 or 0x04 otherwise, ultimatic priority 0x80 for dit
            // or 0x40 for any other non-normal setting, hang time 0x00-0x30, paddle sidetone 0x02.
            // For example PTT on port 1, ultimatic dit, 4 dits and paddle sidetone give
            // 0x01|0x08|0x80|0x20|0x02 = 0xAB. No two groups share a bit, so the OR order does not
            // matter.
            byte PTTmode = 0X00;
            if ((typeOfKeyer == "winkeyer3") || (typeOfKeyer == "winkeyer2"))
            {
                if (Properties.Settings.Default.WKPTTEnable)
                {
                    PTTmode = Convert.ToByte(PTTmode | wk3_0000_0001);

                    if (Properties.Settings.Default.WKPPTPort1)
                    {
                        PTTmode = Convert.ToByte(PTTmode | wk3_0000_1000);
                    }
                    else
                    {
                        PTTmode = Convert.ToByte(PTTmode | wk3_0000_0100);
                    }
                }
                else
                {
                    PTTmode = Convert.ToByte(PTTmode | wk3_0000_0000);
                }


                // Priority bits are added only when the paddle mode is ultimatic; with any other
                // mode the WKUltimaticMode setting is ignored.
                if (Properties.Settings.Default.WKMode == "ultimatic")
                {
                    if (Properties.Settings.Default.WKUltimaticMode == "normal")
                    {
                        PTTmode = Convert.ToByte(PTTmode | ult_0000_0000);  //0x_0000_0000 - 0
                    }
                    else if (Properties.Settings.Default.WKUltimaticMode == "dit")
                    {
                        PTTmode = Convert.ToByte(PTTmode | ult_1000_0000);  //0x_1000_0000 -128
                    }
                    else
                    {
                        PTTmode = Convert.ToByte(PTTmode | ult_0100_0000); //0x_0100_0000 - 64
                    }
                }


                // Hang time codes 0 to 3 go into bits 4 and 5.
                switch (Properties.Settings.Default.WKHangtimeDits)
                {
                    // A hang-time string outside these four adds nothing, giving the same bits as
                    // "1 dit".
                    case "1 dit":
                        {
                            PTTmode = Convert.ToByte(PTTmode | 0X00);
                            break;
                        }
                    case "2 dits":
                        {
                            PTTmode = Convert.ToByte(PTTmode | 0X10);
                            break;
                        }
                    case "4 dits":
                        {
                            PTTmode = Convert.ToByte(PTTmode | 0X20);
                            break;
                        }
                    case "8 dits":
                        {
                            PTTmode = Convert.ToByte(PTTmode | 0X30);
                            break;
                        }
                }

                if (Properties.Settings.Default.WKPaddleSidetoneEnable)
                {
                    PTTmode = Convert.ToByte(PTTmode | 0X02);
                }
                else
                {
                    PTTmode = Convert.ToByte(PTTmode | 0X00);
                }
                //Set winkeyer PTT mode
                try
                {
                    // Exceptions are discarded here as well, so a failed write gives no signal to
                    // the caller.
                    keyerPort.Write(new byte[] { winkeyerPTTMode, PTTmode }, 0, 2);
                }
                catch { }
            }
        }
    }
}
