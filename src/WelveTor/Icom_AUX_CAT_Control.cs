/*
 * Relays CI-V style frames between a client on an auxiliary serial port and the transceiver. A
 * background thread assembles each 0xfe 0xfe … 0xfd frame, may echo it, and passes it to
 * ParseCommand, which picks a branch by frame length and by the command bytes. Queries are
 * answered from cached state in Icom7610Control's static fields. Settings are forwarded through
 * IcomBackEnd.Send_Aux_Command and acknowledged with a fixed OK or NG frame. Every reply goes
 * through WriteToClient, which reuses the addresses captured from the last received frame. In
 * hardware-control mode a timer instead pushes frequency and mode frames at a configured rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Timers;

namespace WelveTor
{
    /// <summary>
    /// Expected call order: give the object a port through Set_Com_Port or ConnectToAuxCat_1, set
    /// the echo, hardware-control and skimmer options, then call InitializeAuxCat_1, which builds
    /// the radio description and starts the polling thread; CloseAuxCat stops that thread and
    /// closes the port. The polling thread, the timer handler and CloseAuxCat all use the same port
    /// and the same address and template fields, and this class takes no lock around them.
    /// </summary>
    public class Icom_AUX_CAT_Control
    {

        /// <summary>
        /// Use this instead of ConnectToAuxCat_1 when the port is created and opened elsewhere. The
        /// read timeout that lets the polling loop wake up and notice shutdown is then whatever
        /// that port was configured with, not the 2000 ms set by ConnectToAuxCat_1. The configured
        /// Icom model name is also copied from application settings into icomModel at this point.
        /// </summary>
        public void Set_Com_Port(SerialPort auxPort)
        {
            port = auxPort;
            icomModel = WelveTor.Properties.Settings.Default.IcomModel;
        }

        /// <summary>
        /// Records whether the last ConnectToAuxCat_1 call opened the port: true on success, false
        /// when opening threw.
        /// </summary>
        private bool portOpened = false;     // AUX port open or closed

        /// <summary>
        /// Only the exact string "ON" changes behaviour: with it, a 12-byte 0x25 frame has its VFO
        /// selector byte forced to 0x01 before it is forwarded, in the size-12 branch of
        /// ParseCommand. Any other value, including null or "on" in lower case, leaves such frames
        /// exactly as the client sent them.
        /// </summary>
        public void Set_CWSkimmer(string state)
        {
            cw_skimmer_qsyVFOB = state;
        }

        /// <summary>
        /// When true, the polling thread writes each received frame straight back to the client
        /// before handling it. Frames whose command byte is 0x17, frames of 32 bytes or more, and
        /// frames whose command byte is 0x00 are never echoed. The field defaults to true, so echo
        /// is on unless this is called with false.
        /// </summary>
        public void Set_Echo(bool state)
        {
            echo = state;

        }

        /// <summary>
        /// The flag is read on every pass of the polling loop and on every timer tick. Turning it
        /// on makes the polling thread start the auto-info timer and leave its loop on its next
        /// pass; turning it off afterwards only makes the timer ticks do nothing, because the
        /// polling thread has already ended and nothing here starts it again.
        /// </summary>
        public void Set_Hardware_Control(bool state)
        {
            hardwareControl = state;
        }

        /// <summary>
        /// Bytes 2 and 3 of the caller's array are rewritten in place, so the 0xe0 and civAddress
        /// values that branches store there beforehand never reach the wire. A reply goes to the
        /// client's own address (byte 3 of its last frame) and appears to come from the address the
        /// client used for the radio (byte 2). Since the array itself is changed, shared arrays
        /// such as okCommand keep the last addresses written. start and length pass to
        /// SerialPort.Write unchanged.
        /// </summary>
        private void WriteToClient(byte[] command, int start, int length)
        {
            command[2] = thirdPartyReturnAddress;       // Set address to that of device requesting the information
            // The two captured addresses swap places: what the client sent as destination becomes
            // the reply's source.
            command[3] = thirdPartyRadioAddress;
            port.Write(command, start, length);
        }

        /// <summary>
        /// Holds the latest result string from Send_Aux_Command. Callers compare the returned value
        /// with "OK", so any other string, including null, is treated as a failure and answered
        /// with the NG frame.
        /// </summary>
        private string auxResult;

        /// <summary>
        /// Readdresses the frame in place, to the transceiver's address in byte 2 and from 0xf4 in
        /// byte 3, then sends its first length bytes through IcomBackEnd.Send_Aux_Command and
        /// returns that call's result. The length comes from each caller rather than from the
        /// frame, so it has to match the size branch the caller sits in. After a forward,
        /// commandBuffer no longer holds the client's addresses; the copies saved in the thirdParty
        /// fields are what WriteToClient uses.
        /// </summary>
        private string WriteToRadio(byte[] command, int length)
        {
            command[2] = radio.civAddress;                  // Set address to that of transceiver
            command[3] = 0xf4;                              // Return address to that of computer / tablet
            auxResult = IcomBackEnd.Send_Aux_Command(command, length);
            return auxResult;
        }

        /// <summary>
        /// Shared by the polling thread, the timer handler and CloseAuxCat. It must be assigned, by
        /// Set_Com_Port or ConnectToAuxCat_1, before InitializeAuxCat_1 starts the thread, because
        /// the first read happens at once.
        /// </summary>
        SerialPort port;
        /// <summary>
        /// Created and started by InitializeAuxCat_1; CloseAuxCat joins it and aborts it if the
        /// join times out.
        /// </summary>
        Thread _pollingThread;
        /// <summary>
        /// Created only in hardware-control mode, by the polling thread just before that thread
        /// leaves its loop.
        /// </summary>
        System.Timers.Timer autoInfoTimer;
        /// <summary>
        /// Byte 2 of the most recent received frame, the address the client sent to. WriteToClient
        /// puts it into byte 3, so replies appear to come from that address.
        /// </summary>
        byte thirdPartyRadioAddress;
        /// <summary>
        /// Byte 3 of the most recent received frame, the client's own address. WriteToClient puts
        /// it into byte 2. Both address fields stay zero until a frame has been read, which is the
        /// case in hardware-control mode if no frame arrived before the mode was turned on.
        /// </summary>
        byte thirdPartyReturnAddress;
        /// <summary>
        /// One-byte buffer: the port is read a byte at a time so each byte can be tested for 0xfe
        /// or 0xfd as it arrives.
        /// </summary>
        byte[] resultBuffer = new byte[1];
        /// <summary>
        /// Holds the frame being assembled, starting at index 0 with the preamble. The scan stops
        /// at index 999 even without a 0xfd. Bytes beyond the current frame keep whatever earlier,
        /// longer frames left there, which is why the error logs cut BitConverter's text to the
        /// frame length.
        /// </summary>
        byte[] commandBuffer = new byte[1000];
        /// <summary>
        /// Length of the last terminated frame, counting both 0xfe bytes and the closing 0xfd: FE
        /// FE 98 E0 03 FD gives 6. ParseCommand receives it as size.
        /// </summary>
        int commandSize = 0;
        /// <summary>
        /// Cleared by CloseAuxCat. The loop tests it only between frames, so a thread blocked in
        /// Read sees the change only once that Read returns or times out.
        /// </summary>
        private bool continuePolling = true;
        /// <summary>
        /// Fixed acknowledgement frames: command byte 0xfb is CI-V's OK reply and 0xfa its NG
        /// reply. Byte 3 is set to the radio's address when polling starts, and WriteToClient
        /// rewrites bytes 2 and 3 on every send anyway.
        /// </summary>
        byte[] okCommand = { 0xfe, 0xfe, 0xe0, 0x98, 0xfb, 0xfd };
        byte[] badCommand = { 0xfe, 0xfe, 0xe0, 0x98, 0xfa, 0xfd };

        /// <summary>
        /// Unsolicited frame with command 0x00 and five frequency bytes at indexes 5 to 9, least
        /// significant pair first, filled on each timer tick by autoInfoTimer_Elapsed.
        /// </summary>
        byte[] transceiveFrequency = { 0xfe, 0xfe, 0, 0x98, 0, 0, 0, 0, 0, 0, 0xfd };
        /// <summary>
        /// Unsolicited frame with command 0x01; byte 5 receives the mode code and byte 6 the filter
        /// number. Because it is a field, a byte whose cached string matches no case keeps its
        /// value from the previous tick.
        /// </summary>
        byte[] transceiveMode = { 0xfe, 0xfe, 0, 0x98, 1, 0, 0, 0xfd };

        /// <summary>
        /// Counts of unrecognised frames already logged, one counter per frame length; each log
        /// file receives at most ten entries for the life of this object. sizeLargerThan12 counts
        /// the final else branch, which frames shorter than six bytes also reach.
        /// </summary>
        int size6Error = 0, size7Error = 0, size8Error = 0, size9Error = 0, size10Error = 0, size11Error = 0, size12Error = 0, sizeLargerThan12 = 0;

        /// <summary>
        /// Created by InitializeAuxCat_1. Supplies civAddress and the reply templates, such as
        /// get_Frequency or set_Split, that ParseCommand fills with cached values.
        /// </summary>
        IcomRadios radio;
        string icomModel;
        /// <summary>
        /// Echo is on by default; Set_Echo turns it off.
        /// </summary>
        private bool echo = true;

        /// <summary>
        /// Compared only with "ON", in the size-12 0x25 branch of ParseCommand.
        /// </summary>
        private string cw_skimmer_qsyVFOB = "OFF";

        private bool hardwareControl = false;             // Is the AUX CAT port for serial port control or Hardware Control

        /// <summary>
        /// Runs on the thread started by InitializeAuxCat_1 until continuePolling is cleared or
        /// hardware control is turned on. It waits for two consecutive 0xfe bytes, reads byte by
        /// byte up to 0xfd, records the client's addresses, may echo the frame, and dispatches it.
        /// Any exception inside the read-and-dispatch block, whether a read timeout or something
        /// thrown in ParseCommand, is swallowed; the client then gets no reply for that frame and
        /// the loop goes back to looking for a preamble.
        /// </summary>
        private void PollingThread()
        {
            bool validCommand = false;

            // The fixed acknowledgements carry the radio's address in byte 3. radio must already
            // exist here, which InitializeAuxCat_1 ensures by creating it before starting this
            // thread.
            okCommand[3] = radio.civAddress;
            badCommand[3] = radio.civAddress;

            // Each pass handles at most one frame. A byte that is not 0xfe is dropped, and the
            // next pass reads again.
            while (continuePolling)
            {
                if (hardwareControl == false)
                {
                    try
                    {
                        // Blocks until one byte arrives or the port's ReadTimeout expires. A
                        // timeout throws, the catch below swallows it, and the loop then rechecks
                        // continuePolling; this is the only way a quiet port lets the thread stop.
                        port.Read(resultBuffer, 0, 1);


                        // Bytes outside a frame are skipped one at a time until a 0xfe appears.
                        if (resultBuffer[0] == 0xfe)
                        {
                            commandBuffer[0] = resultBuffer[0];

                            // The second read must also be 0xfe; any other byte discards both and
                            // the search for a preamble starts over.
                            port.Read(resultBuffer, 0, 1);
                            commandBuffer[1] = resultBuffer[0];

                            if (resultBuffer[0] == 0xfe)
                            {

                                // From index 2 on, the frame holds destination, source, command,
                                // an optional subcommand and data, and the closing 0xfd. A third
                                // 0xfe in a row is not treated specially; it is stored at index 2
                                // as if it were the destination address.
                                for (int index = 2; index < 1000; index++)
                                {

                                    port.Read(resultBuffer, 0, 1);

                                    commandBuffer[index] = resultBuffer[0];

                                    // The first 0xfd ends the frame and fixes its length; no
                                    // escape or checksum is applied to the bytes before it.
                                    if (commandBuffer[index] == 0xfd)
                                    {
                                        // Example: FE FE 98 E0 03 FD stops at index 5, so
                                        // commandSize is 6, which ParseCommand handles as a
                                        // frequency query in its six-byte branch.
                                        commandSize = index + 1;
                                        validCommand = true;

                                        // Saved before byte 2 is overwritten, so WriteToClient can
                                        // address every later reply back to the client, as coming
                                        // from the address it used.
                                        thirdPartyRadioAddress = commandBuffer[2];
                                        thirdPartyReturnAddress = commandBuffer[3];
                                        // Byte 2 now names the transceiver; WriteToRadio writes
                                        // the same value again if the frame is forwarded.
                                        commandBuffer[2] = radio.civAddress;

                                        break;

                                    }
                                }

                                if (validCommand)
                                {
                                    // A 0x17 frame is forwarded and answered here whatever its
                                    // length, and is not passed on to ParseCommand.
                                    if (commandBuffer[4] == 0x17)
                                    {
                                        // The whole frame is forwarded at its received length, and
                                        // the client gets the fixed OK or NG frame according to
                                        // the back end's result string, not the radio's own reply
                                        // bytes.
                                        string auxState = WriteToRadio(commandBuffer, commandSize);
                                        if (auxState == "OK")
                                        {
                                            WriteToClient(okCommand, 0, okCommand.Length);
                                        }
                                        else
                                        {
                                            WriteToClient(badCommand, 0, badCommand.Length);
                                        }
                                    }

                                    else if (commandSize < 32)
                                    {

                                        // Echo applies only to frames shorter than 32 bytes, and
                                        // never to a frame whose command byte is 0x00.
                                        if (echo == true)
                                        {

                                            if (commandBuffer[4] != 0)
                                            {
                                                // The echo restores the address the client used, so
                                                // it receives its own frame byte for byte.
                                                // ParseCommand then receives the buffer with this
                                                // byte 2; WriteToRadio overwrites it again if the
                                                // frame is forwarded.
                                                commandBuffer[2] = thirdPartyRadioAddress;
                                                port.Write(commandBuffer, 0, commandSize);
                                            }

                                        }
                                    }

                                    // Handles every complete frame but those forwarded as 0x17
                                    // above.
                                    if (commandBuffer[4] != 0x17)
                                    {
                                        // ParseCommand runs on this same thread, so slow back-end
                                        // calls, the 300 ms pauses and the log file writes all
                                        // delay the reading of the next frame from the client.
                                        ParseCommand(commandBuffer, commandSize);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    autoInfoTimer = new System.Timers.Timer();
                    autoInfoTimer.AutoReset = true;
                    //Assign an event handler for the timer.
                    autoInfoTimer.Elapsed += new System.Timers.ElapsedEventHandler(autoInfoTimer_Elapsed);
                    //Set the interval (in milliseconds) for the timer.
                    autoInfoTimer.Interval = Convert.ToDouble(WelveTor.Properties.Settings.Default.Aux1AutoRate);
                    // Setting Enabled to true and calling Start both start the timer; with
                    // AutoReset true it keeps firing at each interval until stopped.
                    autoInfoTimer.Enabled = true;
                    autoInfoTimer.Start();

                    // Leaves the while loop, so the polling thread finishes and a later
                    // CloseAuxCat join returns at once.
                    break;
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread at each timer interval. While hardware control is on, it
        /// sends the active VFO's frequency as a 0x00 frame and then the mode and filter as a 0x01
        /// frame, both built in the shared field arrays. Any exception, such as a cached frequency
        /// string that Convert.ToInt32 cannot parse, is swallowed; if it happens after the first
        /// write, the frequency frame has already gone out without the mode frame.
        /// </summary>
        public void autoInfoTimer_Elapsed(object source, ElapsedEventArgs e)
        {
            try
            {
                if (hardwareControl == true)
                {
                    // WriteToClient replaces this byte with thirdPartyRadioAddress before sending,
                    // so the value stored here is not what the client receives.
                    transceiveFrequency[3] = radio.civAddress;
                    int intFrequency;
                    // Any activeVFO value other than "A", including null, selects VFO B.
                    if (Icom7610Control.activeVFO == "A")
                    {
                        intFrequency = Convert.ToInt32(Icom7610Control.vfoAFrequency);
                    }

                    else
                    {
                        intFrequency = Convert.ToInt32(Icom7610Control.vfoBFrequency);
                    }

                    // IntToBCD returns the most significant pair first, while the frame wants the
                    // least significant pair first, so the five bytes are copied in reverse.
                    // Example: 14,074,000 gives BCD 00 14 07 40 00 and frame bytes 5 to 9 of 00 40
                    // 07 14 00.
                    byte[] bcdFrequency = IntToBCD(intFrequency);
                    transceiveFrequency[5] = bcdFrequency[4];
                    transceiveFrequency[6] = bcdFrequency[3];
                    transceiveFrequency[7] = bcdFrequency[2];
                    transceiveFrequency[8] = bcdFrequency[1];
                    transceiveFrequency[9] = bcdFrequency[0];

                    WriteToClient(transceiveFrequency, 0, transceiveFrequency.Length);

                    transceiveMode[3] = radio.civAddress;

                    // Mode strings map to mode codes 0x00 to 0x08, 0x11 to 0x13 and 0x17. A string
                    // matching no case leaves byte 5 as it was on the previous tick, since the
                    // array persists between ticks.
                    switch (Icom7610Control.mode)
                    {


                        case "LSB":
                            transceiveMode[5] = 0x00;
                            break;

                        case "USB":
                            transceiveMode[5] = 0x01;
                            break;

                        case "AM":
                            transceiveMode[5] = 0x02;
                            break;

                        case "CW":
                            transceiveMode[5] = 0x03;
                            break;

                        case "RTTY":
                            transceiveMode[5] = 0x04;
                            break;

                        case "FM":
                            transceiveMode[5] = 0x05;
                            break;

                        case "WFM":
                            transceiveMode[5] = 0x06;
                            break;

                        case "CW-R":
                            transceiveMode[5] = 0x07;
                            break;

                        case "RTTY-R":
                            transceiveMode[5] = 0x08;
                            break;

                        case "S-AM":
                            transceiveMode[5] = 0x11;
                            break;

                        case "PSK":
                            transceiveMode[5] = 0x12;
                            break;

                        case "PSK-R":
                            transceiveMode[5] = 0x13;
                            break;

                        case "DV":
                            transceiveMode[5] = 0x17;
                            break;

                    }

                    // Filter strings "01" to "03" map to 1 to 3; any other string keeps the
                    // previous byte 6.
                    switch (Icom7610Control.filter)
                    {
                        case "01":
                            transceiveMode[6] = 0x01;
                            break;

                        case "02":
                            transceiveMode[6] = 0x02;
                            break;

                        case "03":
                            transceiveMode[6] = 0x03;
                            break;

                    }

                    // Eight bytes is the whole transceiveMode array: header, addresses, command,
                    // mode, filter and end.
                    WriteToClient(transceiveMode, 0, 8);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Dispatches by total frame length first, then by the command byte at index 4 and, for
        /// most lengths, the subcommand at index 5 and further bytes. The first matching else-if
        /// wins, so when two conditions are identical only the earlier branch ever runs. A branch
        /// either fills a reply template from cached state, forwards the frame with WriteToRadio
        /// and answers OK or NG, acknowledges without contacting the radio, or does nothing.
        /// Exceptions are not caught here and propagate to PollingThread.
        /// </summary>
        private void ParseCommand(byte[] command, int size)
        {
            // Six bytes means a command byte with no subcommand or data, so these branches are
            // plain reads such as 0x03 frequency and 0x04 mode, plus a 0x07 without an argument.
            if (size == 6)
            {
                // Answers a frequency read from the cached VFO string. Example: a cached "7074000"
                // gives BCD 00 07 07 40 00, sent as bytes 5 to 9 of 00 40 07 07 00 in the 11-byte
                // reply.
                if (command[4] == 0x03)
                {
                    // get_Frequency supplies the template. Only bytes 2, 3 and 5 to 9 are written
                    // here, and WriteToClient replaces bytes 2 and 3 once more.
                    byte[] frequency = radio.get_Frequency;
                    frequency[2] = 0xe0;
                    frequency[3] = radio.civAddress;

                    int intFrequency;
                    // The reply follows whichever VFO the cache marks active; any value other than
                    // "A" reads VFO B's string.
                    if (Icom7610Control.activeVFO == "A")
                    {
                        intFrequency = Convert.ToInt32(Icom7610Control.vfoAFrequency);
                    }

                    else
                    {
                        intFrequency = Convert.ToInt32(Icom7610Control.vfoBFrequency);
                    }

                    byte[] bcdFrequency = IntToBCD(intFrequency);

                    frequency[5] = bcdFrequency[4];
                    frequency[6] = bcdFrequency[3];
                    frequency[7] = bcdFrequency[2];
                    frequency[8] = bcdFrequency[1];
                    frequency[9] = bcdFrequency[0];
                    // Exactly 11 bytes are sent, whatever length the template array has.
                    WriteToClient(frequency, 0, 11);
                }

                else if (command[4] == 0x04)
                {
                    // Answers a mode read with the same mode and filter tables as the timer's 0x01
                    // frame. A cached string that matches no case leaves the template's own byte
                    // in place, whatever value the template holds.
                    byte[] mode = radio.get_Mode;
                    mode[2] = 0xe0;
                    mode[3] = radio.civAddress;

                    switch (Icom7610Control.mode)
                    {


                        case "LSB":
                            mode[5] = 0x00;
                            break;

                        case "USB":
                            mode[5] = 0x01;
                            break;

                        case "AM":
                            mode[5] = 0x02;
                            break;

                        case "CW":
                            mode[5] = 0x03;
                            break;

                        case "RTTY":
                            mode[5] = 0x04;
                            break;

                        case "FM":
                            mode[5] = 0x05;
                            break;

                        case "WFM":
                            mode[5] = 0x06;
                            break;

                        case "CW-R":
                            mode[5] = 0x07;
                            break;

                        case "RTTY-R":
                            mode[5] = 0x08;
                            break;

                        case "S-AM":
                            mode[5] = 0x11;
                            break;

                        case "PSK":
                            mode[5] = 0x12;
                            break;

                        case "PSK-R":
                            mode[5] = 0x13;
                            break;

                        case "DV":
                            mode[5] = 0x17;
                            break;

                    }

                    switch (Icom7610Control.filter)
                    {
                        case "01":
                            mode[6] = 0x01;
                            break;

                        case "02":
                            mode[6] = 0x02;
                            break;

                        case "03":
                            mode[6] = 0x03;
                            break;

                    }

                    // Eight bytes are sent: header, addresses, command, mode, filter and end.
                    WriteToClient(mode, 0, 8);
                }

                else if (command[4] == 0x07)
                {
                    // A six-byte 0x07 carries no argument. It is forwarded unchanged at length 6
                    // and answered OK or NG from the back end's result.
                    int size1 = 6;
                    string response1 = WriteToRadio(command, size1);

                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x0f)
                {
                    // A cached split status of "OFF" gives 0x00 and "ON" gives 0x01; any other
                    // value leaves byte 5 as the template has it.
                    byte[] split = radio.set_Split;
                    string test = Icom7610Control.splitStatus;

                    split[2] = 0xe0;
                    split[3] = radio.civAddress;
                    if (test == "OFF")
                    {
                        split[5] = 0x00;
                    }

                    else if (test == "ON")
                    {
                        split[5] = 0x01;
                    }

                    WriteToClient(split, 0, split.Length);

                }

                else if (command[4] == 0x12)
                {
                    // Cached antenna strings "1" to "4" map to 0x00 to 0x03. Any other string
                    // leaves the template's byte 5.
                    byte[] antenna = radio.set_Antenna;
                    string antennaSetting = Icom7610Control.antenna;

                    antenna[2] = 0xe0;
                    antenna[3] = radio.civAddress;
                    if (antennaSetting == "1")
                    {
                        antenna[5] = 0x00;
                    }

                    else if (antennaSetting == "2")
                    {
                        antenna[5] = 0x01;
                    }

                    else if (antennaSetting == "3")
                    {
                        antenna[5] = 0x02;
                    }

                    else if (antennaSetting == "4")
                    {
                        antenna[5] = 0x03;
                    }

                    WriteToClient(antenna, 0, antenna.Length);
                }

                else if (command[4] == 0x11)
                {
                    // The cached string is parsed as an integer and only its two lowest decimal
                    // digits are sent, as one BCD byte in byte 5: "12" gives 0x12 and "6" gives
                    // 0x06. A string Convert.ToInt32 cannot parse, or a negative number, throws,
                    // and the client gets no reply.
                    byte[] attenuator = radio.set_Attenuator;
                    string attenuatorSetting = Icom7610Control.attenuator;

                    attenuator[2] = 0xe0;
                    attenuator[3] = radio.civAddress;
                    attenuator[5] = 0x00;

                    int intAttenuator = Convert.ToInt32(attenuatorSetting);

                    byte[] bcdAttenuator = IntToBCD(intAttenuator);

                    // bcdAttenuator[4] holds the tens and units digits of the value, packed into
                    // one byte.
                    attenuator[5] = bcdAttenuator[4];

                    WriteToClient(attenuator, 0, attenuator.Length);
                }

                else if (command[4] == 0x25)
                {
                    // In a six-byte frame index 5 holds the 0xfd end byte, so the comparison with
                    // 0x00 below does not match, and the reply carries VFO B's frequency with
                    // selector 0x01. The frequency goes into bytes 6 to 10, least significant pair
                    // first.
                    byte[] vfoAB = new byte[5];
                    int intFrequency;
                    byte[] vfoABFrequency = radio.set_VFO_A_Frequency;


                    vfoABFrequency[2] = 0xe0;
                    vfoABFrequency[3] = radio.civAddress;


                    if (command[5] == 0x00)
                    {
                        intFrequency = Convert.ToInt32(Icom7610Control.vfoAFrequency);
                        vfoABFrequency[5] = 0x00;
                    }
                    else
                    {
                        intFrequency = Convert.ToInt32(Icom7610Control.vfoBFrequency);
                        vfoABFrequency[5] = 0x01;
                    }
                    vfoAB = IntToBCD(intFrequency);
                    vfoABFrequency[6] = vfoAB[4];
                    vfoABFrequency[7] = vfoAB[3];
                    vfoABFrequency[8] = vfoAB[2];
                    vfoABFrequency[9] = vfoAB[1];
                    vfoABFrequency[10] = vfoAB[0];

                    // The same reply frame is written to the client two times in a row.
                    WriteToClient(vfoABFrequency, 0, vfoABFrequency.Length);
                    WriteToClient(vfoABFrequency, 0, vfoABFrequency.Length);
                }

                else
                {

                    // A six-byte command that matched nothing above is logged, at most ten times
                    // for the life of the object, and gets no reply.
                    if (size6Error < 10)
                    {
                        // The entry is appended to Size-6-Errors.log in the user's Personal
                        // folder; FileMode.Append creates the file if it is missing.
                        string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        using (System.IO.FileStream fs1 = System.IO.File.Open(path + "\\Size-6-Errors.log", System.IO.FileMode.Append))
                        {
                            System.IO.StreamWriter writer = new System.IO.StreamWriter(fs1);
                            writer.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 6 error: ");

                            // BitConverter.ToString renders the whole 1000-byte buffer as
                            // "FE-FE-..."; 17 characters are exactly six bytes in that form, so
                            // only the frame itself is written.
                            string output = BitConverter.ToString(command);
                            output = output.Substring(0, 17);
                            writer.WriteLine(output);
                            // Closing the writer flushes it before the using block disposes the
                            // stream.
                            writer.Close();
                            size6Error += 1;
                        }
                    }
                }
            }

            else if (size == 7)
            {

                // Seven bytes means a command plus one subcommand or data byte. Most branches
                // below are reads that name a setting in byte 5 and get a template filled from the
                // cache. The 0x07 forms, 0x0f with 0x00 or 0x01, 0x06, 0x0e 0x00, 0x11 and 0x12
                // are forwarded to the radio instead.
                if (command[4] == 0x07 && command[5] == 0xD0)
                {
                    int size1 = 7;
                    string response1 = WriteToRadio(command, size1);

                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x07 && command[5] == 0xB0)
                {
                    // After forwarding, the cached VFO A and VFO B frequency strings are swapped,
                    // whatever the back end returned, so later frequency replies built from the
                    // cache show the two values exchanged even when the NG frame is sent.
                    int size1 = 7;
                    string response1 = WriteToRadio(command, size1);

                    string flip = Icom7610Control.vfoAFrequency;
                    string flop = Icom7610Control.vfoBFrequency;

                    Icom7610Control.vfoAFrequency = flop;
                    Icom7610Control.vfoBFrequency = flip;

                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x07 && command[5] == 0x00)
                {
                    // Forwarded at length 7; unlike the other 0x07 forms, this one and the 0x01
                    // form below pause before answering.
                    int size1 = 7;

                    string response1 = WriteToRadio(command, size1);

                    // Waits 300 ms after the back end returns and before the client's
                    // acknowledgement; the polling thread reads nothing during that time.
                    Thread.Sleep(300);

                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x07 && command[5] == 0x01)
                {
                    // Handled exactly like the 0x07 0x00 frame above, including the 300 ms pause
                    // before the acknowledgement.
                    int size1 = 7;

                    string response1 = WriteToRadio(command, size1);

                    Thread.Sleep(300);

                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x07 && command[5] == 0xB1)
                {
                    // Forwarded at length 7 with no pause and answered from the result string.
                    int size1 = 7;
                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x07 && command[5] == 0xD1)
                {

                    // Forwarded at length 7 and answered from the result string.
                    int size1 = 7;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x07 && command[5] == 0xA0)
                {
                    // Forwarded at length 7 and answered from the result string.
                    int size1 = 7;
                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x07)
                {
                    // The cached integer is sent as two BCD bytes, high pair at index 6 and low
                    // pair at index 7: 128 gives 01 28. Values above 9999 lose their higher
                    // digits, and a negative value makes IntToBCD throw so no reply is sent.
                    byte[] peak = radio.set_PT_Inner;
                    int intFrequency = Icom7610Control.ptInnerValue;
                    byte[] bcdFrequency = new byte[2];
                    peak[2] = 0xe0;
                    peak[3] = radio.civAddress;
                    bcdFrequency = IntToBCD(intFrequency);
                    peak[7] = bcdFrequency[4];
                    // bcdFrequency[3] holds the thousands and hundreds digits, bcdFrequency[4] the
                    // tens and units.
                    peak[6] = bcdFrequency[3];

                    WriteToClient(peak, 0, peak.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x08)
                {
                    // Same two-byte layout as the 0x14 0x07 reply, filled from the cached
                    // ptOuterValue.
                    byte[] peak = radio.set_PT_Outer;
                    int intFrequency = Icom7610Control.ptOuterValue;
                    byte[] bcdFrequency = new byte[2];
                    peak[2] = 0xe0;
                    peak[3] = radio.civAddress;
                    bcdFrequency = IntToBCD(intFrequency);
                    peak[7] = bcdFrequency[4];
                    peak[6] = bcdFrequency[3];

                    WriteToClient(peak, 0, peak.Length);
                }

                else if (command[4] == 0x15 && command[5] == 0x02)
                {   
                    // The cached S-meter string is parsed as an integer and sent in the same
                    // two-byte BCD layout, high pair at 6 and low pair at 7: "120" gives 01 20.
                    byte[] sMeter = radio.set_S_Meter;
                    int intFrequency = Convert.ToInt32(Icom7610Control.s_Meter);

                    sMeter[2] = 0xe0;
                    sMeter[3] = radio.civAddress;
                    byte[] bcdFrequency = IntToBCD(intFrequency);

                    sMeter[7] = bcdFrequency[4];
                    sMeter[6] = bcdFrequency[3];

                    WriteToClient(sMeter, 0, sMeter.Length);
                }

                else if (command[4] == 0x25)
                {   
                    // In a seven-byte frame byte 5 is a real selector: 0x00 answers with VFO A's
                    // cached frequency, any other value with VFO B's. The frequency fills bytes 6
                    // to 10, least significant pair first, as in the six-byte form.
                    byte[] vfoABFrequency = new byte[5];
                    int intFrequency;
                    byte[] vfoAB = radio.set_VFO_A_Frequency;


                    vfoAB[2] = 0xe0;
                    vfoAB[3] = radio.civAddress;

                    if (command[5] == 0x00)
                    {
                        intFrequency = Convert.ToInt32(Icom7610Control.vfoAFrequency);
                        vfoAB[5] = 0x00;
                    }
                    else
                    {
                        intFrequency = Convert.ToInt32(Icom7610Control.vfoBFrequency);
                        vfoAB[5] = 0x01;
                    }
                    vfoABFrequency = IntToBCD(intFrequency);
                    vfoAB[6] = vfoABFrequency[4];
                    vfoAB[7] = vfoABFrequency[3];
                    vfoAB[8] = vfoABFrequency[2];
                    vfoAB[9] = vfoABFrequency[1];
                    vfoAB[10] = vfoABFrequency[0];

                    WriteToClient(vfoAB, 0, vfoAB.Length);
                }

                else if (command[4] == 0x26)
                {   
                    // Byte 5 of the reply is the request's selector reduced to 0 or 1, byte 6 the
                    // mode, byte 7 the data mode and byte 8 the filter. This mode table has no WFM
                    // or DV entry, so for those modes byte 6 keeps the template's value.
                    byte[] setModeFilter = radio.set_Mode_Filter;

                    setModeFilter[2] = 0xe0;
                    setModeFilter[3] = radio.civAddress;

                    if (command[5] == 0x00)
                    {
                        setModeFilter[5] = 0x00;
                    }
                    else
                    {
                        setModeFilter[5] = 0x01;
                    }

                    switch (Icom7610Control.mode)
                    {
                        case "LSB":
                            setModeFilter[6] = 0x00;
                            break;

                        case "USB":
                            setModeFilter[6] = 0x01;
                            break;

                        case "AM":
                            setModeFilter[6] = 0x02;
                            break;

                        case "CW":
                            setModeFilter[6] = 0x03;
                            break;

                        case "RTTY":
                            setModeFilter[6] = 0x04;
                            break;

                        case "FM":
                            setModeFilter[6] = 0x05;
                            break;

                        case "CW-R":
                            setModeFilter[6] = 0x07;
                            break;

                        case "RTTY-R":
                            setModeFilter[6] = 0x08;
                            break;

                        case "S-AM":
                            setModeFilter[6] = 0x11;
                            break;

                        case "PSK":
                            setModeFilter[6] = 0x12;
                            break;

                        case "PSK-R":
                            setModeFilter[6] = 0x13;
                            break;
                    }

                    // Data-mode strings "00" to "03" map to 0 to 3; any other value leaves byte 7
                    // as the template has it.
                    switch (Icom7610Control.dataModeMode)
                    {

                        case "00":
                            setModeFilter[7] = 0x00;
                            break;

                        case "01":
                            setModeFilter[7] = 0x01;
                            break;

                        case "02":
                            setModeFilter[7] = 0x02;
                            break;

                        case "03":
                            setModeFilter[7] = 0x03;
                            break;
                    }

                    switch (Icom7610Control.filter)
                    {
                        case "01":
                            setModeFilter[8] = 0x01;
                            break;

                        case "02":
                            setModeFilter[8] = 0x02;
                            break;

                        case "03":
                            setModeFilter[8] = 0x03;
                            break;
                    }

                    // Ten bytes are sent, from the header to the end byte after the filter.
                    WriteToClient(setModeFilter, 0, 10);
                }

                else if (command[4] == 0x1a && command[5] == 0x06)
                {   
                    // Unlike most tables here, unmatched strings fall through to 0x03 rather than
                    // keeping the template's byte: a data mode of "03" or any unknown string gives
                    // 3, and a data filter other than "OFF", "01" or "02" also gives 3.
                    string transceiverDataMode;
                    string transceiverDataModeFilter;

                    byte[] setDataModeFilter = radio.set_Data_Mode_Filter;

                    setDataModeFilter[2] = 0xe0;
                    setDataModeFilter[3] = radio.civAddress;
                    transceiverDataMode = Icom7610Control.dataModeMode;
                    transceiverDataModeFilter = Icom7610Control.dataModeFilter;

                    if (transceiverDataMode == "00")
                    {
                        setDataModeFilter[6] = 0x00;
                    }

                    else if (transceiverDataMode == "01")
                    {
                        setDataModeFilter[6] = 0x01;
                    }

                    else if (transceiverDataMode == "02")
                    {
                        setDataModeFilter[6] = 0x02;
                    }

                    else
                    {
                        setDataModeFilter[6] = 0x03;
                    }

                    if (transceiverDataModeFilter == "OFF")
                    {
                        setDataModeFilter[7] = 0x00;
                    }

                    else if (transceiverDataModeFilter == "01")
                    {
                        setDataModeFilter[7] = 0x01;
                    }

                    else if (transceiverDataModeFilter == "02")
                    {
                        setDataModeFilter[7] = 0x02;
                    }

                    else
                    {
                        setDataModeFilter[7] = 0x03;
                    }

                    WriteToClient(setDataModeFilter, 0, setDataModeFilter.Length);
                }

                else if (command[4] == 0x1c && command[5] == 0x00)
                {
                    // Only a cached status of exactly "TX" gives 0x01 in byte 6; any other value,
                    // including null, gives 0x00.
                    byte[] transceiverStatusByte = radio.set_Transceiver_Status;
                    transceiverStatusByte[2] = 0xe0;
                    transceiverStatusByte[3] = radio.civAddress;


                    string transceiverStatus = Icom7610Control.transceiverStatus;

                    if (transceiverStatus == "TX")
                    {
                        transceiverStatusByte[6] = 0x01;
                    }

                    else
                    {
                        transceiverStatusByte[6] = 0x00;
                    }

                    WriteToClient(transceiverStatusByte, 0, transceiverStatusByte.Length);
                }

                else if (command[4] == 0x07 && command[5] == 0xc0)
                {
                    // Forwarded at length 7 and answered OK or NG from the result string.
                    int size1 = 7;
                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x07 && command[5] == 0xc1)
                {
                    // Forwarded at length 7 and answered OK or NG from the result string.
                    int size1 = 7;
                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x21 && command[5] == 0x00)
                {   
                    // The cached offset string, for example "-0.25", is split into a sign flag in
                    // byte 8, set to 1 when it contains "-", and digits with the point removed.
                    // "0.25" becomes "025", which parses to 25; its BCD ends 00 25, so byte 6 is
                    // 0x25 and byte 7 is 0x00, low pair first.
                    byte[] itFrequency = radio.set_IT_Frequency;
                    string itSetting = Icom7610Control.itFrequency;

                    itFrequency[2] = 0xe0;
                    itFrequency[3] = radio.civAddress;
                    // Contains finds a minus anywhere, but Remove(0, 1) always drops the first
                    // character, so the sign must be the leading character for the digits to
                    // parse.
                    if (itSetting.Contains("-"))
                    {
                        itFrequency[8] = 0x01;
                        itSetting = itSetting.Remove(0, 1);
                    }
                    else
                    {
                        itFrequency[8] = 0x00;
                    }

                    itSetting = itSetting.Replace(".", "");

                    byte[] itValue = new byte[5];

                    int itConvert = Convert.ToInt32(itSetting);

                    itValue = IntToBCD(itConvert);

                    itFrequency[6] = itValue[4];
                    itFrequency[7] = itValue[3];

                    // Only the first ten bytes of the template are sent.
                    WriteToClient(itFrequency, 0, 10);
                }

                else if (command[4] == 0x21 && command[5] == 0x01)
                {   
                    // Only a cached "ON" gives 0x01 in byte 6. The first eight bytes of the
                    // template are sent.
                    byte[] ritStatus = radio.set_RIT_Status;
                    string ritSetting = Icom7610Control.ritStatus;

                    ritStatus[2] = 0xe0;
                    ritStatus[3] = radio.civAddress;


                    if (ritSetting == "ON")
                    {
                        ritStatus[6] = 0x01;
                    }

                    else
                    {
                        ritStatus[6] = 0x00;
                    }

                    WriteToClient(ritStatus, 0, 8);
                }

                else if (command[4] == 0x21 && command[5] == 0x02)
                {   
                    // Same rule as the RIT reply, using the cached XIT status; eight bytes are
                    // sent.
                    byte[] xitStatus = radio.set_XIT_Status;
                    string xitSetting = Icom7610Control.xitStatus;

                    xitStatus[2] = 0xe0;
                    xitStatus[3] = radio.civAddress;

                    if (xitSetting == "ON")
                    {
                        xitStatus[6] = 0x01;
                    }

                    else
                    {
                        xitStatus[6] = 0x00;
                    }

                    WriteToClient(xitStatus, 0, 8);
                }

                else if (command[4] == 0x1c && command[5] == 0x01)
                {
                    // Only a cached tuner status of "ON" gives 0x01 in byte 6. Eight bytes are
                    // sent.
                    byte[] antennaTuning = radio.set_Tuner_Status;
                    string antennaTuningSetting = Icom7610Control.tunerStatus;

                    antennaTuning[2] = 0xe0;
                    antennaTuning[3] = radio.civAddress;


                    if (antennaTuningSetting == "ON")
                    {
                        antennaTuning[6] = 0x01;
                    }

                    else
                    {
                        antennaTuning[6] = 0x00;
                    }

                    WriteToClient(antennaTuning, 0, 8);
                }

                else if (command[4] == 0x1c && command[5] == 0x04)
                {
                    // Reuses the tuner template and status; byte 5 is set to 0x04 so the reply's
                    // subcommand matches the request rather than the template.
                    byte[] antennaTuning = radio.set_Tuner_Status;
                    string antennaTuningSetting = Icom7610Control.tunerStatus;

                    antennaTuning[2] = 0xe0;
                    antennaTuning[3] = radio.civAddress;


                    if (antennaTuningSetting == "ON")
                    {
                        antennaTuning[6] = 0x01;
                    }

                    else
                    {
                        antennaTuning[6] = 0x00;
                    }

                    antennaTuning[5] = 0x04;

                    WriteToClient(antennaTuning, 0, 8);
                }

                else if (command[4] == 0x07 && command[5] == 0xc2)
                {
                    // Only a cached dual-watch status of "ON" gives 0x01 in byte 6; the whole
                    // template is sent.
                    byte[] dualWatch = radio.set_Dual_Watch;
                    string dualWatchSetting = Icom7610Control.dualWatchStatus;

                    dualWatch[2] = 0xe0;
                    dualWatch[3] = radio.civAddress;


                    if (dualWatchSetting == "ON")
                    {
                        dualWatch[6] = 0x01;
                    }

                    else
                    {
                        dualWatch[6] = 0x00;
                    }

                    WriteToClient(dualWatch, 0, dualWatch.Length);
                }

                else if (command[4] == 0x07 && command[5] == 0xD2)
                {
                    // A cached active VFO of "A" gives 0x00 in byte 6; any other value gives 0x01.
                    byte[] activeVFO = radio.set_Active_VFO;

                    activeVFO[2] = 0xe0;
                    activeVFO[3] = radio.civAddress;


                    if (Icom7610Control.activeVFO == "A")
                    {
                        activeVFO[6] = 0x00;
                    }

                    else
                    {
                        activeVFO[6] = 0x01;
                    }

                    WriteToClient(activeVFO, 0, activeVFO.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x01)
                {
                    // The cached volume is sent as two BCD bytes, high pair at 6 and low pair at
                    // 7.
                    byte[] receiverVolume = radio.set_VFO_A_Volume;

                    receiverVolume[2] = 0xe0;
                    receiverVolume[3] = radio.civAddress;

                    // This local catch means a negative volume, which makes IntToBCD throw, only
                    // drops the reply instead of unwinding to PollingThread.
                    try
                    {
                        byte[] bcdFrequency = IntToBCD(Icom7610Control.volume);

                        receiverVolume[7] = bcdFrequency[4];
                        receiverVolume[6] = bcdFrequency[3];

                        WriteToClient(receiverVolume, 0, receiverVolume.Length);
                    }
                    catch (Exception)
                    {

                    }
                }

                else if (command[4] == 0x0f && (command[5] == 0x00 || command[5] == 0x01))
                {
                    // A seven-byte 0x0f carries a split value and is forwarded at length 7; the
                    // six-byte 0x0f above is the read answered from the cache.
                    byte[] split = radio.set_Split;
                    int size1 = 7;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x03)
                {
                    // Only the lowest BCD pair of the cached raw bandwidth goes into byte 6, so
                    // values 0 to 99 survive as sent: 40 becomes 0x40, while 140 also becomes
                    // 0x40.
                    byte[] ifFilter = radio.set_IF_Filter_Width;

                    ifFilter[2] = 0xe0;
                    ifFilter[3] = radio.civAddress;

                    byte[] bcdIF = IntToBCD(Icom7610Control.ifRawBandwidth);

                    ifFilter[6] = bcdIF[4];

                    WriteToClient(ifFilter, 0, ifFilter.Length);
                }


                else if ((command[4] == 0x14) && (command[5] == 0x0c))
                {
                    // The cached CW speed is sent as two BCD bytes, high pair at 6 and low pair at
                    // 7: 255 gives 02 55.
                    byte[] cwSpeed = radio.set_CW_Speed;

                    cwSpeed[2] = 0xe0;
                    cwSpeed[3] = radio.civAddress;

                    byte[] bcdCWSpeed = IntToBCD(Icom7610Control.cwSpeed);

                    cwSpeed[7] = bcdCWSpeed[4];
                    cwSpeed[6] = bcdCWSpeed[3];

                    WriteToClient(cwSpeed, 0, cwSpeed.Length);
                }

                else if ((command[4] == 0x14) && (command[5] == 0x09))
                {
                    // The cached pitch is parsed as an integer and sent in the same two-byte BCD
                    // layout; an unparsable string throws and no reply goes out.
                    byte[] cwPitch = radio.set_CW_Pitch;

                    cwPitch[2] = 0xe0;
                    cwPitch[3] = radio.civAddress;

                    byte[] bcdCW = IntToBCD(Convert.ToInt32(Icom7610Control.cwPitch));

                    cwPitch[7] = bcdCW[4];
                    cwPitch[6] = bcdCW[3];

                    WriteToClient(cwPitch, 0, cwPitch.Length);
                }

                else if (command[4] == 0x06)
                {
                    // A seven-byte 0x06 carries one mode byte and is forwarded at length 7; the
                    // eight-byte 0x06 further down is forwarded at length 8.
                    int size1 = 7;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x17 && command[5] == 0xFF)
                {
                    int size1 = 7;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x0e && command[5] == 0x00)
                {
                    // Forwarded at length 7 and answered OK or NG from the result string.
                    int size1 = 7;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x16 && command[5] == 0x42)
                {
                    // Only a cached repeater tone status of "ON" gives 0x01 in byte 6. The
                    // eight-byte 0x16 0x42 is the matching setting, forwarded in the size-8
                    // branch.
                    byte[] repeaterToneStatus = radio.set_Repeater_Tone_Status;
                    string repeaterToneStatusSetting = Icom7610Control.repeaterToneStatus;

                    repeaterToneStatus[2] = 0xe0;
                    repeaterToneStatus[3] = radio.civAddress;


                    if (repeaterToneStatusSetting == "ON")
                    {
                        repeaterToneStatus[6] = 0x01;
                    }

                    else
                    {
                        repeaterToneStatus[6] = 0x00;
                    }

                    WriteToClient(repeaterToneStatus, 0, repeaterToneStatus.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x43)
                {
                    // Only a cached TQSL status of "ON" gives 0x01 in byte 6.
                    byte[] tqslToneStatus = radio.set_TQSL_Status;
                    string tqslToneStatusSetting = Icom7610Control.tqslStatus;

                    tqslToneStatus[2] = 0xe0;
                    tqslToneStatus[3] = radio.civAddress;


                    if (tqslToneStatusSetting == "ON")
                    {
                        tqslToneStatus[6] = 0x01;
                    }

                    else
                    {
                        tqslToneStatus[6] = 0x00;
                    }

                    WriteToClient(tqslToneStatus, 0, tqslToneStatus.Length);
                }

                else if (command[4] == 0x1b && command[5] == 0x00)
                {
                    // The reply always carries a tone of 88.5, whatever the cache holds.
                    byte[] repeaterToneFrequency = radio.set_Repeater_Tone_Frequency;
                    string repeaterToneFrequencySetting = Icom7610Control.tqslStatus;

                    string frequencyString = "88.5";

                    repeaterToneFrequency[2] = 0xe0;
                    repeaterToneFrequency[3] = radio.civAddress;

                    // "88.5" becomes "885", which parses to 885 with BCD 00 00 00 08 85.
                    frequencyString = frequencyString.Replace(".", "");

                    byte[] frequencyValue = new byte[5];

                    int frequencyConvert = Convert.ToInt32(frequencyString);

                    frequencyValue = IntToBCD(frequencyConvert);

                    // The three lowest BCD bytes go out most significant first, so bytes 6 to 8
                    // are 00 08 85.
                    repeaterToneFrequency[8] = frequencyValue[4];
                    repeaterToneFrequency[7] = frequencyValue[3];
                    repeaterToneFrequency[6] = frequencyValue[2];

                    WriteToClient(repeaterToneFrequency, 0, repeaterToneFrequency.Length);
                }

                else if (command[4] == 0x1b && command[5] == 0x01)
                {
                    // Same fixed 88.5 value as above, placed in the TQSL frequency template in the
                    // same three-byte order.
                    byte[] repeaterToneFrequency = radio.set_TQSL_Frequency;
                    string repeaterToneFrequencySetting = Icom7610Control.tqslStatus;

                    string frequencyString = "88.5";

                    repeaterToneFrequency[2] = 0xe0;
                    repeaterToneFrequency[3] = radio.civAddress;

                    frequencyString = frequencyString.Replace(".", "");

                    byte[] frequencyValue = new byte[5];

                    int frequencyConvert = Convert.ToInt32(frequencyString);

                    frequencyValue = IntToBCD(frequencyConvert);

                    repeaterToneFrequency[8] = frequencyValue[4];
                    repeaterToneFrequency[7] = frequencyValue[3];
                    repeaterToneFrequency[6] = frequencyValue[2];

                    WriteToClient(repeaterToneFrequency, 0, repeaterToneFrequency.Length);
                }

                else if (command[4] == 0x15 && command[5] == 0x01)
                {
                    // Answers with a fixed frame whose value byte 6 is 0x00; the cached string
                    // read here does not change it.
                    byte[] sql = new byte[] { 0xfe, 0xfe, 0xe0, 0xf4, 0x15, 0x01, 0x00, 0xfd };
                    string tqslToneStatusSetting = Icom7610Control.tqslStatus;
                    sql[2] = 0xe0;
                    sql[3] = radio.civAddress;
                    WriteToClient(sql, 0, sql.Length);
                }
                else if (command[4] == 0x16 && command[5] == 0x56)
                {
                    // Byte 6 is 0x01 only when the cached tqslStatus string equals "SOFT";
                    // otherwise it is 0x00.
                    byte[] filter = radio.set_IF_Filter_Type;
                    string filterSetting = Icom7610Control.tqslStatus;

                    filter[2] = 0xe0;
                    filter[3] = radio.civAddress;


                    if (filterSetting == "SOFT")
                    {
                        filter[6] = 0x01;
                    }

                    else
                    {
                        filter[6] = 0x00;
                    }

                    WriteToClient(filter, 0, filter.Length);
                }
                else if (command[4] == 0x16 && command[5] == 0x53)
                {
                    // The template is sent with only its addresses changed.
                    byte[] monitor = radio.set_RX_Antenna_IO;

                    monitor[2] = 0xe0;
                    monitor[3] = radio.civAddress;

                    WriteToClient(monitor, 0, monitor.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x45)
                {
                    // Only a cached monitor status of "ON" gives 0x01 in byte 6.
                    byte[] monitor = radio.set_Monitor_Status;
                    string monitorSetting = Icom7610Control.monitorStatus;

                    monitor[2] = 0xe0;
                    monitor[3] = radio.civAddress;


                    if (monitorSetting == "ON")
                    {
                        monitor[6] = 0x01;
                    }

                    else
                    {
                        monitor[6] = 0x00;
                    }

                    WriteToClient(monitor, 0, monitor.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x44)
                {
                    // Only a cached compression status of "ON" gives 0x01 in byte 6.
                    byte[] compression = radio.set_Compression_Status;
                    string compressionSetting = Icom7610Control.compressionStatus;

                    compression[2] = 0xe0;
                    compression[3] = radio.civAddress;


                    if (compressionSetting == "ON")
                    {
                        compression[6] = 0x01;
                    }

                    else
                    {
                        compression[6] = 0x00;
                    }

                    WriteToClient(compression, 0, compression.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x22)
                {
                    // Only a cached noise-blanker status of "ON" gives 0x01 in byte 6.
                    byte[] noiseBlanker = radio.set_Noise_Blanker;
                    string noiseBlankerSetting = Icom7610Control.noiseBlankerStatus;

                    noiseBlanker[2] = 0xe0;
                    noiseBlanker[3] = radio.civAddress;


                    if (noiseBlankerSetting == "ON")
                    {
                        noiseBlanker[6] = 0x01;
                    }

                    else
                    {
                        noiseBlanker[6] = 0x00;
                    }

                    WriteToClient(noiseBlanker, 0, noiseBlanker.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x40)
                {
                    // Only a cached noise-reduction status of "ON" gives 0x01 in byte 6.
                    byte[] noiseReduction = radio.set_Noise_Reduction;
                    string noiseReductionSetting = Icom7610Control.noiseReductionStatus;

                    noiseReduction[2] = 0xe0;
                    noiseReduction[3] = radio.civAddress;


                    if (noiseReductionSetting == "ON")
                    {
                        noiseReduction[6] = 0x01;
                    }

                    else
                    {
                        noiseReduction[6] = 0x00;
                    }

                    WriteToClient(noiseReduction, 0, noiseReduction.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x32)
                {
                    // Cached APF strings OFF, WIDE, MID and NAR map to 0 to 3; any other string
                    // leaves byte 6 as the template has it.
                    byte[] apf = radio.set_APF_Status;
                    string apfSetting = Icom7610Control.apfStatus;

                    apf[2] = 0xe0;
                    apf[3] = radio.civAddress;
                    if (apfSetting == "OFF")
                    {
                        apf[6] = 0x00;
                    }

                    else if (apfSetting == "WIDE")
                    {
                        apf[6] = 0x01;
                    }

                    else if (apfSetting == "MID")
                    {
                        apf[6] = 0x02;
                    }

                    else if (apfSetting == "NAR")
                    {
                        apf[6] = 0x03;
                    }

                    WriteToClient(apf, 0, apf.Length);
                }

                else if (command[4] == 0x18 && command[5] == 0x01)
                {
                    // The result string is set to "OK" just above, so this branch always sends the
                    // OK frame without contacting the radio.
                    int size1 = 7;
                    string response1 = "OK";
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x18 && command[5] == 0x00)
                {
                    // The result string is set to "FAILED" just above, so this branch always sends
                    // the NG frame without contacting the radio.
                    int size1 = 7;
                    string response1 = "FAILED";
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x16 && command[5] == 0x4F)
                {
                    // Only a cached twin-peak status of "ON" gives 0x01 in byte 6.
                    byte[] twinPeak = radio.set_Twin_Peak;
                    string twinPeakSetting = Icom7610Control.twinPeakStatus;

                    twinPeak[2] = 0xe0;
                    twinPeak[3] = radio.civAddress;


                    if (twinPeakSetting == "ON")
                    {
                        twinPeak[6] = 0x01;
                    }

                    else
                    {
                        twinPeak[6] = 0x00;
                    }

                    WriteToClient(twinPeak, 0, twinPeak.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x4e)
                {
                    // Only a cached digital-select status of "ON" gives 0x01 in byte 6.
                    byte[] digiSel = radio.set_Digi_Sel;
                    string digiSelSetting = Icom7610Control.digiSelStatus;

                    digiSel[2] = 0xe0;
                    digiSel[3] = radio.civAddress;


                    if (digiSelSetting == "ON")
                    {
                        digiSel[6] = 0x01;
                    }

                    else
                    {
                        digiSel[6] = 0x00;
                    }

                    WriteToClient(digiSel, 0, digiSel.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x47)
                {
                    // Cached OFF, SEMI and FULL map to 0, 1 and 2; any other string leaves the
                    // template's byte 6.
                    byte[] breakIn = radio.set_Break_In;
                    string breakInSetting = Icom7610Control.breakInStatus;

                    breakIn[2] = 0xe0;
                    breakIn[3] = radio.civAddress;
                    if (breakInSetting == "OFF")
                    {
                        breakIn[6] = 0x00;
                    }

                    else if (breakInSetting == "SEMI")
                    {
                        breakIn[6] = 0x01;
                    }

                    else if (breakInSetting == "FULL")
                    {
                        breakIn[6] = 0x02;
                    }

                    WriteToClient(breakIn, 0, breakIn.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x58)
                {

                    // Built fresh on each call, so nothing carries over between requests. The
                    // cached strings "SSB-W" and "SSB-M" give 0 and 1, and any other value,
                    // including null, gives 2.
                    byte[] txBandWidth = { 0xfe, 0xfe, radio.civAddress, 0xf4, 0x16, 0x58, 0X00,
                                             0xfd };
                    txBandWidth[2] = 0xe0;
                    txBandWidth[3] = radio.civAddress;
                    string txBandWidthSetting = Icom7610Control.txBandwidth;

                    if (txBandWidthSetting == "SSB-W")
                    {
                        txBandWidth[6] = 0x00;
                    }

                    else if (txBandWidthSetting == "SSB-M")
                    {
                        txBandWidth[6] = 0x01;
                    }

                    else
                    {
                        txBandWidth[6] = 0x02;
                    }

                    WriteToClient(txBandWidth, 0, txBandWidth.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x41)
                {
                    // Only a cached auto-notch status of "ON" gives 0x01 in byte 6.
                    byte[] autoNotch = radio.set_Auto_Notch;
                    string autoNotchSetting = Icom7610Control.autoNotchStatus;

                    autoNotch[2] = 0xe0;
                    autoNotch[3] = radio.civAddress;


                    if (autoNotchSetting == "ON")
                    {
                        autoNotch[6] = 0x01;
                    }

                    else
                    {
                        autoNotch[6] = 0x00;
                    }

                    WriteToClient(autoNotch, 0, autoNotch.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x48)
                {
                    // Only a cached manual-notch status of "ON" gives 0x01 in byte 6.
                    byte[] manualNotch = radio.set_Manual_Notch;
                    string manualNotchSetting = Icom7610Control.manualNotchStatus;

                    manualNotch[2] = 0xe0;
                    manualNotch[3] = radio.civAddress;


                    if (manualNotchSetting == "ON")
                    {
                        manualNotch[6] = 0x01;
                    }

                    else
                    {
                        manualNotch[6] = 0x00;
                    }

                    WriteToClient(manualNotch, 0, manualNotch.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x57)
                {
                    // Cached WIDE, MID and NAR map to 0, 1 and 2; any other string leaves the
                    // template's byte 6.
                    byte[] manualNotchWidth = radio.set_Manual_Notch_Width;
                    string manualNotchWidthSetting = Icom7610Control.manualNotchWidth;

                    manualNotchWidth[2] = 0xe0;
                    manualNotchWidth[3] = radio.civAddress;

                    if (manualNotchWidthSetting == "WIDE")
                    {
                        manualNotchWidth[6] = 0x00;
                    }

                    else if (manualNotchWidthSetting == "MID")
                    {
                        manualNotchWidth[6] = 0x01;
                    }

                    else if (manualNotchWidthSetting == "NAR")
                    {
                        manualNotchWidth[6] = 0x02;
                    }

                    WriteToClient(manualNotchWidth, 0, manualNotchWidth.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x12)
                {
                    // Cached FAST, MID and SLOW map to 1, 2 and 3; there is no zero case, and any
                    // other string leaves the template's byte 6.
                    byte[] agc = radio.set_AGC;
                    string agcSetting = Icom7610Control.agc;

                    agc[2] = 0xe0;
                    agc[3] = radio.civAddress;

                    if (agcSetting == "FAST")
                    {
                        agc[6] = 0x01;
                    }

                    else if (agcSetting == "MID")
                    {
                        agc[6] = 0x02;
                    }

                    else if (agcSetting == "SLOW")
                    {
                        agc[6] = 0x03;
                    }

                    WriteToClient(agc, 0, agc.Length);
                }
                else if (command[4] == 0x1a && command[5] == 0x04)
                {
                    // Answers with a fixed value of 0x10 in byte 6; nothing from the cache is
                    // used.
                    byte[] preAmpCommand = { 0xfe, 0xfe, radio.civAddress, 0xf4, 0x1a, 0x04, 0x10,
                                             0xfd };
                    preAmpCommand[2] = 0xe0;
                    preAmpCommand[3] = radio.civAddress;



                    WriteToClient(preAmpCommand, 0, preAmpCommand.Length);
                }
                else if (command[4] == 0x16 && command[5] == 0x02)
                {
                    // Cached OFF, "1" and "2" map to 0, 1 and 2; any other string leaves the
                    // template's byte 6.
                    byte[] preAmp = radio.set_Preamp;
                    string preAmpSetting = Icom7610Control.preAmpStatus;

                    preAmp[2] = 0xe0;
                    preAmp[3] = radio.civAddress;

                    if (preAmpSetting == "OFF")
                    {
                        preAmp[6] = 0x00;
                    }

                    else if (preAmpSetting == "1")
                    {
                        preAmp[6] = 0x01;
                    }

                    else if (preAmpSetting == "2")
                    {
                        preAmp[6] = 0x02;
                    }

                    WriteToClient(preAmp, 0, preAmp.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x65)
                {
                    // Only a cached IP status of "ON" gives 0x01 in byte 6.
                    byte[] ipStatus = radio.set_IP_Status;
                    string ipStatusSetting = Icom7610Control.ipStatus;

                    ipStatus[2] = 0xe0;
                    ipStatus[3] = radio.civAddress;


                    if (ipStatusSetting == "ON")
                    {
                        ipStatus[6] = 0x01;
                    }

                    else
                    {
                        ipStatus[6] = 0x00;
                    }

                    WriteToClient(ipStatus, 0, ipStatus.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x07)
                {
                    // Reuses the set_IP_Status template and the cached IP status, with the same ON
                    // rule; bytes 4 and 5 keep whatever the template holds and are not copied from
                    // the request.
                    byte[] ipStatus = radio.set_IP_Status;
                    string ipStatusSetting = Icom7610Control.ipStatus;

                    ipStatus[2] = 0xe0;
                    ipStatus[3] = radio.civAddress;
                    if (ipStatusSetting == "ON")
                    {
                        ipStatus[6] = 0x01;
                    }

                    else
                    {
                        ipStatus[6] = 0x00;
                    }

                    WriteToClient(ipStatus, 0, ipStatus.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x0a)
                {
                    // The cached RF power integer is sent as two BCD bytes, high pair at 6 and low
                    // pair at 7: 100 gives 01 00.
                    byte[] rfPower = radio.set_RF_Power;
                    int rfPowerSetting = Icom7610Control.rfPower;
                    rfPower[2] = 0xe0;
                    rfPower[3] = radio.civAddress;
                    byte[] bcdFrequency = IntToBCD(rfPowerSetting);
                    rfPower[7] = bcdFrequency[4];
                    rfPower[6] = bcdFrequency[3];

                    WriteToClient(rfPower, 0, rfPower.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x03)
                {
                    // Cached squelch level in the same two-byte BCD layout as the RF power reply.
                    byte[] Squelch = radio.set_Squelch;
                    int squelchSetting = Icom7610Control.squelchLevel;

                    Squelch[2] = 0xe0;
                    Squelch[3] = radio.civAddress;
                    byte[] bcdFrequency = IntToBCD(squelchSetting);
                    Squelch[7] = bcdFrequency[4];
                    Squelch[6] = bcdFrequency[3];

                    WriteToClient(Squelch, 0, Squelch.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x02)
                {

                    // Cached RF gain in the same two-byte BCD layout; a negative value makes
                    // IntToBCD throw and no reply is sent.
                    byte[] RFGain = radio.set_RFGain;
                    int rfGainSetting = Icom7610Control.rfGain;

                    RFGain[2] = 0xe0;
                    RFGain[3] = radio.civAddress;
                    byte[] bcdFrequency = IntToBCD(rfGainSetting);
                    RFGain[7] = bcdFrequency[4];
                    RFGain[6] = bcdFrequency[3];

                    WriteToClient(RFGain, 0, RFGain.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x0d)
                {

                    // Cached manual-notch level in the two-byte BCD layout.
                    byte[] notchLevel = radio.set_Manual_Notch_Level;
                    int notchLevelSetting = Icom7610Control.manualNotchLevel;

                    notchLevel[2] = 0xe0;
                    notchLevel[3] = radio.civAddress;
                    byte[] bcdFrequency = IntToBCD(notchLevelSetting);
                    notchLevel[7] = bcdFrequency[4];
                    notchLevel[6] = bcdFrequency[3];

                    WriteToClient(notchLevel, 0, notchLevel.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x0f)
                {
                    // Built fresh on each call with a fixed level of 0x00 in byte 6; nothing from
                    // the cache is used.
                    byte[] speechCompressorLevel = { 0xfe, 0xfe, radio.civAddress, 0xf4, 0x14, 0x0f, 0x00,
                                                     0xfd };
                    speechCompressorLevel[2] = 0xe0;
                    speechCompressorLevel[3] = radio.civAddress;



                    WriteToClient(speechCompressorLevel, 0, speechCompressorLevel.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x06)
                {

                    // Cached noise-reduction level in the two-byte BCD layout, high pair at 6 and
                    // low pair at 7.
                    byte[] noiseReductionLevel = radio.set_Noise_Reduction_Level;

                    noiseReductionLevel[2] = 0xe0;
                    noiseReductionLevel[3] = radio.civAddress;
                    int noiseReductionLevelSetting = Icom7610Control.noiseReductionLevel;
                    byte[] bcdFrequency = IntToBCD(noiseReductionLevelSetting);
                    noiseReductionLevel[7] = bcdFrequency[4];
                    noiseReductionLevel[6] = bcdFrequency[3];

                    WriteToClient(noiseReductionLevel, 0, noiseReductionLevel.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x12)
                {
                    // Cached noise-blanker level in the same two-byte BCD layout.
                    byte[] noiseBlankerLevel = radio.set_Noise_Blanker_Level;

                    noiseBlankerLevel[2] = 0xe0;
                    noiseBlankerLevel[3] = radio.civAddress;
                    int noiseReductionLevelSetting = Icom7610Control.noiseBlankerLevel;
                    byte[] bcdFrequency = IntToBCD(noiseReductionLevelSetting);
                    noiseBlankerLevel[7] = bcdFrequency[4];
                    noiseBlankerLevel[6] = bcdFrequency[3];

                    WriteToClient(noiseBlankerLevel, 0, noiseBlankerLevel.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x15)
                {
                    // Cached monitor level in the same two-byte BCD layout.
                    byte[] monitorLevel = radio.set_Monitor_Level;

                    monitorLevel[2] = 0xe0;
                    monitorLevel[3] = radio.civAddress;
                    int monitorLevelSetting = Icom7610Control.monitorLevel;
                    byte[] bcdFrequency = IntToBCD(monitorLevelSetting);
                    monitorLevel[7] = bcdFrequency[4];
                    monitorLevel[6] = bcdFrequency[3];

                    WriteToClient(monitorLevel, 0, monitorLevel.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x0e)
                {
                    // Cached compression level in the same two-byte BCD layout.
                    byte[] compressionLevel = radio.set_Compression_Level;

                    compressionLevel[2] = 0xe0;
                    compressionLevel[3] = radio.civAddress;
                    int compressionLevelSetting = Icom7610Control.compressionLevel;
                    byte[] bcdFrequency = IntToBCD(compressionLevelSetting);
                    compressionLevel[7] = bcdFrequency[4];
                    compressionLevel[6] = bcdFrequency[3];

                    WriteToClient(compressionLevel, 0, compressionLevel.Length);
                }

                else if (command[4] == 0x15 && command[5] == 0x15)
                {
                    // Cached VDD meter reading in the two-byte BCD layout: 13 gives 00 13.
                    byte[] vddMeter = radio.set_VDD_Meter;

                    vddMeter[2] = 0xe0;
                    vddMeter[3] = radio.civAddress;
                    int vddMeterSetting = Icom7610Control.vddMeter;
                    byte[] bcdFrequency = IntToBCD(vddMeterSetting);
                    vddMeter[7] = bcdFrequency[4];
                    vddMeter[6] = bcdFrequency[3];

                    WriteToClient(vddMeter, 0, vddMeter.Length);
                }

                else if (command[4] == 0x15 && command[5] == 0x16)
                {
                    // Cached ID meter reading in the same two-byte BCD layout.
                    byte[] idMeter = radio.set_ID_Meter;

                    idMeter[2] = 0xe0;
                    idMeter[3] = radio.civAddress;
                    int idMeterSetting = Icom7610Control.idMeter;
                    byte[] bcdFrequency = IntToBCD(idMeterSetting);
                    idMeter[7] = bcdFrequency[4];
                    idMeter[6] = bcdFrequency[3];

                    WriteToClient(idMeter, 0, idMeter.Length);
                }

                else if (command[4] == 0x15 && command[5] == 0x07)
                {
                    // Only a cached overflow status of "ON" gives 0x01 in byte 6.
                    byte[] overflow = radio.set_Overflow_Status;

                    overflow[2] = 0xe0;
                    overflow[3] = radio.civAddress;
                    string overflowSetting = Icom7610Control.overflowStatus;
                    if (overflowSetting == "ON")
                    {
                        overflow[6] = 0x01;
                    }

                    else
                    {
                        overflow[6] = 0x00;
                    }

                    WriteToClient(overflow, 0, overflow.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x46)
                {
                    // Only a cached VOX status of "ON" gives 0x01 in byte 6. The eight-byte 0x16
                    // 0x46 is the matching setting, forwarded in the size-8 branch.
                    byte[] vox = radio.set_VOX_Status;
                    string voxSetting = Icom7610Control.voxStatus;

                    vox[2] = 0xe0;
                    vox[3] = radio.civAddress;


                    if (voxSetting == "ON")
                    {
                        vox[6] = 0x01;
                    }

                    else
                    {
                        vox[6] = 0x00;
                    }

                    WriteToClient(vox, 0, vox.Length);


                }

                else if (command[4] == 0x14 && command[5] == 0x14)
                {

                    // Cached drive gain in the two-byte BCD layout, high pair at 6 and low pair at
                    // 7.
                    byte[] driveGain = radio.set_Drive_Gain;

                    driveGain[2] = 0xe0;
                    driveGain[3] = radio.civAddress;
                    int driveGainSetting = Icom7610Control.driveGain;
                    byte[] bcdFrequency = IntToBCD(driveGainSetting);
                    driveGain[7] = bcdFrequency[4];
                    driveGain[6] = bcdFrequency[3];

                    WriteToClient(driveGain, 0, driveGain.Length);
                }

                else if (command[4] == 0x27 && command[5] == 0x14)
                {
                    // Bytes 6 and 7 are fixed at 00 00. The cached VOX status read here does not
                    // affect the reply.
                    byte[] spectrumMode = radio.set_Scope_CF_Mode;
                    string voxSetting = Icom7610Control.voxStatus;

                    spectrumMode[2] = 0xe0;
                    spectrumMode[3] = radio.civAddress;


                    spectrumMode[6] = 0x00;
                    spectrumMode[7] = 0x00;

                    WriteToClient(spectrumMode, 0, spectrumMode.Length);
                }

                else if (command[4] == 0x27 && command[5] == 0x16)
                {
                    // Bytes 6 and 7 are fixed at 00 01, whatever the cache holds.
                    byte[] spectrumSpan = radio.set_Scope_Edge;
                    string voxSetting = Icom7610Control.voxStatus;

                    spectrumSpan[2] = 0xe0;
                    spectrumSpan[3] = radio.civAddress;


                    spectrumSpan[6] = 0x00;
                    spectrumSpan[7] = 0x01;

                    WriteToClient(spectrumSpan, 0, spectrumSpan.Length);
                }

                else if (command[4] == 0x27 && command[5] == 0x17)
                {
                    // Bytes 6 and 7 are fixed at 00 01, whatever the cache holds.
                    byte[] spectrumHold = radio.set_Scope_Hold;
                    string voxSetting = Icom7610Control.voxStatus;

                    spectrumHold[2] = 0xe0;
                    spectrumHold[3] = radio.civAddress;


                    spectrumHold[6] = 0x00;
                    spectrumHold[7] = 0x01;

                    WriteToClient(spectrumHold, 0, spectrumHold.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x50)
                {
                    // Only a cached dial-lock status of "ON" gives 0x01 in byte 6.
                    byte[] dialLock = radio.set_Dial_Lock;
                    string dialLockSetting = Icom7610Control.dialLock;

                    dialLock[2] = 0xe0;
                    dialLock[3] = radio.civAddress;


                    if (dialLockSetting == "ON")
                    {
                        dialLock[6] = 0x01;
                    }

                    else
                    {
                        dialLock[6] = 0x00;
                    }

                    WriteToClient(dialLock, 0, dialLock.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x05)
                {
                    // Cached APF position in the two-byte BCD layout.
                    byte[] apfPosition = radio.set_APF_Position;

                    apfPosition[2] = 0xe0;
                    apfPosition[3] = radio.civAddress;
                    int apfPositionSetting = Icom7610Control.apfPosition;
                    byte[] bcdFrequency = IntToBCD(apfPositionSetting);
                    apfPosition[7] = bcdFrequency[4];
                    apfPosition[6] = bcdFrequency[3];

                    WriteToClient(apfPosition, 0, apfPosition.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x16)
                {
                    // Cached VOX gain in the two-byte BCD layout.
                    byte[] voxLevel = radio.set_VOX_Level;

                    voxLevel[2] = 0xe0;
                    voxLevel[3] = radio.civAddress;
                    int voxLevelSetting = Icom7610Control.voxGain;
                    byte[] bcdFrequency = IntToBCD(voxLevelSetting);
                    voxLevel[7] = bcdFrequency[4];
                    voxLevel[6] = bcdFrequency[3];

                    WriteToClient(voxLevel, 0, voxLevel.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x17)
                {
                    // Cached anti-VOX gain in the two-byte BCD layout.
                    byte[] antiVoxLevel = radio.set_Anti_VOX_Level;

                    antiVoxLevel[2] = 0xe0;
                    antiVoxLevel[3] = radio.civAddress;
                    int antivoxLevelSetting = Icom7610Control.antivoxGain;
                    byte[] bcdFrequency = IntToBCD(antivoxLevelSetting);
                    antiVoxLevel[7] = bcdFrequency[4];
                    antiVoxLevel[6] = bcdFrequency[3];

                    WriteToClient(antiVoxLevel, 0, antiVoxLevel.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x0b)
                {

                    // Cached mic gain in the two-byte BCD layout.
                    byte[] micGain = radio.set_Mic_Gain;

                    micGain[2] = 0xe0;
                    micGain[3] = radio.civAddress;
                    int micGainSetting = Icom7610Control.micGain;
                    byte[] bcdFrequency = IntToBCD(micGainSetting);
                    micGain[7] = bcdFrequency[4];
                    micGain[6] = bcdFrequency[3];

                    WriteToClient(micGain, 0, micGain.Length);
                }

                else if (command[4] == 0x11)
                {
                    // With a data byte, 0x11 is forwarded at length 7; the six-byte 0x11 above is
                    // answered from the cached attenuator string.
                    int size1 = 7;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x19 && command[5] == 0x00)
                {
                }
                else if (command[4] == 0x1c && command[5] == 0x03)
                {
                    // Answers with the cached transmit-frequency string in bytes 6 to 10, least
                    // significant pair first, as in the VFO replies.
                    byte[] transmitFrequency = new byte[5];
                    int intFrequency;
                    byte[] vfoAB = radio.set_Transmit_Frequency;


                    vfoAB[2] = 0xe0;
                    vfoAB[3] = radio.civAddress;


                    intFrequency = Convert.ToInt32(Icom7610Control.transmitFrequency);
                    transmitFrequency = IntToBCD(intFrequency);
                    vfoAB[6] = transmitFrequency[4];
                    vfoAB[7] = transmitFrequency[3];
                    vfoAB[8] = transmitFrequency[2];
                    vfoAB[9] = transmitFrequency[1];
                    vfoAB[10] = transmitFrequency[0];

                    WriteToClient(vfoAB, 0, vfoAB.Length);
                }
                else if (command[4] == 0x16 && command[5] == 0x5a)
                {
                    // Cached OFF gives 0 and ON gives 1; any other string leaves the template's
                    // byte 6.
                    byte[] satelliteMode = radio.set_Satellite_Mode;
                    string satelliteModeSetting = Icom7610Control.satStatus;

                    satelliteMode[2] = 0xe0;
                    satelliteMode[3] = radio.civAddress;
                    if (satelliteModeSetting == "OFF")
                    {
                        satelliteMode[6] = 0x00;
                    }

                    else if (satelliteModeSetting == "ON")
                    {
                        satelliteMode[6] = 0x01;
                    }

                    WriteToClient(satelliteMode, 0, satelliteMode.Length);
                }

                else if (command[4] == 0x16 && command[5] == 0x4C)
                {
                    // Borrows the satellite template and rewrites its command bytes to 0x16 0x4C
                    // with a fixed value of 0x00.
                    byte[] satelliteMode = radio.set_Satellite_Mode;

                    satelliteMode[2] = 0xe0;
                    satelliteMode[3] = radio.civAddress;
                    satelliteMode[4] = 0x16;
                    satelliteMode[5] = 0x4C;

                    satelliteMode[6] = 0x00;

                    WriteToClient(satelliteMode, 0, satelliteMode.Length);
                }

                else if (command[4] == 0x12 && command[5] == 0x00)
                {
                    // The four seven-byte 0x12 forms, subcommands 0x00 to 0x03, are each forwarded
                    // at length 7 and answered from the result string.
                    int size1 = 7;
                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x12 && command[5] == 0x01)
                {
                    int size1 = 7;
                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x12 && command[5] == 0x02)
                {
                    int size1 = 7;
                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x12 && command[5] == 0x03)
                {
                    int size1 = 7;
                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else
                {

                    // An unmatched seven-byte command is logged to Size-7-Errors.log, at most ten
                    // times, and the client gets no reply.
                    if (size7Error < 10)
                    {
                        string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        using (System.IO.FileStream fs1 = System.IO.File.Open(path + "\\Size-7-Errors.log", System.IO.FileMode.Append))
                        {
                            System.IO.StreamWriter writer = new System.IO.StreamWriter(fs1);
                            writer.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 7 error: ");

                            string output = BitConverter.ToString(command);
                            // 21 characters cover seven bytes in BitConverter's "FE-FE-…" form
                            // plus the hyphen that follows them.
                            output = output.Substring(0, 21);
                            writer.WriteLine(output);
                            writer.Close();
                            size7Error += 1;
                        }
                    }
                }
            }

            else if (size == 8)
            {

                // Eight bytes means a command with a subcommand and one data byte, or a command
                // with two data bytes. Nearly all branches here are settings forwarded at length 8
                // and answered OK or NG; 0x27 0x10 and 0x27 0x11 are acknowledged without
                // contacting the radio.
                if (command[4] == 0x06)
                {
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x16 && command[5] == 0x42)
                {

                    // The setting counterpart of the seven-byte repeater-tone read; forwarded at
                    // length 8.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }
                else if (command[4] == 0x04)
                {
                    // An eight-byte 0x04 is forwarded; the six-byte 0x04 is the mode read answered
                    // from the cache.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }
                else if (command[4] == 0x1a && command[5] == 0x03)
                {
                    // The setting counterpart of the seven-byte 0x1a 0x03 read of the IF width;
                    // forwarded at length 8.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1c && command[5] == 0x00)
                {
                    // The setting counterpart of the seven-byte TX status read; forwarded at
                    // length 8.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1c && command[5] == 0x02)
                {
                    // Forwarded at length 8; there is no seven-byte read for 0x1c 0x02 in this
                    // method.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x27 && command[5] == 0x11)
                {
                    // Acknowledged with OK only; the frame is not forwarded.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x07 && command[5] == 0xc2)
                {
                    // The setting counterpart of the seven-byte dual-watch read; forwarded at
                    // length 8.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x16 && command[5] == 0x5e)
                {
                    // Forwarded at length 8 and answered from the result string.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x16 && command[5] == 0x46)
                {
                    // The setting counterpart of the seven-byte VOX status read; forwarded at
                    // length 8.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x21 && command[5] == 0x01)
                {

                    // The setting counterpart of the seven-byte RIT read; forwarded at length 8.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x21 && command[5] == 0x02)
                {
                    // The setting counterpart of the seven-byte XIT read; forwarded at length 8.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x07 && command[5] == 0xd2)
                {
                    // The setting counterpart of the seven-byte active-VFO read; forwarded at
                    // length 8.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x16 && command[5] == 0x40)
                {
                    // The setting counterpart of the seven-byte noise-reduction status read.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x01)
                {
                    // An eight-byte 0x14 carries one data byte after the subcommand; the nine-byte
                    // 0x14 forms further down carry two. Both lengths are forwarded unchanged.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x0a)
                {
                    // One-data-byte form of the RF power setting, forwarded at length 8.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x02)
                {
                    // One-data-byte form of the RF gain setting, forwarded at length 8.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }
                else if (command[4] == 0x14 && command[5] == 0x03)
                {
                    // One-data-byte form of the squelch setting, forwarded at length 8.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x06)
                {
                    // One-data-byte form of the noise-reduction level setting.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x12)
                {
                    // One-data-byte form of the noise-blanker level setting.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }
                else if (command[4] == 0x16 && command[5] == 0x22)
                {
                    // The setting counterpart of the seven-byte noise-blanker status read.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x07)
                {
                    // One-data-byte form of the 0x14 0x07 setting, whose seven-byte read uses the
                    // inner template.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x08)
                {
                    // One-data-byte form of the 0x14 0x08 setting, whose seven-byte read uses the
                    // outer template.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x15)
                {
                    // One-data-byte form of the monitor level setting.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x0d)
                {
                    // One-data-byte form of the manual-notch level setting.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x16 && command[5] == 0x41)
                {
                    // The setting counterpart of the seven-byte auto-notch read.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x16)
                {
                    // One-data-byte form of the VOX gain setting.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }
                else if (command[4] == 0x14 && command[5] == 0x17)
                {
                    // One-data-byte form of the anti-VOX gain setting.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x0b)
                {
                    // One-data-byte form of the mic gain setting.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }
                else if (command[4] == 0x16 && command[5] == 0x44)
                {
                    // The setting counterpart of the seven-byte compression status read.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x16 && command[5] == 0x4E)
                {
                    // The setting counterpart of the seven-byte digital-select read.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x16 && command[5] == 0x45)
                {
                    // The setting counterpart of the seven-byte monitor status read.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }
                else if (command[4] == 0x16 && command[5] == 0x02)
                {
                    // The setting counterpart of the seven-byte preamp read.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }
                else if (command[4] == 0x16 && command[5] == 0x48)
                {
                    // The setting counterpart of the seven-byte manual-notch status read.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x16 && command[5] == 0x50)
                {
                    // The setting counterpart of the seven-byte dial-lock read.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x16 && command[5] == 0x12)
                {
                    // The setting counterpart of the seven-byte AGC read.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }
                else if (command[4] == 0x1c && command[5] == 0x01)
                {
                    // The setting counterpart of the seven-byte tuner status read.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x06)
                {
                    // Eight-byte form of the data-mode setting, forwarded; the nine-byte form is
                    // handled in the size-9 branch.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x16 && command[5] == 0x4F)
                {
                    // The setting counterpart of the seven-byte twin-peak read.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x04)
                {
                    // The setting counterpart of the fixed seven-byte 0x1a 0x04 reply.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x27 && command[5] == 0x10)
                {
                    // Acknowledged with OK only; the frame is not forwarded.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x0e)
                {
                    // One-data-byte form of the compression level setting.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x12)
                {
                    // Any eight-byte 0x12 frame is forwarded, whatever its subcommand.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x16 && command[5] == 0x5a)
                {
                    // The setting counterpart of the seven-byte satellite-mode read.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x28)
                {
                    // Any eight-byte 0x28 frame is forwarded, whatever its subcommand.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x26)
                {
                    // An eight-byte 0x26 is forwarded here; the seven-byte 0x26 is the read
                    // answered from the cache, and nine- and ten-byte forms are forwarded further
                    // down.
                    int size1 = 8;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }
                else
                {

                    // Unmatched eight-byte commands are logged to Size-8-Errors.log, at most ten
                    // times, and get no reply; 24 characters cover eight bytes plus the following
                    // hyphen.
                    if (size8Error < 10)
                    {
                        string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        using (System.IO.FileStream fs1 = System.IO.File.Open(path + "\\Size-8-Errors.log", System.IO.FileMode.Append))
                        {
                            System.IO.StreamWriter writer = new System.IO.StreamWriter(fs1);
                            writer.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 8 error: ");

                            string output = BitConverter.ToString(command);
                            output = output.Substring(0, 24);
                            writer.WriteLine(output);
                            writer.Close();
                            size8Error += 1;
                        }
                    }
                }

            }

            else if (size == 9)
            {
                // Nine bytes covers two groups: settings under 0x26, 0x1b and 0x14 with two data
                // bytes, which are forwarded at length 9, and 0x1a 0x05 reads whose bytes 6 and 7
                // name an item and are answered from the cache with a value at byte 8 or at bytes
                // 8 and 9.
                if (command[4] == 0x26)
                {
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1b && command[5] == 0x00)
                {
                    // Tone frequency setting, forwarded; the seven-byte 0x1b 0x00 read always
                    // answers 88.5.
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x0e)
                {
                    // Two-data-byte forms of the 0x14 settings are forwarded at length 9, as here
                    // for compression level.
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x0c)
                {
                    // Two-data-byte CW speed setting, forwarded; the seven-byte 0x14 0x0c read
                    // answers from the cache.
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x07)
                {
                    // Two-data-byte form of the 0x14 0x07 setting, forwarded at length 9.
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x08)
                {
                    // Two-data-byte form of the 0x14 0x08 setting, forwarded at length 9.
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x06)
                {
                    // Nine-byte form of the data-mode setting, forwarded.
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x02 && command[7] == 0x94)
                {
                    // Item 02 94 answers with the cached APF type: "SHARP" gives 0 and "SOFT"
                    // gives 1 in byte 8, and any other string leaves the template's byte.
                    byte[] setModeFilter = radio.set_APF_Type;
                    string transceiverAPFTypeSetting = Icom7610Control.apfType;

                    setModeFilter[2] = 0xe0;
                    setModeFilter[3] = radio.civAddress;

                    if (transceiverAPFTypeSetting == "SHARP")
                    {
                        setModeFilter[8] = 0x00;
                    }

                    else if (transceiverAPFTypeSetting == "SOFT")
                    {
                        setModeFilter[8] = 0x01;
                    }

                    WriteToClient(setModeFilter, 0, setModeFilter.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x41)
                {
                    // Item 01 41 gets the same APF type reply and the same mapping as item 02 94.
                    byte[] setModeFilter = radio.set_APF_Type;
                    string transceiverAPFTypeSetting = Icom7610Control.apfType;

                    setModeFilter[2] = 0xe0;
                    setModeFilter[3] = radio.civAddress;

                    if (transceiverAPFTypeSetting == "SHARP")
                    {
                        setModeFilter[8] = 0x00;
                    }

                    else if (transceiverAPFTypeSetting == "SOFT")
                    {
                        setModeFilter[8] = 0x01;
                    }

                    WriteToClient(setModeFilter, 0, setModeFilter.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x91)
                {
                    // A fixed 10-byte reply built fresh each call, with value 0x04 at [8].
                    byte[] compType = new byte[10] { 0xfe, 0xfe, radio.civAddress, 0xe0, 0x1a, 0x05, 0x00, 0x91, 0x04, 0xfd };

                    compType[2] = 0xe0;
                    compType[3] = radio.civAddress;

                    WriteToClient(compType, 0, compType.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x41)
                {
                    // Fixed reply with value 0x00 in byte 8, built fresh on each call.
                    byte[] autoNotch = new byte[10] { 0xfe, 0xfe, radio.civAddress, 0xe0, 0x1a, 0x05, 0x00, 0x41, 0x00, 0xfd };

                    autoNotch[2] = 0xe0;
                    autoNotch[3] = radio.civAddress;

                    WriteToClient(autoNotch, 0, autoNotch.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x42)
                {
                    // Fixed reply with value 0x00 in byte 8 for item 00 42.
                    byte[] nb = new byte[10] { 0xfe, 0xfe, radio.civAddress, 0xe0, 0x1a, 0x05, 0x00, 0x42, 0x00, 0xfd };
                    nb[2] = 0xe0;
                    nb[3] = radio.civAddress;
                    WriteToClient(nb, 0, nb.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x44)
                {
                    // Fixed reply with value 0x00 in byte 8 for item 00 44.
                    byte[] nr = new byte[10] { 0xfe, 0xfe, radio.civAddress, 0xe0, 0x1a, 0x05, 0x00, 0x44, 0x00, 0xfd };
                    nr[2] = 0xe0;
                    nr[3] = radio.civAddress;
                    WriteToClient(nr, 0, nr.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x02 && command[7] == 0x90)
                {

                    // One BCD byte at index 8 from the two lowest digits of the cached depth
                    // level: 7 becomes 0x07 and 12 becomes 0x12.
                    byte[] noiseDepth = radio.set_Noise_Depth_Level;

                    noiseDepth[2] = 0xe0;
                    noiseDepth[3] = radio.civAddress;

                    int noiseBlankerDepthLevelSetting = Icom7610Control.noiseBlankerDepthLevel;
                    byte[] bcdFrequency = IntToBCD(noiseBlankerDepthLevelSetting);
                    noiseDepth[8] = bcdFrequency[4];

                    WriteToClient(noiseDepth, 0, noiseDepth.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x03 && command[7] == 0x11)
                {
                    // Item 03 11 gets the same noise-depth reply as item 02 90.
                    byte[] noiseDepth = radio.set_Noise_Depth_Level;

                    noiseDepth[2] = 0xe0;
                    noiseDepth[3] = radio.civAddress;

                    int noiseBlankerDepthLevelSetting = Icom7610Control.noiseBlankerDepthLevel;
                    byte[] bcdFrequency = IntToBCD(noiseBlankerDepthLevelSetting);
                    noiseDepth[8] = bcdFrequency[4];

                    WriteToClient(noiseDepth, 0, noiseDepth.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x89)
                {

                    // Item 01 89 gets the same noise-depth reply as item 02 90.
                    byte[] noiseDepth = radio.set_Noise_Depth_Level;

                    noiseDepth[2] = 0xe0;
                    noiseDepth[3] = radio.civAddress;

                    int noiseBlankerDepthLevelSetting = Icom7610Control.noiseBlankerDepthLevel;
                    byte[] bcdFrequency = IntToBCD(noiseBlankerDepthLevelSetting);
                    noiseDepth[8] = bcdFrequency[4];

                    WriteToClient(noiseDepth, 0, noiseDepth.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x02 && command[7] == 0x91)
                {
                    // Two BCD bytes, high pair at index 8 and low pair at 9, from the cached width
                    // level: 255 gives 02 55.
                    byte[] noiseWidth = radio.set_Noise_Width_Level;

                    noiseWidth[2] = 0xe0;
                    noiseWidth[3] = radio.civAddress;

                    int noiseBlankerWidthLevelSetting = Icom7610Control.noiseBlankerWidthLevel;
                    byte[] bcdFrequency = IntToBCD(noiseBlankerWidthLevelSetting);
                    noiseWidth[9] = bcdFrequency[4];
                    noiseWidth[8] = bcdFrequency[3];

                    WriteToClient(noiseWidth, 0, noiseWidth.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x03 && command[7] == 0x12)
                {
                    // Item 03 12 gets the same noise-width reply as item 02 91.
                    byte[] noiseWidth = radio.set_Noise_Width_Level;

                    noiseWidth[2] = 0xe0;
                    noiseWidth[3] = radio.civAddress;

                    int noiseBlankerWidthLevelSetting = Icom7610Control.noiseBlankerWidthLevel;
                    byte[] bcdFrequency = IntToBCD(noiseBlankerWidthLevelSetting);
                    noiseWidth[9] = bcdFrequency[4];
                    noiseWidth[8] = bcdFrequency[3];

                    WriteToClient(noiseWidth, 0, noiseWidth.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x90)
                {
                    // Item 01 90 gets the same noise-width reply as item 02 91.
                    byte[] noiseWidth = radio.set_Noise_Width_Level;

                    noiseWidth[2] = 0xe0;
                    noiseWidth[3] = radio.civAddress;

                    int noiseBlankerWidthLevelSetting = Icom7610Control.noiseBlankerWidthLevel;
                    byte[] bcdFrequency = IntToBCD(noiseBlankerWidthLevelSetting);
                    noiseWidth[9] = bcdFrequency[4];
                    noiseWidth[8] = bcdFrequency[3];

                    WriteToClient(noiseWidth, 0, noiseWidth.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x53)
                {
                    // Fixed reply with value 0x00 in byte 8 for item 01 53.
                    byte[] noiseWidth = new byte[10] { 0xfe, 0xfe, radio.civAddress, 0xe0, 0x1a, 0x05, 0x01, 0x53,0x00,0xfd};

                    noiseWidth[2] = 0xe0;
                    noiseWidth[3] = radio.civAddress;

                    WriteToClient(noiseWidth, 0, noiseWidth.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x71)
                {
                    // Fixed reply with value 0x00 in byte 8 for item 01 71.
                    byte[] agc = new byte[10] { 0xfe, 0xfe, radio.civAddress, 0xe0, 0x1a, 0x05, 0x01, 0x71, 0x00, 0xfd };

                    agc[2] = 0xe0;
                    agc[3] = radio.civAddress;

                    WriteToClient(agc, 0, agc.Length);
                }

                else if (command[4] == 0x14 && command[5] == 0x02)
                {
                    // From here to the next 0x1a 0x05 branch, nine-byte 0x14 frames carrying two
                    // data bytes are each forwarded at length 9 and answered OK or NG from the
                    // result string.
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x03)
                {
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x0a)
                {
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x0d)
                {
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x01)
                {
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x06)
                {
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x12)
                {
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x15)
                {
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x16)
                {
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }
                else if (command[4] == 0x14 && command[5] == 0x17)
                {
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x14 && command[5] == 0x0b)
                {
                    int size1 = 9;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x02 && command[7] == 0x93)
                {
                    // Cached VOX voice delay OFF, SHORT, MID and LONG map to 0 to 3 in byte 8; any
                    // other string leaves the template's byte.
                    byte[] ifFilter = radio.set_VOX_Voice_Delay;

                    ifFilter[2] = 0xe0;
                    ifFilter[3] = radio.civAddress;

                    string transceiverVoiceDelay = Icom7610Control.voxVoiceDelay;

                    if (transceiverVoiceDelay == "OFF")
                    {
                        ifFilter[8] = 0x00;
                    }

                    else if (transceiverVoiceDelay == "SHORT")
                    {
                        ifFilter[8] = 0x01;
                    }

                    else if (transceiverVoiceDelay == "MID")
                    {
                        ifFilter[8] = 0x02;
                    }

                    else if (transceiverVoiceDelay == "LONG")
                    {
                        ifFilter[8] = 0x03;
                    }

                    WriteToClient(ifFilter, 0, ifFilter.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x03 && command[7] == 0x10)
                {
                    // Item 03 10 gets the same voice-delay reply and mapping as item 02 93.
                    byte[] dataMode = radio.set_VOX_Voice_Delay;

                    dataMode[2] = 0xe0;
                    dataMode[3] = radio.civAddress;

                    string transceiverVoiceDelay = Icom7610Control.voxVoiceDelay;

                    if (transceiverVoiceDelay == "OFF")
                    {
                        dataMode[8] = 0x00;
                    }

                    else if (transceiverVoiceDelay == "SHORT")
                    {
                        dataMode[8] = 0x01;
                    }

                    else if (transceiverVoiceDelay == "MID")
                    {
                        dataMode[8] = 0x02;
                    }

                    else if (transceiverVoiceDelay == "LONG")
                    {
                        dataMode[8] = 0x03;
                    }

                    WriteToClient(dataMode, 0, dataMode.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x91)
                {
                    // Item 01 91 gets the same voice-delay reply and mapping as item 02 93.
                    byte[] dataMode = radio.set_VOX_Voice_Delay;

                    dataMode[2] = 0xe0;
                    dataMode[3] = radio.civAddress;

                    string transceiverVoiceDelay = Icom7610Control.voxVoiceDelay;

                    if (transceiverVoiceDelay == "OFF")
                    {
                        dataMode[8] = 0x00;
                    }

                    else if (transceiverVoiceDelay == "SHORT")
                    {
                        dataMode[8] = 0x01;
                    }

                    else if (transceiverVoiceDelay == "MID")
                    {
                        dataMode[8] = 0x02;
                    }

                    else if (transceiverVoiceDelay == "LONG")
                    {
                        dataMode[8] = 0x03;
                    }

                    WriteToClient(dataMode, 0, dataMode.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x70)
                {
                    // Answers with the noise-depth template and the cached depth level; the VOX
                    // delay string read here does not enter the reply.
                    byte[] ifFilter = radio.set_Noise_Depth_Level;
                    string transceiverVoiceDelaySetting = Icom7610Control.voxVoiceDelay;

                    ifFilter[2] = 0xe0;
                    ifFilter[3] = radio.civAddress;

                    // Sent in BCD, as in the branches above.
                    ifFilter[8] = IntToBCD(Icom7610Control.noiseBlankerDepthLevel)[4];

                    WriteToClient(ifFilter, 0, ifFilter.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x71)
                {
                    // Answers with the noise-width template, high pair at 8 and low pair at 9; the
                    // VOX delay string read here is not used.
                    byte[] ifFilter = radio.set_Noise_Width_Level;
                    string transceiverVoiceDelaySetting = Icom7610Control.voxVoiceDelay;

                    ifFilter[2] = 0xe0;
                    ifFilter[3] = radio.civAddress;

                    byte[] bcdWidth = IntToBCD(Icom7610Control.noiseBlankerWidthLevel);
                    ifFilter[9] = bcdWidth[4];
                    ifFilter[8] = bcdWidth[3];

                    WriteToClient(ifFilter, 0, ifFilter.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x59)
                {
                    // Item 01 59 gets the one-byte noise-depth reply.
                    byte[] ifFilter = radio.set_Noise_Depth_Level;
                    string transceiverVoiceDelaySetting = Icom7610Control.voxVoiceDelay;

                    ifFilter[2] = 0xe0;
                    ifFilter[3] = radio.civAddress;

                    ifFilter[8] = IntToBCD(Icom7610Control.noiseBlankerDepthLevel)[4];

                    WriteToClient(ifFilter, 0, ifFilter.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x60)
                {
                    // Item 01 60 gets the two-byte noise-width reply.
                    byte[] ifFilter = radio.set_Noise_Width_Level;
                    string transceiverVoiceDelaySetting = Icom7610Control.voxVoiceDelay;

                    ifFilter[2] = 0xe0;
                    ifFilter[3] = radio.civAddress;

                    byte[] bcdWidth = IntToBCD(Icom7610Control.noiseBlankerWidthLevel);
                    ifFilter[9] = bcdWidth[4];
                    ifFilter[8] = bcdWidth[3];

                    WriteToClient(ifFilter, 0, ifFilter.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x85)
                {
                    // Item 01 85 gets the one-byte noise-depth reply; the local copy of the level
                    // plays no part in it.
                    byte[] ifFilter = radio.set_Noise_Depth_Level;

                    ifFilter[2] = 0xe0;
                    ifFilter[3] = radio.civAddress;

                    int test = Icom7610Control.noiseBlankerDepthLevel;
                    ifFilter[8] = IntToBCD(Icom7610Control.noiseBlankerDepthLevel)[4];

                    WriteToClient(ifFilter, 0, ifFilter.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x86)
                {
                    // Item 01 86 gets the two-byte noise-width reply.
                    byte[] ifFilter = radio.set_Noise_Width_Level;

                    ifFilter[2] = 0xe0;
                    ifFilter[3] = radio.civAddress;

                    int test = Icom7610Control.noiseBlankerWidthLevel;
                    byte[] bcdWidth = IntToBCD(Icom7610Control.noiseBlankerWidthLevel);
                    ifFilter[9] = bcdWidth[4];
                    ifFilter[8] = bcdWidth[3];

                    WriteToClient(ifFilter, 0, ifFilter.Length);
                }

                else
                {

                    // Unmatched nine-byte commands go to Size-9-Errors.log, at most ten times,
                    // without a reply; 27 characters are nine bytes plus the following hyphen.
                    if (size9Error < 10)
                    {
                        string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        using (System.IO.FileStream fs1 = System.IO.File.Open(path + "\\Size-9-Errors.log", System.IO.FileMode.Append))
                        {
                            System.IO.StreamWriter writer = new System.IO.StreamWriter(fs1);
                            writer.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 9 error: ");

                            string output = BitConverter.ToString(command);
                            output = output.Substring(0, 27);
                            writer.WriteLine(output);
                            writer.Close();
                            size9Error += 1;
                        }
                    }
                }
            }

            else if (size == 10)
            {

                // Ten bytes means a 0x26 with its data, or a 0x1a 0x05 setting with one value byte
                // at index 8. Some items are forwarded at length 10, some are only acknowledged,
                // and two items answer with the cached APF level.
                if (command[4] == 0x26)
                {
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x12)
                {
                    // Forwarded at length 10 and answered from the result string.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x70)
                {
                    // Forwarded at length 10; the nine-byte form of item 01 70 is the read
                    // answered with the noise-depth template.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x71)
                {
                    // Forwarded at length 10; the nine-byte form of item 01 71 is the read.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x02)
                {
                    // Acknowledged with OK only; the radio is not contacted.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x92)
                {
                    // Acknowledged with OK only; the radio is not contacted.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x97)
                {
                    // Acknowledged with OK only; the radio is not contacted.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x71)
                {
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x62)
                {
                    // Forwarded at length 10 and answered from the result string.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x61)
                {
                    // Forwarded at length 10 and answered from the result string.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x69)
                {
                    // Forwarded at length 10 and answered from the result string.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x12)
                {
                    int size1 = 10;

                    string response1 = "OK";
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x91)
                {
                    // Forwarded at length 10; the nine-byte form of item 00 91 gets the fixed 0x04
                    // reply.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x02 && command[7] == 0x90)
                {
                    // Forwarded at length 10; the nine-byte form of item 02 90 is the noise-depth
                    // read.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x02 && command[7] == 0x91)
                {
                    // Forwarded at length 10; the nine-byte form of item 02 91 is the noise-width
                    // read, and the eleven-byte form is also forwarded.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x02 && command[7] == 0x93)
                {
                    // Forwarded at length 10; the nine-byte form of item 02 93 is the voice-delay
                    // read.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x03 && command[7] == 0x09)
                {
                    // Forwarded at length 10 and answered from the result string.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x02 && command[7] == 0x95)
                {
                    // The cached APF level goes into byte 8 as a plain byte, not BCD, via
                    // Convert.ToByte: 10 becomes 0x0a. A value outside 0 to 255 throws
                    // OverflowException, which PollingThread swallows, so the client gets no
                    // reply.
                    byte[] apfLevel = radio.set_APF_Level;
                    int apfLevelSetting = Icom7610Control.apfLevel;


                    apfLevel[8] = Convert.ToByte(apfLevelSetting);
                    apfLevel[2] = 0xe0;
                    apfLevel[3] = radio.civAddress;

                    WriteToClient(apfLevel, 0, apfLevel.Length);
                }
                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x25)
                {
                    // Item 00 25 gets the same plain-byte APF level reply as item 02 95.
                    byte[] apfLevel = radio.set_APF_Level;
                    int apfLevelSetting = Icom7610Control.apfLevel;


                    apfLevel[8] = Convert.ToByte(apfLevelSetting);
                    apfLevel[2] = 0xe0;
                    apfLevel[3] = radio.civAddress;

                    WriteToClient(apfLevel, 0, apfLevel.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x12)
                {
                    // Acknowledged with OK only; the radio is not contacted.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x71)
                {
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x53)
                {
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x16)
                {
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x75)
                {
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x58)
                {
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x30)
                {
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x55)
                {
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x01 && command[7] == 0x40)
                {
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x98)
                {
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x89)
                {
                    WriteToClient(okCommand, 0, okCommand.Length);
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x95)
                {
                    // Forwarded at length 10 and answered from the result string.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x00 && command[7] == 0x96)
                {
                    // Forwarded at length 10 and answered from the result string.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x03 && command[7] == 0x57)
                {
                    // Forwarded at length 10 and answered from the result string.
                    int size1 = 10;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else
                {

                    // Unmatched ten-byte commands go to Size-10-Errors.log, at most ten times,
                    // without a reply; 30 characters are ten bytes plus the following hyphen.
                    if (size10Error < 10)
                    {
                        string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        using (System.IO.FileStream fs1 = System.IO.File.Open(path + "\\Size-10-Errors.log", System.IO.FileMode.Append))
                        {
                            System.IO.StreamWriter writer = new System.IO.StreamWriter(fs1);
                            writer.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 10 error: ");

                            string output = BitConverter.ToString(command);
                            output = output.Substring(0, 30);
                            writer.WriteLine(output);
                            writer.Close();
                            size10Error += 1;
                        }
                    }
                }
            }

            else if (size == 11)
            {
                // Eleven bytes hold a five-byte frequency after the command byte. Command 0x00 is
                // forwarded with no reply of any kind to the client, and its result string is not
                // checked.
                if (command[4] == 0x00)
                {
                    int osize = 11;

                    WriteToRadio(command, osize);
                }

                else if (command[4] == 0x05)
                {
                    // An eleven-byte 0x05 is forwarded and answered OK or NG; the six-byte 0x03
                    // read answers frequency queries from the cache.
                    int osize = 11;

                    string response1 = WriteToRadio(command, osize);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x02 && command[7] == 0x91)
                {
                    // Eleven-byte 0x1a 0x05 items carry two value bytes and are forwarded at
                    // length 11.
                    int size1 = 11;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x03 && command[7] == 0x58)
                {
                    // Forwarded at length 11 and answered from the result string.
                    int size1 = 11;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else if (command[4] == 0x1a && command[5] == 0x05 && command[6] == 0x03 && command[7] == 0x56)
                {
                    // Forwarded at length 11 and answered from the result string.
                    int size1 = 11;

                    string response1 = WriteToRadio(command, size1);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else
                {

                    // Unmatched eleven-byte commands go to Size-11-Errors.log, at most ten times,
                    // without a reply; 33 characters are eleven bytes plus the following hyphen.
                    if (size11Error < 10)
                    {
                        string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        using (System.IO.FileStream fs1 = System.IO.File.Open(path + "\\Size-11-Errors.log", System.IO.FileMode.Append))
                        {
                            System.IO.StreamWriter writer = new System.IO.StreamWriter(fs1);
                            writer.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 11 error: ");

                            string output = BitConverter.ToString(command);
                            output = output.Substring(0, 33);
                            writer.WriteLine(output);
                            writer.Close();
                            size11Error += 1;
                        }
                    }
                }
            }

            else if (size == 12)
            {

                // A twelve-byte 0x25 holds a VFO selector at byte 5 and five BCD frequency bytes
                // at 6 to 10; it is forwarded at length 12.
                if (command[4] == 0x25)
                {

                    int osize = 12;

                    // With the skimmer option "ON", the selector is forced to 0x01 before
                    // forwarding, whatever VFO the client named; the echo sent earlier still shows
                    // the client's original selector.
                    if (cw_skimmer_qsyVFOB == "ON")
                    {
                        command[5] = 0x01;
                    }

                    // The modified buffer is what reaches the radio, so the change above is the
                    // only translation made to this frame.
                    string response1 = WriteToRadio(command, osize);
                    if (response1 == "OK")
                    {
                        WriteToClient(okCommand, 0, okCommand.Length);
                    }

                    else
                    {
                        WriteToClient(badCommand, 0, badCommand.Length);
                    }
                }

                else
                {

                    // Unmatched twelve-byte commands go to Size-12-Errors.log, at most ten times,
                    // without a reply.
                    if (size12Error < 10)
                    {
                        string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        using (System.IO.FileStream fs1 = System.IO.File.Open(path + "\\Size-12-Errors.log", System.IO.FileMode.Append))
                        {
                            System.IO.StreamWriter writer = new System.IO.StreamWriter(fs1);
                            writer.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 12 error: ");

                            string output = BitConverter.ToString(command);
                            // 36 characters are twelve bytes plus the following hyphen.
                            output = output.Substring(0, 36);
                            writer.WriteLine(output);
                            writer.Close();
                            size12Error += 1;
                        }
                    }
                }
            }
            else
            {
                // Lengths outside 6 to 12, including frames shorter than six bytes, are
                // acknowledged with OK first and only then considered for logging.
                WriteToClient(okCommand, 0, okCommand.Length);

                if (sizeLargerThan12 < 10)
                {
                    // A frame whose byte 4 is 0xfe is acknowledged but never logged.
                    if (command[4] != 0xfe)
                    {
                        string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        using (System.IO.FileStream fs1 = System.IO.File.Open(path + "\\Size-Over-12-Errors.log", System.IO.FileMode.Append))
                        {
                            System.IO.StreamWriter writer = new System.IO.StreamWriter(fs1);
                            writer.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size Over 12 error: ");

                            string output = BitConverter.ToString(command);
                            // Only the first twelve bytes are written to the log, however long the
                            // frame was.
                            output = output.Substring(0, 36);
                            writer.WriteLine(output);
                            writer.Close();
                            sizeLargerThan12 += 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts 0 to 2,000,000,000 into ten packed BCD digits in five bytes, most significant
        /// pair first; outside that range it throws ArgumentOutOfRangeException. Each line takes
        /// off the digit found on the line before by reassigning input inside the expression.
        /// Example: 1,234 gives 00 00 00 12 34. Callers that use only the last byte or two keep
        /// just the lowest two or four digits, so 123 sent in one byte becomes 0x23.
        /// </summary>
        private static byte[] IntToBCD(int input)
        {
            if (input > 2000000000 || input < 0) throw new ArgumentOutOfRangeException("input");

            // The range check keeps this first digit at 0, 1 or 2, so it fits in the top nibble of
            // the first byte.
            int gigas = input / 1000000000;
            int hundMillions = (input = (input - gigas * 1000000000)) / 100000000;
            int tensMillions = (input = (input - hundMillions * 100000000)) / 10000000;
            int millions = (input = (input - tensMillions * 10000000)) / 1000000;
            int tenHundThousands = (input = (input - millions * 1000000)) / 100000;
            int hundThousands = (input = (input - tenHundThousands * 100000)) / 10000;
            int tenThousands = (input = (input - hundThousands * 10000)) / 1000;
            int thousands = (input = (input - tenThousands * 1000)) / 100;
            int hundreds = (input = (input - thousands * 100)) / 10;
            int tens = input = input - hundreds * 10;

            // Each byte packs two digits as (higher digit << 4) | lower digit, so the digits 3 and
            // 4 become 0x34.
            byte[] result = new byte[] { (byte)((gigas << 4) | hundMillions), (byte)((tensMillions << 4) | millions), (byte)((tenHundThousands << 4) | hundThousands), (byte)((tenThousands << 4) | thousands), (byte)((hundreds << 4) | tens) };
            return result;
        }

        /// <summary>
        /// Creates the radio description for the given model and address, then starts the polling
        /// thread. radio has to exist first because the thread reads civAddress as soon as it
        /// starts, and the port must already be set. The method always returns "OK". Call it once
        /// per connection: a second call starts another thread reading the same port and replaces
        /// the stored thread reference.
        /// </summary>
        public string InitializeAuxCat_1(string model, string address)
        {
            radio = new IcomRadios();
            radio.SetRadioModel(model, address);

            // A new Thread is a foreground thread by default, so while polling continues it keeps
            // the process alive until CloseAuxCat stops it.
            _pollingThread = new Thread(PollingThread);
            _pollingThread.Start();
            return "OK";
        }

        /// <summary>
        /// Opens the named port at the given baud rate with the SerialPort defaults for data bits,
        /// parity and stop bits. Failures such as a missing or busy port return "FAILED" instead of
        /// throwing.
        /// </summary>
        public string ConnectToAuxCat_1(string comport, int baudrate)
        {
            try
            {
                port = new SerialPort(comport, baudrate);
                // The 2000 ms read timeout makes a blocked Read in PollingThread throw when no
                // byte arrives in time, which lets the loop see continuePolling go false.
                port.ReadTimeout = 2000;
                port.Open();
                // NewLine and Encoding only affect the port's text methods; this class reads and
                // writes raw bytes. ISO-8859-1 maps each byte value to the character with the same
                // number.
                port.NewLine = ";";

                System.Text.Encoding latin = System.Text.Encoding.GetEncoding("iso-8859-1");

                port.Encoding = latin;

                portOpened = true;
                return "OK";
            }
            catch (Exception)
            {
                portOpened = false;
                return "FAILED";
            }
        }

        /// <summary>
        /// Clears continuePolling, waits up to two seconds for the polling thread, aborts it if it
        /// is still running, then closes the port. A read timeout of the same 2000 ms can make the
        /// join run out just before the thread would have seen the flag. InitializeAuxCat_1 must
        /// have run first: with no thread, Join throws, the catch swallows it, and port.Close is
        /// not reached. The auto-info timer is not touched here.
        /// </summary>
        public void CloseAuxCat()
        {
            try
            {
                continuePolling = false;
                bool Success = _pollingThread.Join(2000);
                if (!Success)
                {
                    // Abort is used only after the join has timed out; the 100 ms sleep comes
                    // before the port is closed.
                    _pollingThread.Abort();
                    Thread.Sleep(100);
                }

                port.Close();
            }
            catch (System.Exception)
            {

            }


        }

    }
}
