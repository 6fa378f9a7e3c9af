/*
 * Takes a frequency string reported by the radio and updates the main form's display from it, on
 * the UI thread and only while polling is on. A change from the last reported value is first
 * passed to the radio and to vfoBFrequency, so that VFO B keeps the same offset from VFO A. In
 * alternate mode VFO B moves either with or against VFO A, depending on labelConnection. Next, one
 * band button is marked and the caption labels are set from the unshifted frequency. Last, the
 * split offset is added, the digits are grouped and the result is written to VfoAFrequencyBox.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// Applies a frequency reported by the radio: keeps VFO B in step, marks the band button,
        /// sets mode captions, applies the split offset and writes the grouped digits into
        /// VfoAFrequencyBox. Does nothing unless polling is on.
        /// </summary>
        public void SetFrequencyText(string displayTextF)
        {
            if (isPolling)
            {
                // Invoke blocks until the UI thread has run this same method, so the isPolling
                // check runs again there. The returned object is not used.
                if (this.InvokeRequired)
                {
                    object result = this.Invoke(new Action<string>(SetFrequencyText), new object[] { displayTextF });
                }
                else
                {
                    int startpoint;

                    if (isAltMode == false)
                    {
                        if (isInitializing == true && displayTextF != _displayTextF)
                        {
                            try
                            {
                                DeviceCommands.AdjustAndWriteCounter(displayTextF, vfoBFrequency, _displayTextF, labelConnection);
                                // VFO B moves by the same amount as VFO A. For example, with a
                                // previous value of 14200000, a new value of 14201000 and
                                // vfoBFrequency of 14250000, the change is 1000 and B becomes
                                // 14251000. If parsing or the device call throws, the catch below
                                // swallows it and vfoBFrequency keeps its old value.
                                vfoBFrequency = Convert.ToString(Convert.ToInt32(vfoBFrequency) + (Convert.ToInt32(displayTextF) - Convert.ToInt32(_displayTextF)));
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        if (isInitializing == true && displayTextF != _displayTextF)
                        {
                            try
                            {
                                DeviceCommands.WriteBasicVfoFrequency(displayTextF);
                                // When labelConnection matches this string, B follows A in the
                                // same direction. Otherwise B moves the opposite way. With the
                                // numbers above, that gives 14249000 instead of 14251000.
                                if (labelConnection == StringTable.Get(48262))
                                {
                                    vfoBFrequency = Convert.ToString(Convert.ToInt32(vfoBFrequency) + (Convert.ToInt32(displayTextF) - Convert.ToInt32(_displayTextF)));
                                }
                                else
                                {
                                    vfoBFrequency = Convert.ToString(Convert.ToInt32(vfoBFrequency) - (Convert.ToInt32(displayTextF) - Convert.ToInt32(_displayTextF)));
                                }
                                DeviceCommands.WriteSubBand();
                                DeviceCommands.WriteBasicVfoFrequency(vfoBFrequency);
                                DeviceCommands.WriteMainBand();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    // The previous value is stored before the split offset is added. The next
                    // change is therefore measured between raw reported frequencies. The value is
                    // stored even when the device write above failed.
                    _displayTextF = displayTextF;
                    startpoint = VfoAFrequencyBox.SelectionStart;

                    // Band marking and captions are updated only when the active VFO matches this
                    // string. The split shift and the text update below run in every case.
                    if (activeVFO == StringTable.Get(21223))
                    {
                        // All band buttons are cleared first, so at most one button stays
                        // highlighted after the range checks.
                        ResetBandButtonStyles();

                        double myfreq = Convert.ToDouble(displayTextF);

                        // These captions cover the two modes below 144000000. The 2m, 70cm and
                        // 23cm branches below can overwrite them with captions of their own.
                        if (currentMode == StringTable.Get(42260) && myfreq < 144000000)
                        {
                            ShowCaptions(18440, 48269, 44179, 48274);
                        }
                        if (currentMode == StringTable.Get(38262) && myfreq < 144000000)
                        {
                            ShowCaptions(18471, 40033, 18440, 18430);
                        }

                        // The ranges are checked from lowest to highest and the first match wins.
                        // For example, 7074000 fails the first three checks and marks
                        // band40mButton. A value of exactly 420000000 lands in the 2m branch,
                        // because that branch uses <= and is checked first. Anything above
                        // 1300000000 matches no branch, so no button is marked and bnBand keeps
                        // its earlier value.
                        if (myfreq < 3500000)
                        {
                            band160mButton.ForeColor = activeColor;
                            band160mButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(48281);
                        }
                        else if (myfreq >= 3500000 && myfreq < 5260000)
                        {
                            band80mButton.ForeColor = activeColor;
                            band80mButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(48290);
                        }
                        else if (myfreq >= 5260000 && myfreq < 7000000)
                        {
                            band60mButton.ForeColor = activeColor;
                            band60mButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(48299);
                        }
                        else if (myfreq >= 7000000 && myfreq < 9999999)
                        {
                            band40mButton.ForeColor = activeColor;
                            band40mButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(48308);
                        }
                        else if (myfreq >= 10000000 && myfreq < 14000000)
                        {
                            band30mButton.ForeColor = activeColor;
                            band30mButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(48317);
                        }
                        else if (myfreq >= 14000000 && myfreq < 18068000)
                        {
                            band20mButton.ForeColor = activeColor;
                            band20mButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(48326);
                        }
                        else if (myfreq >= 18068000 && myfreq < 21000000)
                        {
                            band17mButton.ForeColor = activeColor;
                            band17mButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(48335);
                        }
                        else if (myfreq >= 21000000 && myfreq < 24890000)
                        {
                            band15mButton.ForeColor = activeColor;
                            band15mButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(48344);
                        }
                        else if (myfreq >= 24890000 && myfreq < 28000000)
                        {
                            band12mButton.ForeColor = activeColor;
                            band12mButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(48353);
                        }
                        else if (myfreq >= 28000000 && myfreq < 50000000)
                        {
                            band10mButton.ForeColor = activeColor;
                            band10mButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(48362);
                        }
                        else if (myfreq >= 50000000 && myfreq < 70000000)
                        {
                            band6mButton.ForeColor = activeColor;
                            band6mButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(48371);
                        }
                        else if (myfreq >= 70000000 && myfreq < 144000000)
                        {
                            band4mButton.ForeColor = activeColor;
                            band4mButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(48222);
                        }
                        else if (myfreq >= 144000000 && myfreq <= 420000000)
                        {
                            band2mButton.ForeColor = activeColor;
                            band2mButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(46656);
                            // In the 2m range, the caption set depends on the mode. The second
                            // mode is only handled when alternate mode is off.
                            if (currentMode == StringTable.Get(42260))
                            {
                                ShowCaptions(18440, 48380, 48269, 48385);
                            }
                            else if (currentMode == StringTable.Get(20791) && !isAltMode)
                            {
                                ShowCaptions(18440, 48269, 44179, 48274);
                            }
                            else if (currentMode == StringTable.Get(38262))
                            {
                                ShowCaptions(18471, 40033, 18440, 18430);
                            }
                        }
                        else if (myfreq >= 420000000 && myfreq < 1240000000)
                        {
                            band70cmButton.ForeColor = activeColor;
                            band70cmButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(46789);
                            // In the 70cm range, the captions for the first two modes differ from
                            // those used in the 2m range. The third mode uses the same set as
                            // below 144000000.
                            if (currentMode == StringTable.Get(42260))
                            {
                                ShowCaptions(18440, 18420, 48390, 48269);
                            }
                            else if (currentMode == StringTable.Get(20791) && !isAltMode)
                            {
                                ShowCaptions(44200, 48395, 48385, 48400);
                            }
                            else if (currentMode == StringTable.Get(38262))
                            {
                                ShowCaptions(18471, 40033, 18440, 18430);
                            }
                        }
                        else if (myfreq >= 1240000000 && myfreq <= 1300000000)
                        {
                            band23cmButton.ForeColor = activeColor;
                            band23cmButton.FlatStyle = FlatStyle.Standard;
                            bnBand = StringTable.Get(46803);
                            // In the 23cm range, only the second mode, with alternate mode off,
                            // changes the captions.
                            if (currentMode == StringTable.Get(20791) && !isAltMode)
                            {
                                ShowCaptions(18471, 40033, 18440, 18430);
                            }
                        }
                    }

                    // The split offset is applied after band selection. The band therefore comes
                    // from the reported frequency, while the display and vfoAFrequencyText show
                    // the shifted one. For example, 14200000 with an offset of 1000 is displayed
                    // as 14201000.
                    if (splitEnabled)
                    {
                        double shiftedFreq = Convert.ToDouble(displayTextF) + splitOffset;
                        displayTextF = Convert.ToString(shiftedFreq);
                    }
                    // vfoAFrequencyText keeps the ungrouped digits, and only the text box receives
                    // the separators.
                    vfoAFrequencyText = displayTextF;

                    string separator = StringTable.Get(18390);
                    // Digits are grouped in threes from the right, using the separator string. For
                    // example, "14074000" has length 8 and becomes "14", separator, "074",
                    // separator, "000". Lengths 5 and 6 also get a fixed prefix string. Any length
                    // outside 5 to 12 is written to the box unchanged.
                    switch (displayTextF.Length)
                    {
                        case 5:
                            displayTextF = StringTable.Get(48231) + displayTextF.Substring(0, 2) + separator + displayTextF.Substring(2, 3);
                            break;
                        case 6:
                            displayTextF = StringTable.Get(48407) + displayTextF.Substring(0, 3) + separator + displayTextF.Substring(3, 3);
                            break;
                        case 7:
                            displayTextF = displayTextF.Substring(0, 1) + separator + displayTextF.Substring(1, 3) + separator + displayTextF.Substring(4, 3);
                            break;
                        case 8:
                            displayTextF = displayTextF.Substring(0, 2) + separator + displayTextF.Substring(2, 3) + separator + displayTextF.Substring(5, 3);
                            break;
                        case 9:
                            displayTextF = displayTextF.Substring(0, 3) + separator + displayTextF.Substring(3, 3) + separator + displayTextF.Substring(6, 3);
                            break;
                        case 10:
                            displayTextF = displayTextF.Substring(0, 1) + separator + displayTextF.Substring(1, 3) + separator + displayTextF.Substring(4, 3) + separator + displayTextF.Substring(7, 3);
                            break;
                        case 11:
                            displayTextF = displayTextF.Substring(0, 2) + separator + displayTextF.Substring(2, 3) + separator + displayTextF.Substring(5, 3) + separator + displayTextF.Substring(8, 3);
                            break;
                        case 12:
                            displayTextF = displayTextF.Substring(0, 3) + separator + displayTextF.Substring(3, 3) + separator + displayTextF.Substring(6, 3) + separator + displayTextF.Substring(9, 3);
                            break;
                    }

                    VfoAFrequencyBox.Text = displayTextF;

                    // The caret is put back and one digit is selected only when the box has focus.
                    // This way a refresh during polling leaves the user's edit position where it
                    // was.
                    if (VfoAFrequencyBox.Focused)
                    {
                        VfoAFrequencyBox.SelectionStart = startpoint;
                        VfoAFrequencyBox.SelectionLength = 1;
                    }
                }
            }

            // The same four strings go to the caption labels and to the left-hand labels, so both
            // label sets always show the same text. The arguments are StringTable keys.
            void ShowCaptions(int first, int second, int third, int fourth)
            {
                captionLabel1.Text = StringTable.Get(first);
                captionLabel2.Text = StringTable.Get(second);
                captionLabel3.Text = StringTable.Get(third);
                captionLabel4.Text = StringTable.Get(fourth);
                leftHeaderLabel.Text = StringTable.Get(first);
                leftSubHeaderLabel.Text = StringTable.Get(second);
                leftDetailLabel.Text = StringTable.Get(third);
                leftNoteLabel.Text = StringTable.Get(fourth);
            }
        }
    }
}
