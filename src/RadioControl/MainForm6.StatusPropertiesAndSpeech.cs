/*
 * Holds shared radio status strings in static properties, lets handlers subscribe to two events
 * under a lock, and handles several form events. ShowStatus moves itself onto the UI thread,
 * rewrites the window title, and on one specific critical message clears agcEnabled, warns the
 * user and closes the form. LogVersionInfo writes the stream client's counters to the log file,
 * IsPointOnScreen tests a point against every attached screen, and SpeakControl announces the
 * control that raised an event. Most speech paths stop current speech first, so a new announcement
 * cuts off the previous one.
 */
#pragma warning disable

namespace RadioControl
{
    public partial class MainForm6 : System.Windows.Forms.Form, IDocumentModel
    {
        /// <summary>
        /// These static properties only pass through to static backing fields, so every form
        /// instance reads and writes the same values; nothing is validated and null is stored as
        /// given.
        /// </summary>
        public static string subBandWidth
        {
            get { return subBandWidthValue; }
            set { subBandWidthValue = value; }
        }

        public static string frequencyVFO_A
        {
            get { return frequencyVfoAValue; }
            set { frequencyVfoAValue = value; }
        }

        public static string frequencyVFO_B
        {
            get { return frequencyVfoBValue; }
            set { frequencyVfoBValue = value; }
        }

        public static string autoNotch
        {
            get { return autoNotchValue; }
            set { autoNotchValue = value; }
        }

        public static string activeMeter
        {
            get { return activeMeterValue; }
            set { activeMeterValue = value; }
        }

        public static string repeaterToneFrequency
        {
            get { return repeaterToneFrequencyValue; }
            set { repeaterToneFrequencyValue = value; }
        }

        public static string satStatus
        {
            get { return satStatusValue; }
            set { satStatusValue = value; }
        }

        public static string txBandwidth
        {
            get { return txBandwidthValue; }
            set { txBandwidthValue = value; }
        }

        public static string vfoAFrequencyText
        {
            get { return vfoAFrequencyTextValue; }
            set { vfoAFrequencyTextValue = value; }
        }

        public static string vfoBFrequencyText
        {
            get { return vfoBFrequencyTextValue; }
            set { vfoBFrequencyTextValue = value; }
        }

        #region Values

        /// <summary>
        /// Add and remove lock on the form instance, so subscriptions made from different threads
        /// cannot lose handlers when the multicast delegate is rebuilt.
        /// </summary>
        public event AnalyzerHandler StateChanged
        {
            add
            {
                lock (this)
                    this.stateChangedHandler += value;
            }
            remove
            {
                lock (this)
                    this.stateChangedHandler -= value;
            }
        }

        /// <summary>
        /// This uses the same lock object as StateChanged, so changes to either event's
        /// subscriptions are serialized against each other.
        /// </summary>
        public event InputEventHandler Notified
        {
            add
            {
                lock (this)
                    this.inputHandler += value;
            }
            remove
            {
                lock (this)
                    this.inputHandler -= value;
            }
        }
        #endregion

        /// <summary>
        /// Safe to raise from any thread: off the UI thread it posts itself to the form and returns
        /// at once, and the posted call then runs the rest on the UI thread.
        /// </summary>
        private void ShowStatus(object sender, StatusEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke does not wait, so the caller continues before the title changes; the
                // returned result is not used.
                System.IAsyncResult ai = this.BeginInvoke(new System.Action<object, StatusEventArgs>(ShowStatus), new object[] { sender, e });

                return;
            }

            // The posted call can run after the form has closed, so it stops here instead of
            // touching a disposed form.
            if (this.IsDisposed)
            {
                return;
            }

            MainForm6 aj = this;
            string an;
            {
                // Every state except Major appends a separator and the message to the prefix; a
                // Major status resets the title to the prefix alone. For example, prefix P and
                // message M give P, separator, M.
                if ((e.State != Importance.Major))
                {
                    an = this.textPrefix + StringTable.Get(43623) + e.Message;
                }
                else
                    an = this.textPrefix;
            }
            aj.Text = an;


            // Only a Critical state whose message matches this exact string shuts the form down.
            // The message box is modal, so Close runs only after the user dismisses it.
            if (e.State == Importance.Critical && e.Message == StringTable.Get(43634))
            {
                this.agcEnabled = false;
                System.Windows.Forms.MessageBox.Show(this, StringTable.Get(43665), StringTable.Get(43869), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.Close();
            }
        }

