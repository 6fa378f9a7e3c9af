/*
 * Keeps the form's view of a connected transceiver current by polling it in a loop through
 * DeviceCommands. RunPollingLoop first selects VFO A and loads its mode and filter state, taking a
 * route that depends on currentMode. It then repeats a long, fixed sequence of queries while
 * isPolling stays true, and picks one of two sequences by currentMode2 on each pass. Each reply is
 * compared with the no-reply string from StringTable.Get(5825) and handed to a UI setter only when
 * it differs; IsAnswered and CountPollFailure also add each miss to DeviceCommands.ErrorCount, and
 * once that count passes 8 the form is closed through ShowErrorAndClose. Other exceptions in a
 * pass go to HandlePollException, which writes a log entry and stops polling after more than 20 of
 * them. The Poll and Load helpers share fields such as activeVFO, Mode and activeMeter with the
 * loop, so the order in which the loop sets and reads those fields matters.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm4 : Form, IDocumentModel {
        /// <summary>
        /// Returns only when isPolling is false at the top of a pass; within this file only
        /// HandlePollException clears it. A pass is never cut short by the flag, so clearing it
        /// takes effect after the current query sequence ends or an exception ends the pass.
        /// </summary>
        public void RunPollingLoop() {
            var settings = WelveTor.Properties.Settings.Default;
            // noCommand marks an empty pending-write slot. noReply is the same string that
            // IsAnswered tests, so comparing a reply with noReply directly skips its setter
            // without adding to ErrorCount, while going through IsAnswered counts the miss.
            string noCommand = StringTable.Get(39394);
            string noReply = StringTable.Get(5825);
            string vfoA = StringTable.Get(21223);
            string vfoB = StringTable.Get(21226);
            // Both pending-write slots start empty, so on the first pass lastCommand holds
            // noCommand unless something queues a command while the setup below runs.
            k3WriteCommand = noCommand;
            k3WriteModeCommand = noCommand;
            splitStatus = StringTable.Get(18625);
            RefreshStep1Button();
            string e;
            string[] m;
            // The startup macro is sent before any VFO selection, so the setup reads that follow
            // pick up whatever state the macro leaves on the radio.
            if (!string.IsNullOrEmpty(settings.StartupMacro)) {
                SendCommand(settings.StartupMacro);
            }
            // Setup depends on currentMode. Every mode except StringTable.Get(20791) selects VFO A
            // and loads its mode and filter settings. That one mode goes to the else branch, which
            // reads the basic frequency, saves band memory, writes the satellite mode and arms or
            // stops the poll timer.
            if (currentMode != StringTable.Get(20791)) {
                // In these modes VFO A is selected directly with WriteActiveVfo. The connection
                // check and SetActiveVfo step of the other branch are skipped.
                bool selectVfoOnly = currentMode == StringTable.Get(44223) || currentMode == StringTable.Get(38009) || currentMode == StringTable.Get(38039) || currentMode == StringTable.Get(38054) || currentMode == StringTable.Get(44164) || currentMode == StringTable.Get(38069);
                if (selectVfoOnly) {
                    activeVFO = vfoA;
                    DeviceCommands.WriteActiveVfo(vfoA);
                    LoadVfoASettings();
                } else {
                    // activeVFO is set before LoadVfoASettings because that method reads the mode
                    // and filter of whichever VFO activeVFO names.
                    activeVFO = vfoA;
                    DeviceCommands.WriteVfoA();
                    SetActiveVfo(vfoA);
                    LoadVfoASettings();
                    // For these two modes VFO B settings are loaded here. LoadVfoBSettings
                    // switches both activeVFO and the radio to VFO B, and the reset further down
                    // switches them back.
                    if (currentMode == StringTable.Get(38262) || currentMode == StringTable.Get(42260)) {
                        LoadVfoBSettings();
                    }
                }
                // When DeviceCommands.IsEnabled is true, VFO B is loaded at this point whichever
                // branch ran, so in the two modes above it is loaded a second time.
                if (DeviceCommands.IsEnabled) {
                    LoadVfoBSettings();
                }
                vfoBButton.ForeColor = activeColor;
                vfoBButton.FlatStyle = FlatStyle.Standard;
                // Reset to VFO A after any VFO B load, so later ReadModeFilter(activeVFO) calls in
                // the loop query VFO A.
                activeVFO = vfoA;
                DeviceCommands.WriteActiveVfo(vfoA);
                // The frequency is read after the radio has been switched back to VFO A, so
                // vfoAFrequency starts out with VFO A's value and not VFO B's.
                vfoAFrequency = DeviceCommands.ReadVfoFrequency(vfoA);
                isVfoBActive = false;
            } else {
                // VFO B is never loaded in this branch, so activeVFO and the radio stay on VFO A
                // from the start and need no reset.
                vfoBButton.ForeColor = activeColor;
                vfoBButton.FlatStyle = FlatStyle.Standard;
                activeVFO = vfoA;
                DeviceCommands.WriteVfoA();
                vfoAFrequency = DeviceCommands.ReadBasicVfoFrequency();
                SaveBandMemory();
                isVfoBActive = false;
                // The satellite mode is written with StringTable.Get(18625) and read back. The
                // timer starts only when the read-back equals StringTable.Get(18632) and the
                // auto-poll box is checked; it is stopped in every other case, including a
                // no-reply.
                DeviceCommands.WriteSatelliteMode(StringTable.Get(18625));
                e = DeviceCommands.ReadSatelliteModeStatus();
                // The interval is assigned before Start, so a timer that is started uses
                // pollIntervalMs from its first tick.
                pollTimer.Interval = pollIntervalMs;
                if (e == StringTable.Get(18632) && autoPollCheckBox.Checked) {
                    pollTimer.Start();
                } else {
                    pollTimer.Stop();
                }
            }
            // Counts the exceptions handed to HandlePollException across all passes. It is never
            // reset after a good pass, so 21 logged exceptions spread over any number of passes
            // close the form.
            int pollFailures = 0;
            while (isPolling) {
                // Each of the six aux-port blocks builds its handler the first time its port
                // reports connected. The auxPresent flag stops the handler from being rebuilt on
                // later passes, and nothing in this method clears the flag again.
                if (AuxPorts.auxPort1Connected && !auxPresent1) {
                    AutoVfoControllerA = new RadioCommandHandler();
                    AutoVfoControllerA.AttachPort(AuxPorts.auxPort1);
                    AutoVfoControllerA.SetEchoEnabled(settings.AuxCat1Echo);
                    // Every handler is opened with the Icom model from settings and the form's
                    // deviceAddress, so all six aux ports use the same model and address.
                    AutoVfoControllerA.OpenConnection(settings.IcomModel, deviceAddress);
                    auxPresent1 = true;
                }
                if (AuxPorts.auxPort2Connected && !auxPresent2) {
                    AutoVfoControllerB = new RadioCommandHandler();
                    AutoVfoControllerB.AttachPort(AuxPorts.auxPort2);
                    AutoVfoControllerB.SetEchoEnabled(settings.AuxCat2Echo);
                    AutoVfoControllerB.OpenConnection(settings.IcomModel, deviceAddress);
                    auxPresent2 = true;
                }
                if (AuxPorts.auxPort3Connected && !auxPresent3) {
                    AutoVfoControllerC = new RadioCommandHandler();
                    AutoVfoControllerC.AttachPort(AuxPorts.auxPort3);
                    AutoVfoControllerC.SetEchoEnabled(settings.AuxCat3Echo);
                    AutoVfoControllerC.OpenConnection(settings.IcomModel, deviceAddress);
                    auxPresent3 = true;
                }
                if (AuxPorts.auxPort4Connected && !auxPresent4) {
                    AutoVfoControllerD = new RadioCommandHandler();
                    AutoVfoControllerD.AttachPort(AuxPorts.auxPort4);
                    AutoVfoControllerD.SetEchoEnabled(settings.AuxCat4Echo);
                    AutoVfoControllerD.OpenConnection(settings.IcomModel, deviceAddress);
                    auxPresent4 = true;
                }
                if (AuxPorts.auxPort5Connected && !auxPresent5) {
                    AutoVfoControllerE = new RadioCommandHandler();
                    AutoVfoControllerE.AttachPort(AuxPorts.auxPort5);
                    AutoVfoControllerE.SetEchoEnabled(settings.AuxCat5Echo);
                    AutoVfoControllerE.OpenConnection(settings.IcomModel, deviceAddress);
                    auxPresent5 = true;
                }
                // The sixth aux port is stored in AutoVfoControllerF, beside AutoVfoControllerA to E.
                // Code that uses AutoVfoControllerF sees this handler once port 6 connects.
                if (AuxPorts.auxPort6Connected && !auxPresent6) {
                    AutoVfoControllerF = new RadioCommandHandler();
                    AutoVfoControllerF.AttachPort(AuxPorts.auxPort6);
                    AutoVfoControllerF.SetEchoEnabled(settings.AuxCat6Echo);
                    AutoVfoControllerF.OpenConnection(settings.IcomModel, deviceAddress);
                    auxPresent6 = true;
                }
                // A handler's echo is first set from the saved AuxCat setting when it is created.
                // On every pass, including the first, it is then set from the matching connection
                // flag, so that flag overrides the saved setting.
                if (auxPresent1) {
                    AutoVfoControllerA.SetEchoEnabled(connection.Aux1EchoEnabled);
                }
                if (auxPresent2) {
                    AutoVfoControllerB.SetEchoEnabled(connection.Aux2EchoEnabled);
                }
                if (auxPresent3) {
                    AutoVfoControllerC.SetEchoEnabled(connection.Aux3EchoEnabled);
                }
                if (auxPresent4) {
                    AutoVfoControllerD.SetEchoEnabled(connection.Aux4EchoEnabled);
                }
                if (auxPresent5) {
                    AutoVfoControllerE.SetEchoEnabled(connection.Aux5EchoEnabled);
                }
                if (auxPresent6) {
                    AutoVfoControllerF.SetEchoEnabled(connection.Aux6EchoEnabled);
                }
                // Each pending command is taken out of its slot and the slot is reset, so a queued
                // command is seen by one pass only. lastCommand is overwritten by the second read,
                // so the value kept for the command log and for HandlePollException is the pending
                // mode command, or noCommand when none was queued.
                string lastCommand = k3WriteCommand;
                if (lastCommand != noCommand) {
                    k3WriteCommand = noCommand;
                }
                lastCommand = k3WriteModeCommand;
                if (lastCommand != noCommand) {
                    k3WriteModeCommand = noCommand;
                }
                // The branch is chosen on currentMode2, while setup used currentMode. When
                // currentMode2 equals StringTable.Get(20791) the second, shorter sequence runs,
                // with PollRadio calls placed between its groups of queries.
                if (currentMode2 != StringTable.Get(20791)) {
                    try {
                        // RefreshTransceiverStatus, the VFO A frequency read and RefreshMeterValue
                        // are repeated several times through the pass, so status, frequency and
                        // S-meter are refreshed more often per pass than the other settings.
                        RefreshTransceiverStatus();
                        e = DeviceCommands.ReadVfoFrequency(vfoA);
                        // Most queries are followed by a 5 ms pause, which spaces the commands
                        // sent to the radio. A few reads in this sequence, such as the overflow
                        // status, GetMode and CW speed, have no pause.
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            frequencyVFO_A = e;
                            vfoAFrequency = e;
                        }
                        e = DeviceCommands.ReadVfoFrequency(vfoB);
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            // The VFO B reply goes through UpdateFrequency and is also stored in
                            // both frequencyVFO_B and vfoBFrequency.
                            UpdateFrequency(e);
                            frequencyVFO_B = e;
                            vfoBFrequency = e;
                        }
                        RefreshMeterValue();
                        e = DeviceCommands.ReadTransmitFrequency();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            transmitFrequency = e;
                        }
                        e = DeviceCommands.ReadVfoAVolume(vfoA, 0);
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            // While suppressSliderEvents is set, the volume reply is not applied
                            // to the slider. The first reply that is not noCommand, on a
                            // connection type other than StringTable.Get(46649), clears the flag,
                            // unchecks mute and saves AudioMute as false. BeginInvoke queues the
                            // checkbox change on the thread that owns the control. SetVolume then
                            // runs on later passes.
                            if (suppressSliderEvents) {
                                if (e != noCommand && settings.ConnectionType != StringTable.Get(46649)) {
                                    suppressSliderEvents = false;
                                    muteCheckBox.BeginInvoke((MethodInvoker)(() => muteCheckBox.Checked = false));
                                    settings.AudioMute = false;
                                }
                            } else {
                                SetVolume(e);
                            }
                        }
                        // Reads the mode and filter of whatever VFO activeVFO names; setup leaves
                        // it at VFO A.
                        m = DeviceCommands.ReadModeFilter(activeVFO);
                        Thread.Sleep(5);
                        // ReadModeFilter returns an array, and only its first element is checked for
                        // the no-reply marker. A missing reply adds to the failure count through
                        // CountPollFailure.
                        if (m[0] != noReply) {
                            HandleRigModeResponse(m);
                        } else {
                            CountPollFailure();
                        }
                        // Filter width and type are read only when ModeHasFilters is true, meaning
                        // Mode is none of its three excluded strings; otherwise the bandwidth
                        // display is cleared with an empty string. The filter type read is skipped
                        // for three further Mode values.
                        if (ModeHasFilters()) {
                            e = DeviceCommands.ReadIfFilterWidth();
                            Thread.Sleep(5);
                            // The filter replies are compared with noReply directly rather than
                            // through IsAnswered, so a missing filter reply is skipped without
                            // raising ErrorCount.
                            if (e != noReply) {
                                ApplyIfBandwidth(e);
                            }
                            if (Mode != StringTable.Get(8365) && Mode != StringTable.Get(7260) && Mode != StringTable.Get(11244)) {
                                e = DeviceCommands.ReadIfFilterType();
                                Thread.Sleep(5);
                                if (e != noReply) {
                                    SetFilterType(e);
                                }
                            }
                        } else {
                            SetFilterBandwidth("");
                        }
                        // A missing S-meter reply counts as a failure only when
                        // DeviceCommands.IsUdp is true; on other links it is ignored.
                        // RefreshMeterValue, by contrast, counts every miss through IsAnswered.
                        e = DeviceCommands.ReadSMeterVfoA(vfoA);
                        if (e != noReply) {
                            SetMeterValue(e);
                        } else if (DeviceCommands.IsUdp) {
                            CountPollFailure();
                        }
                        // PollSelectedMeter reads only the one meter named by activeMeter.
                        // ReadMeter runs only while transceiverStatus equals
                        // StringTable.Get(18840), and that test is repeated at several points in
                        // the pass.
                        PollSelectedMeter();
                        if (transceiverStatus == StringTable.Get(18840)) {
                            ReadMeter();
                        }
                        RefreshTransceiverStatus();
                        e = DeviceCommands.ReadVfoFrequency(vfoA);
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            // Unlike the VFO A read at the start of the pass, this one also
                            // updates the displayed frequency text.
                            SetFrequencyText(e);
                            frequencyVFO_A = e;
                            vfoAFrequency = e;
                        }
                        // ReadActiveVfo is not sent in these modes. There the active VFO display
                        // is left as set at startup.
                        if (currentMode != StringTable.Get(38378) && currentMode != StringTable.Get(38393) && currentMode != StringTable.Get(38024) && currentMode != StringTable.Get(42260) && currentMode != StringTable.Get(20791) && currentMode != StringTable.Get(38262)) {
                            e = DeviceCommands.ReadActiveVfo();
                            Thread.Sleep(5);
                            if (IsAnswered(e)) {
                                SetActiveVfo(e);
                            }
                        }
                        // For the mode StringTable.Get(38262) the overflow status is read here and
                        // again after the RF gain read, so it is read twice per pass.
                        if (currentMode == StringTable.Get(38262)) {
                            e = DeviceCommands.ReadOverflowStatus();
                            if (IsAnswered(e)) {
                                SetOverflowStatus(e);
                            }
                        }
                        // For the mode StringTable.Get(38393) the four APF values are read when
                        // modeVFO_A is one of two strings. That mode is not among the
                        // hasAntennaQuery modes, so this is its only APF read.
                        if (currentMode == StringTable.Get(38393)) {
                            if (modeVFO_A == StringTable.Get(7230) || modeVFO_A == StringTable.Get(11235)) {
                                e = DeviceCommands.ReadApfStatus();
                                Thread.Sleep(5);
                                if (IsAnswered(e)) {
                                    SetApfStatus(e);
                                }
                                e = DeviceCommands.ReadApfType();
                                Thread.Sleep(5);
                                if (IsAnswered(e)) {
                                    SetApfType(e);
                                }
                                e = DeviceCommands.ReadApfLevel();
                                Thread.Sleep(5);
                                if (IsAnswered(e)) {
                                    SetApfLevel(e);
                                }
                                e = DeviceCommands.ReadApfPosition();
                                Thread.Sleep(5);
                                if (IsAnswered(e)) {
                                    SetApfPosition(e);
                                }
                            }
                        }
                        // hasAntennaQuery covers seven modes, and tests inside narrow them
                        // further. Example: with StringTable.Get(38009) the overflow, antenna,
                        // active-VFO, dual-watch, serial-number and DigiSel reads all run, plus
                        // the four APF reads when modeVFO_A matches. With StringTable.Get(38024)
                        // the overflow, active-VFO, dual-watch and APF position reads are skipped.
                        bool hasAntennaQuery = currentMode == StringTable.Get(38009) || currentMode == StringTable.Get(44223) || currentMode == StringTable.Get(38039) || currentMode == StringTable.Get(38054) || currentMode == StringTable.Get(44164) || currentMode == StringTable.Get(38024) || currentMode == StringTable.Get(38069);
                        if (hasAntennaQuery) {
                            // Of the seven hasAntennaQuery modes, only StringTable.Get(38009) and
                            // StringTable.Get(44164) reach this overflow read.
                            if (currentMode != StringTable.Get(38039) && currentMode != StringTable.Get(38054) && currentMode != StringTable.Get(44223) && currentMode != StringTable.Get(38024) && currentMode != StringTable.Get(38069)) {
                                e = DeviceCommands.ReadOverflowStatus();
                                if (IsAnswered(e)) {
                                    SetOverflowStatus(e);
                                }
                            }
                            // The antenna status reply is an array. As with ReadModeFilter, only
                            // element 0 is tested against the no-reply marker.
                            m = DeviceCommands.ReadAntenna();
                            Thread.Sleep(5);
                            if (m[0] != noReply) {
                                UpdateAntennaStatus(m);
                            } else {
                                CountPollFailure();
                            }
                            if (currentMode != StringTable.Get(38024) && currentMode != StringTable.Get(38262)) {
                                e = DeviceCommands.ReadActiveVfo();
                                Thread.Sleep(5);
                                if (IsAnswered(e)) {
                                    SetActiveVfo(e);
                                }
                                e = DeviceCommands.ReadDualWatch();
                                Thread.Sleep(5);
                                if (IsAnswered(e)) {
                                    UpdateDualWatchStatus(e);
                                }
                            }
                            RefreshMeterValue();
                            e = DeviceCommands.GetSerialNumber();
                            Thread.Sleep(5);
                            if (IsAnswered(e)) {
                                SetDriveGain(e);
                            }
                            if (currentMode != StringTable.Get(42260) && currentMode != StringTable.Get(20791) && currentMode != StringTable.Get(38378) && currentMode != StringTable.Get(38393) && currentMode != StringTable.Get(44223) && currentMode != StringTable.Get(38262)) {
                                // The DigiSel replies are compared directly with noReply, so a
                                // miss here leaves ErrorCount unchanged.
                                e = DeviceCommands.ReadDigiSel();
                                Thread.Sleep(5);
                                if (e != noReply) {
                                    SetDigiSelChecked(e);
                                }
                                e = DeviceCommands.ReadDigiSelLevel();
                                Thread.Sleep(5);
                                if (e != noReply) {
                                    SetDigiSelLevel(e);
                                }
                            }
                            // These APF reads test modeVFO_A, while the filter and mic-gain
                            // choices in the same pass test Mode.
                            if (modeVFO_A == StringTable.Get(7230) || modeVFO_A == StringTable.Get(11235)) {
                                e = DeviceCommands.ReadApfStatus();
                                Thread.Sleep(5);
                                if (IsAnswered(e)) {
                                    SetApfStatus(e);
                                }
                                e = DeviceCommands.ReadApfType();
                                Thread.Sleep(5);
                                if (IsAnswered(e)) {
                                    SetApfType(e);
                                }
                                RefreshTransceiverStatus();
                                e = DeviceCommands.ReadApfLevel();
                                Thread.Sleep(5);
                                if (IsAnswered(e)) {
                                    SetApfLevel(e);
                                }
                                if (currentMode != StringTable.Get(44223) && currentMode != StringTable.Get(38024)) {
                                    e = DeviceCommands.ReadApfPosition();
                                    Thread.Sleep(5);
                                    if (IsAnswered(e)) {
                                        SetApfPosition(e);
                                    }
                                }
                            }
                        }
                        PollSelectedMeter();
                        e = DeviceCommands.ReadDialLock();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetDialLock(e);
                        }
                        e = DeviceCommands.ReadPreamp();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetPreAmpStatus(e);
                        }
                        e = DeviceCommands.ReadRfGain();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetRfGain(e);
                        }
                        if (currentMode == StringTable.Get(38262)) {
                            e = DeviceCommands.ReadOverflowStatus();
                            if (IsAnswered(e)) {
                                SetOverflowStatus(e);
                            }
                        }
                        e = DeviceCommands.ReadSquelch();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetSquelchLevel(e);
                        }
                        if (ModeHasFilters()) {
                            // The AGC time constant is stored in agcTimeConstant without a
                            // no-reply check, so after a miss the field holds the no-reply string.
                            agcTimeConstant = DeviceCommands.ReadAgcTc();
                            Thread.Sleep(5);
                        }
                        e = DeviceCommands.GetMode();
                        if (IsAnswered(e)) {
                            UpdateAgcButton(e);
                        }
                        e = DeviceCommands.ReadNoiseReduction();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetNoiseReduction(e);
                        }
                        e = DeviceCommands.ReadNoiseBlanker();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetNoiseBlankerChecked(e);
                        }
                        RefreshMeterValue();
                        e = DeviceCommands.ReadRfPower();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetRfPower(e);
                        }
                        // For two Mode values ReadCount is sent in place of ReadMicGain; either
                        // reply ends up in SetMicGain.
                        if (Mode == StringTable.Get(7230) || Mode == StringTable.Get(11235)) {
                            e = DeviceCommands.ReadCount();
                        } else {
                            e = DeviceCommands.ReadMicGain();
                        }
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetMicGain(e);
                        }
                        RefreshTransceiverStatus();
                        e = DeviceCommands.ReadMonitorLevel();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetMonitorLevel(e);
                        }
                        e = DeviceCommands.ReadCompressionLevel();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetCompressionLevel(e);
                        }
                        e = DeviceCommands.ReadVfoFrequency(vfoA);
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            frequencyVFO_A = e;
                            vfoAFrequency = e;
                        }
                        e = DeviceCommands.ReadVoxLevel();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetVoxGain(e);
                        }
                        e = DeviceCommands.ReadAntiVoxLevel();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetAntivoxGain(e);
                        }
                        // The VOX voice delay is compared directly with noReply, so its miss is
                        // not counted, while the VOX delay read that follows goes through
                        // IsAnswered.
                        e = DeviceCommands.ReadVoxVoiceDelay();
                        Thread.Sleep(5);
                        if (e != noReply) {
                            SetVoxVoiceDelay(e);
                        }
                        e = DeviceCommands.ReadVoxDelay();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetVoxDelay(e);
                        }
                        RefreshTransceiverStatus();
                        RefreshMeterValue();
                        if (transceiverStatus == StringTable.Get(18840)) {
                            ReadMeter();
                        }
                        e = DeviceCommands.ReadCwSpeed();
                        if (IsAnswered(e)) {
                            SetCwSpeed(e);
                        }
                        e = DeviceCommands.ReadCwPitch();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetCwPitch(e);
                        }
                        e = DeviceCommands.ReadBreakIn();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetBreakIn(e);
                        }
                        e = DeviceCommands.ReadMonitorStatus();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetMonitorStatus(e);
                        }
                        e = DeviceCommands.ReadCompressionStatus();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetCompressionStatus(e);
                        }
                        e = DeviceCommands.ReadVoxStatus();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetVoxStatus(e);
                        }
                        e = DeviceCommands.ReadTxBw();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetTxBandwidth(e);
                        }
                        RefreshMeterValue();
                        // The tuner status is skipped for StringTable.Get(38262), and a missing
                        // tuner reply is not counted.
                        if (currentMode != StringTable.Get(38262)) {
                            e = DeviceCommands.ReadTunerStatus();
                            Thread.Sleep(5);
                            if (e != noReply) {
                                SetTunerStatus(e);
                            }
                        }
                        RefreshTransceiverStatus();
                        e = DeviceCommands.ReadVfoFrequency(vfoA);
                        if (IsAnswered(e)) {
                            SetFrequencyText(e);
                            frequencyVFO_A = e;
                            vfoAFrequency = e;
                        }
                        // This second VFO B read only updates the display through UpdateFrequency;
                        // frequencyVFO_B and vfoBFrequency keep the value read at the start of the
                        // pass.
                        e = DeviceCommands.ReadVfoFrequency(vfoB);
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            UpdateFrequency(e);
                        }
                        RefreshMeterValue();
                        e = DeviceCommands.ReadNoiseReductionLevel();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetNoiseReductionLevel(e);
                        }
                        e = DeviceCommands.ReadNoiseBlankerLevel();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetNoiseBlankerLevel(e);
                        }
                        // IP status is read only when currentMode is outside this list of eight
                        // modes.
                        if (currentMode != StringTable.Get(38039) && currentMode != StringTable.Get(38054) && currentMode != StringTable.Get(44223) && currentMode != StringTable.Get(44164) && currentMode != StringTable.Get(42260) && currentMode != StringTable.Get(38024) && currentMode != StringTable.Get(38069) && currentMode != StringTable.Get(38262)) {
                            e = DeviceCommands.ReadIpStatus();
                            Thread.Sleep(5);
                            if (IsAnswered(e)) {
                                SetIpStatus(e);
                            }
                        }
                        e = DeviceCommands.ReadSplit();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetSplit(e);
                        }
                        e = DeviceCommands.ReadAutoNotch();
                        Thread.Sleep(5);
                        if (e != noReply) {
                            SetAutoNotch(e);
                        }
                        // PollManualNotch runs only when autoNotch equals StringTable.Get(18625)
                        // after the auto-notch read, so the manual-notch queries depend on the
                        // state SetAutoNotch leaves.
                        if (autoNotch == StringTable.Get(18625)) {
                            PollManualNotch();
                        }
                        e = DeviceCommands.ReadAttenuator();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            UpdateAttenuator(e);
                        }
                        e = DeviceCommands.ReadRitStatus();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            UpdateRitButton(e);
                        }
                        e = DeviceCommands.ReadVfoFrequency(vfoA);
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetFrequencyText(e);
                            frequencyVFO_A = e;
                            vfoAFrequency = e;
                        }
                        RefreshMeterValue();
                        if (transceiverStatus == StringTable.Get(18840)) {
                            ReadMeter();
                        }
                        // The XIT test checks currentMode2, unlike the currentMode tests around
                        // it.
                        if (currentMode2 != StringTable.Get(42260) && currentMode2 != StringTable.Get(20791) && currentMode2 != StringTable.Get(38262)) {
                            e = DeviceCommands.ReadXitStatus();
                            Thread.Sleep(5);
                            if (IsAnswered(e)) {
                                UpdateXitButton(e);
                            }
                        }
                        e = DeviceCommands.ReadItFrequency();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetVfoBFrequency(e);
                        }
                        e = DeviceCommands.ReadKeyerType();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetStatusText(e);
                        }
                        // PollMicButton tests MicButtonQueried itself, so in other modes this call
                        // sends no query. PollToneSquelch sends queries only when Mode equals
                        // StringTable.Get(8370).
                        PollMicButton();
                        PollToneSquelch();
                        if (ModeHasFilters()) {
                            PollPassband();
                        } else {
                            SetFilterBandwidth("");
                        }
                        RefreshMeterValue();
                        // The twin-peak status is read only when modeVFO_A is one of these two
                        // strings, and its miss is not counted.
                        if (modeVFO_A == StringTable.Get(7260) || modeVFO_A == StringTable.Get(11244)) {
                            e = DeviceCommands.ReadTwinPeak();
                            Thread.Sleep(5);
                            if (e != noReply) {
                                UpdateTwinPeakStatus(e);
                            }
                        }
                        // When command logging is on, one line is appended per completed pass: the
                        // current time, a separator string and lastCommand. The path is the common
                        // application data folder joined by plain concatenation with
                        // StringTable.Get(18194); FileMode.Append creates the file if it is
                        // missing, and closing the writer flushes the line before the using block
                        // disposes the stream.
                        if (commandLoggingEnabled) {
                            string dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                            using (FileStream stream = File.Open(dataFolder + StringTable.Get(18194), FileMode.Append)) {
                                StreamWriter writer = new StreamWriter(stream);
                                writer.WriteLine(Convert.ToString(DateTime.Now) + StringTable.Get(46665) + lastCommand);
                                writer.Close();
                            }
                        }
                        UpdateTitle("");
                        // This end-of-pass check uses the same limit as CountPollFailure. With
                        // ErrorCount above 8 it shows the StringTable.Get(46694) message and
                        // resets the count to 0. After the reset, 9 more misses are needed before
                        // it fires again.
                        if (DeviceCommands.ErrorCount > 8) {
                            ShowErrorAndClose(StringTable.Get(46694));
                            DeviceCommands.ErrorCount = 0;
                        }
                    } catch (TimeoutException) {
                    } catch (ThreadAbortException) {
                    } catch (Exception ex) {
                        // Timeouts and thread aborts are caught above with no logging or counting.
                        // Only other exceptions reach HandlePollException, together with this
                        // pass's lastCommand and the shared failure counter.
                        HandlePollException(ex, lastCommand, ref pollFailures);
                    }
                } else {
                    // This first PollRadio call sits outside the try, so its exceptions are not
                    // handled by the catches below and leave RunPollingLoop.
                    PollRadio();
                    try {
                        RefreshTransceiverStatus();
                        PollRadio();
                        e = DeviceCommands.ReadDualWatch();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            UpdateDualWatchStatus(e);
                        }
                        // This sequence reads the overflow status twice: here with a direct
                        // noReply comparison, and again later through IsAnswered, which counts a
                        // miss.
                        e = DeviceCommands.ReadOverflowStatus();
                        if (e != noReply) {
                            SetOverflowStatus(e);
                        }
                        e = DeviceCommands.ReadTransmitFrequency();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            transmitFrequency = e;
                        }
                        // Unlike the other sequence, the volume reply goes straight to SetVolume
                        // with no suppressSliderEvents check.
                        e = DeviceCommands.ReadVfoAVolume(vfoA, 0);
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetVolume(e);
                        }
                        // The filter reads here test only two of the three Mode values that
                        // ModeHasFilters excludes. The AGC time constant is read inside this block
                        // rather than in a separate ModeHasFilters test.
                        if (Mode != StringTable.Get(8370) && Mode != StringTable.Get(21357)) {
                            e = DeviceCommands.ReadIfFilterWidth();
                            Thread.Sleep(5);
                            if (e != noReply) {
                                ApplyIfBandwidth(e);
                            }
                            if (Mode != StringTable.Get(8365) && Mode != StringTable.Get(7260) && Mode != StringTable.Get(11244)) {
                                e = DeviceCommands.ReadIfFilterType();
                                Thread.Sleep(5);
                                if (e != noReply) {
                                    SetFilterType(e);
                                }
                            }
                            agcTimeConstant = DeviceCommands.ReadAgcTc();
                            Thread.Sleep(5);
                        } else {
                            SetFilterBandwidth("");
                        }
                        e = DeviceCommands.ReadSMeterVfoA(vfoA);
                        if (e != noReply) {
                            SetMeterValue(e);
                        } else if (DeviceCommands.IsUdp) {
                            CountPollFailure();
                        }
                        PollSelectedMeter();
                        if (transceiverStatus == StringTable.Get(18840)) {
                            ReadMeter();
                        }
                        // PollRadio is called again between groups of queries, five more times in
                        // the pass after the two calls at its start.
                        PollRadio();
                        e = DeviceCommands.ReadDialLock();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetDialLock(e);
                        }
                        RefreshMeterValue();
                        e = DeviceCommands.ReadOverflowStatus();
                        if (IsAnswered(e)) {
                            SetOverflowStatus(e);
                        }
                        e = DeviceCommands.ReadPreamp();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetPreAmpStatus(e);
                        }
                        e = DeviceCommands.ReadRfGain();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetRfGain(e);
                        }
                        e = DeviceCommands.ReadSquelch();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetSquelchLevel(e);
                        }
                        e = DeviceCommands.GetMode();
                        if (IsAnswered(e)) {
                            UpdateAgcButton(e);
                        }
                        e = DeviceCommands.ReadNoiseReduction();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetNoiseReduction(e);
                        }
                        e = DeviceCommands.ReadNoiseBlanker();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetNoiseBlankerChecked(e);
                        }
                        e = DeviceCommands.ReadRfPower();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetRfPower(e);
                        }
                        if (Mode == StringTable.Get(7230) || Mode == StringTable.Get(11235)) {
                            e = DeviceCommands.ReadCount();
                        } else {
                            e = DeviceCommands.ReadMicGain();
                        }
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetMicGain(e);
                        }
                        RefreshMeterValue();
                        e = DeviceCommands.ReadMonitorLevel();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetMonitorLevel(e);
                        }
                        e = DeviceCommands.ReadCompressionLevel();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetCompressionLevel(e);
                        }
                        PollRadio();
                        e = DeviceCommands.ReadVoxLevel();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetVoxGain(e);
                        }
                        e = DeviceCommands.ReadAntiVoxLevel();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetAntivoxGain(e);
                        }
                        e = DeviceCommands.ReadVoxVoiceDelay();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetVoxVoiceDelay(e);
                        }
                        e = DeviceCommands.ReadVoxDelay();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetVoxDelay(e);
                        }
                        RefreshMeterValue();
                        if (transceiverStatus == StringTable.Get(18840)) {
                            ReadMeter();
                        }
                        e = DeviceCommands.ReadCwSpeed();
                        if (IsAnswered(e)) {
                            SetCwSpeed(e);
                        }
                        e = DeviceCommands.ReadCwPitch();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetCwPitch(e);
                        }
                        e = DeviceCommands.ReadBreakIn();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetBreakIn(e);
                        }
                        e = DeviceCommands.ReadMonitorStatus();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetMonitorStatus(e);
                        }
                        e = DeviceCommands.ReadCompressionStatus();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetCompressionStatus(e);
                        }
                        e = DeviceCommands.ReadVoxStatus();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetVoxStatus(e);
                        }
                        e = DeviceCommands.ReadTxBw();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetTxBandwidth(e);
                        }
                        RefreshMeterValue();
                        PollRadio();
                        e = DeviceCommands.ReadNoiseReductionLevel();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetNoiseReductionLevel(e);
                        }
                        e = DeviceCommands.ReadNoiseBlankerLevel();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetNoiseBlankerLevel(e);
                        }
                        // bnBand selects one of three band arguments for PollNoiseBlankerBand. Any
                        // other bnBand value skips the noise blanker depth and width reads.
                        if (bnBand == StringTable.Get(46656)) {
                            PollNoiseBlankerBand(StringTable.Get(18448));
                        } else if (bnBand == StringTable.Get(46789)) {
                            PollNoiseBlankerBand(StringTable.Get(46798));
                        } else if (bnBand == StringTable.Get(46803)) {
                            PollNoiseBlankerBand(StringTable.Get(46812));
                        }
                        // IP status is read on every pass of this sequence, without the mode list
                        // the other sequence uses.
                        e = DeviceCommands.ReadIpStatus();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetIpStatus(e);
                        }
                        e = DeviceCommands.ReadSplit();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetSplit(e);
                        }
                        // Auto notch and the manual-notch follow-up are skipped for the same two
                        // Mode values as the filter reads.
                        if (Mode != StringTable.Get(8370) && Mode != StringTable.Get(21357)) {
                            e = DeviceCommands.ReadAutoNotch();
                            Thread.Sleep(5);
                            if (e != noReply) {
                                SetAutoNotch(e);
                            }
                            if (autoNotch == StringTable.Get(18625)) {
                                PollManualNotch();
                            }
                        }
                        e = DeviceCommands.ReadAttenuator();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            UpdateAttenuator(e);
                        }
                        e = DeviceCommands.ReadRitStatus();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            UpdateRitButton(e);
                        }
                        PollRadio();
                        RefreshMeterValue();
                        if (transceiverStatus == StringTable.Get(18840)) {
                            ReadMeter();
                        }
                        e = DeviceCommands.ReadItFrequency();
                        Thread.Sleep(5);
                        if (IsAnswered(e)) {
                            SetVfoBFrequency(e);
                        }
                        PollMicButton();
                        // AFC is read only for the two Mode values that skip the filter reads, and
                        // its reply drives UpdateRepeaterToneButton.
                        if (Mode == StringTable.Get(8370) || Mode == StringTable.Get(21357)) {
                            e = DeviceCommands.ReadAfc();
                            if (e != noReply) {
                                UpdateRepeaterToneButton(e);
                            }
                        }
                        PollToneSquelch();
                        RefreshMeterValue();
                        if (ModeHasFilters()) {
                            PollPassband();
                        } else {
                            SetFilterBandwidth("");
                        }
                        if (modeVFO_A == StringTable.Get(7260) || modeVFO_A == StringTable.Get(11244)) {
                            e = DeviceCommands.ReadTwinPeak();
                            Thread.Sleep(5);
                            if (e != noReply) {
                                UpdateTwinPeakStatus(e);
                            }
                        }
                        UpdateTitle("");
                        if (DeviceCommands.ErrorCount > 8) {
                            ShowErrorAndClose(StringTable.Get(46694));
                            DeviceCommands.ErrorCount = 0;
                        }
                    } catch (TimeoutException) {
                    } catch (ThreadAbortException) {
                    } catch (Exception ex) {
                        // This logs the same lastCommand taken at the top of the pass; this
                        // sequence does not read the pending-command slots again.
                        HandlePollException(ex, lastCommand, ref pollFailures);
                    }
                }
            }
        }

        /// <summary>
        /// False for three Mode strings. Callers read the IF filter, passband and AGC time constant
        /// only when it returns true; otherwise they clear the bandwidth display with an empty
        /// string.
        /// </summary>
        private bool ModeHasFilters() {
            return Mode != StringTable.Get(8370) && Mode != StringTable.Get(21357) && Mode != StringTable.Get(42783);
        }

        /// <summary>
        /// True for StringTable.Get(42260) and StringTable.Get(38262), and for
        /// StringTable.Get(20791) only while isAltMode is false. PollMicButton and PollToneSquelch
        /// query the duplex status only when it returns true.
        /// </summary>
        private bool MicButtonQueried() {
            return currentMode == StringTable.Get(42260) || (currentMode == StringTable.Get(20791) && !isAltMode) || currentMode == StringTable.Get(38262);
        }

        /// <summary>
        /// Raises the shared ErrorCount and closes with an empty message once the count passes 8.
        /// Example: at 8, a miss makes it 9 and ShowErrorAndClose runs. This method does not reset
        /// the count, so the next miss calls ShowErrorAndClose again; only the loop's end-of-pass
        /// check resets it to 0.
        /// </summary>
        private void CountPollFailure() {
            DeviceCommands.ErrorCount++;
            if (DeviceCommands.ErrorCount > 8) {
                ShowErrorAndClose("");
            }
        }

        /// <summary>
        /// Returns true for any reply other than the no-reply string. A no-reply is counted through
        /// CountPollFailure before false is returned, so every miss seen here moves the form toward
        /// the close threshold.
        /// </summary>
        private bool IsAnswered(string reply) {
            if (reply != StringTable.Get(5825)) {
                return true;
            }
            CountPollFailure();
            return false;
        }

        /// <summary>
        /// Reads the transceiver status with the usual 5 ms pause and passes an answered reply to
        /// UpdateTransceiverStatus; a miss counts through IsAnswered.
        /// </summary>
        private void RefreshTransceiverStatus() {
            string reply = DeviceCommands.ReadTransceiverStatus();
            Thread.Sleep(5);
            if (IsAnswered(reply)) {
                UpdateTransceiverStatus(reply);
            }
        }

        /// <summary>
        /// Queries the S-meter for the StringTable.Get(21223) VFO, the same string the loop holds
        /// as vfoA, whatever activeVFO holds, and counts a miss through IsAnswered.
        /// </summary>
        private void RefreshMeterValue() {
            string reply = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
            Thread.Sleep(5);
            if (IsAnswered(reply)) {
                SetMeterValue(reply);
            }
        }

        /// <summary>
        /// Reads the inner and then the outer passband value, with no pause between them and
        /// without counting misses; each answered reply goes to its own handler.
        /// </summary>
        private void PollPassband() {
            string noReply = StringTable.Get(5825);
            string reply = DeviceCommands.ReadPtInner();
            if (reply != noReply) {
                ApplyPtInnerValue(reply);
            }
            reply = DeviceCommands.ReadPtOuter();
            if (reply != noReply) {
                UpdatePassband(reply);
            }
        }

        /// <summary>
        /// Loads mode and filter for the VFO named by activeVFO, so the caller must set activeVFO
        /// first. Misses are skipped without counting. When the mode has filters, the passband is
        /// polled before the IF width is read.
        /// </summary>
        private void LoadVfoASettings() {
            string noReply = StringTable.Get(5825);
            string[] response = DeviceCommands.ReadModeFilter(activeVFO);
            if (response[0] != noReply) {
                HandleRigModeResponse(response);
            }
            if (ModeHasFilters()) {
                PollPassband();
                string reply = DeviceCommands.ReadIfFilterWidth();
                if (reply != noReply) {
                    ApplyIfBandwidth(reply);
                }
            } else {
                SetFilterBandwidth("");
            }
        }

        /// <summary>
        /// Switches activeVFO and the radio to VFO B and leaves both there, so the caller has to
        /// switch back; setup does this right after its VFO B loads. The IF width is read whatever
        /// the mode, and the passband only when ModeHasFilters is true.
        /// </summary>
        private void LoadVfoBSettings() {
            string noReply = StringTable.Get(5825);
            activeVFO = StringTable.Get(21226);
            DeviceCommands.WriteActiveVfo(StringTable.Get(21226));
            string[] response = DeviceCommands.ReadModeFilter(activeVFO);
            if (response[0] != noReply) {
                HandleRigModeResponse(response);
            }
            string reply = DeviceCommands.ReadIfFilterWidth();
            if (reply != noReply) {
                ApplyIfBandwidth(reply);
            }
            if (ModeHasFilters()) {
                PollPassband();
            } else {
                SetFilterBandwidth("");
            }
        }

        /// <summary>
        /// Reads at most one meter, chosen by activeMeter; a value that matches none of the six
        /// reads nothing. Three replies are also parsed with Convert.ToInt32 into powerMeter,
        /// vddMeter and idMeter. That call throws FormatException on a non-numeric reply, and the
        /// exception reaches the loop's catch and HandlePollException.
        /// </summary>
        private void PollSelectedMeter() {
            string meter = activeMeter;
            string reply;
            if (meter == StringTable.Get(44727)) {
                reply = DeviceCommands.ReadPoMeterReading();
                if (IsAnswered(reply)) {
                    SetSignalMeters(reply);
                    powerMeter = Convert.ToInt32(reply);
                }
            } else if (meter == StringTable.Get(44732)) {
                reply = DeviceCommands.ReadAlcMeterReading();
                if (IsAnswered(reply)) {
                    SetProgressBarValue(reply);
                }
            } else if (meter == StringTable.Get(44746)) {
                reply = DeviceCommands.ReadSwrMeterReading();
                if (IsAnswered(reply)) {
                    SetSignalStrength(reply);
                }
            } else if (meter == StringTable.Get(44753)) {
                reply = DeviceCommands.ReadCompMeterReading();
                if (IsAnswered(reply)) {
                    SetLevelBarValue(reply);
                }
            } else if (meter == StringTable.Get(44739)) {
                reply = DeviceCommands.ReadVddMeterReading();
                if (IsAnswered(reply)) {
                    SetModeOffsetBar(reply);
                    vddMeter = Convert.ToInt32(reply);
                }
            } else if (meter == StringTable.Get(44762)) {
                reply = DeviceCommands.ReadIdMeterReading();
                if (IsAnswered(reply)) {
                    SetMeterBar(reply);
                    idMeter = Convert.ToInt32(reply);
                }
            }
        }

        /// <summary>
        /// manualNotchStatus takes the raw reply before the no-reply check, so after a miss it
        /// holds the no-reply string. When the reply equals StringTable.Get(18632), width and level
        /// are read and applied. Any other answer sets both the auto notch and the notch width to
        /// StringTable.Get(18625).
        /// </summary>
        private void PollManualNotch() {
            string noReply = StringTable.Get(5825);
            string reply = DeviceCommands.ReadManualNotch();
            manualNotchStatus = reply;
            if (reply != noReply) {
                if (reply == StringTable.Get(18632)) {
                    reply = DeviceCommands.ReadManualNotchWidth();
                    Thread.Sleep(5);
                    if (reply != noReply) {
                        SetManualNotchWidth(reply);
                    }
                    reply = DeviceCommands.ReadManualNotchLevel();
                    Thread.Sleep(5);
                    if (reply != noReply) {
                        SetManualNotchLevel(reply);
                    }
                } else {
                    SetAutoNotch(StringTable.Get(18625));
                    SetManualNotchWidth(StringTable.Get(18625));
                }
            } else {
                CountPollFailure();
            }
        }

        /// <summary>
        /// Sends the duplex query only when MicButtonQueried is true, and skips a missing reply
        /// without counting it.
        /// </summary>
        private void PollMicButton() {
            if (MicButtonQueried()) {
                string reply = DeviceCommands.ReadDuplexStatus();
                Thread.Sleep(5);
                if (reply != StringTable.Get(5825)) {
                    UpdateMicButton(reply);
                }
            }
        }

        /// <summary>
        /// Sends queries only when Mode equals StringTable.Get(8370). The ReadDeviceId reply is
        /// stored as repeaterToneFrequency. A chain of status reads then stops at the first reply
        /// equal to StringTable.Get(18632): ReadStatus leads to ToggleRepeaterTone and
        /// ReadStatusChecked to ToggleTqslState, each followed by PollMicButton. If neither matches
        /// and currentMode is one of three modes, the license status is applied and the duplex
        /// status is read again, with a miss shown as StringTable.Get(18625).
        /// </summary>
        private void PollToneSquelch() {
            string noReply = StringTable.Get(5825);
            if (Mode == StringTable.Get(8370)) {
                string reply = DeviceCommands.ReadDeviceId();
                if (reply != noReply) {
                    repeaterToneFrequency = reply;
                }
                reply = DeviceCommands.ReadStatus();
                Thread.Sleep(5);
                if (reply != noReply) {
                    if (reply == StringTable.Get(18632)) {
                        ToggleRepeaterTone(reply);
                        PollMicButton();
                    } else {
                        reply = DeviceCommands.ReadStatusChecked();
                        Thread.Sleep(5);
                        if (reply != noReply) {
                            if (reply == StringTable.Get(18632)) {
                                ToggleTqslState(reply);
                                PollMicButton();
                            } else if (currentMode == StringTable.Get(42260) || currentMode == StringTable.Get(20791) || currentMode == StringTable.Get(38262)) {
                                reply = DeviceCommands.ReadLicenseStatus();
                                Thread.Sleep(5);
                                if (reply != noReply) {
                                    ApplyTqslState(reply);
                                }
                                if (MicButtonQueried()) {
                                    reply = DeviceCommands.ReadDuplexStatus();
                                    Thread.Sleep(5);
                                    if (reply != noReply) {
                                        UpdateMicButton(reply);
                                    } else {
                                        UpdateMicButton(StringTable.Get(18625));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hands the profile and device values for the given band straight to the depth and width
        /// setters, without a no-reply check. Any exception, including one thrown by a setter, is
        /// swallowed so that the pass continues.
        /// </summary>
        private void PollNoiseBlankerBand(string band) {
            try {
                string reply = DeviceCommands.ReadProfileValue(band);
                SetNoiseBlankerDepthLevel(reply);
                Thread.Sleep(5);
                reply = DeviceCommands.ReadDeviceValue(band);
                SetNoiseBlankerWidthLevel(reply);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Ignores any exception whose stack trace contains StringTable.Get(46703). Otherwise,
        /// while polling is still on, it appends one line with the time, message, stack trace,
        /// lastCommand, currentMode2 and product version to a log under the user's Documents
        /// folder, and adds one to failures. The limit check still runs after polling has stopped.
        /// </summary>
        private void HandlePollException(Exception ex, string lastCommand, ref int failures) {
            if (!ex.StackTrace.Contains(StringTable.Get(46703))) {
                if (isPolling) {
                    string version = Application.ProductVersion;
                    string documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    string logFolder = Path.Combine(documents, StringTable.Get(222));
                    // CreateDirectory returns without change when the folder already exists, so it
                    // can run on every logged exception.
                    Directory.CreateDirectory(logFolder);
                    string logPath = Path.Combine(logFolder, StringTable.Get(12412));
                    if (File.Exists(logPath)) {
                        long length = new FileInfo(logPath).Length;
                        // 10485760 bytes is 10 × 1024 × 1024. A log above that size is deleted
                        // before the append, so the new line starts a fresh file.
                        if (length > 10485760L) {
                            File.Delete(logPath);
                        }
                    }
                    using (FileStream stream = File.Open(logPath, FileMode.Append)) {
                        StreamWriter writer = new StreamWriter(stream);
                        writer.WriteLine(StringTable.Get(12461) + Convert.ToString(DateTime.Now) + StringTable.Get(46712) + ex.Message + StringTable.Get(15044) + ex.StackTrace + StringTable.Get(46729) + lastCommand + StringTable.Get(46768) + currentMode2 + StringTable.Get(15049) + version);
                        writer.Close();
                    }
                    failures++;
                }
                // Example: with failures at 20, a logged exception makes it 21, which passes the
                // limit. The info message is shown, isPolling is cleared so the while loop exits
                // after this pass, and the form is closed.
                if (failures > 20) {
                    ShowInfoMessage(StringTable.Get(18471));
                    isPolling = false;
                    Close();
                }
            }
        }
    }
}
