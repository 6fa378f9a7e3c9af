/*
 * Brings a connected transceiver to a known state and then keeps copying its settings into the
 * form until agcEnabled is cleared. InitializeRadio first sends the optional startup macro. It
 * then either reads mode, filter and passband settings VFO by VFO, or, for one currentMode value,
 * sets up sync and the poll timer, and it leaves VFO StringTable.Get(21223) selected. Next it
 * loops: each pass attaches any newly connected auxiliary CAT ports and runs one of two long read
 * sequences, chosen by currentBand. In both sequences each DeviceCommands reply is compared with
 * StringTable.Get(5825), the value treated as a failed read, and only other replies are handed to
 * the form's setters. Runs of failures are counted in DeviceCommands.ErrorCount and reported
 * through ShowConnectionError once the count passes 8. An exception inside a pass is appended to a
 * size-capped log file and the loop carries on, while an exception that escapes a pass is logged
 * through FileLogger and rethrown, which ends the method.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : System.Windows.Forms.Form, IDocumentModel
    {
        /// <summary>
        /// Blocks the calling thread for as long as the loop runs: it returns only through an
        /// exception, or when agcEnabled is false at the top of a pass. Fields such as currentMode,
        /// currentBand, Mode, modeVFO_A, activeVFO and DeviceCommands.ErrorCount are read again at
        /// every test and are not cached, so a change to them between reads takes effect at the
        /// next test that uses them. Many reads pause with Thread.Sleep, so the length of one pass
        /// depends on the connection type and on how many mode-dependent reads apply.
        /// </summary>
        public void InitializeRadio()
        {       // initialize ICOM procedure

            // Both command holders start at StringTable.Get(39394). Each pass of the loop copies
            // them and then sets them back to this value, so StringTable.Get(39394) is the resting
            // value that the loop compares against.
            k3WriteCommand = StringTable.Get(39394);
            k3WriteModeCommand = StringTable.Get(39394);
            // splitStatus is set before UpdateMainButton is called. This method does not assign
            // splitStatus again after this point.
            splitStatus = StringTable.Get(18625);
            UpdateMainButton();
            // commandStr is reused for every single-string reply in the method, both at startup
            // and in the loop. Each read overwrites it before the reply is tested, so no value
            // carries over from one read to the next.
            string commandStr;
            // This three-element array is replaced by the arrays that ReadModeFilter and ReadAntenna
            // return. Only element 0 is ever checked for the failure marker.
            string[] statusflag = new string[3];
            // The startup macro is sent before any VFO is selected or read, so anything it changes
            // on the radio is already in place when the reads below run. A null or empty setting
            // skips it entirely.
            if (!(string.IsNullOrEmpty(WelveTor.Properties.Settings.Default.StartupMacro)))
            {
                SendCommand(WelveTor.Properties.Settings.Default.StartupMacro);
            }

            // The one currentMode value StringTable.Get(20791) takes the else branch, which reads
            // only the basic VFO frequency and sets up sync and the poll timer. Every other
            // currentMode reads mode, filter, pitch and shift settings for one or both VFOs and
            // then reselects VFO StringTable.Get(21223).
            if (currentMode != StringTable.Get(20791))
            {
                // The modes listed here select VFO StringTable.Get(21223) through WriteActiveVfo.
                // Every other mode goes to the else branch, which first calls WriteVfoA and
                // then selects the VFO through SetActiveVfo.
                if ((currentMode == StringTable.Get(44223)) || (currentMode == StringTable.Get(38009)) || (currentMode == StringTable.Get(38039)) || (currentMode == StringTable.Get(38054)) || (currentMode == StringTable.Get(38069)) || (currentMode == StringTable.Get(44164)))
                {
                    // activeVFO is assigned before ReadModeFilter so that the settings read and the
                    // VFO selection sent to the radio refer to the same VFO.
                    activeVFO = StringTable.Get(21223);
                    // The result of WriteActiveVfo is not checked, so the reads below go ahead
                    // even if the radio did not switch VFO.
                    DeviceCommands.WriteActiveVfo(StringTable.Get(21223));
                    // ReadModeFilter is given activeVFO, which was set just above, so the settings
                    // read belong to the VFO that was just selected.
                    statusflag = DeviceCommands.ReadModeFilter(activeVFO);
                    // A failed ReadModeFilter only skips ApplyRadioStatus. At startup it neither
                    // adds to nor resets DeviceCommands.ErrorCount, and the pitch, shift and width
                    // reads below still run.
                    if (statusflag[0] != StringTable.Get(5825)) ApplyRadioStatus(statusflag);

                    // Mode is tested after ApplyRadioStatus has run. For the three excluded Mode
                    // values the pitch, DSP shift and IF width reads are all skipped, and
                    // UpdateFilterBandwidth is called with an empty string instead. Any other Mode
                    // value reads all three.
                    if ((Mode != StringTable.Get(8370)) && (Mode != StringTable.Get(21357)) && (Mode != StringTable.Get(42783)))
                    {
                        // Each of these three startup reads resets ErrorCount when it succeeds. A
                        // failure is passed over without adding to the count and without showing
                        // an error, so startup failures never bring the count toward the threshold
                        // of 8.
                        commandStr = DeviceCommands.ReadPtInner();
                        if (commandStr != StringTable.Get(5825))
                        {
                            // Resetting the count on a good reply means the loop's first pass
                            // starts counting from zero, provided at least one of these startup
                            // reads succeeded.
                            DeviceCommands.ErrorCount = 0;
                            UpdatePitch(commandStr);
                        }

                        // The DSP shift reply goes to UpdateDspShift. It is read after the pitch
                        // and before the IF width on this path.
                        commandStr = DeviceCommands.ReadPtOuter();
                        if (commandStr != StringTable.Get(5825))
                        {
                            DeviceCommands.ErrorCount = 0;
                            UpdateDspShift(commandStr);
                        }

                        // On this path the IF width is read last, after pitch and shift. The VFO
                        // StringTable.Get(21226) blocks further down read the width first, before
                        // the Mode test.
                        commandStr = DeviceCommands.ReadIfFilterWidth();
                        if (commandStr != StringTable.Get(5825))
                        {
                            DeviceCommands.ErrorCount = 0;
                            UpdateBandwidth(commandStr);
                        }
                    }
                    else
                    {
                        // The empty string stands in for a width reply for the three excluded Mode
                        // values. No width is requested from the radio for them here.
                        UpdateFilterBandwidth("");
                    }
                }
                else
                {
                    activeVFO = StringTable.Get(21223);
                    // WriteVfoA is called before the VFO is selected on this path only. The
                    // WriteActiveVfo path above does not call it.
                    DeviceCommands.WriteVfoA();
                    // The VFO is selected through the form's SetActiveVfo and not through
                    // DeviceCommands.WriteActiveVfo. It receives the same VFO value that activeVFO
                    // already holds, so ReadModeFilter below asks about that VFO.
                    SetActiveVfo(StringTable.Get(21223));
                    statusflag = DeviceCommands.ReadModeFilter(activeVFO);
                    // As on the other path, only element 0 of the returned array decides whether
                    // ApplyRadioStatus runs. The whole array is passed on when it does.
                    if (statusflag[0] != StringTable.Get(5825)) ApplyRadioStatus(statusflag);

                    // The Mode exclusion and the order pitch, shift, width are the same as on the
                    // WriteActiveVfo path above. A change to one block's reads needs the same
                    // change in the other if both paths are to behave alike.
                    if ((Mode != StringTable.Get(8370)) && (Mode != StringTable.Get(21357)) && (Mode != StringTable.Get(42783)))
                    {
                        // These reads reset ErrorCount only on success and do not count failures.
                        // This matches the startup rule used in every block before the loop.
                        commandStr = DeviceCommands.ReadPtInner();
                        if (commandStr != StringTable.Get(5825))
                        {
                            DeviceCommands.ErrorCount = 0;
                            UpdatePitch(commandStr);
                        }

                        commandStr = DeviceCommands.ReadPtOuter();
                        if (commandStr != StringTable.Get(5825))
                        {
                            DeviceCommands.ErrorCount = 0;
                            UpdateDspShift(commandStr);
                        }

                        commandStr = DeviceCommands.ReadIfFilterWidth();
                        if (commandStr != StringTable.Get(5825))
                        {
                            DeviceCommands.ErrorCount = 0;
                            UpdateBandwidth(commandStr);
                        }
                    }
                    else
                    {
                        // This empty-string call replaces all three reads when Mode is one of the
                        // three excluded values.
                        UpdateFilterBandwidth("");
                    }

                    // For these two currentMode values, VFO StringTable.Get(21226) is read here as
                    // well. If DeviceCommands.IsEnabled is also true, the block after this branch
                    // reads that VFO a second time with the same sequence.
                    if ((currentMode == StringTable.Get(38262)) || (currentMode == StringTable.Get(42260)))
                    {
                        // activeVFO switches to StringTable.Get(21226) here and keeps that value
                        // until the reselection of VFO StringTable.Get(21223) just before the
                        // loop.
                        activeVFO = StringTable.Get(21226);
                        DeviceCommands.WriteActiveVfo(StringTable.Get(21226));
                        // The mode and filter settings now come from VFO StringTable.Get(21226),
                        // because activeVFO was changed just above.
                        statusflag = DeviceCommands.ReadModeFilter(activeVFO);
                        if (statusflag[0] != StringTable.Get(5825)) ApplyRadioStatus(statusflag);

                        // The IF width is read before the Mode test here. UpdateBandwidth
                        // therefore runs even for the three excluded Mode values, which then also
                        // get UpdateFilterBandwidth with an empty string.
                        commandStr = DeviceCommands.ReadIfFilterWidth();
                        if (commandStr != StringTable.Get(5825))
                        {
                            DeviceCommands.ErrorCount = 0;
                            UpdateBandwidth(commandStr);
                        }

                        // Only pitch and DSP shift depend on Mode in this block, because the width
                        // has already been read above.
                        if ((Mode != StringTable.Get(8370)) && (Mode != StringTable.Get(21357)) && (Mode != StringTable.Get(42783)))
                        {
                            commandStr = DeviceCommands.ReadPtInner();
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                UpdatePitch(commandStr);
                            }

                            commandStr = DeviceCommands.ReadPtOuter();
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                UpdateDspShift(commandStr);
                            }
                        }
                        else
                        {
                            // For the excluded Mode values this call follows the UpdateBandwidth
                            // call made just above, so both setters run in that case.
                            UpdateFilterBandwidth("");
                        }
                    }
                }

                // DeviceCommands.IsEnabled decides whether VFO StringTable.Get(21226) is read at
                // startup on either path. The two currentMode values handled just above read it
                // anyway, so for them a true flag means the VFO is read twice. For the other modes
                // a false flag means only VFO StringTable.Get(21223) is read.
                if (DeviceCommands.IsEnabled)
                {
                    // activeVFO points at VFO StringTable.Get(21226) during this block. It is set
                    // back to StringTable.Get(21223) only after the button styling below.
                    activeVFO = StringTable.Get(21226);
                    // The second VFO is selected with WriteActiveVfo whichever path was taken
                    // above, including the path that chose the first VFO through SetActiveVfo.
                    DeviceCommands.WriteActiveVfo(StringTable.Get(21226));
                    statusflag = DeviceCommands.ReadModeFilter(activeVFO);
                    if (statusflag[0] != StringTable.Get(5825)) ApplyRadioStatus(statusflag);

                    // As in the earlier VFO StringTable.Get(21226) block, the width is read before
                    // the Mode test and is applied whatever Mode holds.
                    commandStr = DeviceCommands.ReadIfFilterWidth();
                    if (commandStr != StringTable.Get(5825))
                    {
                        DeviceCommands.ErrorCount = 0;
                        UpdateBandwidth(commandStr);
                    }

                    // The pitch and shift reads here follow the same Mode exclusion and the same
                    // success-only reset of ErrorCount as the other startup blocks.
                    if ((Mode != StringTable.Get(8370)) && (Mode != StringTable.Get(21357)) && (Mode != StringTable.Get(42783)))
                    {
                        commandStr = DeviceCommands.ReadPtInner();
                        if (commandStr != StringTable.Get(5825))
                        {
                            DeviceCommands.ErrorCount = 0;
                            UpdatePitch(commandStr);
                        }

                        commandStr = DeviceCommands.ReadPtOuter();
                        if (commandStr != StringTable.Get(5825))
                        {
                            DeviceCommands.ErrorCount = 0;
                            UpdateDspShift(commandStr);
                        }
                    }
                    else
                    {
                        // This call runs after UpdateBandwidth for the excluded Mode values,
                        // because the width was read above whatever the Mode.
                        UpdateFilterBandwidth("");
                    }
                }

                // The VFO B button is styled directly on the control here. The sync path in the
                // else branch makes the same two assignments.
                vfoBButton.ForeColor = activeColor;
                vfoBButton.FlatStyle = FlatStyle.Standard;
                // This step must stay after all per-VFO reads above. It leaves VFO
                // StringTable.Get(21223) selected and current before polling starts. The loop
                // reads ReadModeFilter(activeVFO) and assumes that VFO.
                activeVFO = StringTable.Get(21223);
                DeviceCommands.WriteActiveVfo(StringTable.Get(21223));
                // The reply is stored without the failure test used for the other reads. The
                // loop's frequency reads then overwrite vfoAFrequency each time one succeeds.
                vfoAFrequency = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
                // isEntry15Enabled is cleared on both startup paths before the loop begins.
                isEntry15Enabled = false;
            }
            else
            {
                // The sync path styles the VFO B button the same way as the other path before
                // touching the radio.
                vfoBButton.ForeColor = activeColor;
                vfoBButton.FlatStyle = FlatStyle.Standard;
                // Only the form field is set here. No WriteActiveVfo or SetActiveVfo call follows
                // on this path, and WriteVfoA is the only VFO command sent.
                activeVFO = StringTable.Get(21223);
                // WriteVfoA is the only VFO command sent on this path. Its result is not checked
                // before the frequency read that follows.
                DeviceCommands.WriteVfoA();
                // This startup path reads the frequency through ReadBasicVfoFrequency with no VFO
                // argument. The other path uses ReadVfoFrequency with a VFO argument.
                vfoAFrequency = DeviceCommands.ReadBasicVfoFrequency();
                // SaveBandState is called after vfoAFrequency has been assigned from the startup
                // read.
                SaveBandState();
                isEntry15Enabled = false;
                // The synchronized state write is issued before ReadSatelliteModeStatus. The reply compared at
                // line 195 therefore reflects the state after this write.
                DeviceCommands.WriteSatelliteMode(StringTable.Get(18625));
                commandStr = DeviceCommands.ReadSatelliteModeStatus();

                // sync set-up
                if (commandStr == StringTable.Get(18632))
                {
                    // The poll timer is started only when the sync status reply equals
                    // StringTable.Get(18632) and pollCheckBox is ticked. An unticked box, a reply
                    // that differs, or a failed read stops it.
                    if (pollCheckBox.Checked)
                    {
                        // The interval is assigned before Start and before each Stop. After
                        // startup on this path, pollTimer therefore holds pollIntervalMs whichever
                        // branch ran.
                        pollTimer.Interval = pollIntervalMs;
                        pollTimer.Start();
                    }
                    else
                    {
                        pollTimer.Interval = pollIntervalMs;
                        pollTimer.Stop();
                    }
                }
                else
                {
                    // A sync status reply other than StringTable.Get(18632) stops the timer even
                    // when pollCheckBox is ticked. The failure value StringTable.Get(5825) also
                    // ends up here.
                    pollTimer.Interval = pollIntervalMs;
                    pollTimer.Stop();
                }
            }

            // exceptionCounter counts the exceptions logged by the handlers of both branches over
            // the whole life of the loop. It is never reset, so the limit is cumulative and not
            // consecutive. Example: 15 exceptions logged in first-branch passes and then 6 in
            // second-branch passes bring it to 21, and the second-branch handler then stops the
            // loop.
            int exceptionCounter = 0;
            // agcEnabled is tested only at the top of each pass. Clearing it therefore stops the
            // loop after the current pass finishes, and not partway through the read sequence.
            while (agcEnabled)
            {
                // This outer try logs and rethrows. Anything thrown outside the two inner try
                // blocks ends InitializeRadio, including exceptions during aux port setup, the
                // command resets and the first PollRigState call of the second branch.
                try
                {
                    // setup auxcat
                    if (AuxPorts.auxPort1Connected && !aux1Present)
                    {
                        // A handler is created only once per slot. aux1Present is set only after
                        // StartSending returns, so if any of these calls throws, the flag stays
                        // false and the exception leaves the method through the outer catch.
                        auxController1 = new CatFrameHandler();
                        // The handler is bound to the port object that AuxPorts holds for slot 1
                        // at the time of creation. This method does not rebind it later.
                        auxController1.AttachPort(AuxPorts.auxPort1);
                        // The echo flag from settings is applied at creation, but the sessionHost
                        // value applied further down replaces it in the same pass.
                        auxController1.SetEchoEnabled(WelveTor.Properties.Settings.Default.AuxCat1Echo);
                        // StartSending is given the configured IcomModel and DeviceAddress. These
                        // stay fixed for the handler's life, since this method never recreates a
                        // handler once its present flag is set.
                        auxController1.StartSending(WelveTor.Properties.Settings.Default.IcomModel, DeviceAddress);
                        aux1Present = true;
                    }

                    if (AuxPorts.auxPort2Connected && !aux2Present)
                    {
                        // Port 2 follows the same pattern. The connected flag is checked on every
                        // pass, so a port connected after the loop has started gets its handler on
                        // the next pass.
                        auxController2 = new CatFrameHandler();
                        auxController2.AttachPort(AuxPorts.auxPort2);
                        auxController2.SetEchoEnabled(WelveTor.Properties.Settings.Default.AuxCat2Echo);
                        // Every aux handler is started with the same IcomModel and DeviceAddress
                        // as the others. Only the port and the echo setting differ between slots.
                        auxController2.StartSending(WelveTor.Properties.Settings.Default.IcomModel, DeviceAddress);
                        aux2Present = true;
                    }

                    if (AuxPorts.auxPort3Connected && !aux3Present)
                    {
                        // Port 3 follows the same pattern as the others, with its own settings key
                        // for the initial echo flag.
                        auxController3 = new CatFrameHandler();
                        auxController3.AttachPort(AuxPorts.auxPort3);
                        auxController3.SetEchoEnabled(WelveTor.Properties.Settings.Default.AuxCat3Echo);
                        auxController3.StartSending(WelveTor.Properties.Settings.Default.IcomModel, DeviceAddress);
                        aux3Present = true;
                    }

                    if (AuxPorts.auxPort4Connected && !aux4Present)
                    {
                        // Port 4 follows the same pattern. Slots are checked in order 1 to 6, so
                        // an exception here leaves slots 5 and 6 unchecked until a later call of
                        // this method.
                        auxController4 = new CatFrameHandler();
                        auxController4.AttachPort(AuxPorts.auxPort4);
                        auxController4.SetEchoEnabled(WelveTor.Properties.Settings.Default.AuxCat4Echo);
                        auxController4.StartSending(WelveTor.Properties.Settings.Default.IcomModel, DeviceAddress);
                        aux4Present = true;
                    }

                    if (AuxPorts.auxPort5Connected && !aux5Present)
                    {
                        // Port 5 follows the same pattern. Its present flag is set only after
                        // StartSending returns.
                        auxController5 = new CatFrameHandler();
                        auxController5.AttachPort(AuxPorts.auxPort5);
                        auxController5.SetEchoEnabled(WelveTor.Properties.Settings.Default.AuxCat5Echo);
                        auxController5.StartSending(WelveTor.Properties.Settings.Default.IcomModel, DeviceAddress);
                        aux5Present = true;
                    }

                    if (AuxPorts.auxPort6Connected && !aux6Present)
                    {
                        // Port 6 is the last slot. Once its handler exists, the block is skipped
                        // on every later pass.
                        auxController6 = new CatFrameHandler();
                        auxController6.AttachPort(AuxPorts.auxPort6);
                        auxController6.SetEchoEnabled(WelveTor.Properties.Settings.Default.AuxCat6Echo);
                        auxController6.StartSending(WelveTor.Properties.Settings.Default.IcomModel, DeviceAddress);
                        aux6Present = true;
                    }

                    // Echo is applied again from sessionHost on every pass for each handler that
                    // exists, so a change to those session flags reaches the handler within one
                    // pass. Slots without a handler are skipped, which keeps a null controller
                    // from being used.
                    if (aux1Present) auxController1.SetEchoEnabled(sessionHost.Aux1EchoEnabled);
                    if (aux2Present) auxController2.SetEchoEnabled(sessionHost.Aux2EchoEnabled);
                    if (aux3Present) auxController3.SetEchoEnabled(sessionHost.Aux3EchoEnabled);
                    if (aux4Present) auxController4.SetEchoEnabled(sessionHost.Aux4EchoEnabled);
                    if (aux5Present) auxController5.SetEchoEnabled(sessionHost.Aux5EchoEnabled);
                    if (aux6Present) auxController6.SetEchoEnabled(sessionHost.Aux6EchoEnabled);

                    // The pending command is copied and the field is set back to
                    // StringTable.Get(39394). The copy in writeCommand is not used before it is
                    // replaced just below.
                    string writeCommand = k3WriteCommand;
                    if (writeCommand != StringTable.Get(39394))
                    {
                        k3WriteCommand = StringTable.Get(39394);
                    }

                    // From here to the end of the pass, writeCommand holds the value of
                    // k3WriteModeCommand taken at the start of this pass. This is the value that
                    // both exception handlers write to the log.
                    writeCommand = k3WriteModeCommand;
                    if (writeCommand != StringTable.Get(39394))
                    {
                        k3WriteModeCommand = StringTable.Get(39394);
                    }

                    // The two branches are complementary. If currentBand differs from
                    // StringTable.Get(20791) this long sequence runs, and otherwise the else-if
                    // sequence runs, so each pass runs exactly one of them.
                    if (currentBand != StringTable.Get(20791))
                    {
                        // Once per pass, the five stream counters of IcomStreamClient are written
                        // to FileLogger, joined by StringTable separators, before any read is
                        // made.
                        FileLogger.Log(StringTable.Get(226634) + IcomStreamClient.PacketCount + StringTable.Get(44025) + IcomStreamClient.PayloadByteCount + StringTable.Get(44040) + IcomStreamClient.FrameCount + StringTable.Get(44057) + IcomStreamClient.RxBufferedCount + StringTable.Get(44076) + IcomStreamClient.DiscardedByteCount);
                        // An exception inside this try ends only the current pass. The remaining
                        // reads are skipped, the handler below logs the exception, and the loop
                        // starts again with aux setup.
                        try
                        {
                            // Most reads in the loop follow one pattern. A reply other than
                            // StringTable.Get(5825) resets ErrorCount to 0 and is applied. A
                            // failed read adds one to the count and, once the count passes 8,
                            // calls ShowConnectionError with an empty string. Example: starting
                            // from 0, the ninth failure in a row brings the count to 9 and
                            // triggers the call, and each further failure triggers it again until
                            // a success resets the count.
                            commandStr = DeviceCommands.ReadTransceiverStatus();
                            // The 5 ms pause is taken only when connectionType equals
                            // StringTable.Get(148182). For any other connection type the next
                            // request follows at once.
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetTransceiverStatus(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // VFO A is addressed by StringTable.Get(21223) in every frequency and
                            // S-meter read of the loop, whatever activeVFO currently holds.
                            commandStr = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                // Both VFO A fields get the same reply. Unlike the later VFO A
                                // reads in this pass, this one does not call UpdateFrequency.
                                frequencyVFO_A = commandStr;
                                vfoAFrequency = commandStr;
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadVfoFrequency(StringTable.Get(21226));
                            // This 5 ms pause is taken for every connection type, unlike the
                            // connection-type pauses around it.
                            Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                // This VFO StringTable.Get(21226) reply updates the display and
                                // both VFO B fields. The later VFO B read in this pass updates the
                                // display only.
                                UpdateVfoFrequency(commandStr);
                                frequencyVFO_B = commandStr;
                                vfoBFrequency = commandStr;
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The S meter is read at many points in the pass, between other groups
                            // of reads, so the meter is refreshed several times per pass while the
                            // other settings are refreshed once.
                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // Failure handling for the transmit frequency matches the other reads.
                            // A failure leaves transmitFrequency at its previous value.
                            commandStr = DeviceCommands.ReadTransmitFrequency();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                // transmitFrequency is stored as it arrives. No display setter is
                                // called for it here.
                                transmitFrequency = commandStr;
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The volume is read for VFO StringTable.Get(21223) with a second
                            // argument of 0. How the reply is used depends on ignoreSliderEvents,
                            // tested below.
                            commandStr = DeviceCommands.ReadVfoAVolume(StringTable.Get(21223), 0);
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                // While ignoreSliderEvents is set, the volume reply is not
                                // applied. The flag is cleared, the mute box unticked and
                                // AudioMute stored as false only when the reply differs from
                                // StringTable.Get(39394) and the ConnectionType setting differs
                                // from StringTable.Get(46649). Otherwise the flag stays set and
                                // the next pass tests it again.
                                if (ignoreSliderEvents)
                                {
                                    if ((commandStr != StringTable.Get(39394)) && (WelveTor.Properties.Settings.Default.ConnectionType != StringTable.Get(46649)))
                                    {
                                        ignoreSliderEvents = false;
                                        // The checkbox change is queued with BeginInvoke onto the
                                        // thread that owns muteCheckBox and is not waited for. The
                                        // flag and setting assignments around it take effect at
                                        // once.
                                        muteCheckBox.BeginInvoke((MethodInvoker)(() => muteCheckBox.Checked = false));
                                        WelveTor.Properties.Settings.Default.AudioMute = false;
                                    }
                                }
                                else
                                {
                                    // SetVolume runs only while ignoreSliderEvents is clear. On
                                    // the pass that clears the flag, the reply that cleared it is
                                    // not applied.
                                    SetVolume(commandStr);
                                }
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // ReadModeFilter uses whatever activeVFO holds when it is called.
                            // Startup left it at StringTable.Get(21223), and this method does not
                            // assign it again inside the loop.
                            statusflag = DeviceCommands.ReadModeFilter(activeVFO);
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            // A successful ReadModeFilter does not reset ErrorCount, although a
                            // failed one still adds to it.
                            if (statusflag[0] != StringTable.Get(5825))
                            {
                                ApplyRadioStatus(statusflag);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The three excluded Mode values are the same as at startup. For them
                            // the width and filter-type reads give way to UpdateFilterBandwidth
                            // with an empty string.
                            if ((Mode != StringTable.Get(8370)) && (Mode != StringTable.Get(21357)) && (Mode != StringTable.Get(42783)))
                            {
                                // Failed width and filter-type reads here neither add to
                                // ErrorCount nor show an error.
                                commandStr = DeviceCommands.ReadIfFilterWidth();
                                if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    UpdateBandwidth(commandStr);
                                }

                                // The filter type is read only when Mode is also outside a second
                                // group of three values. Example: a Mode that passes the first
                                // test but equals StringTable.Get(7260) gets its width read but
                                // not its filter type.
                                if ((Mode != StringTable.Get(8365)) && (Mode != StringTable.Get(7260)) && (Mode != StringTable.Get(11244)))
                                {
                                    commandStr = DeviceCommands.ReadIfFilterType();
                                    if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        SetIfFilterType(commandStr);
                                    }
                                }
                            }
                            else
                            {
                                UpdateFilterBandwidth("");
                            }

                            // No pause follows this S-meter read. On failure, ErrorCount is
                            // increased only when DeviceCommands.IsUdp is true: because &&
                            // short-circuits, a failure on any other connection leaves the count
                            // alone and shows nothing.
                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (DeviceCommands.IsUdp && ++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // for meter setting
                            string display = activeMeter;
                            // activeMeter is copied once into display, so every test in the chain
                            // compares against the same value. If it matches none of the six
                            // values, no meter is read at this point of the pass.
                            if (display == StringTable.Get(44727))
                            {
                                // Each meter in the chain has its own read and setter. Only one of
                                // the six runs per chain, because the tests are joined by else.
                                commandStr = DeviceCommands.ReadPoMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetDualGaugesByFrequency(commandStr);
                                    // Convert.ToInt32 parses the reply as a decimal integer, so a
                                    // reply of 120 stores 120. A reply that is not a number throws
                                    // FormatException after the gauge has been updated. The
                                    // general handler below then logs it, and the rest of the pass
                                    // is skipped.
                                    powerMeter = Convert.ToInt32(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44732))
                            {
                                // The ALC reply goes only to SetSecondaryGauge. Unlike the PO
                                // reading, it is not parsed into a stored number.
                                commandStr = DeviceCommands.ReadAlcMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetSecondaryGauge(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44746))
                            {
                                // The SWR reply is handed to SetDualGaugesWithAlarm and is not
                                // stored in a field.
                                commandStr = DeviceCommands.ReadSwrMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetDualGaugesWithAlarm(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44753))
                            {
                                // The compression meter reply is passed to SetQuaternaryGauge and
                                // is not stored.
                                commandStr = DeviceCommands.ReadCompMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetQuaternaryGauge(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44739))
                            {
                                commandStr = DeviceCommands.ReadVddMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetTransmitGaugeOffset(commandStr);
                                    // The Vdd reply is parsed after SetTransmitGaugeOffset has
                                    // used it. A reply that is not a number throws here and ends
                                    // the pass through the handler below.
                                    vddMeter = Convert.ToInt32(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44762))
                            {
                                commandStr = DeviceCommands.ReadIdMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetLevelGauge(commandStr);
                                    // The Id reply is parsed into idMeter in the same way. The
                                    // gauge is updated first, so it shows the value even if
                                    // parsing then fails.
                                    idMeter = Convert.ToInt32(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }

                            // PollRadio runs only when transceiverStatus equals
                            // StringTable.Get(18840). The same check appears at several points in
                            // the pass, so PollRadio can run more than once per pass.
                            if (transceiverStatus == StringTable.Get(18840))
                            {
                                PollRadio();
                            }

                            // This second transceiver-status read resets ErrorCount on success but
                            // does not count a failure, unlike the first read at the start of the
                            // pass.
                            commandStr = DeviceCommands.ReadTransceiverStatus();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetTransceiverStatus(commandStr);
                            }

                            commandStr = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                // From this point on, the VFO A reads also call UpdateFrequency.
                                // The first VFO A read of the pass did not.
                                UpdateFrequency(commandStr);
                                frequencyVFO_A = commandStr;
                                vfoAFrequency = commandStr;
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The active VFO is read back from the radio for every currentMode
                            // outside these six values. Example: StringTable.Get(38009) is not
                            // listed, so it reads the active VFO here and again in the seven-mode
                            // block further down.
                            if ((currentMode != StringTable.Get(38378)) && (currentMode != StringTable.Get(38393)) && (currentMode != StringTable.Get(38024)) && (currentMode != StringTable.Get(42260)) && (currentMode != StringTable.Get(20791)) && (currentMode != StringTable.Get(38262)))
                            {
                                commandStr = DeviceCommands.ReadActiveVfo();
                                if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    // The reply goes to SetActiveVfo. The ReadModeFilter call
                                    // earlier in the pass has already used activeVFO by this
                                    // point.
                                    SetActiveVfo(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }

                            // For StringTable.Get(38262), overflow status is read here and again
                            // after the RF gain read later in the pass.
                            if (currentMode == StringTable.Get(38262))
                            {
                                commandStr = DeviceCommands.ReadOverflowStatus();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetOverflowStatus(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }

                            // APF settings are read for currentMode StringTable.Get(38393) only
                            // when modeVFO_A is one of two values. All four reads count failures
                            // toward ErrorCount.
                            if (currentMode == StringTable.Get(38393))
                            {
                                if ((modeVFO_A == StringTable.Get(7230)) || (modeVFO_A == StringTable.Get(11235)))
                                {
                                    commandStr = DeviceCommands.ReadApfStatus();
                                    if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        UpdateApfStatus(commandStr);
                                    }
                                    else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                                    commandStr = DeviceCommands.ReadApfType();
                                    if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        UpdateApfType(commandStr);
                                    }
                                    else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                                    commandStr = DeviceCommands.ReadApfLevel();
                                    if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        UpdateApfLevel(commandStr);
                                    }
                                    else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                                    // For this currentMode the APF position is always read once
                                    // the modeVFO_A test passes. The seven-mode block below skips
                                    // it for two of its modes.
                                    commandStr = DeviceCommands.ReadApfPosition();
                                    if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        UpdateApfPosition(commandStr);
                                    }
                                    else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                                }
                            }

                            // The meter chain runs a second time in this pass. activeMeter is read
                            // again into display, so a meter change made since the first chain
                            // takes effect here.
                            display = activeMeter;
                            if (display == StringTable.Get(44727))
                            {
                                commandStr = DeviceCommands.ReadPoMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetDualGaugesByFrequency(commandStr);
                                    // Parsing works as in the first chain. powerMeter is
                                    // overwritten a second time in the same pass when both chains
                                    // select this meter.
                                    powerMeter = Convert.ToInt32(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44732))
                            {
                                commandStr = DeviceCommands.ReadAlcMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetSecondaryGauge(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44746))
                            {
                                commandStr = DeviceCommands.ReadSwrMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetDualGaugesWithAlarm(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44753))
                            {
                                commandStr = DeviceCommands.ReadCompMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetQuaternaryGauge(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44739))
                            {
                                commandStr = DeviceCommands.ReadVddMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetTransmitGaugeOffset(commandStr);
                                    vddMeter = Convert.ToInt32(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44762))
                            {
                                commandStr = DeviceCommands.ReadIdMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetLevelGauge(commandStr);
                                    idMeter = Convert.ToInt32(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }

                            // This block covers seven currentMode values. The tests inside narrow
                            // each group of reads further.
                            if ((currentMode == StringTable.Get(38009)) || (currentMode == StringTable.Get(44223)) || (currentMode == StringTable.Get(38039)) || (currentMode == StringTable.Get(38054)) || (currentMode == StringTable.Get(44164)) || (currentMode == StringTable.Get(38024)) || (currentMode == StringTable.Get(38069)))
                            {
                                // Of the seven modes, only StringTable.Get(38009) and
                                // StringTable.Get(44164) pass this test, so only they read the
                                // overflow status here.
                                if ((currentMode != StringTable.Get(38039)) && (currentMode != StringTable.Get(38054)) && (currentMode != StringTable.Get(44223)) && (currentMode != StringTable.Get(38024)) && (currentMode != StringTable.Get(38069)))
                                {
                                    commandStr = DeviceCommands.ReadOverflowStatus();
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        SetOverflowStatus(commandStr);
                                    }
                                    else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                                }

                                statusflag = DeviceCommands.ReadAntenna();
                                if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                // ReadAntenna returns an array, and only element 0 is compared. As
                                // with line 369, a success here does not clear ErrorCount.
                                if (statusflag[0] != StringTable.Get(5825))
                                {
                                    // UpdateAntennaButtons receives the whole array, not just the
                                    // element that was tested.
                                    UpdateAntennaButtons(statusflag);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                                // StringTable.Get(38262) is not one of the seven modes of the
                                // enclosing test, so in practice only StringTable.Get(38024) skips
                                // the active-VFO and dual-watch reads here.
                                if ((currentMode != StringTable.Get(38024)) && (currentMode != StringTable.Get(38262)))
                                {
                                    commandStr = DeviceCommands.ReadActiveVfo();
                                    if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        SetActiveVfo(commandStr);
                                    }
                                    else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                                    // The dual-watch reply goes to UpdateDualWatch. A failure
                                    // counts toward ErrorCount like the other reads.
                                    commandStr = DeviceCommands.ReadDualWatch();
                                    if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        UpdateDualWatch(commandStr);
                                    }
                                    else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                                }

                                // Another S-meter refresh inside the mode block. Its failure
                                // counting does not depend on DeviceCommands.IsUdp.
                                commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                                if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetMeterValue(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                                // The reply from GetSerialNumber is handed to SetDriveGain.
                                commandStr = DeviceCommands.GetSerialNumber();
                                if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetDriveGain(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                                // Of the seven-mode group, only StringTable.Get(44223) is in this
                                // exclusion list, so every other member of the group reads the
                                // DigiSel state and level. Failures of these two reads are not
                                // counted.
                                if ((currentMode != StringTable.Get(42260)) && (currentMode != StringTable.Get(20791)) && (currentMode != StringTable.Get(38378)) && (currentMode != StringTable.Get(38393)) && (currentMode != StringTable.Get(44223)) && (currentMode != StringTable.Get(38262)))
                                {
                                    commandStr = DeviceCommands.ReadDigiSel();
                                    if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        SetDigiSelected(commandStr);
                                    }

                                    commandStr = DeviceCommands.ReadDigiSelLevel();
                                    if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        SetDigiSelLevel(commandStr);
                                    }
                                }

                                // A third transceiver-status read, made only for the seven-mode
                                // group. Like the second one, it resets the count on success and
                                // ignores a failure.
                                commandStr = DeviceCommands.ReadTransceiverStatus();
                                if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetTransceiverStatus(commandStr);
                                }

                                // For the seven-mode group the APF reads depend on the same two
                                // modeVFO_A values as in the StringTable.Get(38393) block above.
                                // StringTable.Get(38393) is not in this group, so no pass runs
                                // both APF blocks.
                                if ((modeVFO_A == StringTable.Get(7230)) || (modeVFO_A == StringTable.Get(11235)))
                                {
                                    commandStr = DeviceCommands.ReadApfStatus();
                                    if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        UpdateApfStatus(commandStr);
                                    }
                                    else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                                    commandStr = DeviceCommands.ReadApfType();
                                    if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        UpdateApfType(commandStr);
                                    }
                                    else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                                    commandStr = DeviceCommands.ReadApfLevel();
                                    if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        UpdateApfLevel(commandStr);
                                    }
                                    else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                                    // The APF position is skipped for StringTable.Get(44223) and
                                    // StringTable.Get(38024). The other five modes of the group
                                    // read it.
                                    if ((currentMode != StringTable.Get(44223)) && (currentMode != StringTable.Get(38024)))
                                    {
                                        commandStr = DeviceCommands.ReadApfPosition();
                                        if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                                        if (commandStr != StringTable.Get(5825))
                                        {
                                            DeviceCommands.ErrorCount = 0;
                                            UpdateApfPosition(commandStr);
                                        }
                                        else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                                    }
                                }
                            }

                            // From here on the reads run for every currentMode in this branch,
                            // with a few mode tests further down.
                            commandStr = DeviceCommands.ReadDialLock();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetDialLock(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadPreamp();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                // The preamp reply goes to SetPreAmpStatus, with a connection-type
                                // pause and full failure counting like its neighbours.
                                SetPreAmpStatus(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadRfGain();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetRfGain(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // This is the second overflow read of the pass for
                            // StringTable.Get(38262), made after the RF gain.
                            if (currentMode == StringTable.Get(38262))
                            {
                                commandStr = DeviceCommands.ReadOverflowStatus();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetOverflowStatus(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }

                            commandStr = DeviceCommands.ReadSquelch();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetSquelchLevel(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            if ((Mode != StringTable.Get(8370)) && (Mode != StringTable.Get(21357)) && (Mode != StringTable.Get(42783)))
                            {
                                // The AGC time constant is stored straight from ReadAgcTc, with no
                                // failure test or count, and only for Mode values outside the
                                // excluded three. For those three the field keeps its previous
                                // value.
                                agcTimeConstant = DeviceCommands.ReadAgcTc();
                                if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            }

                            // The reply from GetMode goes to SetAgcButton, and its failure counts
                            // like the others.
                            commandStr = DeviceCommands.GetMode();
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetAgcButton(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The noise reduction state is read here and its level further down in
                            // the pass. The two replies go to separate setters.
                            commandStr = DeviceCommands.ReadNoiseReduction();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetNoiseReduction(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadNoiseBlanker();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetNoiseBlankerState(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The RF power reply goes to SetRfPower, with the usual pause for one
                            // connection type.
                            commandStr = DeviceCommands.ReadRfPower();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetRfPower(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // For the two Mode values tested here, mic gain comes from ReadCount.
                            // All other modes use ReadMicGain. The shared check that follows
                            // applies to both.
                            if ((Mode == StringTable.Get(7230)) || (Mode == StringTable.Get(11235)))
                            {
                                commandStr = DeviceCommands.ReadCount();
                            }
                            else
                            {
                                commandStr = DeviceCommands.ReadMicGain();
                            }
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            // One failure test covers whichever of the two mic-gain reads ran just
                            // above.
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMicGain(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadMonitorLevel();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMonitorLevel(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadCompressionLevel();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetCompressionLevel(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // This VFO A read refreshes the two fields only. Two later VFO A reads
                            // in the pass also call UpdateFrequency.
                            commandStr = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                frequencyVFO_A = commandStr;
                                vfoAFrequency = commandStr;
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadVoxLevel();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetVoxGain(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadTransceiverStatus();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetTransceiverStatus(commandStr);
                            }

                            commandStr = DeviceCommands.ReadAntiVoxLevel();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetAntivoxGain(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // A failed voice-delay read is not counted in this branch. The second
                            // branch counts it.
                            commandStr = DeviceCommands.ReadVoxVoiceDelay();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetVoxVoiceDelay(commandStr);
                            }

                            commandStr = DeviceCommands.ReadVoxDelay();
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetVoxDelay(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            if (connectionType == StringTable.Get(148182)) Thread.Sleep(5);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // Second PollRadio check of the pass. It sees whatever
                            // transceiverStatus holds after the status reads since the first
                            // check.
                            if (transceiverStatus == StringTable.Get(18840))
                            {
                                PollRadio();
                            }

                            commandStr = DeviceCommands.ReadCwSpeed();
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetCwSpeed(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The 50 ms pause after the CW pitch read is taken for every
                            // connection type and is the longest pause in the pass.
                            commandStr = DeviceCommands.ReadCwPitch();
                            Thread.Sleep(50);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetCwPitch(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // From here to the end of the pass, the pauses are 1 ms for every
                            // connection type. The StringTable.Get(148182) test is no longer used.
                            commandStr = DeviceCommands.ReadBreakIn();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetBreakIn(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadMonitorStatus();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMonitorStatus(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadCompressionStatus();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetCompressionStatus(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadVoxStatus();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetVoxStatus(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadTxBw();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetTxBandwidth(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The tuner status is skipped for StringTable.Get(38262), and a failed
                            // tuner read is not counted.
                            if (currentMode != StringTable.Get(38262))
                            {
                                commandStr = DeviceCommands.ReadTunerStatus();
                                Thread.Sleep(1);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetTunerStatus(commandStr);
                                }
                            }

                            // No pause follows this VFO A read. It calls UpdateFrequency as well
                            // as setting both fields.
                            commandStr = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                UpdateFrequency(commandStr);
                                frequencyVFO_A = commandStr;
                                vfoAFrequency = commandStr;
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // This VFO StringTable.Get(21226) read updates the display only.
                            // frequencyVFO_B and vfoBFrequency keep the value from the read at the
                            // start of the pass.
                            commandStr = DeviceCommands.ReadVfoFrequency(StringTable.Get(21226));
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                UpdateVfoFrequency(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The noise reduction and noise blanker levels are read one after the
                            // other, each with a 1 ms pause and full failure counting.
                            commandStr = DeviceCommands.ReadNoiseReductionLevel();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetNoiseReductionLevel(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadNoiseBlankerLevel();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetNoiseBlankerLevel(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The IP status is read only for currentMode values outside these
                            // eight. StringTable.Get(38009) is one of the modes not listed, so it
                            // reads it.
                            if ((currentMode != StringTable.Get(38039)) && (currentMode != StringTable.Get(38054)) && (currentMode != StringTable.Get(44164)) && (currentMode != StringTable.Get(44223)) && (currentMode != StringTable.Get(42260)) && (currentMode != StringTable.Get(38024)) && (currentMode != StringTable.Get(38069)) && (currentMode != StringTable.Get(38262)))
                            {
                                commandStr = DeviceCommands.ReadIpStatus();
                                Thread.Sleep(1);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetIpStatus(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }

                            // The fourth transceiver-status read in this branch. As with the
                            // others after the first, a failure is not counted.
                            commandStr = DeviceCommands.ReadTransceiverStatus();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetTransceiverStatus(commandStr);
                            }

                            // The split reply goes to SetSplit, and its failure counts toward
                            // ErrorCount.
                            commandStr = DeviceCommands.ReadSplit();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetSplit(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // Auto-notch failures are not counted. The autoNotch test below runs
                            // after SetAutoNotch has been called with this reply.
                            commandStr = DeviceCommands.ReadAutoNotch();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetAutoNotch(commandStr);
                            }

                            // for auto NOTCH selection
                            if (autoNotch == StringTable.Get(18625))
                            {
                                // manualNotchStatus is assigned before the failure test, so after
                                // a failed read it holds StringTable.Get(5825).
                                commandStr = DeviceCommands.ReadManualNotch();
                                manualNotchStatus = commandStr;
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    // A reply of StringTable.Get(18632) leads to reads of the
                                    // notch width and level. Any other good reply passes
                                    // StringTable.Get(18625) to SetAutoNotch and
                                    // SetManualNotchWidth instead.
                                    if (commandStr == StringTable.Get(18632))
                                    {
                                        // Width and level failures here are not counted. Only a
                                        // failed ReadManualNotch adds to ErrorCount in this block.
                                        commandStr = DeviceCommands.ReadManualNotchWidth();
                                        Thread.Sleep(1);
                                        if (commandStr != StringTable.Get(5825))
                                        {
                                            DeviceCommands.ErrorCount = 0;
                                            SetManualNotchWidth(commandStr);
                                        }

                                        commandStr = DeviceCommands.ReadManualNotchLevel();
                                        Thread.Sleep(1);
                                        if (commandStr != StringTable.Get(5825))
                                        {
                                            DeviceCommands.ErrorCount = 0;
                                            SetManualNotchLevel(commandStr);
                                        }
                                    }
                                    else
                                    {
                                        SetAutoNotch(StringTable.Get(18625));
                                        SetManualNotchWidth(StringTable.Get(18625));
                                    }
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }

                            // The attenuator and RIT reads run for every mode and count their
                            // failures.
                            commandStr = DeviceCommands.ReadAttenuator();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetAttenuator(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadRitStatus();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                UpdateRitButton(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // This is the last VFO A frequency read of the pass. It refreshes the
                            // display and both fields again before the XIT and tone checks.
                            commandStr = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                UpdateFrequency(commandStr);
                                frequencyVFO_A = commandStr;
                                vfoAFrequency = commandStr;
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // Third PollRadio check of the pass.
                            if (transceiverStatus == StringTable.Get(18840))
                            {
                                PollRadio();
                            }

                            // currentBand already differs from StringTable.Get(20791) in this
                            // branch, so only StringTable.Get(42260) actually skips the XIT read
                            // here.
                            if ((currentBand != StringTable.Get(42260)) && (currentBand != StringTable.Get(20791)))
                            {
                                commandStr = DeviceCommands.ReadXitStatus();
                                Thread.Sleep(1);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    UpdateXitButton(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }

                            // The IT frequency reply goes to UpdateItFrequency, and its failure
                            // counts toward ErrorCount.
                            commandStr = DeviceCommands.ReadItFrequency();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                UpdateItFrequency(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadKeyerType();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                // The keyer-type reply is passed to SetVoxCheckBoxText.
                                SetVoxCheckBoxText(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The repeater button is read for two modes in all cases, and for mode
                            // StringTable.Get(20791) only when alternateMode is off. The same
                            // three-way test is repeated wherever ReadDuplexStatus is called below.
                            if ((currentMode == StringTable.Get(42260)) || ((currentMode == StringTable.Get(20791)) && !alternateMode) || (currentMode == StringTable.Get(38262)))
                            {
                                // A failed duplex read leaves the repeater button as it was and
                                // adds nothing to ErrorCount.
                                commandStr = DeviceCommands.ReadDuplexStatus();
                                Thread.Sleep(1);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    UpdateRepeaterButton(commandStr);
                                }
                            }

                            // The tone and related checks run only for Mode StringTable.Get(8370).
                            // ReadDeviceId's reply is stored in repeaterToneFrequency when the
                            // read succeeds, and a failure is not counted.
                            if (Mode == StringTable.Get(8370))
                            {
                                commandStr = DeviceCommands.ReadDeviceId();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    repeaterToneFrequency = commandStr;
                                }

                                // ReadStatus picks the path. A reply of StringTable.Get(18632)
                                // toggles the repeater-tone button and reads the duplex status
                                // again. Any other good reply falls through to ReadStatusChecked.
                                // A failed ReadStatus skips both and is not counted.
                                commandStr = DeviceCommands.ReadStatus();
                                Thread.Sleep(1);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    if (commandStr == StringTable.Get(18632))
                                    {
                                        // The reply passed here is always StringTable.Get(18632),
                                        // because this branch runs only for that reply.
                                        ToggleRepeaterToneButton(commandStr);
                                        if ((currentMode == StringTable.Get(42260)) || ((currentMode == StringTable.Get(20791)) && !alternateMode) || (currentMode == StringTable.Get(38262)))
                                        {
                                            commandStr = DeviceCommands.ReadDuplexStatus();
                                            Thread.Sleep(1);
                                            if (commandStr != StringTable.Get(5825))
                                            {
                                                DeviceCommands.ErrorCount = 0;
                                                UpdateRepeaterButton(commandStr);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // ReadStatusChecked is used only when ReadStatus returned
                                        // something other than StringTable.Get(18632).
                                        commandStr = DeviceCommands.ReadStatusChecked();
                                        Thread.Sleep(1);
                                        if (commandStr != StringTable.Get(5825))
                                        {
                                            DeviceCommands.ErrorCount = 0;
                                            if (commandStr == StringTable.Get(18632))
                                            {
                                                // The button toggle gets the reply, which is always
                                                // StringTable.Get(18632) here. The duplex status is
                                                // then read again under the usual three-way test.
                                                ToggleTqslButton(commandStr);
                                                if ((currentMode == StringTable.Get(42260)) || ((currentMode == StringTable.Get(20791)) && !alternateMode) || (currentMode == StringTable.Get(38262)))
                                                {
                                                    commandStr = DeviceCommands.ReadDuplexStatus();
                                                    Thread.Sleep(1);
                                                    if (commandStr != StringTable.Get(5825))
                                                    {
                                                        DeviceCommands.ErrorCount = 0;
                                                        UpdateRepeaterButton(commandStr);
                                                    }
                                                }
                                            }
                                            else if ((currentMode == StringTable.Get(42260)) || (currentMode == StringTable.Get(20791)) || (currentMode == StringTable.Get(38262)))
                                            {
                                                // The entry test for this block has no alternateMode
                                                // condition. StringTable.Get(20791) therefore
                                                // reaches the license read even with alternateMode
                                                // set, while the duplex read nested below still
                                                // needs alternateMode to be off.
                                                commandStr = DeviceCommands.ReadLicenseStatus();
                                                Thread.Sleep(1);
                                                if (commandStr != StringTable.Get(5825))
                                                {
                                                    DeviceCommands.ErrorCount = 0;
                                                    SetTqslButton(commandStr);
                                                }

                                                if ((currentMode == StringTable.Get(42260)) || ((currentMode == StringTable.Get(20791)) && !alternateMode) || (currentMode == StringTable.Get(38262)))
                                                {
                                                    commandStr = DeviceCommands.ReadDuplexStatus();
                                                    Thread.Sleep(1);
                                                    if (commandStr != StringTable.Get(5825))
                                                    {
                                                        DeviceCommands.ErrorCount = 0;
                                                        UpdateRepeaterButton(commandStr);
                                                    }
                                                    else
                                                    {
                                                        // Only here does a failed ReadDuplexStatus reset the
                                                        // repeater button to StringTable.Get(18625).
                                                        // Everywhere else, a failure leaves the button
                                                        // unchanged.
                                                        UpdateRepeaterButton(StringTable.Get(18625));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Pitch and DSP shift are read again near the end of each pass, with
                            // the same three excluded Mode values as at startup.
                            if ((Mode != StringTable.Get(8370)) && (Mode != StringTable.Get(21357)) && (Mode != StringTable.Get(42783)))
                            {
                                commandStr = DeviceCommands.ReadPtInner();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    UpdatePitch(commandStr);
                                }

                                commandStr = DeviceCommands.ReadPtOuter();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    UpdateDspShift(commandStr);
                                }
                            }
                            else
                            {
                                // For the excluded Mode values, UpdateFilterBandwidth with an
                                // empty string runs a second time in the pass, after the earlier
                                // call in the width block.
                                UpdateFilterBandwidth("");
                            }

                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // Twin peak is read only when modeVFO_A is one of these two values,
                            // and a failure is not counted.
                            if ((modeVFO_A == StringTable.Get(7260)) || (modeVFO_A == StringTable.Get(11244)))
                            {
                                commandStr = DeviceCommands.ReadTwinPeak();
                                Thread.Sleep(1);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetTwinPeakStatus(commandStr);
                                }
                            }

                            // UpdateTitle is called once per pass with an empty string, after all
                            // reads.
                            UpdateTitle("");

                            // A final check catches a count still above 8 from any failure in this
                            // pass. It shows StringTable.Get(46694) and resets the count, so the
                            // next pass starts from 0. Example: nine failures in a row with no
                            // later success leave the count at 9, which reaches this point.
                            if (DeviceCommands.ErrorCount > 8)
                            {
                                ShowConnectionError(StringTable.Get(46694));
                                DeviceCommands.ErrorCount = 0;
                            }
                        }
                        catch (System.TimeoutException) { }
                        catch (System.Threading.ThreadAbortException) { }
                        catch (System.Exception ex)
                        {
                            // Timeouts and thread aborts are dropped above without logging. For
                            // other exceptions, a stack trace containing StringTable.Get(46703) is
                            // also ignored, and the rest are logged only while agcEnabled is still
                            // true.
                            if (ex.StackTrace.Contains(StringTable.Get(46703)) == false)
                            {
                                if (agcEnabled)
                                {
                                    // The product version is looked up only when an exception is
                                    // being logged, and it is written at the end of the entry.
                                    string applicationVersion = Application.ProductVersion;
                                    // The log lives in a StringTable.Get(222) folder under the
                                    // user's Personal (Documents) folder. CreateDirectory does
                                    // nothing when the folder already exists.
                                    string local = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                                    string config = Path.Combine(local, StringTable.Get(222));
                                    Directory.CreateDirectory(config);
                                    string xpath = Path.Combine(config, StringTable.Get(12412));
                                    // delete the log once it exceeds 10 MB
                                    if (File.Exists(xpath))
                                    {
                                        // Once the file passes 10 * 1024 * 1024 = 10,485,760 bytes
                                        // it is deleted, and the append below starts a new file. A
                                        // file of exactly that size is kept.
                                        long fl = new FileInfo(xpath).Length;
                                        if (fl > (10 * 1024 * 1024)) { File.Delete(xpath); }
                                    }

                                    // FileMode.Append creates the file when it is missing and
                                    // writes at its end when it exists.
                                    using (FileStream fs = File.Open(xpath, FileMode.Append))
                                    {
                                        StreamWriter w = new StreamWriter(fs);
                                        // Each entry holds the time, the message, the stack trace,
                                        // the writeCommand copy from this pass, currentBand and
                                        // the product version, separated by StringTable strings.
                                        w.WriteLine(StringTable.Get(12461) + Convert.ToString(DateTime.Now) + StringTable.Get(46712) + ex.Message + StringTable.Get(15044) + ex.StackTrace + StringTable.Get(46729) + writeCommand + StringTable.Get(46768) + currentBand + StringTable.Get(15049) + applicationVersion);
                                        // Closing the writer flushes the entry and closes the
                                        // FileStream before the using block ends.
                                        w.Close();
                                    }
                                    // In this branch the counter rises but is not compared with
                                    // any limit. Only the second branch's handler acts on it.
                                    exceptionCounter++;
                                }
                            }
                        }
                    }
                    else if (currentBand == StringTable.Get(20791))
                    {
                        // This first PollRigState call sits outside the inner try, so an exception
                        // from it ends InitializeRadio through the outer catch. The later calls
                        // are inside the try and end only the pass. PollRigState is called between
                        // groups of reads throughout this branch.
                        PollRigState();
                        try
                        {
                            // In this branch the transceiver-status read counts its failures. The
                            // repeat status reads of the first branch did not.
                            commandStr = DeviceCommands.ReadTransceiverStatus();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetTransceiverStatus(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            PollRigState();

                            // The dual-watch reply is read for every currentMode in this branch,
                            // without the mode tests the first branch uses.
                            commandStr = DeviceCommands.ReadDualWatch();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                UpdateDualWatch(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // Overflow status is read here for every currentMode, and once more
                            // later in the pass.
                            commandStr = DeviceCommands.ReadOverflowStatus();
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetOverflowStatus(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadTransmitFrequency();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                transmitFrequency = commandStr;
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The volume is read for VFO StringTable.Get(21223) with a second
                            // argument of 0, as in the first branch.
                            commandStr = DeviceCommands.ReadVfoAVolume(StringTable.Get(21223), 0);
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                // The volume reply is applied directly. ignoreSliderEvents is not
                                // consulted in this branch.
                                SetVolume(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // Only two Mode values are excluded here. StringTable.Get(42783)
                            // therefore still gets width, filter type and AGC time constant reads
                            // in this branch, although the pitch test near the end of the pass
                            // still excludes it.
                            if ((Mode != StringTable.Get(8370)) && (Mode != StringTable.Get(21357)))
                            {
                                commandStr = DeviceCommands.ReadIfFilterWidth();
                                Thread.Sleep(1);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    UpdateBandwidth(commandStr);
                                }

                                // The filter type has the same second exclusion group as in the
                                // first branch, so a Mode of StringTable.Get(8365) reads the width
                                // but not the type.
                                if ((Mode != StringTable.Get(8365)) && (Mode != StringTable.Get(7260)) && (Mode != StringTable.Get(11244)))
                                {
                                    commandStr = DeviceCommands.ReadIfFilterType();
                                    Thread.Sleep(1);
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        SetIfFilterType(commandStr);
                                    }
                                }

                                // The AGC time constant sits inside the Mode test here and is
                                // stored with no failure test or count.
                                agcTimeConstant = DeviceCommands.ReadAgcTc();
                                Thread.Sleep(1);
                            }
                            else
                            {
                                UpdateFilterBandwidth("");
                            }

                            // As in the first branch, a failed S-meter read here counts only when
                            // DeviceCommands.IsUdp is true, and no pause follows it.
                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (DeviceCommands.IsUdp && ++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // for meter setting
                            string display = activeMeter;
                            // In this branch the meter chain runs once per pass, using the value
                            // of activeMeter copied just above.
                            if (display == StringTable.Get(44727))
                            {
                                commandStr = DeviceCommands.ReadPoMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetDualGaugesByFrequency(commandStr);
                                    // A reply that is not a number makes Convert.ToInt32 throw.
                                    // The handler of this branch logs it and also counts it toward
                                    // the limit of 20.
                                    powerMeter = Convert.ToInt32(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44732))
                            {
                                commandStr = DeviceCommands.ReadAlcMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetSecondaryGauge(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44746))
                            {
                                commandStr = DeviceCommands.ReadSwrMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetDualGaugesWithAlarm(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44753))
                            {
                                commandStr = DeviceCommands.ReadCompMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetQuaternaryGauge(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44739))
                            {
                                commandStr = DeviceCommands.ReadVddMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetTransmitGaugeOffset(commandStr);
                                    vddMeter = Convert.ToInt32(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }
                            else if (display == StringTable.Get(44762))
                            {
                                commandStr = DeviceCommands.ReadIdMeterReading();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetLevelGauge(commandStr);
                                    idMeter = Convert.ToInt32(commandStr);
                                }
                                else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                            }

                            // First PollRadio check of this branch, made after the meter chain.
                            if (transceiverStatus == StringTable.Get(18840))
                            {
                                PollRadio();
                            }

                            // PollRigState is called again between groups of reads. An exception
                            // from it now ends only the pass.
                            PollRigState();

                            commandStr = DeviceCommands.ReadDialLock();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetDialLock(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // This is the second overflow read of the pass, after the dial lock
                            // and S-meter reads.
                            commandStr = DeviceCommands.ReadOverflowStatus();
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetOverflowStatus(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadPreamp();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetPreAmpStatus(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadRfGain();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetRfGain(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadSquelch();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetSquelchLevel(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // GetMode's reply goes to SetAgcButton here as well.
                            commandStr = DeviceCommands.GetMode();
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetAgcButton(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadNoiseReduction();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetNoiseReduction(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadNoiseBlanker();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetNoiseBlankerState(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadRfPower();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetRfPower(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The mic-gain source follows the same two Mode values as in the first
                            // branch.
                            if ((Mode == StringTable.Get(7230)) || (Mode == StringTable.Get(11235)))
                            {
                                commandStr = DeviceCommands.ReadCount();
                            }
                            else
                            {
                                commandStr = DeviceCommands.ReadMicGain();
                            }
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMicGain(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadMonitorLevel();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMonitorLevel(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadCompressionLevel();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetCompressionLevel(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // PollRigState is called again before the VOX group.
                            PollRigState();

                            commandStr = DeviceCommands.ReadVoxLevel();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetVoxGain(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadAntiVoxLevel();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetAntivoxGain(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // In this branch a failed voice-delay read is counted, unlike in the
                            // first branch.
                            commandStr = DeviceCommands.ReadVoxVoiceDelay();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetVoxVoiceDelay(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadVoxDelay();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetVoxDelay(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // Second PollRadio check in this branch.
                            if (transceiverStatus == StringTable.Get(18840))
                            {
                                PollRadio();
                            }

                            commandStr = DeviceCommands.ReadCwSpeed();
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetCwSpeed(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The CW pitch read pauses only 1 ms here, compared with 50 ms in the
                            // first branch.
                            commandStr = DeviceCommands.ReadCwPitch();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetCwPitch(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadBreakIn();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetBreakIn(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadMonitorStatus();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMonitorStatus(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadCompressionStatus();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetCompressionStatus(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadVoxStatus();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetVoxStatus(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadTxBw();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetTxBandwidth(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // PollRigState is called again before the level reads.
                            PollRigState();

                            commandStr = DeviceCommands.ReadNoiseReductionLevel();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetNoiseReductionLevel(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadNoiseBlankerLevel();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetNoiseBlankerLevel(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // bnBand selects one of three keys. Each key is passed to both
                            // ReadProfileValue and ReadDeviceValue, and their replies go to the
                            // depth and width setters with no failure test. Any other bnBand value
                            // reads neither.
                            if (bnBand == StringTable.Get(46656))
                            {
                                // Exceptions from these reads are swallowed, so they never end the
                                // pass. If the first read or its setter throws, the width read is
                                // skipped.
                                try
                                {
                                    commandStr = DeviceCommands.ReadProfileValue(StringTable.Get(18448));
                                    SetNoiseBlankerDepthLevel(commandStr);
                                    Thread.Sleep(1);
                                    commandStr = DeviceCommands.ReadDeviceValue(StringTable.Get(18448));
                                    SetNoiseBlankerWidthLevel(commandStr);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            else if (bnBand == StringTable.Get(46789))
                            {
                                try
                                {
                                    commandStr = DeviceCommands.ReadProfileValue(StringTable.Get(46798));
                                    SetNoiseBlankerDepthLevel(commandStr);
                                    Thread.Sleep(1);
                                    commandStr = DeviceCommands.ReadDeviceValue(StringTable.Get(46798));
                                    SetNoiseBlankerWidthLevel(commandStr);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            else if (bnBand == StringTable.Get(46803))
                            {
                                try
                                {
                                    commandStr = DeviceCommands.ReadProfileValue(StringTable.Get(46812));
                                    SetNoiseBlankerDepthLevel(commandStr);
                                    Thread.Sleep(1);
                                    commandStr = DeviceCommands.ReadDeviceValue(StringTable.Get(46812));
                                    SetNoiseBlankerWidthLevel(commandStr);
                                }
                                catch (Exception)
                                {
                                }
                            }

                            // The IP status is read for every currentMode in this branch, unlike
                            // the eight-mode exclusion in the first branch.
                            commandStr = DeviceCommands.ReadIpStatus();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetIpStatus(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadSplit();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetSplit(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // Auto and manual notch handling is skipped for the two excluded Mode
                            // values. Inside, the rules match the first branch, including the
                            // StringTable.Get(18625) reset when the manual notch is off.
                            if ((Mode != StringTable.Get(8370)) && (Mode != StringTable.Get(21357)))
                            {
                                commandStr = DeviceCommands.ReadAutoNotch();
                                Thread.Sleep(1);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetAutoNotch(commandStr);
                                }

                                // for auto NOTCH selection
                                if (autoNotch == StringTable.Get(18625))
                                {
                                    commandStr = DeviceCommands.ReadManualNotch();
                                    // As in the first branch, manualNotchStatus takes the reply
                                    // before the failure test.
                                    manualNotchStatus = commandStr;
                                    if (commandStr != StringTable.Get(5825))
                                    {
                                        DeviceCommands.ErrorCount = 0;
                                        if (commandStr == StringTable.Get(18632))
                                        {
                                            commandStr = DeviceCommands.ReadManualNotchWidth();
                                            Thread.Sleep(1);
                                            if (commandStr != StringTable.Get(5825))
                                            {
                                                DeviceCommands.ErrorCount = 0;
                                                SetManualNotchWidth(commandStr);
                                            }

                                            commandStr = DeviceCommands.ReadManualNotchLevel();
                                            Thread.Sleep(1);
                                            if (commandStr != StringTable.Get(5825))
                                            {
                                                DeviceCommands.ErrorCount = 0;
                                                SetManualNotchLevel(commandStr);
                                            }
                                        }
                                        else
                                        {
                                            SetAutoNotch(StringTable.Get(18625));
                                            SetManualNotchWidth(StringTable.Get(18625));
                                        }
                                    }
                                    else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");
                                }
                            }

                            commandStr = DeviceCommands.ReadAttenuator();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetAttenuator(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            commandStr = DeviceCommands.ReadRitStatus();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                UpdateRitButton(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // PollRigState is called again before the last S-meter and IT
                            // frequency reads.
                            PollRigState();

                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            if (transceiverStatus == StringTable.Get(18840))
                            {
                                // Third PollRadio check in this branch.
                                PollRadio();
                            }

                            commandStr = DeviceCommands.ReadItFrequency();
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                UpdateItFrequency(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // The duplex test here repeats the three-way rule of the first branch,
                            // including the alternateMode condition for StringTable.Get(20791).
                            if ((currentMode == StringTable.Get(42260)) || ((currentMode == StringTable.Get(20791)) && !alternateMode) || (currentMode == StringTable.Get(38262)))
                            {
                                commandStr = DeviceCommands.ReadDuplexStatus();
                                Thread.Sleep(1);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    UpdateRepeaterButton(commandStr);
                                }
                            }

                            // AFC is read only for the two Mode values that skip the notch reads.
                            // The reply goes to UpdateStatusButtonColor, and a failure is not
                            // counted.
                            if ((Mode == StringTable.Get(8370)) || (Mode == StringTable.Get(21357)))
                            {
                                commandStr = DeviceCommands.ReadAfc();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    UpdateStatusButtonColor(commandStr);
                                }
                            }

                            // The tone, status and license checks for Mode StringTable.Get(8370)
                            // follow the same order and branches as in the first branch.
                            if (Mode == StringTable.Get(8370))
                            {
                                commandStr = DeviceCommands.ReadDeviceId();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    repeaterToneFrequency = commandStr;
                                }

                                commandStr = DeviceCommands.ReadStatus();
                                Thread.Sleep(1);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    if (commandStr == StringTable.Get(18632))
                                    {
                                        ToggleRepeaterToneButton(commandStr);
                                        if ((currentMode == StringTable.Get(42260)) || ((currentMode == StringTable.Get(20791)) && !alternateMode) || (currentMode == StringTable.Get(38262)))
                                        {
                                            commandStr = DeviceCommands.ReadDuplexStatus();
                                            Thread.Sleep(1);
                                            if (commandStr != StringTable.Get(5825))
                                            {
                                                DeviceCommands.ErrorCount = 0;
                                                UpdateRepeaterButton(commandStr);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        commandStr = DeviceCommands.ReadStatusChecked();
                                        Thread.Sleep(1);
                                        if (commandStr != StringTable.Get(5825))
                                        {
                                            DeviceCommands.ErrorCount = 0;
                                            if (commandStr == StringTable.Get(18632))
                                            {
                                                ToggleTqslButton(commandStr);
                                                if ((currentMode == StringTable.Get(42260)) || ((currentMode == StringTable.Get(20791)) && !alternateMode) || (currentMode == StringTable.Get(38262)))
                                                {
                                                    commandStr = DeviceCommands.ReadDuplexStatus();
                                                    Thread.Sleep(1);
                                                    if (commandStr != StringTable.Get(5825))
                                                    {
                                                        DeviceCommands.ErrorCount = 0;
                                                        UpdateRepeaterButton(commandStr);
                                                    }
                                                }
                                            }
                                            else if ((currentMode == StringTable.Get(42260)) || (currentMode == StringTable.Get(20791)) || (currentMode == StringTable.Get(38262)))
                                            {
                                                // As in the first branch, entry to this license read
                                                // does not depend on alternateMode, though the
                                                // duplex read below does.
                                                commandStr = DeviceCommands.ReadLicenseStatus();
                                                Thread.Sleep(1);
                                                if (commandStr != StringTable.Get(5825))
                                                {
                                                    DeviceCommands.ErrorCount = 0;
                                                    SetTqslButton(commandStr);
                                                }

                                                if ((currentMode == StringTable.Get(42260)) || ((currentMode == StringTable.Get(20791)) && !alternateMode) || (currentMode == StringTable.Get(38262)))
                                                {
                                                    commandStr = DeviceCommands.ReadDuplexStatus();
                                                    Thread.Sleep(1);
                                                    if (commandStr != StringTable.Get(5825))
                                                    {
                                                        DeviceCommands.ErrorCount = 0;
                                                        UpdateRepeaterButton(commandStr);
                                                    }
                                                    else
                                                    {
                                                        // A failed duplex read here resets the repeater
                                                        // button to StringTable.Get(18625), as in the
                                                        // matching place in the first branch.
                                                        UpdateRepeaterButton(StringTable.Get(18625));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            commandStr = DeviceCommands.ReadSMeterVfoA(StringTable.Get(21223));
                            Thread.Sleep(1);
                            if (commandStr != StringTable.Get(5825))
                            {
                                DeviceCommands.ErrorCount = 0;
                                SetMeterValue(commandStr);
                            }
                            else if (++DeviceCommands.ErrorCount > 8) ShowConnectionError("");

                            // This test excludes three Mode values again, including
                            // StringTable.Get(42783), which the earlier filter test of this branch
                            // let through.
                            if ((Mode != StringTable.Get(8370)) && (Mode != StringTable.Get(21357)) && (Mode != StringTable.Get(42783)))
                            {
                                commandStr = DeviceCommands.ReadPtInner();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    UpdatePitch(commandStr);
                                }

                                commandStr = DeviceCommands.ReadPtOuter();
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    UpdateDspShift(commandStr);
                                }
                            }
                            else
                            {
                                UpdateFilterBandwidth("");
                            }

                            if ((modeVFO_A == StringTable.Get(7260)) || (modeVFO_A == StringTable.Get(11244)))
                            {
                                commandStr = DeviceCommands.ReadTwinPeak();
                                Thread.Sleep(1);
                                if (commandStr != StringTable.Get(5825))
                                {
                                    DeviceCommands.ErrorCount = 0;
                                    SetTwinPeakStatus(commandStr);
                                }
                            }

                            // UpdateTitle runs once per pass here too, after the last read.
                            UpdateTitle("");

                            // The end-of-pass check works as in the first branch: a count above 8
                            // shows StringTable.Get(46694) and resets to 0.
                            if (DeviceCommands.ErrorCount > 8)
                            {
                                ShowConnectionError(StringTable.Get(46694));
                                DeviceCommands.ErrorCount = 0;
                            }
                        }
                        catch (System.TimeoutException) { }
                        catch (System.Threading.ThreadAbortException) { }
                        catch (System.Exception ex)
                        {
                            // The same filter applies as in the first branch: a stack trace
                            // containing StringTable.Get(46703) is ignored, and it is neither
                            // logged nor counted.
                            if (ex.StackTrace.Contains(StringTable.Get(46703)) == false)
                            {
                                if (agcEnabled)
                                {
                                    string applicationVersion = Application.ProductVersion;
                                    string local = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                                    string config = Path.Combine(local, StringTable.Get(222));
                                    Directory.CreateDirectory(config);
                                    // The log file path is built as in the first handler, so both
                                    // branches append to the same file.
                                    string xpath = Path.Combine(config, StringTable.Get(12412));
                                    // delete the log once it exceeds 10 MB
                                    if (File.Exists(xpath))
                                    {
                                        long fl = new FileInfo(xpath).Length;
                                        // The same 10,485,760-byte limit applies, so a large file
                                        // can be deleted from either handler.
                                        if (fl > (10 * 1024 * 1024)) { File.Delete(xpath); }
                                    }

                                    using (FileStream fs = File.Open(xpath, FileMode.Append))
                                    {
                                        StreamWriter w = new StreamWriter(fs);
                                        // The entry layout matches the first handler, so entries
                                        // from both branches can be read the same way.
                                        w.WriteLine(StringTable.Get(12461) + Convert.ToString(DateTime.Now) + StringTable.Get(46712) + ex.Message + StringTable.Get(15044) + ex.StackTrace + StringTable.Get(46729) + writeCommand + StringTable.Get(46768) + currentBand + StringTable.Get(15049) + applicationVersion);
                                        w.Close();
                                    }
                                    // The increment adds to the total shared with the first
                                    // branch's handler.
                                    exceptionCounter++;
                                }

                                // The limit is tested outside the agcEnabled check, so it runs
                                // even when logging was skipped, although the counter then does
                                // not rise. Because the counter is cumulative, the 21st logged
                                // exception triggers it. ShowPrompt is called with
                                // StringTable.Get(18471), agcEnabled is cleared so the while test
                                // fails, and the form is closed.
                                if (exceptionCounter > 20)
                                {
                                    ShowPrompt(StringTable.Get(18471));
                                    agcEnabled = false;
                                    // Close is called from inside the loop. The loop then ends at
                                    // its next test, because agcEnabled is already false.
                                    this.Close();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception that escapes a pass is logged with its type name, message and
                    // stack trace. It is then rethrown with throw;, which keeps the original stack
                    // trace and ends InitializeRadio.
                    FileLogger.Log(StringTable.Get(226645) + ex.GetType().Name + StringTable.Get(76740) + ex.Message);
                    FileLogger.Log(ex.StackTrace);
                    throw;
                }
            }
        }
    }
}