        /// <summary>
        /// Builds one log line from the stream client's static counters. Any exception while
        /// reading or formatting them is caught and logged with its message, so this handler never
        /// throws back to its event source.
        /// </summary>
        private void LogVersionInfo(object sender, System.EventArgs e)
        {
            try
            {
                FileLogger.Log(StringTable.Get(43996) + IcomStreamClient.PacketCount
                           + StringTable.Get(44025) + IcomStreamClient.PayloadByteCount
                           + StringTable.Get(44040) + IcomStreamClient.FrameCount
                           + StringTable.Get(44057) + IcomStreamClient.RxBufferedCount
                           + StringTable.Get(44076) + IcomStreamClient.DiscardedByteCount
                           + StringTable.Get(44099) + IcomStreamClient.CurrentSequence);
            }
            catch (System.Exception ex)
            {
                FileLogger.Log(StringTable.Get(44118) + ex.Message);
            }
        }

        private bool IsPointOnScreen(System.Drawing.Point point)
        {
            foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                // The comparisons are strict, so a point lying exactly on a screen's left or top
                // edge counts as off that screen. For bounds 0 to 1920 wide, X must be 1 to 1919.
                // A point covered by no screen returns false.
                if (point.X < screen.Bounds.Right && point.X > screen.Bounds.Left && point.Y > screen.Bounds.Top && point.Y < screen.Bounds.Bottom)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The whole handler does nothing unless the speech setting is on. The sender must be a
        /// Control, because it is cast to one to read AccessibleName.
        /// </summary>
        private void SpeakControl(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                string text = ((System.Windows.Forms.Control)sender).AccessibleName;

                if (sender is System.Windows.Forms.Button)
                {
                    // Three buttons are recognised by caption and get fixed phrases, chosen by
                    // whether ForeColor equals activeColor. The first button always speaks one of
                    // two phrases; the other two speak only when active.
                    if ((sender as System.Windows.Forms.Button).Text == StringTable.Get(48428))
                    {
                        if (((System.Windows.Forms.Control)sender).ForeColor == this.activeColor)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak(StringTable.Get(168430));
                        }
                        else
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak(StringTable.Get(48428));
                        }
                    }
                    else if ((sender as System.Windows.Forms.Button).Text == StringTable.Get(48419))
                    {
                        if (((System.Windows.Forms.Control)sender).ForeColor == this.activeColor)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak(StringTable.Get(226530));
                        }
                    }
                    else if ((sender as System.Windows.Forms.Button).Text == StringTable.Get(48437))
                    {
                        if (((System.Windows.Forms.Control)sender).ForeColor == this.activeColor)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak(StringTable.Get(226567));
                        }
                    }
                    else if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        // Any other button stops current speech even if its accessible name is
                        // empty, then speaks the name, with a suffix added when the button is
                        // drawn in the active colour.
                        SpeechService.StopSpeaking();
                        if (!string.IsNullOrEmpty(text))
                        {
                            if (((System.Windows.Forms.Control)sender).ForeColor == this.activeColor)
                            {
                                SpeechService.Speak(text + StringTable.Get(168457));
                            }
                            else
                            {
                                SpeechService.Speak(text);
                            }
                        }
                    }
                }
                else if (sender is System.Windows.Forms.CheckBox)
                {
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        if (!string.IsNullOrEmpty(text))
                        {
                            System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)sender;
                            // The suffix follows the Checked state, so the announcement says which
                            // way the box is set.
                            if (checkBox.Checked)
                            {
                                SpeechService.Speak(text + StringTable.Get(168457));
                            }
                            else
                            {
                                SpeechService.Speak(text + StringTable.Get(201730));
                            }
                        }
                    }
                }
                else if (sender is ColorSlider.ColorSlider)
                {
                    // A slider speaks only its accessible name.
                    SpeechService.StopSpeaking();
                    if (!string.IsNullOrEmpty(text))
                    {
                        SpeechService.Speak(text);
                    }
                }
                else if (sender is System.Windows.Forms.TextBox)
                {
                    SpeechService.StopSpeaking();
                    if (!string.IsNullOrEmpty(text))
                    {
                        // The text box value is spoken divided by 1000. After one substring is
                        // removed, the rest must parse as a number under the current culture; for
                        // example 7074000 becomes 7074. An empty box speaks nothing, although
                        // speech has already been stopped.
                        string text2 = (sender as System.Windows.Forms.TextBox).Text;
                        if (text2 != "")
                        {
                            text2 = text2.Replace(StringTable.Get(18390), "");
                            string astring = System.Convert.ToString(System.Convert.ToDouble(text2) / 1000d);
                            SpeechService.StopSpeaking();
                            SpeechService.Speak(text + StringTable.Get(226604) + astring + StringTable.Get(226613));
                        }
                    }
                }
            }
        }
    }
}
