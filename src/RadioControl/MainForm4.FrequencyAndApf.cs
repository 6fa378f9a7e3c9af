/*
 * Applies radio-side values to the form: the VFO B frequency display, the band buttons, the split
 * indicator, and the APF position, level, type and status controls. Each setter takes a string,
 * re-invokes itself on the UI thread when called from another thread, and then updates both the
 * controls and static MainForm4 fields (bnSubBand, vfoBFrequencyText, apfPosition, apfLevel,
 * apfType, apfStatus) that other code reads. All mode, status and option comparisons are made
 * against StringTable.Get entries, so an input matching none of them falls through to an else
 * branch or leaves state unchanged.
 */
namespace RadioControl
{
    using System;
    using System.Collections.Concurrent;
    using System.Net.NetworkInformation;
    using System.Speech.Synthesis;
    using System.Windows.Forms;
    using ColorSlider;

    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// Takes a frequency in hertz as a digit string and uses it to highlight a band button,
        /// relabel captions in alternate mode, add any split offset, and show it with digit-group
        /// separators in vfoBFrequencyBox.
        /// </summary>
        public void UpdateFrequency(string frequency)
        {
            // Called from a non-UI thread, the method re-enters itself through Invoke and returns,
            // so everything below always runs on the form's thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateFrequency), new object[]
                {
                    frequency
                });
                return;
            }

            // The caret position is saved before the text box is overwritten, so that it can be
            // put back once the formatted text has been assigned.
            var selectionStart = this.vfoBFrequencyBox.SelectionStart;
            // The band buttons are only updated when the active VFO matches this entry.
            // ResetBandButtonStyles clears the previous highlight first, so at most one button is lit
            // afterwards.
            if (MainForm4.activeVFO == StringTable.Get(21226))
            {
                this.ResetBandButtonStyles();
                double frequencyHz = Convert.ToDouble(frequency);

                // The first matching range wins. For example, 14074000 fails every test above the
                // 20m one and lights band20mButton. A value above 1300000000 matches nothing, so
                // after the reset no button is lit and bnSubBand keeps its previous value.
                if (frequencyHz < 3500000)
                {
                    this.band160mButton.ForeColor = this.activeColor;
                    this.band160mButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(48281);
                }
                else if (frequencyHz >= 3500000 && frequencyHz < 5260000)
                {
                    this.band80mButton.ForeColor = this.activeColor;
                    this.band80mButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(48290);
                }
                else if (frequencyHz >= 5260000 && frequencyHz < 7000000)
                {
                    this.band60mButton.ForeColor = this.activeColor;
                    this.band60mButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(48299);
                }
                else if (frequencyHz >= 7000000 && frequencyHz < 9999999)
                {
                    this.band40mButton.ForeColor = this.activeColor;
                    this.band40mButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(48308);
                }
                else if (frequencyHz >= 10000000 && frequencyHz < 14000000)
                {
                    this.band30mButton.ForeColor = this.activeColor;
                    this.band30mButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(48317);
                }
                else if (frequencyHz >= 14000000 && frequencyHz < 18068000)
                {
                    this.band20mButton.ForeColor = this.activeColor;
                    this.band20mButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(48326);
                }
                else if (frequencyHz >= 18068000 && frequencyHz < 21000000)
                {
                    this.band17mButton.ForeColor = this.activeColor;
                    this.band17mButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(48335);
                }
                else if (frequencyHz >= 21000000 && frequencyHz < 24890000)
                {
                    this.band15mButton.ForeColor = this.activeColor;
                    this.band15mButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(48344);
                }
                else if (frequencyHz >= 24890000 && frequencyHz < 28000000)
                {
                    this.band12mButton.ForeColor = this.activeColor;
                    this.band12mButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(48353);
                }
                else if (frequencyHz >= 28000000 && frequencyHz < 50000000)
                {
                    this.band10mButton.ForeColor = this.activeColor;
                    this.band10mButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(48362);
                }
                else if (frequencyHz >= 50000000 && frequencyHz < 70000000)
                {
                    this.band6mButton.ForeColor = this.activeColor;
                    this.band6mButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(48371);
                }
                else if (frequencyHz >= 70000000 && frequencyHz <= 144000000)
                {
                    this.band4mButton.ForeColor = this.activeColor;
                    this.band4mButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(48222);
                }
                else if (frequencyHz >= 144000000 && frequencyHz <= 420000000)
                {
                    this.band2mButton.ForeColor = this.activeColor;
                    this.band2mButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(46656);
                }
                else if (frequencyHz >= 420000000 && frequencyHz < 1240000000)
                {
                    this.band70cmButton.ForeColor = this.activeColor;
                    this.band70cmButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(46789);
                }
                else if (frequencyHz >= 1240000000 && frequencyHz <= 1300000000)
                {
                    this.band23cmButton.ForeColor = this.activeColor;
                    this.band23cmButton.FlatStyle = FlatStyle.Standard;
                    MainForm4.bnSubBand = StringTable.Get(46803);
                }
            }

            // Only in alternate mode with the matching current mode, and only for the three upper
            // ranges, each captionLabel gets the same string as its left-side counterpart. Any
            // other frequency leaves all eight labels with their earlier text.
            if (this.isAltMode && this.currentMode == StringTable.Get(20791))
            {
                double fd = Convert.ToDouble(frequency);
                if (fd >= 144000000 && fd <= 420000000)
                {
                    this.captionLabel1.Text = StringTable.Get(18440);
                    this.captionLabel2.Text = StringTable.Get(48269);
                    this.captionLabel3.Text = StringTable.Get(44179);
                    this.captionLabel4.Text = StringTable.Get(48274);
                    this.leftHeaderLabel.Text = StringTable.Get(18440);
                    this.leftSubHeaderLabel.Text = StringTable.Get(48269);
                    this.leftDetailLabel.Text = StringTable.Get(44179);
                    this.leftNoteLabel.Text = StringTable.Get(48274);
                }
                else if (fd >= 420000000 && fd < 1240000000)
                {
                    this.captionLabel1.Text = StringTable.Get(44200);
                    this.captionLabel2.Text = StringTable.Get(48395);
                    this.captionLabel3.Text = StringTable.Get(48385);
                    this.captionLabel4.Text = StringTable.Get(48400);
                    this.leftHeaderLabel.Text = StringTable.Get(44200);
                    this.leftSubHeaderLabel.Text = StringTable.Get(48395);
                    this.leftDetailLabel.Text = StringTable.Get(48385);
                    this.leftNoteLabel.Text = StringTable.Get(48400);

                }
                else if (fd >= 1240000000 && fd <= 1300000000)
                {
                    this.captionLabel1.Text = StringTable.Get(18471);
                    this.captionLabel2.Text = StringTable.Get(40033);
                    this.captionLabel3.Text = StringTable.Get(18440);
                    this.captionLabel4.Text = StringTable.Get(18430);
                    this.leftHeaderLabel.Text = StringTable.Get(18471);
                    this.leftSubHeaderLabel.Text = StringTable.Get(40033);
                    this.leftDetailLabel.Text = StringTable.Get(18440);
                    this.leftNoteLabel.Text = StringTable.Get(18430);
                }

            }
            // The split offset is added only when split is enabled, the split status matches and
            // alternate mode is off. For example, 14074000 with an offset of 1000 becomes
            // "14075000", and this shifted value is both displayed and stored below.
            if ((this.splitEnabled && splitStatus == StringTable.Get(18632)) && !this.isAltMode)
            {
                double df = Convert.ToDouble(frequency) + this.splitOffset;
                frequency = Convert.ToString(df);
            }

            // Used for tracking without zero padding purposes.
            MainForm4.vfoBFrequencyText = frequency;

            // The number is split into groups of three digits, counted from the right, joined by
            // the separator string. For example, the 8-character "14074000" becomes "14",
            // separator, "074", separator, "000". Lengths outside 5 to 12, including text that
            // contains a decimal point from a fractional offset, are shown unformatted.
            switch (frequency.Length)
            {
                // Five- and six-digit values also get a leading prefix string before their two- or
                // three-digit head group.
                case 5: frequency = StringTable.Get(48231) + frequency.Substring(0, 2) + StringTable.Get(18390) + frequency.Substring(2, 3); break;
                case 6: frequency = StringTable.Get(48407) + frequency.Substring(0, 3) + StringTable.Get(18390) + frequency.Substring(3, 3); break;
                case 7: frequency = frequency.Substring(0, 1) + StringTable.Get(18390) + frequency.Substring(1, 3) + StringTable.Get(18390) + frequency.Substring(4, 3); break;
                case 8: frequency = frequency.Substring(0, 2) + StringTable.Get(18390) + frequency.Substring(2, 3) + StringTable.Get(18390) + frequency.Substring(5, 3); break;
                case 9: frequency = frequency.Substring(0, 3) + StringTable.Get(18390) + frequency.Substring(3, 3) + StringTable.Get(18390) + frequency.Substring(6, 3); break;
                case 10: frequency = frequency.Substring(0, 1) + StringTable.Get(18390) + frequency.Substring(1, 3) + StringTable.Get(18390) + frequency.Substring(4, 3) + StringTable.Get(18390) + frequency.Substring(7, 3); break;
                case 11: frequency = frequency.Substring(0, 2) + StringTable.Get(18390) + frequency.Substring(2, 3) + StringTable.Get(18390) + frequency.Substring(5, 3) + StringTable.Get(18390) + frequency.Substring(8, 3); break;
                case 12: frequency = frequency.Substring(0, 3) + StringTable.Get(18390) + frequency.Substring(3, 3) + StringTable.Get(18390) + frequency.Substring(6, 3) + StringTable.Get(18390) + frequency.Substring(9, 3); break;
            }
            this.vfoBFrequencyBox.Text = frequency;
            // The saved caret is restored, with one character selected, only while the user is in
            // the box; otherwise the selection is left as the assignment set it.
            if (this.vfoBFrequencyBox.Focused)
            {
                this.vfoBFrequencyBox.SelectionStart = selectionStart;
                this.vfoBFrequencyBox.SelectionLength = 1;
            }

        }

        /// <summary>
        /// Shows only the first five characters of value in adjustBox and itFrequency, as two
        /// digits, separator, three digits. A value shorter than five characters throws
        /// ArgumentOutOfRangeException from Substring. For example, "12345" becomes "12",
        /// separator, "345".
        /// </summary>
        private void SetVfoBFrequency(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetVfoBFrequency), new object[]
                {
                    value
                });
                return;
            }
            this.adjustBox.Text = value.Substring(0, 2) + StringTable.Get(18390) + value.Substring(2, 3);
            itFrequency = value.Substring(0, 2) + StringTable.Get(18390) + value.Substring(2, 3);
            // The slider takes the whole string as an integer, not just the five characters shown,
            // so a non-numeric value throws here after the text has already been updated.
            this.frequencySlider.Value = Convert.ToInt32(value);
            // The caret is put back at LastSelectionStart with one character selected, so the
            // user's editing position survives the refresh.
            this.adjustBox.SelectionStart = this.LastSelectionStart;
            this.adjustBox.SelectionLength = 1;
        }

        /// <summary>
        /// Styles rxAnt1Button as active (Standard flat style, active color) when value matches the
        /// on-string, and as inactive (Popup, inactive color) for anything else.
        /// </summary>
        private void SetSplitButtonState(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetSplitButtonState), new object[]
                {
                    value
                });
                return;
            }
            if (value == StringTable.Get(18632))
            {
                this.rxAnt1Button.ForeColor = this.activeColor;
                this.rxAnt1Button.FlatStyle = FlatStyle.Standard;
            }
            else
            {
                this.rxAnt1Button.ForeColor = this.inactiveColor;
                this.rxAnt1Button.FlatStyle = FlatStyle.Popup;
            }
        }

        private void SetApfPosition(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetApfPosition), new object[]
                {
                    value
                });
                return;
            }
            // In the two excluded modes the position is ignored entirely, so apfPosition keeps its
            // last value. SetApfStatus uses the same test to keep the position slider disabled in
            // those modes.
            if (this.currentMode != StringTable.Get(44223) && this.currentMode != StringTable.Get(38024))
            {
                // The slider and the static apfPosition are set from the same parsed integer, so
                // they stay in step. A non-numeric value throws before either is changed.
                this.apfPositionSlider.Value = Convert.ToInt32(value);
                MainForm4.apfPosition = Convert.ToInt32(value);
            }
        }

        private void SetApfLevel(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetApfLevel), new object[]
                {
                    value
                });
                return;
            }
            // Unlike the position, the level is applied in every mode.
            this.apfLevelSlider.Value = Convert.ToInt32(value);
            MainForm4.apfLevel = Convert.ToInt32(value);
        }

        private void SetApfType(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetApfType), new object[]
                {
                    value
                });
                return;
            }
            // Any value other than the auto string selects manual. apfType is then stored as the
            // manual string rather than as the raw input, so it only ever holds one of those two
            // strings.
            if (value == StringTable.Get(43125))
            {
                this.apfAutoCheck.Checked = true;
                this.apfManualCheck.Checked = false;
                MainForm4.apfType = StringTable.Get(43125);
            }
            else
            {
                this.apfAutoCheck.Checked = false;
                this.apfManualCheck.Checked = true;
                MainForm4.apfType = StringTable.Get(42892);
            }
        }

        /// <summary>
        /// Re-enables and shows the APF controls on every call, then mirrors the status string into
        /// the check box and apfStatus.
        /// </summary>
        private void SetApfStatus(string value)
        {
            if (this.InvokeRequired) { this.Invoke(new Action<string>(SetApfStatus), new object[] { value }); return; }
            {
                this.statusLabel2.Text = StringTable.Get(45994);
                // The position slider is enabled only outside the two modes in which
                // SetApfPosition ignores updates.
                if (this.currentMode != StringTable.Get(44223) && this.currentMode != StringTable.Get(38024))
                {
                    this.apfPositionSlider.Enabled = true;
                }
                this.apfLevelSlider.Enabled = true;
                this.apfAutoCheck.Enabled = true;
                this.apfManualCheck.Enabled = true;
                this.apfAutoCheck.Visible = true;
                this.apfManualCheck.Visible = true;
                // Only four status strings are recognised: the first unchecks the box, and the
                // other three check it. An unrecognised value leaves the check box, its text and
                // apfStatus unchanged, although the controls above have already been enabled.
                if (value == StringTable.Get(18625))
                {
                    this.apfStatusCheck.Checked = false;
                    this.apfStatusCheck.Text = StringTable.Get(18625);
                    MainForm4.apfStatus = StringTable.Get(18625);
                }
                else if (value == StringTable.Get(42901))
                {
                    this.apfStatusCheck.Checked = true;
                    this.apfStatusCheck.Text = StringTable.Get(42901);
                    MainForm4.apfStatus = StringTable.Get(42901);
                }
                else if (value == StringTable.Get(39784))
                {
                    this.apfStatusCheck.Checked = true;
                    this.apfStatusCheck.Text = StringTable.Get(39784);
                    MainForm4.apfStatus = StringTable.Get(39784);
                }
                else if (value == StringTable.Get(42910))
                {
                    this.apfStatusCheck.Checked = true;
                    this.apfStatusCheck.Text = StringTable.Get(42910);
                    MainForm4.apfStatus = StringTable.Get(42910);
                }
            }
        }


    }
}
