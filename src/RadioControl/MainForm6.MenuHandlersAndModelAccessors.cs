/*
 * Handles the main window's menu commands and exposes the radio state to other forms through
 * IDocumentModel. Menu handlers open or close child forms, using each menu item's Checked state as
 * the record of whether the form is open. Other handlers paste clipboard frequencies and reapply
 * settings. Frequency setters convert values to strings and pass them to DeviceCommands,
 * subtracting offsetHz first when offsetEnabled is set. Most getters return state fields held
 * elsewhere in the class. ChannelTable is shared by Lookup, AddDataRow, RemoveRow and Connect,
 * which look up, append, delete and clear its rows.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WelveTor.Properties;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        /// <summary>
        /// A keypad opens only while memoryEnabled is false, and the flag is set to true here, so
        /// later clicks do nothing until it is cleared. The keypad is placed 50 pixels right of and
        /// below the main form's top-left corner.
        /// </summary>
        private void ShowKeypadAtOffset(
          object sender,
          MouseEventArgs e)
        {
            if (!memoryEnabled)
            {
                memoryEnabled = true;
                Point point = this.Location;
                Form form = new KeypadForm(this);
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(point.X + 50, point.Y + 50);
                // The static label is assigned after the KeypadForm constructor has already run,
                // so only code that runs from Show onward sees this value.
                KeypadForm._keypadLabel = StringTable.Get(45923);
                form.Show(this);
            }
        }

        private void ShowAboutDialog(
          object sender,
          EventArgs e)
        {
            Form form = new AboutDialog();
            form.ShowDialog();
        }

        private void OpenHomepage(
          object sender,
          EventArgs e)
        {
            // Process.Start hands the string-table entry to the shell. With no try block, a
            // failure to start it reaches the caller of this handler.
            Process process = Process.Start(StringTable.Get(50719));
        }

        private void OpenSupportPage(
          object sender,
          EventArgs e)
        {
            Process process = Process.Start(StringTable.Get(50810));
        }

        private void ConfirmExit(
          object sender,
          EventArgs e)
        {
            // Any speech already playing is stopped first, so the prompt is not queued behind it.
            if (Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(229089));
            }
            if (MessageBox.Show(StringTable.Get(50913), StringTable.Get(51020), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // isExiting is set before Close, so it is already true while the form's closing events
            // run. If Close throws, Application.Exit still runs from the catch.
            this.isExiting = true;
            try
            {
                this.Close();
                Application.Exit();
            }
            catch (Exception)
            {
                Application.Exit();
            }
        }

        private void CloseMainWindow(
          object sender,
          EventArgs e)
        {
            this.Close();
        }

        private void ApplyAutoVfoSettings(
          object sender,
          EventArgs e)
        {
            if (Settings.Default.SpeechEnable)
                SpeechService.StopSpeaking();
            // The scope menu item is only ever enabled here and never disabled. Each aux
            // controller that is present gets its polling switched by its own AutoVFOA setting,
            // and absent controllers are skipped.
            this.sessionHost.ApplySettings();
            if (Settings.Default.K3Scope == StringTable.Get(45939))
                this.scopeMenuItem.Enabled = true;
            if (this.aux1Present)
                this.auxController1.SetTimerPolling(Settings.Default.Aux1AutoVFOA);
            if (this.aux2Present)
                this.auxController2.SetTimerPolling(Settings.Default.Aux2AutoVFOA);
            if (this.aux3Present)
                this.auxController3.SetTimerPolling(Settings.Default.Aux3AutoVFOA);
            if (!this.aux4Present)
                return;
            this.auxController4.SetTimerPolling(Settings.Default.Aux4AutoVFOA);
        }

        private void PasteKilohertz(
          object sender,
          EventArgs e)
        {
            try
            {
                // An empty clipboard does nothing. A parse failure or clipboard error is
                // swallowed, so a bad paste changes nothing and shows no message.
                string str = Clipboard.GetText(TextDataFormat.Text);
                if (str != "")
                {
                    // One string-table token is replaced by another before parsing, because the
                    // parse uses the invariant culture.
                    if (str.Contains(StringTable.Get(18387)))
                        str = str.Replace(StringTable.Get(18387), StringTable.Get(18390));
                    // The value is read as kilohertz and scaled to hertz. For example, "14074.5"
                    // gives 14074500.
                    double num1 = Convert.ToDouble(str, System.Globalization.CultureInfo.InvariantCulture) * 1000.0;
                    string text = Convert.ToString(num1);
                    string at = DeviceCommands.WriteCounterValue(text);
                }
            }
            catch (Exception)
            {
            }
        }

        private void PasteMegahertz(
          object sender,
          EventArgs e)
        {
            try
            {
                string str = Clipboard.GetText(TextDataFormat.Text);
                if (str != "")
                {
                    if (str.Contains(StringTable.Get(18387)))
                    {
                        str = str.Replace(StringTable.Get(18387), StringTable.Get(18390));
                    }
                    // Same steps as PasteKilohertz, but the value is read as megahertz. For
                    // example, "7.074" gives 7074000.
                    double num1 = Convert.ToDouble(str, System.Globalization.CultureInfo.InvariantCulture) * 1000000.0;
                    string text = Convert.ToString(num1);
                    string ar = DeviceCommands.WriteCounterValue(text);
                }
            }
            catch (Exception)
            {
            }
        }

        private void ToggleImportWindow(
          object sender,
          EventArgs e)
        {
            if (Settings.Default.SpeechEnable)
                SpeechService.StopSpeaking();
            // Checked is flipped only by clicks on this handler. childFormA keeps the instance
            // that was opened, so the next click closes that same form.
            if (!this.PanelMenuItem.Checked)
            {
                Form form = new ImportForm(this);
                this.childFormA = form;
                form.Show();
                this.PanelMenuItem.Checked = true;
            }
            else
            {
                this.childFormA.Close();
                this.PanelMenuItem.Checked = false;
            }
        }

        private void ToggleKeyerMemoryWindow(
          object sender,
          EventArgs e)
        {
            // Follows the same toggle pattern as ToggleImportWindow, with childFormB holding the
            // open form. Unlike that handler, it does not stop speech first.
            if (!this.audioMenuItem.Checked)
            {
                Form form = new KeyerMemoryForm(this);
                this.childFormB = form;
                form.Show();
                this.audioMenuItem.Checked = true;
            }
            else
            {
                this.childFormB.Close();
                this.audioMenuItem.Checked = false;
            }
        }

        private void ToggleMacroWindow(
          object sender,
          EventArgs e)
        {
            // This toggle keeps a typed MacroForm reference in macroForm rather than a plain Form.
            if (!this.ScopeToolMenuItem.Checked)
            {
                MacroForm form = new MacroForm(this);
                this.macroForm = form;
                this.macroForm.Show();
                this.ScopeToolMenuItem.Checked = true;
            }
            else
            {
                this.macroForm.Close();
                this.ScopeToolMenuItem.Checked = false;
            }
        }

        private void TogglePageCacheWindow(
          object sender,
          EventArgs e)
        {
            // The PageCacheForm toggle is tracked by tunerMenuItem.Checked, and pageCacheForm
            // holds the open instance.
            if (!this.tunerMenuItem.Checked)
            {
                Form form = new PageCacheForm(this);
                this.pageCacheForm = form;
                form.Show();
                this.tunerMenuItem.Checked = true;
            }
            else
            {
                this.pageCacheForm.Close();
                this.tunerMenuItem.Checked = false;
            }
        }

        private void SendFrameToBack(
          object sender,
          EventArgs e)
        {
            this.mainFrame.SendToBack();
        }

        public string GetFilter()
        {
            return filter;
        }

        public string GetDataMode()
        {
            return dataModeMode;
        }

        public string GetAgc()
        {
            return agc;
        }

        public string GetPreamp()
        {
            return preAmpStatus;
        }

        public string GetAttenuator()
        {
            return attenuator;
        }

        /// <summary>
        /// GetRegion, GetTag and GetNote return the auto-notch status, manual-notch status and
        /// manual-notch width fields respectively.
        /// </summary>
        public string GetRegion()
        {
            return autoNotchStatus;
        }

        public string GetTag()
        {
            return manualNotchStatus;
        }

        public string GetNote()
        {
            return manualNotchWidth;
        }

        public void SetModeFilter(string value)
        {
            // Nothing is written when value equals string entry 8375.
            if (!(value != StringTable.Get(8375)))
                return;
            // The target VFO is chosen from activeVFO. A null filter for that VFO is replaced with
            // a default entry and stored back into the field, so later calls reuse the default.
            if (activeVFO == StringTable.Get(21223))
            {
                if (vfoA_USB_Filter == null)
                    vfoA_USB_Filter = StringTable.Get(37679);
                string n = DeviceCommands.WriteModeFilter(StringTable.Get(21223), value, StringTable.Get(21362), vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                    vfoB_USB_Filter = StringTable.Get(37679);
                string n = DeviceCommands.WriteModeFilter(StringTable.Get(21226), value, StringTable.Get(21362), vfoB_USB_Filter);
            }
        }

        public void SetDataMode(
          string value,
          string kind)
        {
            // The write always targets the same VFO string as the A branch of SetModeFilter, and
            // kind selects only the third argument. It does not default vfoA_USB_Filter first, so
            // it passes whatever that field holds.
            if (kind == StringTable.Get(18632))
            {
                string am = DeviceCommands.WriteModeFilter(StringTable.Get(21223), value, StringTable.Get(21367), vfoA_USB_Filter);
            }
            else
            {
                string ar = DeviceCommands.WriteModeFilter(StringTable.Get(21223), value, StringTable.Get(21362), vfoA_USB_Filter);
            }
        }

        public void SetBand(
          string band)
        {
            // Each band is selected by simulating a click on its button, so the button's own
            // handler does the switching. An unrecognised band is ignored, and the last case also
            // does nothing while alternateMode is set.
            if (band == StringTable.Get(9147))
            {
                this.btnBand70cm.PerformClick();
            }
            else if (band == StringTable.Get(51037))
            {
                this.btnBand33cm.PerformClick();
            }
            else if (band == StringTable.Get(44264))
            {
                this.btnBand23cm.PerformClick();
            }
            else
            {
                if (!(band == StringTable.Get(51046)) || this.alternateMode)
                    return;
                this.satButton.PerformClick();
            }
        }

        public bool IsReady()
        {
            return this.menuSpectrum.Checked;
        }

        public bool IsVfoBSpectrumOpen()
        {
            return this.menuSpectrumB.Checked;
        }

        /// <summary>
        /// Only unchecks menuAnalyzer and sends nothing to the device.
        /// </summary>
        public void Disconnect()
        {
            this.menuAnalyzer.Checked = false;
        }

        public string GetFrequency()
        {
            if (!this.offsetEnabled)
                return frequencyVFO_A;
            return frequencyVFO_A;
        }

        public string GetDisplayFrequency()
        {
            if (!this.offsetEnabled)
                return frequencyVFO_A;
            // With the offset active, the display text field is returned instead of the raw VFO A
            // field.
            return vfoAFrequencyText;
        }

        public string GetAlternateFrequency()
        {
            if (!this.offsetEnabled)
                return frequencyVFO_B;
            // With the offset active, the raw VFO B frequency is still returned while currentMode
            // matches entry 20791. In any other mode, the display text is returned.
            return this.currentMode == StringTable.Get(20791) ? frequencyVFO_B : vfoBFrequencyText;
        }

        public string GetAlternateDisplayFrequency()
        {
            return !this.offsetEnabled ? frequencyVFO_B : vfoBFrequencyText;
        }

        /// <summary>
        /// With the offset active, the value is in the displayed range and must fall between
        /// GetLowerEdge and GetUpperEdge inclusive; the device is written with the offset removed.
        /// </summary>
        public void SetDisplayFrequency(string frequency)
        {
            if (!this.offsetEnabled)
            {
                // alternateMode selects the basic VFO write instead of the counter write, and no
                // range check applies in this branch.
                if (this.alternateMode)
                {
                    DeviceCommands.WriteBasicVfoFrequency(frequency);
                }
                else
                {
                    DeviceCommands.WriteCounterValue(frequency);
                }
            }
            else
            {
                // The string is parsed with the current culture, and a non-numeric value throws to
                // the caller. For example, 144200000 with offsetHz 116000000 passes the range
                // check only if the edges allow it, and then 28200000 is written.
                double frequencyHz = Convert.ToDouble(frequency);
                double lowEdgeHz = this.GetLowerEdge();
                double highEdgeHz = this.GetUpperEdge();
                // Both comparisons are always evaluated because & does not short-circuit.
                // Out-of-range values return silently.
                if (!(frequencyHz >= lowEdgeHz & frequencyHz <= highEdgeHz))
                    return;
                double radioFrequencyHz = frequencyHz - this.offsetHz;
                DeviceCommands.WriteCounterValue(Convert.ToString(radioFrequencyHz));
            }
        }

        /// <summary>
        /// Mirror of SetDisplayFrequency for the other write path; the same inclusive range check and
        /// offset subtraction apply.
        /// </summary>
        public void SetAlternateDisplayFrequency(string frequency)
        {
            if (!this.offsetEnabled)
            {
                if (this.alternateMode)
                {
                    // Without the offset, alternateMode sends the value to
                    // DeviceCommands.ReadCalibration instead of the VFO B write.
                    DeviceCommands.ReadCalibration(frequency);
                }
                else
                {
                    DeviceCommands.WriteVfoBFrequency(frequency);
                }
            }
            else
            {
                double frequencyHz = Convert.ToDouble(frequency);
                double lowEdgeHz = this.GetLowerEdge();
                double highEdgeHz = this.GetUpperEdge();
                if (!(frequencyHz >= lowEdgeHz & frequencyHz <= highEdgeHz))
                    return;
                double radioFrequencyHz = frequencyHz - this.offsetHz;
                DeviceCommands.WriteVfoBFrequency(Convert.ToString(radioFrequencyHz));
            }
        }

        public string GetFilterWidth()
        {
            return dspBandwidth;
        }

        public string GetSubFilterWidth()
        {
            // When currentMode equals entry 42260, this and the other sub-receiver getters fall
            // back to the main receiver's fields.
            return this.currentMode != StringTable.Get(42260) ? dspSubBandwidth : dspBandwidth;
        }

        public string GetIfShift()
        {
            return dspShift;
        }

        public string GetSubIfShift()
        {
            return this.currentMode != StringTable.Get(42260) ? dspSubShift : dspShift;
        }

        public int GetCwSpeed()
        {
            return cwSpeed;
        }

        public string GetCwSideTone()
        {
            // The stored pitch is scaled by 5 and offset by 300. For example, a cwPitch of "50"
            // returns "550", and a non-numeric pitch throws.
            double d = Convert.ToDouble(cwPitch) * 5.0 + 300.0;
            return Convert.ToString(d);
        }

        public string GetActiveBand()
        {
            return bnBand;
        }

        public string GetSubBand()
        {
            return bnSubBand;
        }

        public string GetMode()
        {
            return modeVFO_A;
        }

        public string GetSubMode()
        {
            return this.currentMode != StringTable.Get(42260) ? subMode : modeVFO_A;
        }

        public string GetSplitStatus()
        {
            return splitStatus;
        }

        public string GetSuffix()
        {
            return currentBand;
        }

        public bool IsInitialized()
        {
            return this.isDirty;
        }

        public string Lookup(string frequency)
        {
            string result;
            // Single quotes in the frequency are doubled to escape them inside the DataTable
            // filter expression, and a null frequency becomes empty.
            string filterExpression = StringTable.Get(51053) + (frequency ?? "").Replace("'", "''") + StringTable.Get(21220);
            try
            {
                // The result joins columns 0 and 5 of the first matching row. With no match,
                // indexing [0] throws and the method returns an empty string.
                DataRow[] dataRowArray = ChannelTable.Select(filterExpression);
                result = Convert.ToString(dataRowArray[0][0]) + StringTable.Get(37948) + Convert.ToString(dataRowArray[0][5]);
            }
            catch (Exception)
            {
                return "";
            }
            return result;
        }

        public void RemoveRow(int index)
        {
            // Calls from other threads are marshalled to the UI thread with a blocking Invoke,
            // which reruns this method there.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(this.RemoveRow), index);
            }
            else
            {
                try
                {
                    // An invalid index, or any other failure from Delete, is ignored. Delete marks
                    // unchanged rows as Deleted but removes newly added rows immediately.
                    ChannelTable.Rows[index].Delete();
                }
                catch (Exception)
                {
                }
            }
        }

        public void SetFrequency(double value)
        {
            string text = Convert.ToString(value);
            // In the mode matching entry 20791, the basic VFO write is used. No offset is applied
            // on either path.
            if (this.currentMode != StringTable.Get(20791))
            {
                string ak = DeviceCommands.WriteCounterValue(text);
            }
            else
            {
                string al = DeviceCommands.WriteBasicVfoFrequency(text);
            }
        }

        public void SetSubFrequency(double value)
        {
            DeviceCommands.WriteVfoBFrequency(Convert.ToString(value));
        }

        public string GetSplit()
        {
            return splitStatus;
        }

        public void AddDataRow(DataRow source)
        {
            // The source's values are copied into a new row. The oldest row is dropped only when
            // the count is exactly 200 after the add, so for example the 200th add deletes row 0.
            DataRow row = ChannelTable.Rows.Add(source.ItemArray);
            int count = ChannelTable.Rows.Count;
            if (count != 200)
                return;
            ChannelTable.Rows[0].Delete();
        }

        public string GetRadioMode()
        {
            return Mode;
        }

        public void SetIdentifier(string identifier)
        {
        }

        public string GetTransceiverStatus()
        {
            return transceiverStatus;
        }

        /// <summary>
        /// Apply and Commit only switch isPolling on and off, and are meant to be called as a pair.
        /// </summary>
        public void Apply()
        {
            this.isPolling = true;
        }

        public void Commit()
        {
            this.isPolling = false;
        }

        public void TuneVfoAToSpot(
          string frequency,
          string key,
          string value)
        {
            try
            {
                // The spot frequency is in kilohertz and scaled to hertz. For example, "144174"
                // gives 144174000, and with offsetHz 116000000 the device gets 28174000.
                double num1 = Convert.ToDouble(frequency) * 1000.0;
                frequency = Convert.ToString(num1);
                string str;
                if (this.offsetEnabled)
                {
                    // The range check uses the lowFrequencyHz and highFrequencyHz fields, not
                    // GetLowerEdge and GetUpperEdge. An out-of-range spot returns before any write
                    // or event.
                    if (!(num1 >= this.lowFrequencyHz & num1 <= this.highFrequencyHz))
                        return;
                    double num3 = num1 - this.offsetHz;
                    frequency = Convert.ToString(num3);
                    str = DeviceCommands.WriteCounterValue(frequency);
                    // The state-changed event is raised only after the write. An exception from
                    // the write or a handler is swallowed by the outer catch.
                    if (this.stateChangedHandler != null)
                        this.stateChangedHandler(this, new KeyValueEventArgs(key, value));
                }
                else
                {
                    str = DeviceCommands.WriteCounterValue(frequency);
                    if (this.stateChangedHandler == null)
                        return;
                    this.stateChangedHandler(this, new KeyValueEventArgs(key, value));
                }
            }
            catch (Exception)
            {
            }
        }

        public void TuneVfoBToSpot(
          string frequency,
          string key,
          string value)
        {
            try
            {
                // Same kHz-to-Hz scaling as TuneVfoAToSpot, but this path has no range check before the
                // offset is applied.
                double num1 = Convert.ToDouble(frequency) * 1000.0;
                frequency = Convert.ToString(num1);
                if (this.offsetEnabled)
                {
                    double num3 = num1 - this.offsetHz;
                    frequency = Convert.ToString(num3);
                    string str = DeviceCommands.WriteVfoBFrequency(frequency);
                    if (this.stateChangedHandler != null)
                        this.stateChangedHandler(this, new KeyValueEventArgs(key, value));
                }
                else
                {
                    string str = DeviceCommands.WriteVfoBFrequency(frequency);
                    if (this.stateChangedHandler == null)
                        return;
                    this.stateChangedHandler(this, new KeyValueEventArgs(key, value));
                }
            }
            catch (Exception)
            {
            }
        }

        public void Connect()
        {
            // Rows.Clear removes every row outright rather than marking rows Deleted.
            ChannelTable.Rows.Clear();
        }

        public string GetBlankValueA()
        {
            // All six blank-value getters return the same string-table entry.
            return StringTable.Get(5820);
        }

        public string GetBlankValueB()
        {
            return StringTable.Get(5820);
        }

        public string GetBlankValueC()
        {
            return StringTable.Get(5820);
        }

        public string GetBlankValueD()
        {
            return StringTable.Get(5820);
        }

        public string GetBlankValueE()
        {
            return StringTable.Get(5820);
        }

        public string GetBlankValueF()
        {
            return StringTable.Get(5820);
        }
    }
}
