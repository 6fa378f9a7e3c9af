/*
 * Connects a second CI-V client on an auxiliary serial port to the attached Icom radio. A
 * background thread reads the port one byte at a time and assembles each FE FE … FD frame. It
 * records the address pair the client used, can mirror the frame back, and passes it to
 * ParseCommand. ParseCommand uses the frame length and command bytes either to forward the frame
 * through IcomBackEnd.Send_Aux_Command and answer OK or NG, or to build a reply from the state
 * cached in MiniIcomControl's static fields. Every reply leaves through WriteToClient, which
 * readdresses it to the client. The port must be set by Set_Com_Port or ConnectToAuxCat_1 before
 * InitializeAuxCat_1 starts the thread, and CloseAuxCat stops it; with hardware control on, the
 * thread instead starts a timer that pushes frequency and mode frames unasked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

namespace WelveTor
{
    /// <summary>
    /// One instance serves one auxiliary port. Its fields are read and written by the polling
    /// thread, by the push timer's callbacks on thread-pool threads, and by the public setters
    /// called from outside.
    /// </summary>
    public class Mini_Icom_AUX_CAT_Control
    {
        /// <summary>
        /// Set true by ConnectToAuxCat_1 when the port opens and false when opening throws.
        /// </summary>
        private bool portOpened = false;
        /// <summary>
        /// One-byte scratch buffer. The polling loop reads a single byte at a time so it can spot
        /// the FE preamble and the FD terminator as they arrive, with no framing done by the port.
        /// </summary>
        private byte[]  resultBuffer = new byte[1];
        /// <summary>
        /// Holds the frame being assembled, starting with the two FE bytes. The scan fills indices
        /// 2 to 999, so a frame with no FD inside 1000 bytes never gets a size. The buffer is
        /// reused for every frame and not cleared in between.
        /// </summary>
        private byte[] commandBuffer = new byte[1000];
        /// <summary>
        /// Length of the current frame, counting both FE bytes and the FD. For example FE FE 94 E0
        /// 03 FD gives 6. ParseCommand branches first on this value.
        /// </summary>
        private int commandSize = 0;
        /// <summary>
        /// Auxiliary serial port shared by the reading loop and every reply. It is set by
        /// Set_Com_Port or created by ConnectToAuxCat_1, and it must exist before
        /// InitializeAuxCat_1 starts the thread.
        /// </summary>
        private SerialPort port;
        /// <summary>
        /// Runs PollingThread. It is created and started in InitializeAuxCat_1, and CloseAuxCat
        /// joins or aborts it.
        /// </summary>
        private Thread _pollingThread;
        /// <summary>
        /// CloseAuxCat clears this to end the polling loop. The loop checks it once per pass, so a
        /// blocked read must complete or time out before the stop is seen.
        /// </summary>
        private bool continuePolling = true;
        /// <summary>
        /// Acknowledgement sent after a forwarded command succeeds; 0xFB is the CI-V OK code.
        /// PollingThread writes the radio address into byte 3, and WriteToClient rewrites bytes 2
        /// and 3 on every send, so the array is changed in place.
        /// </summary>
        private byte[] okCommand = { 0xfe, 0xfe, 0xE0, 0x98, 0xfb, 0xfd };
        /// <summary>
        /// Same shape as okCommand but with 0xFA, the CI-V NG code. It is sent when the back end
        /// returns anything but "OK", and for the power-off request.
        /// </summary>
        private byte[] badCommand = { 0xfe, 0xfe, 0xE0, 0x98, 0xfa, 0xfd };
        /// <summary>
        /// Frequency frame pushed unasked in hardware-control mode. Byte 4 is command 0x00, and
        /// bytes 5 to 9 carry ten BCD digits, least significant pair first. autoInfoTimer_Elapsed
        /// fills it on each tick.
        /// </summary>
        private byte[] transceiveFrequency = { 0xfe, 0xfe, 0x00, 0x98, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0xfd };
        /// <summary>
        /// Mode frame pushed unasked: command 0x01, mode code in byte 5, filter number in byte 6.
        /// Because this is a field, a mode or filter string with no match keeps the byte from the
        /// previous tick, which starts as 0x00.
        /// </summary>
        private byte[] transceiveMode = { 0xfe, 0xfe, 0x00, 0x98, 0x01, 0x00, 0x00, 0xfd };
        /// <summary>
        /// Model description built in InitializeAuxCat_1. It supplies the attached radio's CI-V
        /// address and the reply templates used throughout ParseCommand. It is created before the
        /// polling thread starts, because that thread reads radio.civAddress at once.
        /// </summary>
        private IcomRadios radio;
        /// <summary>
        /// Model name read from application settings by Set_Com_Port.
        /// </summary>
        private string icomModel;
        /// <summary>
        /// Created by PollingThread when hardware control is on. Its Elapsed handler runs on a
        /// thread-pool thread, not on the polling thread.
        /// </summary>
        private System.Timers.Timer autoInfoTimer;
        /// <summary>
        /// Address the client put in byte 2 of its most recent frame, that is, the radio address it
        /// is talking to. WriteToClient puts it in byte 3 of every reply, so replies appear to come
        /// from that address. Stays zero until the first complete frame.
        /// </summary>
        private byte thirdPartyRadioAddress;
        /// <summary>
        /// The client's own address, taken from byte 3 of its most recent frame. WriteToClient uses
        /// it as the destination in byte 2. Because it is updated on every frame, replies go to
        /// whichever address sent last.
        /// </summary>
        private byte thirdPartyReturnAddress;
        /// <summary>
        /// Last status string returned by IcomBackEnd.Send_Aux_Command. Every caller here treats
        /// only "OK" as success.
        /// </summary>
        private string auxResult;
        /// <summary>
        /// These per-length counters cap each unrecognised-frame log file at ten entries for the
        /// life of the instance. A counter rises only after its entry has been written, so a failed
        /// file open does not use up the allowance.
        /// </summary>
        private int size6Error = 0;
        private int size7Error = 0;
        private int size8Error = 0;
        private int size9Error = 0;
        private int size10Error = 0;
        private int size11Error = 0;
        private int size12Error = 0;
        /// <summary>
        /// Cap for the final branch of ParseCommand. That branch takes frames longer than twelve
        /// bytes and also frames shorter than six.
        /// </summary>
        private int sizeLargerThan12 = 0;
        /// <summary>
        /// When true, a frame under 32 bytes whose command byte is not 0x17 or 0x00 is written back
        /// to the client unchanged before it is handled.
        /// </summary>
        private bool echo = true; //by default always do a Radio echo
        /// <summary>
        /// Only the exact string "ON" has any effect. It makes twelve-byte 0x25 frequency commands
        /// go to VFO B, whatever the client chose.
        /// </summary>
        private string cw_skimmer_qsyVFOB = "OFF";
        /// <summary>
        /// While false the polling thread reads client frames. Once it is seen true, the thread
        /// starts the push timer and exits, and autoInfoTimer_Elapsed sends frames only while it
        /// stays true.
        /// </summary>
        private Boolean hardwareControl = false;
        /// <summary>
        /// Uses an existing SerialPort in place of ConnectToAuxCat_1. The read timeout is then
        /// whatever that port already has, and PollingThread depends on reads returning to recheck
        /// its flags.
        /// </summary>
        public void Set_Com_Port(SerialPort auxPort)
        {
            port = auxPort;
            // Reads the configured model name from application settings each time a port is set.
            icomModel = WelveTor.Properties.Settings.Default.IcomModel;
        }
        /// <summary>
        /// Stores the CW Skimmer VFO B option. ParseCommand reads it only in the twelve-byte 0x25
        /// branch.
        /// </summary>
        public void Set_CWSkimmer(string state)
        {
            // Stored as given; any value other than "ON" behaves like "OFF".
            cw_skimmer_qsyVFOB = state;
        }
        /// <summary>
        /// The polling thread reads this flag on each frame, so a change applies from the next
        /// frame read.
        /// </summary>
        public void Set_Echo(bool state)
        {
            echo = state;
        }

        /// <summary>
        /// Setting this true makes the polling thread, at its next pass, start the push timer and
        /// return. Setting it false afterwards stops the timer from sending but does not restart
        /// reading, because the thread has already ended.
        /// </summary>
        public void Set_Hardware_Control(bool state)
        {
            hardwareControl = state;
        }

        /// <summary>
        /// Sends a frame to the client. Whatever bytes 2 and 3 held, it writes the client's address
        /// as destination and the address the client used as source. The client then accepts the
        /// reply as coming from the radio it addressed. The caller's array is changed in place.
        /// </summary>
        private void WriteToClient(byte[] command, int start, int length)
        {
            //modified radio addresses
            command[2] = thirdPartyReturnAddress;
            command[3] = thirdPartyRadioAddress;
            // Start and length let callers send only part of a larger template. For example, the
            // mode reply sends eight bytes.
            port.Write(command, start, length);
        }

        /// <summary>
        /// Readdresses the frame to the attached radio with 0xF4 in the source byte and passes the
        /// first length bytes to IcomBackEnd.Send_Aux_Command. The returned string is stored in
        /// auxResult and returned, and callers treat only "OK" as success. Bytes 2 and 3 of the
        /// caller's buffer are overwritten.
        /// </summary>
        private string WriteToRadio(byte[] command,int length)
        {
            command[2] = radio.civAddress;
            command[3] = 0xF4;
            auxResult = IcomBackEnd.Send_Aux_Command(command, length);
            return auxResult;
        }

        /// <summary>
        /// Loops until continuePolling is cleared. Each pass either handles at most one client
        /// frame or, with hardware control on, starts the push timer and returns. Bytes before an
        /// FE are dropped one by one; a lone FE is dropped together with the byte after it, so
        /// reading resumes on the next FE FE. Any exception from reading, forwarding or replying,
        /// including read timeouts, is swallowed and the loop continues.
        /// </summary>
        private void PollingThread()
        {
            bool sizeSet = false;
            okCommand[3] = radio.civAddress;
            badCommand[3] = radio.civAddress;
            while (continuePolling)
            {
                 // Checked on every pass, so turning on hardware control takes effect once the
                 // current read has returned or timed out.
                 if (hardwareControl != true)
                        {
                    try
                    {
                        // Blocks until one byte arrives. With the 2000 ms ReadTimeout from
                        // ConnectToAuxCat_1, a quiet line raises TimeoutException. The catch below
                        // absorbs it, and the loop then rechecks its flags.
                        port.Read(resultBuffer, 0, 1);
                        if (resultBuffer[0] == 0xFE)
                        {
                            commandBuffer[0] = resultBuffer[0];
                            // A second FE must follow right away. Otherwise this byte is lost
                            // along with the first FE, and scanning starts again.
                            port.Read(resultBuffer, 0, 1);
                            commandBuffer[1] = resultBuffer[0];
                            if (resultBuffer[0] == 0xFE)
                            {
                                //Commands received from the client software have the format FE FE 94 E0 04 FD, 
                                //where 94 is the address of the radio and E0 is the client software address.
                                for (int i = 2; i < 1000; i++)
                                {
                                    // Stores each byte before testing it, so the FD ends up inside
                                    // the frame and commandSize includes it.
                                    port.Read(resultBuffer, 0, 1);
                                    commandBuffer[i] = resultBuffer[0];
                                    if (commandBuffer[i] == 0xFD)
                                    {
                                        // i is the index of the FD, so the length is i + 1. In FE
                                        // FE 94 E0 03 FD the FD sits at index 5, giving a size of
                                        // 6.
                                        commandSize = i+1;
                                        sizeSet = true;
                                        //from client software, the first FE FE contains the Radio civAddress
                                        thirdPartyRadioAddress = commandBuffer[2];
                                        // Saved on every frame, so the reply address follows
                                        // whichever client address sent most recently.
                                        thirdPartyReturnAddress = commandBuffer[3];
                                        //now change the to attached radio's civAddress so that it can respond properly
                                        commandBuffer[2] = radio.civAddress;
                                            break;
                                    }
                                } //end for (FE FE)

                                if (sizeSet == true)
                                {
                                    // 0x17 commands are sent to the radio and acknowledged here,
                                    // and are not passed on to ParseCommand.
                                    if (commandBuffer[4] == (0x17))
                                    {
                                            // WriteToRadio sends the whole frame to the radio, and
                                            // only its OK or NG result goes back. These frames
                                            // skip the echo because the echo sits in the else
                                            // branch.
                                            string result;
                                            result = WriteToRadio(commandBuffer, commandSize);
                                            if (result == "OK")
                                                WriteToClient(okCommand, 0, okCommand.Length);
                                            else
                                                WriteToClient(badCommand, 0, badCommand.Length);

                                    }
                                    else
                                    { //only echo commands to other radios than the attached Radio
                                        if (commandSize < 32) //if its in the buffer range of 32 then proceed with an echo
                                        {
                                            if (echo)
                                            {
                                                if (commandBuffer[4] != 0x00) //dont echo freq commands
                                                {
                                                    // When the frame ended, byte 2 was replaced with the
                                                    // attached radio's address. Restoring the client's
                                                    // target address makes the echo match what the
                                                    // client sent byte for byte. The echo is written
                                                    // before ParseCommand runs, so the client sees it
                                                    // ahead of any reply.
                                                    commandBuffer[2] = thirdPartyRadioAddress;
                                                    port.Write(commandBuffer, 0, commandSize);
                                                }
                                            }
                                        }
                                    }
                                    // The buffer passed here may carry either address in
                                    // byte 2. ParseCommand only looks at byte 4 onward.
                                    if (commandBuffer[4] != (0x17))
                                        ParseCommand(commandBuffer, commandSize);
                                } //end if (sizeSet == true)
                            } //end if FE found
                        }
                    }
            catch (Exception)
            {
                //port read error
            }
                         }
                         else
                         {
                //start the autoInfo timer and stop polling from client on serial port
                autoInfoTimer = new System.Timers.Timer();
                // AutoReset true keeps the timer firing every interval rather than once.
                autoInfoTimer.AutoReset = true;
                // Subscribing before enabling means the first tick already has a handler.
                autoInfoTimer.Elapsed += new System.Timers.ElapsedEventHandler(autoInfoTimer_Elapsed);
                //Tell the timer what to do when it elapses. 
                autoInfoTimer.Interval = Convert.ToDouble(WelveTor.Properties.Settings.Default.Aux1AutoRate);
                autoInfoTimer.Enabled = true;
                //Enable it 
                autoInfoTimer.Start();
                // Returning ends the polling thread, so from here on no client frames are read or
                // answered. Only the timer still writes to the port.
                return;
                         }
            } //end while (continuePolling)
        }

        /// <summary>
        /// On each tick, sends the cached frequency and then the cached mode to the client. While
        /// hardwareControl is false it keeps being called but sends nothing. Any exception, such as
        /// a frequency string that will not parse, is swallowed. If the exception happens after the
        /// frequency frame has gone, that tick's mode frame is skipped.
        /// </summary>
        public void autoInfoTimer_Elapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {

                if (hardwareControl == true)
                {
                    //send the Radio frequency
                    transceiveFrequency[3] = radio.civAddress;
                    int current_freq;
                    // Any activeVFO value other than "A" selects VFO B. Both cached frequency
                    // strings must parse as integers; otherwise Convert.ToInt32 throws and the
                    // tick ends.
                    if (MiniIcomControl.activeVFO == "A")
                        current_freq = Convert.ToInt32(MiniIcomControl.vfoAFrequency);
                    else
                        current_freq = Convert.ToInt32(MiniIcomControl.vfoBFrequency);
                    byte[] transmitFreq = new byte[5];
                    // IntToBCD returns ten digits most significant first, and the five copies
                    // below reverse the byte order. For 14,074,000 the result is 00 14 07 40 00,
                    // so bytes 5 to 9 become 00 40 07 14 00.
                    transmitFreq = IntToBCD(current_freq);
                    transceiveFrequency[5] = transmitFreq[4];
                    transceiveFrequency[6] = transmitFreq[3];
                    transceiveFrequency[7] = transmitFreq[2];
                    transceiveFrequency[8] = transmitFreq[1];
                    transceiveFrequency[9] = transmitFreq[0];
                    // Goes out before the mode frame. Both use the client's last address pair,
                    // which is zero in both bytes if no client frame has been read.
                    WriteToClient(transceiveFrequency, 0, transceiveFrequency.Length);
                    transceiveMode[3] = radio.civAddress;
                    // Maps the cached mode name to its CI-V mode code; for example "USB" gives
                    // 0x01 and "PSK" gives 0x12. Any name not listed leaves byte 5 as the previous
                    // tick set it.
                    switch (MiniIcomControl.mode)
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
                    // Filter names "01" to "03" become bytes 1 to 3. Any other string leaves byte
                    // 6 unchanged.
                    switch (MiniIcomControl.filter)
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
                    // Eight is the full length of transceiveMode, so the whole frame is sent.
                    WriteToClient(transceiveMode, 0, 8);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Handles one client frame, first by its total length and then by the bytes from index 4
        /// on; within each length the first match wins. Six-byte and most seven-byte frames are
        /// queries answered from MiniIcomControl's cache through a template from radio. Longer
        /// frames mostly carry a value and are forwarded with an OK or NG reply. Unmatched frames
        /// are logged to the Documents folder, up to ten per length, and exceptions reach
        /// PollingThread's catch.
        /// </summary>
        private void ParseCommand(byte[] command, int size)
        {
           // A six-byte frame is FE FE, two addresses, one command byte and FD, with no subcommand
           // or data. So apart from 0x07, each branch here answers from cached state without
           // contacting the radio.
           if (size == 6)
            {
                if (command[4] == (0x03))
                {
                    // Answers a frequency read with the active VFO's cached value in an 11-byte
                    // reply: header, command, five BCD bytes least significant pair first, FD. For
                    // 7,074,000 Hz, IntToBCD gives 00 07 07 40 00, so bytes 5 to 9 become 00 40 07
                    // 07 00.
                    byte[] cmd = radio.get_Frequency;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int current_freq;
                    if (MiniIcomControl.activeVFO == "A")
                        current_freq = Convert.ToInt32(MiniIcomControl.vfoAFrequency);
                    else
                        current_freq = Convert.ToInt32(MiniIcomControl.vfoBFrequency);
                    byte[] pc_transceiveFreq = new byte[5];
                    pc_transceiveFreq = IntToBCD(current_freq);
                    cmd[5] = pc_transceiveFreq[4];
                    cmd[6] = pc_transceiveFreq[3];
                    cmd[7] = pc_transceiveFreq[2];
                    cmd[8] = pc_transceiveFreq[1];
                    cmd[9] = pc_transceiveFreq[0];
                    WriteToClient(cmd, 0, 11);
                }
                else if (command[4] == (0x04))
                {
                    // Uses the same mode and filter tables as the timer's push frame, filling byte
                    // 5 with the mode code and byte 6 with the filter. An unknown name leaves the
                    // template's byte as it was. Only the first eight bytes of the template are
                    // sent.
                    byte[] cmd = radio.get_Mode;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    switch (MiniIcomControl.mode)
                    {
                        case "LSB":
                            cmd[5] = 0x00;
                            break;
                        case "USB":
                            cmd[5] = 0x01;
                            break;
                        case "AM":
                            cmd[5] = 0x02;
                            break;
                        case "CW":
                            cmd[5] = 0x03;
                            break;
                        case "RTTY":
                            cmd[5] = 0x04;
                            break;
                        case "FM":
                            cmd[5] = 0x05;
                            break;
                        case "WFM":
                            cmd[5] = 0x06;
                            break;
                        case "CW-R":
                            cmd[5] = 0x07;
                            break;
                        case "RTTY-R":
                            cmd[5] = 0x08;
                            break;
                        case "S-AM":
                            cmd[5] = 0x11;
                            break;
                        case "PSK":
                            cmd[5] = 0x12;
                            break;
                        case "PSK-R":
                            cmd[5] = 0x13;
                            break;
                        case "DV":
                            cmd[5] = 0x17;
                            break;
                    }
                    switch (MiniIcomControl.filter)
                    {
                        case "01":
                            cmd[6] = 0x01;
                            break;
                        case "02":
                            cmd[6] = 0x02;
                            break;
                        case "03":
                            cmd[6] = 0x03;
                            break;
                    }
                    WriteToClient(cmd, 0, 8);
                }
                else if (command[4] == (0x07))
                {
                    // A bare 0x07 is passed straight to the radio. The client gets okCommand if
                    // the back end returns "OK" and badCommand otherwise.
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                
                else if (command[4] == (0x0F))
                {
                    // Split query: cached "OFF" puts 0x00 in byte 5 and "ON" puts 0x01. Any other
                    // string leaves the template's byte, and the whole template is sent.
                    byte[] cmd = radio.set_Split;
                    string status;
                    status = MiniIcomControl.splitStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    switch (status)
                    {
                        case "OFF":
                            cmd[5] = 0x00;
                            break;
                        case "ON":
                            cmd[5] = 0x01;
                            break;
                    }
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x12))
                {
                    // Antenna query: cached "1" to "4" become 0x00 to 0x03 in byte 5. Any other
                    // string keeps the template's value.
                    byte[] cmd = radio.set_Antenna;
                    string antenna;
                    antenna = MiniIcomControl.antenna;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    switch (antenna)
                    {
                        case "1":
                            cmd[5] = 0x00;
                            break;
                        case "2":
                            cmd[5] = 0x01;
                            break;
                        case "3":
                            cmd[5] = 0x02;
                            break;
                        case "4":
                            cmd[5] = 0x03;
                            break;
                    }
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x11))
                {
                    // Attenuator query. The cached string is parsed as an integer, and its last
                    // two decimal digits are BCD-packed into byte 5: "20" gives 0x20 and "6" gives
                    // 0x06. A non-numeric string throws before anything is sent.
                    byte[] cmd = radio.set_Attenuator;
                    string attenuator;
                    attenuator = MiniIcomControl.attenuator;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    cmd[5] = 0x00;
                    int current_Attenuator;
                    current_Attenuator = Convert.ToInt32(attenuator);
                    byte[] pc_transceiveAttenuator = new byte[5];
                    pc_transceiveAttenuator = IntToBCD(current_Attenuator);
                    cmd[5] = pc_transceiveAttenuator[4];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x25))
                {
                    // Reports one VFO's frequency. Byte 5 of the incoming frame picks the VFO,
                    // 0x00 for A and any other value for B. The reply repeats that selector in
                    // byte 5 and puts five BCD bytes, least significant pair first, in bytes 6 to
                    // 10.
                    byte[] cmd = new byte[5];
                    //command to change the VFO frequency
                    int current_freq;
                    byte[] cmdToSend = radio.set_VFO_A_Frequency;
                    cmdToSend[2] = 0xE0;
                    cmdToSend[3] = radio.civAddress;
                    if (command[5] == 0x00)
                    {
                        current_freq = Convert.ToInt32(MiniIcomControl.vfoAFrequency);
                        cmdToSend[5] = 0x00;
                    }
                    else
                    {
                        current_freq = Convert.ToInt32(MiniIcomControl.vfoBFrequency);
                        cmdToSend[5] = 0x01;
                    }
                    cmd = IntToBCD(current_freq);
                    cmdToSend[6] = cmd[4];
                    cmdToSend[7] = cmd[3];
                    cmdToSend[8] = cmd[2];
                    cmdToSend[9] = cmd[1];
                    cmdToSend[10] = cmd[0];

                        WriteToClient(cmdToSend, 0, cmdToSend.Length);

                    //sent twice to force the Skimmer to update frequency
                        WriteToClient(cmdToSend, 0, cmdToSend.Length);
            }
                else
                {
                    // Unrecognised six-byte frames are appended to Size-6-Errors.log in the
                    // Personal (Documents) folder, at most ten per instance. FileMode.Append
                    // creates the file if it is missing. If the open fails, the exception reaches
                    // PollingThread's catch and the counter does not rise.
                    if (size6Error < 10)
                    {

                        string myDocPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        using (FileStream fs = File.Open(myDocPath + @"\Size-6-Errors.log", FileMode.Append))
                        {
                            // Closing the writer flushes it before the using block disposes the
                            // stream.
                            StreamWriter sw = new StreamWriter(fs);
                            sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 6 error: ");
                            string bytesToString = BitConverter.ToString(command);
                            // BitConverter.ToString writes each byte as two hex digits joined by
                            // dashes. So 17 characters cover exactly six bytes, for example
                            // FE-FE-94-E0-AB-FD, and the rest of the 1000-byte buffer is cut off.
                            bytesToString = bytesToString.Substring(0, 17);
                            sw.WriteLine(bytesToString);
                            sw.Close();
                            size6Error++;
                        }
                    }
                }
            } //end size 6 commands
            else if (size == 7)
            {
                // A seven-byte frame holds a command plus one subcommand or data byte. The 0x07
                // VFO operations and a few sets are forwarded; most other pairs are queries
                // answered from cache.
                if (command[4] == (0x07) && command[5] == (0xD0)) //select VFOA
                {
                    byte[] cmd = new byte[7];
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Passed to the radio with only the addresses changed. The reply is okCommand
                    // when the back end returns "OK", otherwise badCommand.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x07) && command[5] == (0xB0)) //Exchange A B
                {
                    byte[] cmd = new byte[7];
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded first. The cached VFO A and B frequency strings are then swapped
                    // whatever the radio answered, so later frequency queries answered from cache
                    // show the exchange.
                    result = WriteToRadio(command, auxCommandSize);
                    string tempVfoAFrequency, tempVfoBFrequency;
                    tempVfoAFrequency = MiniIcomControl.vfoAFrequency;
                    tempVfoBFrequency = MiniIcomControl.vfoBFrequency;
                    MiniIcomControl.vfoAFrequency = tempVfoBFrequency;
                    MiniIcomControl.vfoBFrequency = tempVfoAFrequency;
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                      
                }
                else if (command[4] == (0x07) && command[5] == (0x00)) //AB Equal
                {
                    byte[] cmd = new byte[7];
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    result = WriteToRadio(command, auxCommandSize);
                    //wait before responding so that VFO B is not refreshed before it has actually changed
                    Thread.Sleep(300); 
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x07) && command[5] == (0x01)) //select VFOB
                {
                    byte[] cmd = new byte[7];
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    result = WriteToRadio(command, auxCommandSize);
                    // The same 300 ms pause as A=B runs before the reply, whether or not the
                    // forward succeeded.
                    Thread.Sleep(300);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x07) && command[5] == (0xB1)) //AB swap
                {
                    byte[] cmd = new byte[7];
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded to the radio, with the client told OK or NG from the back end's
                    // result.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x07) && command[5] == (0xD1)) //select VFOM
                {
                    byte[] cmd = new byte[7];
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded to the radio; the reply depends only on whether the back end
                    // returned "OK".
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x07) && command[5] == (0xA0)) //equalize VFO A=B mem contents
                {
                    byte[] cmd = new byte[7];
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded to the radio; the OK or NG reply mirrors the back-end result.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x07)) //inner Pitch control
                {
                    // Level replies put four BCD digits in bytes 6 and 7, most significant first,
                    // taken from the last two bytes of IntToBCD. A cached 128 gives 01 28. Values
                    // above 9999 lose their upper digits, and a negative value makes IntToBCD
                    // throw.
                    byte[] cmd = radio.set_PT_Inner;
                    int innerValue = MiniIcomControl.ptInnerValue;
                    byte[] temp = new byte[2];
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    temp = IntToBCD(innerValue);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x08)) //Outer Pitch Control
                {
                    // Same four-digit layout as the inner pitch reply, filled from ptOuterValue.
                    byte[] cmd = radio.set_PT_Outer;
                    int outerValue = MiniIcomControl.ptOuterValue;
                    byte[] temp = new byte[2];
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    temp = IntToBCD(outerValue);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x15) && command[5] == (0x02)) //S Meter
                {
                    // The cached S-meter value is a string and must parse as an integer. For
                    // example "120" gives 01 20 in bytes 6 and 7.
                    byte[] cmd = radio.set_S_Meter;
                    int meterValue = Convert.ToInt32( MiniIcomControl.s_Meter);
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    byte[] temp = IntToBCD(meterValue);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x25))
                {
                    byte[] cmd = new byte[5];
                    //command to change the VFO frequency
                    int current_freq;
                    // Same VFO choice and byte layout as the six-byte 0x25 query: selector in byte
                    // 5, frequency least significant pair first in bytes 6 to 10. This reply is
                    // sent once.
                    byte[] cmdToSend = radio.set_VFO_A_Frequency;
                    cmdToSend[2] = 0xE0;
                    cmdToSend[3] = radio.civAddress;
                    if (command[5] == 0x00)
                    {
                        current_freq = Convert.ToInt32(MiniIcomControl.vfoAFrequency);
                        cmdToSend[5] = 0x00;
                    }
                    else
                    {
                        current_freq = Convert.ToInt32(MiniIcomControl.vfoBFrequency);
                        cmdToSend[5] = 0x01;
                    }
                    cmd = IntToBCD(current_freq);
                    cmdToSend[6] = cmd[4];
                    cmdToSend[7] = cmd[3];
                    cmdToSend[8] = cmd[2];
                    cmdToSend[9] = cmd[1];
                    cmdToSend[10] = cmd[0];
      
                    WriteToClient(cmdToSend, 0, cmdToSend.Length);
                }
                else if (command[4] == (0x26)) //set mode and filter
                {
                    // Mode-and-filter reply. Byte 5 repeats the selector (0x00 for 0x00, 0x01
                    // otherwise), byte 6 holds the mode code, byte 7 the data-mode setting and
                    // byte 8 the filter. Ten bytes are sent. This table has no WFM or DV entry, so
                    // those modes leave byte 6 as the template had it.
                    byte[] cmd = radio.set_Mode_Filter;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (command[5] == 0x00)
                        cmd[5] = 0x00;
                    else
                        cmd[5] = 0x01;
                    switch (MiniIcomControl.mode)
                    {
                        case "LSB":
                            cmd[6] = 0x00;
                            break;
                        case "USB":
                            cmd[6] = 0x01;
                            break;
                        case "AM":
                            cmd[6] = 0x02;
                            break;
                        case "CW":
                            cmd[6] = 0x03;
                            break;
                        case "RTTY":
                            cmd[6] = 0x04;
                            break;
                        case "FM":
                            cmd[6] = 0x05;
                            break;
                        case "CW-R":
                            cmd[6] = 0x07;
                            break;
                        case "RTTY-R":
                            cmd[6] = 0x08;
                            break;
                        case "S-AM":
                            cmd[6] = 0x11;
                            break;
                        case "PSK":
                            cmd[6] = 0x12;
                            break;
                        case "PSK-R":
                            cmd[6] = 0x13;
                            break;
                    }
                    // Data-mode names "00" to "03" become the same byte values. Any other string
                    // leaves byte 7 unchanged.
                    switch(MiniIcomControl.dataModeMode)
                    {
                        case "00":
                            cmd[7] = 0x00;
                            break;
                        case "01":
                            cmd[7] = 0x01;
                            break;
                        case "02":
                            cmd[7] = 0x02;
                            break;
                        case "03":
                            cmd[7] = 0x03;
                            break;

                    }
                    switch (MiniIcomControl.filter)
                    {
                        case "01":
                            cmd[8] = 0x01;
                            break;
                        case "02":
                            cmd[8] = 0x02;
                            break;
                        case "03":
                            cmd[8] = 0x03;
                            break;
                    }
                    WriteToClient(cmd, 0, 10);
                }
                else if (command[4] == (0x1A) && command[5] == 0x06) //set dataMode Filter on and off
                {
                    // Byte 6 carries the data-mode setting and byte 7 its filter. Unlike the
                    // switch tables, an unmatched string here falls through to 0x03 instead of
                    // leaving the byte alone.
                    byte[] cmd = radio.set_Data_Mode_Filter;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (MiniIcomControl.dataModeMode == "00")
                        cmd[6] = 0x00;
                    else if (MiniIcomControl.dataModeMode == "01")
                        cmd[6] = 0x01;
                    else if (MiniIcomControl.dataModeMode == "02")
                        cmd[6] = 0x02;
                    else
                        cmd[6] = 0x03;
                    if (MiniIcomControl.dataModeFilter == "OFF")
                        cmd[7] = 0x00;
                    else if (MiniIcomControl.dataModeFilter == "01")
                        cmd[7] = 0x01;
                    else if (MiniIcomControl.dataModeFilter == "02")
                        cmd[7] = 0x02;
                    else
                        cmd[7] = 0x03;

                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1C) && command[5] == (0x00)) //Set transceiver Status TX RX
                {
                    // Only the exact string "TX" reports transmitting in byte 6; anything else,
                    // including null, reports receive.
                    byte[] cmd = radio.set_Transceiver_Status;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    string status;
                    status = MiniIcomControl.transceiverStatus;
                    if (status == "TX")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x07) && command[5] == (0xC0)) //SEND VFOA
                {
                    byte[] cmd = new byte[7];
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded; the reply is OK or NG according to the back-end result.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x07) && command[5] == (0xC1)) //SEND VFOB
                {
                    byte[] cmd = new byte[7];
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded; the reply is OK or NG according to the back-end result.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x21) && command[5] == 0x00) //Set IT frequency
                {
                    // Bytes 6 and 7 hold four BCD digits, least significant pair first, and byte 8
                    // holds the sign. For "-0.150": the minus sets byte 8 to 0x01 and is removed,
                    // the dot is stripped to "0150", and 150 encodes as 01 50, so byte 6 = 0x50
                    // and byte 7 = 0x01. The minus must be the first character, and a string that
                    // still will not parse throws.
                    byte[] cmd = radio.set_IT_Frequency;
                    string itFrq;
                    itFrq = MiniIcomControl.itFrequency;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (itFrq.Contains("-"))
                    {
                        cmd[8] = 0x01;
                        itFrq = itFrq.Remove(0, 1);
                    }
                    else
                        cmd[8] = 0x00;
                    itFrq = itFrq.Replace(".", "");
                    byte[] temp = new byte[5];
                    int itfint = Convert.ToInt32(itFrq);
                    temp = IntToBCD(itfint);
                    cmd[6] = temp[4];
                    cmd[7] = temp[3];
                    WriteToClient(cmd, 0, 10);
                }
                else if (command[4] == (0x21) && command[5] == (0x01)) //Set RIT on/off
                {
                    // Only "ON" reports RIT on; any other value reports off. Eight bytes are sent.
                    byte[] cmd = radio.set_RIT_Status;
                    string ritStatus;
                    ritStatus = MiniIcomControl.ritStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (ritStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, 8);
                }
                else if (command[4] == (0x21) && command[5] == (0x02)) //Set XIT status on/off
                {
                    // Only "ON" reports XIT on; any other value reports off. Eight bytes are sent.
                    byte[] cmd = radio.set_XIT_Status;
                    string xitStatus;
                    xitStatus = MiniIcomControl.xitStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (xitStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, 8);
                }

                else if (command[4] == (0x1C) && command[5] == (0x01)) //Tuner On/Off
                {                                  //1C 01 00  Tuner Off   1C 01 01 Tuner on
                    // The tuner is reported on only for "ON", as 0x01 in byte 6. Eight bytes are
                    // sent.
                    byte[] cmd = radio.set_Tuner_Status;
                    string tunerStatus;
                    tunerStatus = MiniIcomControl.tunerStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (tunerStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, 8);
                }
                else if (command[4] == (0x1C) && command[5] == (0x04)) //Tuner ON/TUNE
                {                                        //1C 04 00  Tuner Off   1C 04 01 Tuner on  1C 04 02 Tuner Tune
                    // Uses the tuner template and the same on/off mapping, then sets byte 5 to
                    // 0x04 so the reply matches this subcommand. Only 0x00 and 0x01 are ever
                    // reported here.
                    byte[] cmd = radio.set_Tuner_Status;
                    string tunerStatus;
                    tunerStatus = MiniIcomControl.tunerStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (tunerStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    cmd[5] = 0x04;
                    WriteToClient(cmd, 0, 8);
                }
                else if (command[4] == (0x07) && command[5] == (0xC2)) //SEND DUAL WATCH OFF-ON
                {
                    // Dual watch is reported on only when the cached status is exactly "ON".
                    byte[] cmd = radio.set_Dual_Watch;
                    string dw_status;
                    dw_status = MiniIcomControl.dualWatchStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (dw_status == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x07) && command[5] == (0xD2)) //SEND ACTIVE VFO A < -- > B
                {
                    // activeVFO "A" gives 0x00 in byte 6; any other value gives 0x01.
                    byte[] cmd = radio.set_Active_VFO;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (MiniIcomControl.activeVFO == "A")
                        cmd[6] = 0x00;
                    else
                        cmd[6] = 0x01;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x01)) //VFO A VOLUME
                {
                    // The only branch with its own try. IntToBCD throws for a negative or
                    // oversized volume, and this catch drops the reply instead of letting the
                    // exception reach PollingThread. The outcome is the same: the client gets
                    // nothing.
                    byte[] cmd = radio.set_VFO_A_Volume;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    try
                    {
                        byte[] temp = IntToBCD(MiniIcomControl.volume);
                        cmd[7] = temp[4];
                        cmd[6] = temp[3];
                        WriteToClient(cmd, 0, cmd.Length);
                    }
                    catch (Exception)
                    { }
                }
                else if (command[4] == (0x0F) && (command[5] == (0x00) || command[5] == (0x01))) //Radio SPLIT ON/OFF
                {
                    // Seven-byte 0x0F 00 or 01 turns split off or on at the radio. The six-byte
                    // 0x0F branch above is the query answered from cache.
                    byte[] cmd = radio.set_Split;
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x03)) // IFFilterWidth
                {
                    // A single BCD byte, so only the last two decimal digits of ifRawBandwidth are
                    // sent: 40 becomes 0x40 and 140 also becomes 0x40.
                    byte[] cmd = radio.set_IF_Filter_Width;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    byte[] temp = IntToBCD(MiniIcomControl.ifRawBandwidth);
                    cmd[6] = temp[4];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x0C)) //CW SPEED
                {
                    // The CW speed value is BCD-packed into four digits in bytes 6 and 7, most
                    // significant first.
                    byte[] cmd = radio.set_CW_Speed;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    byte[] temp = IntToBCD(MiniIcomControl.cwSpeed);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x09)) //CW PITCH
                {
                    // cwPitch is cached as a string and parsed before packing; a non-numeric value
                    // throws and nothing is sent.
                    byte[] cmd = radio.set_CW_Pitch;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    byte[] temp = IntToBCD(Convert.ToInt32(MiniIcomControl.cwPitch));
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
 
                else if (command[4] == (0x06)) //mode cannot accept bandwidth modifiers
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Mode set without a filter byte, passed to the radio and answered OK or NG.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x17) && command[5] == (0xFF)) //Send CW Text
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x0E) && command[5] == (0x00))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded unchanged apart from addresses, with the OK or NG reply taken from
                    // the back end.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x42)) //Repeater Tone Status
                {
                    // Repeater tone status: only "ON" reports 0x01.
                    byte[] cmd = radio.set_Repeater_Tone_Status;
                    string rpte;
                    rpte =MiniIcomControl.repeaterToneStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (rpte == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x43)) //TQSL TONE STATUS
                {
                    // Tone squelch status: only "ON" reports 0x01 in byte 6.
                    byte[] cmd = radio.set_TQSL_Status;
                    string tqsl;
                    tqsl = MiniIcomControl.tqslStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (tqsl == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1B) && command[5] == (0x00)) //  REPEATER TONE 88.5
                {
                    // Replies with a fixed 88.5 tone rather than a cached one. "88.5" loses its
                    // dot to become 885, which IntToBCD packs as …00 08 85. Bytes 6 to 8 are then
                    // 00 08 85, six digits most significant first.
                    byte[] cmd = radio.set_Repeater_Tone_Frequency;
                    string rpte = MiniIcomControl.tqslStatus;
                    string temp = "88.5";
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    temp = temp.Replace(".", "");
                    byte[] aux = new byte[5];
                    int tempInt = Convert.ToInt32(temp);
                    aux = IntToBCD(tempInt);
                    cmd[8] = aux[4];
                    cmd[7] = aux[3];
                    cmd[6] = aux[2];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1B) && command[5] == (0x01)) // TQSL TONE 88.5
                {
                    // Same fixed 88.5 reply as the repeater tone above: bytes 6 to 8 become 00 08
                    // 85.
                    byte[] cmd = radio.set_TQSL_Frequency;
                    string rpte = MiniIcomControl.tqslStatus;
                    string temp = "88.5";
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    temp = temp.Replace(".", "");
                    byte[] aux = new byte[5];
                    int tempInt = Convert.ToInt32(temp);
                    aux = IntToBCD(tempInt);
                    cmd[8] = aux[4];
                    cmd[7] = aux[3];
                    cmd[6] = aux[2];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x15) && command[5] == (0x01))
                {
                    // Built locally rather than from a radio template, with a fixed data byte of
                    // 0x00 in byte 6.
                    byte[] cmd = new byte[] { 0xfe, 0xfe, 0xe0, 0xf4, 0x15, 0x01, 0x00, 0xfd };
                    string rpte = MiniIcomControl.tqslStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x56)) // IF FILTER TYPE
                {
                    byte[] cmd = radio.set_IF_Filter_Type;
                    string filterType = MiniIcomControl.tqslStatus;   // still called TQSL but its really used for IF type
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    // Only "SOFT" gives 0x01; any other value gives 0x00.
                    if (filterType == "SOFT")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x53)) //Rx Antenna Rear Input
                {
                    // The template is sent as is, with only its addresses filled in, so its data
                    // byte is whatever the template holds.
                    byte[] cmd = radio.set_RX_Antenna_IO;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x45)) //CW MONITOR SIDETONE
                {
                    // Monitor status: only "ON" reports 0x01.
                    byte[] cmd = radio.set_Monitor_Status;
                    string monitorStatus;
                    monitorStatus = MiniIcomControl.monitorStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (monitorStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x44)) //Compression ON
                {
                    // Compression status: only "ON" reports 0x01.
                    byte[] cmd = radio.set_Compression_Status;
                    string compressionStatus;
                    compressionStatus = MiniIcomControl.compressionStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (compressionStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x22)) //Noise Blanker Status
                {
                    // Noise blanker status: only "ON" reports 0x01 in byte 6.
                    byte[] cmd = radio.set_Noise_Blanker;
                    string nb;
                    nb = MiniIcomControl.noiseBlankerStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (nb == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x40)) //Noise Reduction Status
                {
                    // Noise reduction status: only "ON" reports 0x01 in byte 6.
                    byte[] cmd = radio.set_Noise_Reduction;
                    string nr;
                    nr = MiniIcomControl.noiseReductionStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (nr == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x32)) //APF Status
                {
                    // Cached "OFF", "WIDE", "MID" and "NAR" become 0x00 to 0x03. Any other string
                    // leaves the template's byte 6.
                    byte[] cmd = radio.set_APF_Status;
                    string apf;
                    apf = MiniIcomControl.apfStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (apf == "OFF")
                        cmd[6] = 0x00;
                    else if (apf == "WIDE")
                        cmd[6] = 0x01;
                    else if (apf == "MID")
                        cmd[6] = 0x02;
                    else if (apf == "NAR")
                        cmd[6] = 0x03;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x18) && command[5] == (0x01)) // Turn OnPower Supply
                {
                    // Answers OK without contacting the radio; the result is fixed to "OK".
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    result = "OK";
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x18) && command[5] == (0x00)) //Turn Off Power Supply
                {
                    // The result is fixed to "FAILED", so this always answers with badCommand and
                    // nothing reaches the radio.
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    result = "FAILED";
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x4F)) //Twin Peak Status
                {
                    // Twin peak status: "ON" gives 0x01, anything else 0x00.
                    byte[] cmd = radio.set_Twin_Peak;
                    string twinPeakStatus;
                    twinPeakStatus = MiniIcomControl.twinPeakStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (twinPeakStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x4E)) //Digi-Sel Indirectly controls CW Autotune
                {
                    // Digi-Sel status: "ON" gives 0x01, anything else 0x00.
                    byte[] cmd = radio.set_Digi_Sel;
                    string digiSelStatus;
                    digiSelStatus = MiniIcomControl.digiSelStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (digiSelStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x47)) //Break-in setting
                {
                    byte[] cmd = radio.set_Break_In;

                    string breakInStatus;
                    breakInStatus = MiniIcomControl.breakInStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    // "OFF", "SEMI" and "FULL" become 0x00 to 0x02. Any other string leaves the
                    // template's byte 6.
                    if (breakInStatus == "OFF")
                        cmd[6] = 0x00;
                    else if (breakInStatus == "SEMI")
                        cmd[6] = 0x01;
                    else if (breakInStatus == "FULL")
                        cmd[6] = 0x02;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x58)) //TX BANDWIDTH
                {
                    // Built locally. "SSB-W" gives 0x00, "SSB-M" gives 0x01, and every other
                    // value, including null, gives 0x02.
                    byte[] cmd = new byte[] { 0xfe, 0xfe, 0x94, 0xf4, 0x16, 0x58, 0x00, 0xfd };
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    string txBandwidth = MiniIcomControl.txBandwidth;
                    if (txBandwidth == "SSB-W")
                        cmd[6] = 0x00;
                    else if (txBandwidth == "SSB-M")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x02;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x41)) //Auto Notch ON/OFF
                {
                    // Auto notch: only "ON" reports 0x01.
                    byte[] cmd = radio.set_Auto_Notch;
                    string autoNotchStatus;
                    autoNotchStatus = MiniIcomControl.autoNotchStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (autoNotchStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x48)) //Manual Notch ON/OFF
                {
                    // Manual notch: only "ON" reports 0x01.
                    byte[] cmd = radio.set_Manual_Notch;
                    string manualNotchStatus;
                    manualNotchStatus = MiniIcomControl.manualNotchStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (manualNotchStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x57)) //Manual Notch Width
                {
                    // "WIDE", "MID" and "NAR" become 0x00 to 0x02. Unlike the APF table there is
                    // no "OFF" entry, and an unmatched string leaves byte 6 as the template has
                    // it.
                    byte[] cmd = radio.set_Manual_Notch_Width;
                    string manualNotchWidth;
                    manualNotchWidth = MiniIcomControl.manualNotchWidth;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (manualNotchWidth == "WIDE")
                        cmd[6] = 0x00;
                    else if (manualNotchWidth == "MID")
                        cmd[6] = 0x01;
                    else if (manualNotchWidth == "NAR")
                        cmd[6] = 0x02;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x12)) //AGC Time Constant
                {
                    // "FAST", "MID" and "SLOW" become 0x01 to 0x03. Any other string leaves the
                    // template's byte.
                    byte[] cmd = radio.set_AGC;
                    string agc;
                    agc = MiniIcomControl.agc;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (agc == "FAST")
                        cmd[6] = 0x01;
                    else if (agc == "MID")
                        cmd[6] = 0x02;
                    else if (agc == "SLOW")
                        cmd[6] = 0x03;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x04)) //Bandwidth Width
                {
                    // Built locally with a fixed width byte of 0x10; no cached value is consulted.
                    byte[] cmd = new byte[] { 0xfe, 0xfe, 0x94, 0xf4, 0x1a, 0x04, 0x10, 0xfd };
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x02)) //Pre Amp
                {
                    // "OFF", "1" and "2" become 0x00 to 0x02. An unmatched value leaves byte 6
                    // unchanged.
                    byte[] cmd = radio.set_Preamp;
                    string preAmp;
                    preAmp = MiniIcomControl.preAmpStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (preAmp == "OFF")
                        cmd[6] = 0x00;
                    else if (preAmp == "1")
                        cmd[6] = 0x01;
                    else if (preAmp == "2")
                        cmd[6] = 0x02;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x65)) //IP+ ON/OFF
                {
                    // IP+ status: only "ON" reports 0x01.
                    byte[] cmd = radio.set_IP_Status;
                    string ipStatus;
                    ipStatus = MiniIcomControl.ipStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (ipStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x07)) //IP+ ON/OFF
                {
                    // Same IP+ reply as the 0x16 0x65 branch, reached through 0x1A 0x07.
                    byte[] cmd = radio.set_IP_Status;
                    string ipStatus;
                    ipStatus = MiniIcomControl.ipStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (ipStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x0A)) //RF Power
                {
                    // Four BCD digits of the cached RF power in bytes 6 and 7, most significant
                    // first; 255 gives 02 55.
                    byte[] cmd = radio.set_RF_Power;
                    int rf_Power;
                    rf_Power = MiniIcomControl.rfPower;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    byte[] temp = IntToBCD(rf_Power);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x03)) //Squelch Level
                {
                    // Squelch uses the same four-digit layout; a cached 0 gives 00 00.
                    byte[] cmd = radio.set_Squelch;
                    int squelchLevel;
                    squelchLevel = MiniIcomControl.squelchLevel;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    byte[] temp = IntToBCD(squelchLevel);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x02)) //RF Gain
                {
                    // RF gain in four BCD digits; 128 gives 01 28.
                    byte[] cmd = radio.set_RFGain;
                    int rfGain;
                    rfGain = MiniIcomControl.rfGain;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    byte[] temp = IntToBCD(rfGain);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x0D)) //Notch Filter Level 0000 to 0255
                {
                    byte[] cmd = radio.set_Manual_Notch_Level;
                    int manualNotchLevel;
                    manualNotchLevel = MiniIcomControl.manualNotchLevel;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    byte[] temp = IntToBCD(manualNotchLevel);
                    // Same two-byte BCD layout as the other levels: byte 6 holds the upper pair
                    // and byte 7 the lower.
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x0F)) //TX Level
                {
                    // Built locally with a single level byte fixed at 0x00, so the frame is eight
                    // bytes, not the nine of a two-byte level.
                    byte[] cmd = new byte[]{0xfe, 0xfe, 0x94, 0xf4, 0x14, 0x0f, 0x00, 0xfd};
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x06)) //NR Level
                {
                    // NR level as four BCD digits in bytes 6 and 7.
                    byte[] cmd = radio.set_Noise_Reduction_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int noiseReductionLevel = MiniIcomControl.noiseReductionLevel;
                    byte[] temp = IntToBCD(noiseReductionLevel);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x12)) //Noise Blanker Level
                {
                    // NB level as four BCD digits in bytes 6 and 7.
                    byte[] cmd = radio.set_Noise_Blanker_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int noiseBlankerLevel = MiniIcomControl.noiseBlankerLevel;
                    byte[] temp = IntToBCD(noiseBlankerLevel);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x15)) //Monitor Level
                {
                    // Monitor level as four BCD digits in bytes 6 and 7.
                    byte[] cmd = radio.set_Monitor_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int monitorLevel = MiniIcomControl.monitorLevel;
                    byte[] temp = IntToBCD(monitorLevel);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x0E)) //Compression Level
                {
                    // Compression level as four BCD digits in bytes 6 and 7.
                    byte[] cmd = radio.set_Compression_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int compressionLevel = MiniIcomControl.compressionLevel;
                    byte[] temp = IntToBCD(compressionLevel);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x15) && command[5] == (0x15)) //VDD Meter
                {
                    // The VDD meter reading is sent as four BCD digits; a cached 13 gives 00 13.
                    byte[] cmd = radio.set_VDD_Meter;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int vddMeter = MiniIcomControl.vddMeter;
                    byte[] temp = IntToBCD(vddMeter);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x15) && command[5] == (0x16)) //ID Meter
                {
                    // The ID meter reading is sent as four BCD digits in bytes 6 and 7.
                    byte[] cmd = radio.set_ID_Meter;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int idMeter = MiniIcomControl.idMeter;
                    byte[] temp = IntToBCD(idMeter);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x15) && command[5] == (0x07)) //OVERFL0W
                {
                    byte[] cmd = radio.set_Overflow_Status;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    string overflowStatus = MiniIcomControl.overflowStatus;
                    // Only "ON" reports overflow, as 0x01 in byte 6.
                    if (overflowStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x46)) //VOX ON/OFF
                {
                    // VOX status: only "ON" reports 0x01.
                    byte[] cmd = radio.set_VOX_Status;
                    string voxStatus;
                    voxStatus = MiniIcomControl.voxStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (voxStatus == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x14)) //DRIVE GAIN
                {
                    // Drive gain as four BCD digits in bytes 6 and 7.
                    byte[] cmd = radio.set_Drive_Gain;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int driveGain = MiniIcomControl.driveGain;
                    byte[] temp = IntToBCD(driveGain);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x27) && command[5] == (0x14)) //Center Freq
                {
                    byte[] cmd = radio.set_Scope_CF_Mode;
                    string voxStatus = MiniIcomControl.voxStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    // Bytes 6 and 7 are fixed at 0x00 and 0x00 here; the cached VOX status read
                    // just above does not enter the reply.
                    cmd[6] = 00;
                    cmd[7] = 00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x27) && command[5] == (0x16)) //Edge Freq
                {
                    byte[] cmd = radio.set_Scope_Edge;
                    string voxStatus = MiniIcomControl.voxStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    // Fixed bytes 0x00 and 0x01 in positions 6 and 7.
                    cmd[6] = 00;
                    cmd[7] = 01;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x27) && command[5] == (0x17)) //Scope Hold
                {
                    byte[] cmd = radio.set_Scope_Hold;
                    string voxStatus = MiniIcomControl.voxStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    // Fixed bytes 0x00 and 0x01 in positions 6 and 7, independent of any cached
                    // value.
                    cmd[6] = 00;
                    cmd[7] = 01;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x50)) //Dial Lock
                {
                    byte[] cmd = radio.set_Dial_Lock;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    string dialLock =MiniIcomControl.dialLock;
                    // Dial lock reported on only for "ON".
                    if (dialLock == "ON")
                        cmd[6] = 0x01;
                    else
                        cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x05)) //dsp apf position
                {
                    // The APF position is packed as four BCD digits in bytes 6 and 7, most
                    // significant first.
                    byte[] cmd = radio.set_APF_Position;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int apfPosition = MiniIcomControl.apfPosition;
                    byte[] temp = IntToBCD(apfPosition);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x16)) //vox gain
                {
                    // VOX gain as four BCD digits in bytes 6 and 7.
                    byte[] cmd = radio.set_VOX_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int voxGain = MiniIcomControl.voxGain;
                    byte[] temp = IntToBCD(voxGain);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x17)) // anti vox gain
                {
                    // Anti-VOX gain as four BCD digits in bytes 6 and 7.
                    byte[] cmd = radio.set_Anti_VOX_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int antivoxGain = MiniIcomControl.antivoxGain;
                    byte[] temp = IntToBCD(antivoxGain);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x0B)) // Mic Gain
                {
                    // Mic gain as four BCD digits in bytes 6 and 7.
                    byte[] cmd = radio.set_Mic_Gain;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int micGain = MiniIcomControl.micGain;
                    byte[] temp = IntToBCD(micGain);
                    cmd[7] = temp[4];
                    cmd[6] = temp[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x11)) //Attenuator set
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Seven-byte 0x11 carries an attenuator value and is forwarded. The six-byte
                    // 0x11 branch is the query answered from cache.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }

                else if (command[4] == (0x19) && (command[5] == 0x00)) //Transceiver ID request, no response
                {
                }
                else if (command[4] == (0x1C) && command[5] == (0x03)) //Transmit Frequency
                {
                    byte[] cmd = new byte[5];
                    int current_freq;
                    // Reports the cached transmit frequency. The selector position, byte 5, keeps
                    // the template's value, and bytes 6 to 10 carry BCD least significant pair
                    // first, as in the 0x25 reply.
                    byte[] cmdToSend = radio.set_Transmit_Frequency;
                    cmdToSend[2] = 0xE0;
                    cmdToSend[3] = radio.civAddress;
                    current_freq = Convert.ToInt32(MiniIcomControl.transmitFrequency);
                    cmd = IntToBCD(current_freq);
                    cmdToSend[6] = cmd[4];
                    cmdToSend[7] = cmd[3];
                    cmdToSend[8] = cmd[2];
                    cmdToSend[9] = cmd[1];
                    cmdToSend[10] = cmd[0];
                    WriteToClient(cmdToSend, 0, cmdToSend.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x5A)) //Satellite Mode
                {
                    byte[] cmd = radio.set_Satellite_Mode;
                    string satStatus;
                    satStatus = MiniIcomControl.satStatus;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    // "OFF" gives 0x00 and "ON" gives 0x01. Any other string leaves byte 6 as the
                    // template had it.
                    if (satStatus == "OFF")
                        cmd[6] = 0x00;
                    else if (satStatus == "ON")
                        cmd[6] = 0x01;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x4C))
                {
                    byte[] cmd = radio.set_Satellite_Mode;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    // Reuses the satellite-mode template but rewrites command bytes 4 and 5 to
                    // 0x16 0x4C, so the reply names this subcommand, with a fixed 0x00 value.
                    cmd[4] = 0x16;
                    cmd[5] = 0x4C;
                    cmd[6] = 0x00;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x12) && command[5] == (0x00)) //Antenna select
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Seven-byte 0x12 0x00 is an antenna selection and is forwarded. The six-byte
                    // 0x12 branch answers from cache instead.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x12) && command[5] == (0x01)) //Antenna select
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Antenna selection 0x01, forwarded with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x12) && command[5] == (0x02)) //Antenna select
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Antenna selection 0x02, forwarded with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x12) && command[5] == (0x03)) //Antenna select
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Antenna selection 0x03, forwarded with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else
                {
                    if (size7Error < 10)
                    {

                        string myDocPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        using (FileStream fs = File.Open(myDocPath + @"\Size-7-Errors.log", FileMode.Append))
                        {
                            StreamWriter sw = new StreamWriter(fs);
                            sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 7 error: ");
                            string bytesToString = BitConverter.ToString(command);
                            // Each byte takes three characters in the dashed string, so 21
                            // characters are the seven bytes plus the dash after the seventh. The
                            // longer lengths below use the same size × 3 rule.
                            bytesToString = bytesToString.Substring(0, 21);
                            sw.WriteLine(bytesToString);
                            sw.Close();
                            size7Error++;
                        }
                    }
                }

            } //end size 7 commands
            else if (size == 8)
            {
                // Eight-byte frames carry one or two bytes after the command. Nearly every branch
                // forwards the frame and reports the back end's result; two scope branches are
                // acknowledged locally.
                if (command[4] == (0x06)) //set mode
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Mode and filter set, passed to the radio as received apart from addresses.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x42)) //Repeater Tone
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // The eight-byte form carries the on/off value, so it goes to the radio. The
                    // seven-byte 0x16 0x42 above is the query answered from cache.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x04))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded to the radio with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x03))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // IF filter width set. The seven-byte 0x1A 0x03 is the matching query.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1C) && command[5] == (0x00))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Sets transmit or receive at the radio. The seven-byte form only reports the
                    // cached transceiverStatus.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1C) && command[5] == (0x02))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded to the radio, and the back end's result decides OK or NG.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x27) && command[5] == (0x11))
                { //Scope Single/Dual
                    // Acknowledged without anything being sent to the radio.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x07) && command[5] == (0xC2)) 
                { //SEND DUAL WATCH OFF-ON
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Dual watch set. The seven-byte 0x07 0xC2 above only reports the cached
                    // state.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == 0x16 && command[5] == 0x5E)
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded to the radio with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == 0x16 && command[5] == 0x46) //VOX
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // VOX on or off goes to the radio; the seven-byte 0x16 0x46 is the query.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == 0x21 && command[5] == 0x01) //RIT
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // RIT on or off goes to the radio; the seven-byte 0x21 0x01 is the query.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == 0x21 && command[5] == 0x02) //XIT
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // XIT on or off goes to the radio; the seven-byte 0x21 0x02 is the query.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x07) && command[5] == (0xD2)) //SEND ACTIVE VFO A < -- > B
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Active VFO set, forwarded. The seven-byte form answers from activeVFO.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x40)) //Noise Reduction
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Noise reduction on or off, forwarded with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x01)) //SEND VFO A VOLUME
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded; the nine-byte 0x14 0x01 branch below handles the two-byte level
                    // form.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x0A)) //RF Power
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded; a nine-byte RF power frame goes through the size-9 branch
                    // instead.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x02))) //RF GAIN
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded; the size-9 branch takes the two-byte level form.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == 0x14 && (command[5] == (0x03))) //SQUELCH LEVEL
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Squelch set forwarded; the nine-byte form is handled further down.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }

                else if (command[4] == (0x14) && command[5] == (0x06)) //NR LEVEL
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // NR level set forwarded with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x12)) //NB LEVEL
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // NB level set forwarded with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && (command[5] == (0x22))) //Noise Blanker
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Noise blanker on or off, forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x07)) //sets dsp pbs inner
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Inner passband set forwarded; the seven-byte 0x14 0x07 answers from
                    // ptInnerValue.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x08)) //sets dsp pbs outer
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Outer passband set forwarded; the seven-byte form answers from ptOuterValue.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x15)) //Monitor Level
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Monitor level set forwarded with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x0d))) //Manual Notch
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Manual notch level set forwarded with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x41)) //Auto Notch
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Auto notch on or off, forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x16)) //VOX gain
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // VOX gain set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x17)) //Anti VOX gain
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Anti-VOX gain set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x0b)) //Mic Gain
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Mic gain set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && (command[5] == (0x44))) //Compression
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Compression on or off, forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && (command[5] == (0x4E))) //Digi-Sel
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Digi-Sel on or off, forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && (command[5] == (0x45))) //Monitor
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Monitor on or off, forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && (command[5] == (0x02))) //Pre Amp
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Preamp setting forwarded; the seven-byte 0x16 0x02 is the query.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x48)) //Manual Notch
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Manual notch on or off, forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x50)) //Dial Lock
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Dial lock on or off, forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x12)) //AGC
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // AGC setting forwarded; the seven-byte form answers from the cached agc
                    // string.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1C) && command[5] == (0x01)) //Tuner
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Tuner on or off, forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x06)) //DataMode
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Data mode set forwarded; the seven-byte 0x1A 0x06 answers from cache.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x4F)) //Twin Peak
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Twin peak on or off, forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x04)) //Bandwidth
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Bandwidth set forwarded; the seven-byte 0x1A 0x04 returns a fixed value
                    // instead.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x27) && command[5] == (0x10))
                { //Scope
                    // Acknowledged without contacting the radio.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x0E))) //Compression Level
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Compression level set forwarded with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x12)) //Antenna
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Any eight-byte 0x12 frame is forwarded, whatever its subcommand.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x16) && command[5] == (0x5A)) //Satellite Mode
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Satellite mode on or off, forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x28))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Any eight-byte 0x28 frame is forwarded with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x26)) //set mode and filter
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Mode-and-filter set forwarded; the seven-byte 0x26 builds a reply from
                    // cache.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else
                {
                    if (size8Error < 10)
                    {
                        // Unlike the other lengths, the eight-byte log is written only while the
                        // port reports itself open.
                        if (port.IsOpen)
                        {

                            string myDocPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            using (FileStream fs = File.Open(myDocPath + @"\Size-8-Errors.log", FileMode.Append))
                            {
                                StreamWriter sw = new StreamWriter(fs);
                                sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 8 error: ");
                                string bytesToString = BitConverter.ToString(command);
                                // 24 characters, three per byte, cover the eight bytes plus a
                                // trailing dash.
                                bytesToString = bytesToString.Substring(0, 24);
                                sw.WriteLine(bytesToString);
                                sw.Close();
                                size8Error++;
                            }
                        }
                    }

                }
            } //end size 8 commands
            else if (size == 9)
            {
                // Nine-byte frames include two-byte BCD level sets, which are forwarded, and 0x1A
                // 0x05 reads in which bytes 6 and 7 name a menu item. Several item numbers lead to
                // the same cached value and reply template.
                if (command[4] == (0x26)) //set mode and filter
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Mode-and-filter set of this length, forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1b) && command[5] == (0x00)) //SETS REPEATER TONE FREQUENCY
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Tone frequency set forwarded. The seven-byte 0x1B 0x00 answers with the
                    // fixed 88.5 value instead.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x0E))) //Compression Level
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Compression level set forwarded with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x0C))) //CW SPEED
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // CW speed set forwarded; the seven-byte 0x14 0x0C answers from the cached
                    // cwSpeed.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x07))) //PBS inner
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Inner passband set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x08))) //PBS outer
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Outer passband set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x06)) //DataMode
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Data mode set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x02) && command[7] == (0x94))
                {   //APF type
                    // Menu item 0x02 0x94 reply: "SHARP" puts 0x00 in byte 8 and "SOFT" puts 0x01.
                    // Any other string leaves the template's byte.
                    byte[] cmd = radio.set_APF_Type;
                    string temp;
                    temp = MiniIcomControl.apfType;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (temp == "SHARP")
                        cmd[8] = 0x00;
                    else if (temp == "SOFT")
                        cmd[8] = 0x01;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x41))
                {    //APF type
                    // Item 0x01 0x41 gets the same APF type reply as item 0x02 0x94.
                    byte[] cmd = radio.set_APF_Type;
                    string temp;
                    temp = MiniIcomControl.apfType;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    if (temp == "SHARP")
                        cmd[8] = 0x00;
                    else if (temp == "SOFT")
                        cmd[8] = 0x01;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x91))
                {
                    // Address bytes 2 and 3 are rewritten before sending.
                    byte[] cmd = new byte[] {0xfe, 0xfe, 0x94, 0xe0, 0x1a, 0x05, 0x00, 0x91, 0x04, 0xfd};
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x41))
                {
                    byte[] cmd = new byte[] { 0xfe, 0xfe, 0x94, 0x1a, 0x05, 0x00, 0x41, 0x00, 0xfd };
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x42))
                {    //filter Select
                    byte[] cmd = new byte[] { 0xfe, 0xfe, 0x94, 0x1a, 0x05, 0x00, 0x42, 0x00, 0xfd };
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x44))
                {
                    byte[] cmd = new byte[] { 0xfe, 0xfe, 0x94, 0x1a, 0x05, 0x00, 0x44, 0x00, 0xfd };
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x02) && command[7] == (0x90))
                {   //noise blanker depth
                    // One BCD byte at position 8 holds the last two digits of the cached depth: 7
                    // gives 0x07 and 10 gives 0x10.
                    byte[] cmd = radio.set_Noise_Depth_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int noiseBlankerDepthLevel = MiniIcomControl.noiseBlankerDepthLevel;
                    byte[] cmd_level = IntToBCD(noiseBlankerDepthLevel);
                    cmd[8] = cmd_level[4];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x03) && command[7] == (0x11))
                {    //noise blanker depth
                    // Item 0x03 0x11 shares the depth reply of item 0x02 0x90.
                    byte[] cmd = radio.set_Noise_Depth_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int noiseBlankerDepthLevel = MiniIcomControl.noiseBlankerDepthLevel;
                    byte[] cmd_level = IntToBCD(noiseBlankerDepthLevel);
                    cmd[8] = cmd_level[4];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x89))
                {        //noise blanker depth
                    // Item 0x01 0x89 shares the same one-byte BCD depth reply.
                    byte[] cmd = radio.set_Noise_Depth_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int noiseBlankerDepthLevel = MiniIcomControl.noiseBlankerDepthLevel;
                    byte[] cmd_level = IntToBCD(noiseBlankerDepthLevel);
                    cmd[8] = cmd_level[4];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x02) && command[7] == (0x91))
                {   //noise blanker width
                    // Two BCD bytes in positions 8 and 9, most significant first: a cached 255
                    // gives 02 55.
                    byte[] cmd = radio.set_Noise_Width_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int noiseBlankerWidthLevel = MiniIcomControl.noiseBlankerWidthLevel;
                    byte[] cmd_level = IntToBCD(noiseBlankerWidthLevel);
                    cmd[9] = cmd_level[4];
                    cmd[8] = cmd_level[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x03) && command[7] == (0x12))
                {   //noise blanker width
                    // Item 0x03 0x12 shares the two-byte width reply.
                    byte[] cmd =radio.set_Noise_Width_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int noiseBlankerWidthLevel = MiniIcomControl.noiseBlankerWidthLevel;
                    byte[] cmd_level = IntToBCD(noiseBlankerWidthLevel);
                    cmd[9] = cmd_level[4];
                    cmd[8] = cmd_level[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x90))
                {   //noise blanker width
                    // Item 0x01 0x90 shares the two-byte width reply.
                    byte[] cmd = radio.set_Noise_Width_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    int noiseBlankerWidthLevel = MiniIcomControl.noiseBlankerWidthLevel;
                    byte[] cmd_level = IntToBCD(noiseBlankerWidthLevel);
                    cmd[9] = cmd_level[4];
                    cmd[8] = cmd_level[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x53))
                {
                    // Fixed reply whose data byte 8 is 0x00.
                    byte[] cmd = new byte[]{0xfe, 0xfe, 0x94, 0xe0, 0x1a, 0x05, 0x01, 0x53, 0x00, 0xfd};
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x71))
                {
                    // Fixed reply whose data byte 8 is 0x00.
                    byte[] cmd = new byte[] { 0xfe, 0xfe, 0x94, 0xe0, 0x1a, 0x05, 0x01, 0x71, 0x00, 0xfd };
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    WriteToClient(cmd, 0, cmd.Length);
                }                
                else if (command[4] == (0x14) && command[5] == (0x02)) //RF Gain
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // RF gain set forwarded as a two-byte BCD level.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && command[5] == (0x03)) //Squelch Level
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Squelch set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x0A))) //RF Power
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // RF power set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x0D))) //Manual Notch
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Manual notch level set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x01))) //Volume
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Volume set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x06))) //NR Level
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // NR level set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x12))) //NB Level
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // NB level set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x15))) //Monitor Level
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Monitor level set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x16))) //VOX gain
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // VOX gain set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x17))) //Anti VOX gain
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Anti-VOX gain set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x14) && (command[5] == (0x0B))) //Mic Gain
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Mic gain set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x02) && command[7] == (0x93))
                {   //VOX voice delay
                    // "OFF", "SHORT", "MID" and "LONG" become 0x00 to 0x03 in byte 8. Any other
                    // string leaves the template's value.
                    byte[] cmd = radio.set_VOX_Voice_Delay;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    string voxVoiceDelay = MiniIcomControl.voxVoiceDelay;
                    if (voxVoiceDelay == "OFF")
                        cmd[8] = 0x00;
                    else if (voxVoiceDelay == "SHORT")
                        cmd[8] = 0x01;
                    else if (voxVoiceDelay == "MID")
                        cmd[8] = 0x02;
                    else if (voxVoiceDelay == "LONG")
                        cmd[8] = 0x03;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x03) && command[7] == (0x10))
                {   //VOX voice delay
                    // Item 0x03 0x10 returns the same VOX delay reply.
                    byte[] cmd = radio.set_VOX_Voice_Delay;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    string voxVoiceDelay = MiniIcomControl.voxVoiceDelay;
                    if (voxVoiceDelay == "OFF")
                        cmd[8] = 0x00;
                    else if (voxVoiceDelay == "SHORT")
                        cmd[8] = 0x01;
                    else if (voxVoiceDelay == "MID")
                        cmd[8] = 0x02;
                    else if (voxVoiceDelay == "LONG")
                        cmd[8] = 0x03;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x91))
                {   //VOX voice delay
                    // Item 0x01 0x91 returns the same VOX delay reply.
                    byte[] cmd = radio.set_VOX_Voice_Delay;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    string voxVoiceDelay = MiniIcomControl.voxVoiceDelay;
                    if (voxVoiceDelay == "OFF")
                        cmd[8] = 0x00;
                    else if (voxVoiceDelay == "SHORT")
                        cmd[8] = 0x01;
                    else if (voxVoiceDelay == "MID")
                        cmd[8] = 0x02;
                    else if (voxVoiceDelay == "LONG")
                        cmd[8] = 0x03;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x70))
                {   //noise blanker depth
                    byte[] cmd = radio.set_Noise_Depth_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    // In BCD, as with the other depth and width replies.
                    cmd[8] = IntToBCD(MiniIcomControl.noiseBlankerDepthLevel)[4];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x59))
                {   //noise blanker depth
                    // Item 0x01 0x59 shares the one-byte depth reply.
                    byte[] cmd = radio.set_Noise_Depth_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    cmd[8] = IntToBCD(MiniIcomControl.noiseBlankerDepthLevel)[4];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x60))
                {   //noise blanker width
                    // Item 0x01 0x60 uses the two-byte width layout in bytes 8 and 9.
                    byte[] cmd = radio.set_Noise_Width_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    byte[] cmd_level = IntToBCD(MiniIcomControl.noiseBlankerWidthLevel);
                    cmd[9] = cmd_level[4];
                    cmd[8] = cmd_level[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x85))
                {   //noise blanker depth
                    // Item 0x01 0x85 shares the one-byte depth reply.
                    byte[] cmd = radio.set_Noise_Depth_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    cmd[8] = IntToBCD(MiniIcomControl.noiseBlankerDepthLevel)[4];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x86))
                {   //noise blanker width
                    // Item 0x01 0x86 uses the two-byte width layout.
                    byte[] cmd = radio.set_Noise_Width_Level;
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    byte[] cmd_level = IntToBCD(MiniIcomControl.noiseBlankerWidthLevel);
                    cmd[9] = cmd_level[4];
                    cmd[8] = cmd_level[3];
                    WriteToClient(cmd, 0, cmd.Length);
                }
                 else
                {
                    if(size9Error < 10)
                    {

                        string myDocPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        using (FileStream fs = File.Open(myDocPath + @"\Size-9-Errors.log", FileMode.Append))
                        {
                            StreamWriter sw = new StreamWriter(fs);
                            sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 9 error: ");
                            string bytesToString = BitConverter.ToString(command);
                            // 27 characters, three per byte, cover the nine bytes.
                            bytesToString = bytesToString.Substring(0, 27);
                            sw.WriteLine(bytesToString);
                            sw.Close();
                            size9Error++;
                        }
                    }
                }

            }
            else if (size == 10)
            {
                // Ten-byte frames are mostly 0x1A 0x05 menu-item sets carrying data. Some are
                // forwarded, some are acknowledged without reaching the radio, and two APF items
                // are answered from cache.
                if (command[4] == (0x26)) //set mode and filter
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Mode-and-filter set of ten bytes, forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x12))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Menu-item set forwarded; the back end's "OK" decides the reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x70))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Menu-item set forwarded with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x71))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Menu-item set forwarded with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x02))
                {
                    // Acknowledged locally; the radio never sees this item.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x92))
                {
                    // Acknowledged locally without forwarding.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x97))
                {
                    // Acknowledged locally without forwarding.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x62))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded to the radio with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x61))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded to the radio with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x69))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded to the radio with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x91))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Ten-byte item 0x00 0x91 carries a value and is forwarded. The nine-byte item
                    // answers with a fixed frame.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x02) && command[7] == (0x90))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Depth set for item 0x02 0x90, forwarded; the nine-byte form answers from
                    // noiseBlankerDepthLevel.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x02) && command[7] == (0x91))
                {    //set processing width
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x02) && command[7] == (0x93))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // VOX delay set forwarded; the nine-byte 0x02 0x93 reports the cached delay.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x03) && command[7] == (0x09))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded to the radio with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x02) && command[7] == (0x95))
                {    //APF level
                    byte[] cmd = radio.set_APF_Level;
                    int ApfLevel = MiniIcomControl.apfLevel;
                    // A binary byte, as IcomBackEnd.Get_APF_Level reads it from the radio.
                    cmd[8] = Convert.ToByte(ApfLevel);
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x25))
                {    //APF level
                    // Item 0x00 0x25 returns the same binary APF level reply as item 0x02 0x95.
                    byte[] cmd = radio.set_APF_Level;
                    int ApfLevel = MiniIcomControl.apfLevel;
                    cmd[8] = Convert.ToByte(ApfLevel);
                    cmd[2] = 0xE0;
                    cmd[3] = radio.civAddress;
                    WriteToClient(cmd, 0, cmd.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x71))
                {
                    // Acknowledged locally without reaching the radio.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x53))
                {
                    // Acknowledged locally without reaching the radio.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x16))
                {
                    // Acknowledged locally without reaching the radio.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x75))
                {
                    // Acknowledged locally without reaching the radio.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x58))
                {
                    // Acknowledged locally without reaching the radio.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x30))
                {
                    // Acknowledged locally without reaching the radio.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x55))
                {
                    // Acknowledged locally without reaching the radio.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x01) && command[7] == (0x40))
                {
                    // Acknowledged locally without reaching the radio.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x98))
                {
                    // Acknowledged locally without reaching the radio.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x89))
                {
                    // Acknowledged locally without reaching the radio.
                    WriteToClient(okCommand, 0, okCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x95))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded to the radio with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x00) && command[7] == (0x96))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded to the radio with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && command[5] == (0x05) && command[6] == (0x03) && command[7] == (0x57))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Forwarded to the radio with an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else
                {
                    if (size10Error < 10)
                    {
                        string myDocPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        using (FileStream fs = File.Open(myDocPath + @"\Size-10-Errors.log", FileMode.Append))
                        {
                            StreamWriter sw = new StreamWriter(fs);
                            sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 10 error: ");
                            string bytesToString = BitConverter.ToString(command);
                            // 30 characters cover the ten bytes.
                            bytesToString = bytesToString.Substring(0, 30);
                            sw.WriteLine(bytesToString);
                            sw.Close();
                            size10Error++;
                        }
                    }
                }
            }
            else if (size == 11)
            {
                if (command[4] == (0x00))
                {    //all freq commands are sent as BCD with least significant byte first, no reply to the client
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // PollingThread also skips the echo for command 0x00, so this frame draws no
                    // bytes back at all, whatever the radio answers.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                    { }
                    else
                    { }
                }
                else if (command[4] == (0x05))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // The 0x05 frequency set carries the same five BCD bytes as 0x00, but here the
                    // client does get an OK or NG reply.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && (command[5] == (0x05)) && (command[6] == (0x02)) && command[7] == (0x91))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Eleven-byte menu-item set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && (command[5] == (0x05)) && (command[6] == (0x03)) && command[7] == (0x58))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Eleven-byte menu-item set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else if (command[4] == (0x1A) && (command[5] == (0x05)) && (command[6] == (0x03)) && command[7] == (0x56))
                {
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    // Eleven-byte menu-item set forwarded.
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);
                }
                else
                {
                    if (size11Error < 10)
                    {

                        string myDocPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        using (FileStream fs = File.Open(myDocPath + @"\Size-11-Errors.log", FileMode.Append))
                        {
                            StreamWriter sw = new StreamWriter(fs);
                            sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 11 error: ");
                            string bytesToString = BitConverter.ToString(command);
                            // 33 characters cover the eleven bytes.
                            bytesToString = bytesToString.Substring(0, 33);
                            sw.WriteLine(bytesToString);
                            sw.Close();
                            size11Error++;
                        }
                    }
                }
            }
            else if (size == 12)
            {
                if (command[4] == (0x25))
                { // if SkimmerServer is VFO B, set radio to VFO B before sending frequency command
                    // Byte 5 selects the VFO. When the CW Skimmer option is "ON", forcing it to
                    // 0x01 sends the change to VFO B whatever the client asked for, and the
                    // forwarded frame carries the changed byte.
                    if (cw_skimmer_qsyVFOB == "ON")
                        command[5] = 0x01;
                    int auxCommandSize;
                    string result;
                    auxCommandSize = Convert.ToInt32(size);
                    result = WriteToRadio(command, auxCommandSize);
                    if (result == "OK")
                        WriteToClient(okCommand, 0, okCommand.Length);
                    else
                        WriteToClient(badCommand, 0, badCommand.Length);

                }
                else
                {
                    if (size12Error < 10)
                    {
                        string myDocPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        using (FileStream fs = File.Open(myDocPath + @"\Size-12-Errors.log", FileMode.Append))
                        {
                            StreamWriter sw = new StreamWriter(fs);
                            sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size 12 error: ");
                            string bytesToString = BitConverter.ToString(command);
                            bytesToString = bytesToString.Substring(0, 36);
                            // 36 characters cover the twelve bytes.
                            sw.WriteLine(bytesToString);
                            sw.Close();
                            size12Error++;
                        }
                    }
                }
            }
            else
            {   //if commands larger than 12
                // Every other length, including frames under six bytes and over twelve, is
                // answered OK before any logging. The reply goes out even when logging is skipped.
                WriteToClient(okCommand, 0, okCommand.Length);

                if (sizeLargerThan12 < 10)
                {
                    // Frames with 0xFE in byte 4 are acknowledged but never logged.
                    if (command[4] != 0xfe)
                    {
                        string myDocPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        using (FileStream fs = File.Open(myDocPath + @"\Size-Over-12-Errors.log", FileMode.Append))
                        {
                            StreamWriter sw = new StreamWriter(fs);
                            sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Command size Over 12 error: ");
                            string bytesToString = BitConverter.ToString(command);
                            // 36 characters hold only the first twelve bytes of a longer frame.
                            bytesToString = bytesToString.Substring(0, 36);
                            sw.WriteLine(bytesToString);
                            sw.Close();
                            sizeLargerThan12++;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Packs a non-negative integer into ten decimal digits, two per byte, most significant
        /// first, always as five bytes. Each par_ value is one digit, found by subtracting the
        /// digits already taken and dividing by that digit's place value. For example 14,074,000
        /// has digits 0014074000 and gives 00 14 07 40 00. Callers reverse the bytes for
        /// frequencies and take the last one or two bytes for levels.
        /// </summary>
        private static byte[] IntToBCD(int input)
        {
            // Values above 2,000,000,000 or below zero throw ArgumentOutOfRangeException. With
            // that bound the leading digit is at most 2, and every product and sum below stays
            // within int.
            if (input > 2000000000 || input < 0) throw new ArgumentOutOfRangeException("input");
            int par_a = input / 1000000000;
            int par_b = (input - (par_a * 1000000000)) / 100000000;
            int par_c = (input - ((par_a * 1000000000) + (par_b * 100000000))) / 10000000;
            int par_d = (input - ((par_a * 1000000000) + (par_b * 100000000) + (par_c * 10000000))) / 1000000;
            int par_e = (input - ((par_a * 1000000000) + (par_b * 100000000) + (par_c * 10000000) + (par_d * 1000000))) / 100000;
            int par_f = (input - ((par_a * 1000000000) + (par_b * 100000000) + (par_c * 10000000) + (par_d * 1000000) + (par_e * 100000))) / 10000;
            int par_g = (input - ((par_a * 1000000000) + (par_b * 100000000) + (par_c * 10000000) + (par_d * 1000000) + (par_e * 100000) + (par_f * 10000))) / 1000;
            int par_h = (input - ((par_a * 1000000000) + (par_b * 100000000) + (par_c * 10000000) + (par_d * 1000000) + (par_e * 100000) + (par_f * 10000) + (par_g * 1000))) / 100;
            int par_i = (input - ((par_a * 1000000000) + (par_b * 100000000) + (par_c * 10000000) + (par_d * 1000000) + (par_e * 100000) + (par_f * 10000) + (par_g * 1000) + (par_h * 100))) / 10;
            int par_j = input - ((par_a * 1000000000) + (par_b * 100000000) + (par_c * 10000000) + (par_d * 1000000) + (par_e * 100000) + (par_f * 10000) + (par_g * 1000) + (par_h * 100) + (par_i * 10));
            // Each byte is high digit shifted left four bits OR low digit, so digits 4 and 0 give
            // 0x40.
            byte[] computed = new byte[] { (byte)((par_a << 4) | par_b), (byte)((par_c << 4) | par_d), (byte)((par_e << 4) | par_f), (byte)((par_g << 4) | par_h), (byte)((par_i << 4) | par_j) };
            return computed;
        }

        /// <summary>
        /// Must follow Set_Com_Port or ConnectToAuxCat_1, because the new thread starts reading
        /// from port at once. radio is built before the thread starts because PollingThread reads
        /// radio.civAddress first. Returns "OK" unconditionally.
        /// </summary>
        public string InitializeAuxCat_1(string model, string address)
        {
            radio = new IcomRadios();
            radio.SetRadioModel(model, address); //also sets civAdress
            // The thread is a foreground thread by default, so it keeps the process alive until
            // CloseAuxCat ends it or it returns.
            _pollingThread = new Thread(PollingThread);
            _pollingThread.Start();
            return "OK";
        }

        /// <summary>
        /// Opens the named port at the given baud rate with SerialPort's default framing and
        /// reports "OK" or "FAILED". Any exception from construction or Open, such as an unknown
        /// name or a port already in use, gives "FAILED".
        /// </summary>
        public string ConnectToAuxCat_1(string comport, int baudrate)
        {
            try
            {
                port = new SerialPort(comport, baudrate);
                // 2000 ms bounds each one-byte read in PollingThread. A timeout raises an
                // exception the loop swallows, and it also sets how soon a stop request or a
                // hardware-control change is noticed.
                port.ReadTimeout = 2000;
                port.Open();
                port.NewLine = ";";
                // ISO-8859-1 maps each byte value from 0 to 255 to exactly one character.
                var encoding = Encoding.GetEncoding("iso-8859-1");
                port.Encoding = encoding;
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
        /// Stops in order: clear the flag, wait up to two seconds for the thread, abort it if it is
        /// still running, then close the port. Closing last keeps the port valid while the thread
        /// may still be reading. All exceptions are swallowed, so the caller cannot tell whether
        /// shutdown completed.
        /// </summary>
        public void CloseAuxCat()
        {
            try
            {
                continuePolling = false;
                // The 2000 ms wait matches ConnectToAuxCat_1's read timeout, the longest a blocked
                // read can delay the flag check.
                bool isClosed = _pollingThread.Join(2000);

                if (!isClosed)
                {
                    // Abort raises ThreadAbortException in a thread that did not finish in time.
                    // The short sleep gives it a moment to unwind before the port is closed.
                    _pollingThread.Abort();
                    Thread.Sleep(100);
                }
                port.Close();
            }

            catch (Exception)
            {

            }

        }
    }
}
