/*
 * Connects to an auxiliary device chosen by vendor and product ID, routes its packets to tuning
 * and function-key handlers, and turns wheel packets into frequency changes, cursor placement and
 * optional speech. Device callbacks may arrive off the UI thread, so each packet handler
 * re-invokes itself through Invoke before touching controls. TryConnectDevice has to run first: it
 * creates AuxiliaryDevice and subscribes OnDataReceived2, which splits packets by byte 2 between
 * ProcessTuningStepPacket and HandleFunctionKeyPacket, and both can write 8-byte commands back to
 * that device. Fields such as hintText, sliderStep, cursorPosition, cursorIndex and retryStep
 * carry state between packets and the rest of the form. The remaining handlers toggle the scope
 * window, raise panels and speak status text when speech is enabled.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        /// <summary>
        /// Decodes a wheel packet and applies its signed delta to whichever control hintText names;
        /// a packet whose byte 1 is not 117 does nothing after the thread check.
        /// </summary>
        private void ProcessFrequencyPacket(byte[] msg)
        {
            // Controls may only be touched on the UI thread, so a call from another thread
            // re-enters this method through Invoke with the same packet and returns; Invoke blocks
            // until the UI thread has run it.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<byte[]>(ProcessFrequencyPacket), new object[] { msg });
                return;
            }
            if (msg[1] == 117)  // wheel number
            {
                int wheelValue;
                // Bytes 2 and 3 form a little-endian 16-bit count, and a high byte of 16 or more
                // is read as negative by subtracting the count from 65536. Example: bytes FE FF
                // give 65534, 65536 - 65534 = 2, so the delta is -2; bytes 03 00 give +3.
                if (msg[3] >= 16)
                {
                    wheelValue = ((65536 - ((int)msg[2] + ((int)msg[3] * 256))) * -1);
                }
                else
                {
                    wheelValue = (int)msg[2] + ((int)msg[3] * 256);
                }

                // The step size picks which digit of the display the cursor sits on. With a
                // nine-character text every position is one place further left than for any other
                // length. If sliderStep matches none of the listed texts, cursorPosition keeps its
                // old value.
                if (hintText == StringTable.Get(54519) && DisplayBox.TextLength == 9)
                {
                    string stepText = Convert.ToString(sliderStep);
                    if (stepText == StringTable.Get(18471))
                        cursorPosition = 8;
                    else if (stepText == StringTable.Get(18440))
                        cursorPosition = 7;
                    else if (stepText == StringTable.Get(44179))
                        cursorPosition = 6;
                    else if (stepText == StringTable.Get(50537))
                        cursorPosition = 4;
                    else if (stepText == StringTable.Get(48614))
                        cursorPosition = 3;
                    else if (stepText == StringTable.Get(229076))
                        cursorPosition = 2;
                }
                else if (hintText == StringTable.Get(54519))
                {
                    string stepText = Convert.ToString(sliderStep);
                    if (stepText == StringTable.Get(18471))
                        cursorPosition = 9;
                    else if (stepText == StringTable.Get(18440))
                        cursorPosition = 8;
                    else if (stepText == StringTable.Get(44179))
                        cursorPosition = 7;
                    else if (stepText == StringTable.Get(50537))
                        cursorPosition = 5;
                    else if (stepText == StringTable.Get(48614))
                        cursorPosition = 4;
                    else if (stepText == StringTable.Get(229076))
                        cursorPosition = 3;
                }
                else if (hintText == StringTable.Get(54528) && frequencyTextBox.TextLength == 9)
                {
                    string stepText = Convert.ToString(sliderStep);
                    if (stepText == StringTable.Get(18471))
                        cursorIndex = 8;
                    else if (stepText == StringTable.Get(18440))
                        cursorIndex = 7;
                    else if (stepText == StringTable.Get(44179))
                        cursorIndex = 6;
                    else if (stepText == StringTable.Get(50537))
                        cursorIndex = 4;
                    else if (stepText == StringTable.Get(48614))
                        cursorIndex = 3;
                }
                else if (hintText == StringTable.Get(54528))
                {
                    string stepText = Convert.ToString(sliderStep);
                    if (stepText == StringTable.Get(18471))
                        cursorIndex = 9;
                    else if (stepText == StringTable.Get(18440))
                        cursorIndex = 8;
                    else if (stepText == StringTable.Get(44179))
                        cursorIndex = 7;
                    else if (stepText == StringTable.Get(50537))
                        cursorIndex = 5;
                    else if (stepText == StringTable.Get(48614))
                        cursorIndex = 4;
                }

                // The main display is changed through AddToFrequency and frequencyTextBox through
                // StepFrequency, both with the signed wheel delta computed above.
                if (hintText == StringTable.Get(54519))
                {
                    AddToFrequency(wheelValue);
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        string displayedFrequency = DisplayBox.Text;
                        displayedFrequency = displayedFrequency.Replace(StringTable.Get(18390), "");
                        string spokenFrequency = Convert.ToString(Convert.ToDouble(displayedFrequency) / 1000.0);
                        // Stopping first cuts off the previous announcement, so quick wheel turns
                        // do not queue up stale frequencies.
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(DisplayBox.AccessibleName + StringTable.Get(226604) + spokenFrequency + StringTable.Get(226613));
                    }
                }
                else if (hintText == StringTable.Get(54528))
                {
                    StepFrequency(wheelValue);
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        string displayedFrequency = frequencyTextBox.Text;
                        displayedFrequency = displayedFrequency.Replace(StringTable.Get(18390), "");
                        string spokenFrequency = Convert.ToString(Convert.ToDouble(displayedFrequency) / 1000.0);
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(frequencyTextBox.AccessibleName + StringTable.Get(226604) + spokenFrequency + StringTable.Get(226613));
                    }
                }
                else if (hintText == StringTable.Get(54537))
                {
                    if (buttonSendText.ForeColor == activeColor || buttonSendCw.ForeColor == activeColor)
                    {
                        string afGainState = DeviceCommands.ReadItFrequency();
                        double afGainVal = Convert.ToDouble(afGainState);

                        if (afGainVal + wheelValue >= 0)
                        {
                            string afGainStateAfterChange = DeviceCommands.WriteItFrequency(Convert.ToString(afGainVal + wheelValue));
                        }
                        else
                        {
                            DeviceCommands.WriteItFrequency(Convert.ToString(afGainVal + wheelValue));
                        }
                    }
                }
            }
        }

        private void DispatchPacketToUi(byte[] bytes)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<byte[]>(DispatchPacketToUi), new object[] { bytes });
                return;
            }
        }
        /// <summary>
        /// Looks up the auxiliary device, opens it and subscribes OnDataReceived2; returns true on
        /// success and false if any step throws.
        /// </summary>
        private bool TryConnectDevice()
        {
            try
            {
                deviceList = ProcessHost.GetDevices();
                int deviceNum = 0;
                // The first entry with ProductId 30 and VendorId 3110 is chosen; if none matches,
                // deviceNum stays 0 and the first listed device is opened. An empty list makes the
                // index throw, which lands in the catch below.
                for (int i = 0; i < Enumerable.Count(deviceList); i++)
                {
                    if (deviceList[i].ProductId == 30 & deviceList[i].VendorId == 3110)
                    {
                        deviceNum = i;
                        break;
                    }
                }
                string dev = deviceList[deviceNum].Path;
                AuxiliaryDevice = new ProcessHost(dev, true);
                AuxiliaryDevice.DataReceived += new ProcessHost.PacketReceivedHandler(OnDataReceived2);
                // isFlagSeven is true after a successful open and is set back to false by the
                // catch when an attempt fails.
                isFlagSeven = true;
                isFlagEight = false;

                // isFlagNine requests a one-time command after connecting; it is cleared once the
                // eight-byte command is written, so a later reconnect sends it again only if
                // something sets the flag.
                if (isFlagNine == true)
                {
                    byte[] cmd = new byte[] { 0x01, 0x07, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                    AuxiliaryDevice.Write(cmd);
                    isFlagNine = false;
                }
                return true;
            }
            catch
            {
                // A failed attempt waits 200 ms before reporting false.
                Thread.Sleep(200);
                isFlagSeven = false;
                return false;
            }
        }
        /// <summary>
        /// Receives every packet from AuxiliaryDevice: a null packet closes the device, a nonzero
        /// byte 2 goes to tuning and anything else to the function-key handler. It runs on whatever
        /// thread ProcessHost raises the event on, so both handlers move to the UI thread
        /// themselves.
        /// </summary>
        private void OnDataReceived2(byte[] bytes)
        {
            if (bytes is null)
            {
                AuxiliaryDevice.Close();
            }
            else if (bytes[2] != 0)
            {
                ProcessTuningStepPacket(bytes);
            }
            else
            {
                HandleFunctionKeyPacket(bytes);
            }
        }
        /// <summary>
        /// Acts on the key code in byte 6 once running on the UI thread.
        /// </summary>
        private void HandleFunctionKeyPacket(byte[] bytes)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<byte[]>(HandleFunctionKeyPacket), new object[] { bytes });
                return;
            }
            // Code 0x06 writes one transceiver status and replies with command 01 06, while any
            // code other than 0x06, 0x05 and 0x03 writes another status and replies with 01 07.
            if (bytes[6] == 0x06)
            {
                string relayState = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
                byte[] command = new byte[8] { 0x01, 0x06, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                AuxiliaryDevice.Write(command);
            }

            else if (bytes[6] == 0x05)
            {
                // A macro is only sent when its last character equals a text from StringTable. An
                // empty setting makes Substring(-1, 1) throw ArgumentOutOfRangeException and a
                // null one throws NullReferenceException; the empty catch swallows these and any
                // error from SendCommand, so nothing is sent and nothing is reported.
                try
                {
                    string macroToSend = WelveTor.Properties.Settings.Default.F1Macro;
                    if (macroToSend.Substring(macroToSend.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(macroToSend);
                    }
                }
                catch (Exception)
                {

                }
            }

            else if (bytes[6] == 0x03)
            {
                // Same check for the F2 macro on code 0x03.
                try
                {
                    string macroToSend = WelveTor.Properties.Settings.Default.F2Macro;
                    if (macroToSend.Substring(macroToSend.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(macroToSend);
                    }
                }
                catch (Exception)
                {

                }
            }
            else
            {
                DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
                byte[] command = new byte[8] { 0x01, 0x07, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                AuxiliaryDevice.Write(command);
            }

        }
        /// <summary>
        /// Applies a single-step tuning change from the device on at most every sixth call:
        /// retryStep counts up from 0, and only a call that finds it at 5 can tune.
        /// </summary>
        private void ProcessTuningStepPacket(byte[] bytes)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new Action<byte[]>(ProcessTuningStepPacket), new object[] { bytes });
                return;
            }
            // If the counter is at 5 but the packet does not have byte 1 = 1 and byte 6 = 0x07,
            // retryStep stays at 5, so the next matching packet is acted on at once. After a step
            // it resets to 0, so the next five packets only increment it.
            if (retryStep == 5)
            {
                if (bytes[1] == 1 && bytes[6] == 0x07)
                {
                    // The cursor digit depends on display length and step: for lengths 13, 11 and
                    // 9 each position drops by two per two characters shorter, and any other
                    // length uses the set 9, 8, 7, 5, 4, 3. An unmatched step leaves
                    // cursorPosition unchanged.
                    if (DisplayBox.TextLength == 13)
                    {
                        string stepText = Convert.ToString(sliderStep);
                        if (stepText == StringTable.Get(18471))
                            cursorPosition = 12;
                        else if (stepText == StringTable.Get(18440))
                            cursorPosition = 11;
                        else if (stepText == StringTable.Get(44179))
                            cursorPosition = 10;
                        else if (stepText == StringTable.Get(50537))
                            cursorPosition = 8;
                        else if (stepText == StringTable.Get(48614))
                            cursorPosition = 7;
                        else if (stepText == StringTable.Get(229076))
                            cursorPosition = 6;
                    }
                    else if (DisplayBox.TextLength == 11)
                    {
                        string stepText = Convert.ToString(sliderStep);
                        if (stepText == StringTable.Get(18471))
                            cursorPosition = 10;
                        else if (stepText == StringTable.Get(18440))
                            cursorPosition = 9;
                        else if (stepText == StringTable.Get(44179))
                            cursorPosition = 8;
                        else if (stepText == StringTable.Get(50537))
                            cursorPosition = 6;
                        else if (stepText == StringTable.Get(48614))
                            cursorPosition = 5;
                        else if (stepText == StringTable.Get(229076))
                            cursorPosition = 4;
                    }
                    else if (DisplayBox.TextLength == 9)
                    {
                        string stepText = Convert.ToString(sliderStep);
                        if (stepText == StringTable.Get(18471))
                            cursorPosition = 8;
                        else if (stepText == StringTable.Get(18440))
                            cursorPosition = 7;
                        else if (stepText == StringTable.Get(44179))
                            cursorPosition = 6;
                        else if (stepText == StringTable.Get(50537))
                            cursorPosition = 4;
                        else if (stepText == StringTable.Get(48614))
                            cursorPosition = 3;
                        else if (stepText == StringTable.Get(229076))
                            cursorPosition = 2;
                    }
                    else
                    {
                        string stepText = Convert.ToString(sliderStep);
                        if (stepText == StringTable.Get(18471))
                            cursorPosition = 9;
                        else if (stepText == StringTable.Get(18440))
                            cursorPosition = 8;
                        else if (stepText == StringTable.Get(44179))
                            cursorPosition = 7;
                        else if (stepText == StringTable.Get(50537))
                            cursorPosition = 5;
                        else if (stepText == StringTable.Get(48614))
                            cursorPosition = 4;
                        else if (stepText == StringTable.Get(229076))
                            cursorPosition = 3;
                    }

                    // Byte 4 gives the direction: 0x01 adds one step and any other value subtracts
                    // one.
                    if (bytes[4] == 0x01)
                    {
                        AddToFrequency(1);
                    }
                    else
                    {
                        AddToFrequency(-1);
                    }
                    // After a step the counter restarts and command 01 07 goes back to the device,
                    // the same command TryConnectDevice sends when isFlagNine is set.
                    retryStep = 0;
                    byte[] cmd = new byte[] { 0x01, 0x07, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                    AuxiliaryDevice.Write(cmd);
                }

            }
            else
            {
                retryStep = retryStep + 1;
            }
        }
        /// <summary>
        /// Toggles the scope window, using firstMenuItem.Checked as the record of whether it is
        /// open; RemoteSpectrumOpen in the settings mirrors the check mark in both branches.
        /// </summary>
        private void ToggleRemoteSpectrum(object sender, EventArgs e)
        {
            if (!firstMenuItem.Checked)
            {
                // The sampling-rate setting is written before ScopeForm is created, so the new
                // form can read it.
                WelveTor.Properties.Settings.Default.KX3ScopeSamplingRate = 3072000.0;

                scopeForm = new ScopeForm(this);
                scopeForm.Show();
                firstMenuItem.Checked = true;
                WelveTor.Properties.Settings.Default.RemoteSpectrumOpen = true;
            }
            else
            {
                // Closes the scopeForm created by the previous open, since the check mark is the
                // only state consulted before this call.
                scopeForm.Close();
                firstMenuItem.Checked = false;
                WelveTor.Properties.Settings.Default.RemoteSpectrumOpen = false;
            }
        }

        /// <summary>
        /// Raises the panel in z-order so it draws over any overlapping siblings; the three
        /// handlers below do the same for their panels.
        /// </summary>
        private void BringExtraPanelToFront(object sender, EventArgs e)
        {
            extraPanel.BringToFront();
        }

        private void BringBandPanelToFront(object sender, EventArgs e)
        {
            bandPanel.BringToFront();
        }

        private void BringVfoBPanelToFront(object sender, EventArgs e)
        {
            vfoBPanel.BringToFront();
        }

        private void BringOverlayPanel2ToFront(object sender, EventArgs e)
        {
            overlayPanel2.BringToFront();
        }

        /// <summary>
        /// Speaks the accessible name of scrollSlider regardless of which control raised the event;
        /// nothing is spoken when SpeechEnable is off, and any announcement in progress is stopped
        /// first.
        /// </summary>
        private void SpeakSenderName(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(((Control)scrollSlider).AccessibleName);
            }
        }
        /// <summary>
        /// Speaks a fixed StringTable text when speech is enabled, cutting off any announcement in
        /// progress.
        /// </summary>
        private void SpeakStatusOne(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(233319));
            }
        }
        /// <summary>
        /// Same pattern with a different fixed text.
        /// </summary>
        private void SpeakStatusTwo(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(233477));
            }
        }

        private void HandleKeyDown2(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Same pattern with a third fixed text.
        /// </summary>
        private void SpeakStatusThree(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(233562));
            }
        }
    }
}
