/*
 * Handles the control form's VFO B digit stepping, split offsets relative to VFO A, function-key
 * macros and keyboard tuning, an online version check, meter panel selection, and the filter, APF,
 * compression and memory buttons. Control runs from UI events through the dotted text in the VFO
 * boxes to IcomBackEnd calls. Frequencies are read back by stripping the dots from those boxes, so
 * the boxes must hold only digits and dots. Shared form state includes splitStatus,
 * transverterActive and transverterOffset, satelliteModeActive, activeVFO, modeVFO_A and
 * modeVFO_B, activeMeter, keyboardTuneIncrement, messageinProgress and pausePooling.
 */
namespace WelveTor {
    using System;
    using System.Diagnostics;
    using System.Diagnostics.Eventing.Reader;
    using System.Linq;
    using System.Media;
    using System.Net;
    using System.Reflection;
    using System.Resources;
    using System.ServiceProcess;
    using System.Timers;
    using System.Windows.Forms;
    using System.Xml;
    using FTD3XX_NET; // FTD3XX .NET wrapper native interface declaration
    using Mitov.BasicLab.SerialPort;
    using Mitov.InstrumentLab.Ftdi;
    using Mitov.InstrumentLabDigital.Ftdi;
    using Mitov.PlotLab;
    using Newtonsoft.Json;
    using WelveTor.Properties;
    using ZeroMQ;
    using static WelveTor.QSORipper;

    public partial class Icom7610Control : Form, ControlRadio {
        #region Other Functions
        /// <summary>
        /// Moves VFO B by numberOfTextLinesToMove steps of the digit under the caret (vfobIndex),
        /// sends the result and redraws the box. The step is chosen from the box's text length and
        /// the caret index, because the dots shift where each digit sits. A negative count steps
        /// down. If the caret is on a dot or on an index the table lacks, the value is unchanged
        /// but is still sent and redrawn.
        /// </summary>
        private void scrollVFOB(Int32 numberOfTextLinesToMove) {
            String frequency = vfoBTextBox.Text;
            String tempFrequencyText = frequency.Replace(".", ""); //Remove the decimal points from the text
            Double frequencyText = Convert.ToDouble(tempFrequencyText);

            // The text length picks the layout: 9 to 12 characters carry two dots and 13 to 15
            // carry three. Any other length matches no case, and the frequency goes on unchanged
            // to the range check.
            switch (vfoBTextBox.TextLength)
            {
                // Nine characters, with dots at indexes 1 and 5, as in "7.074.000". Index 0 is the
                // megahertz digit, indexes 2 to 4 step 100 kHz down to 1 kHz, indexes 6 and 7 use
                // the coarse and medium multipliers, and index 8 steps 1 Hz.
                case 9:
                    switch (vfobIndex) {
                        case 0:
                            frequencyText = frequencyText + (1000000 * numberOfTextLinesToMove);
                            break;
                        case 2:
                            frequencyText = frequencyText + (100000 * numberOfTextLinesToMove);
                            break;
                        case 3:
                            frequencyText = frequencyText + (10000 * numberOfTextLinesToMove);
                            break;
                        case 4:
                            frequencyText = frequencyText + (1000 * numberOfTextLinesToMove);
                            break;
                        case 6:
                            // The hundreds and tens positions use courseTuneMultiplier and
                            // medTuneMultiplier instead of fixed powers of ten. Those two digits
                            // step by whatever values the fields hold.
                            frequencyText = frequencyText + (courseTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 7:
                            frequencyText = frequencyText + (medTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 8:
                            frequencyText = frequencyText + (1 * numberOfTextLinesToMove);
                            break;
                    }
                    break;
                // Ten characters, with dots at indexes 2 and 6, as in "14.074.000". Trace: the
                // caret at index 4 with a count of 2 gives 14074000 + 10000 * 2 = 14094000.
                case 10:
                    switch (vfobIndex) {
                        case 0:
                            frequencyText = frequencyText + (10000000 * numberOfTextLinesToMove);
                            break;
                        case 1:
                            frequencyText = frequencyText + (1000000 * numberOfTextLinesToMove);
                            break;
                        case 3:
                            frequencyText = frequencyText + (100000 * numberOfTextLinesToMove);
                            break;
                        case 4:
                            frequencyText = frequencyText + (10000 * numberOfTextLinesToMove);
                            break;
                        case 5:
                            frequencyText = frequencyText + (1000 * numberOfTextLinesToMove);
                            break;
                        case 7:
                            frequencyText = frequencyText + (courseTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 8:
                            frequencyText = frequencyText + (medTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 9:
                            frequencyText = frequencyText + (1 * numberOfTextLinesToMove);
                            break;
                    }
                    break;
                // Eleven characters, with dots at indexes 3 and 7, as in "144.300.000". Index 0
                // steps 100 MHz, index 1 steps 10 MHz and index 2 steps 1 MHz.
                case 11:
                    switch (vfobIndex) {
                        case 0:
                            frequencyText = frequencyText + (100000000 * numberOfTextLinesToMove);
                            break;
                        case 1:
                            frequencyText = frequencyText + (10000000 * numberOfTextLinesToMove);
                            break;
                        case 2:
                            frequencyText = frequencyText + (1000000 * numberOfTextLinesToMove);
                            break;
                        case 4:
                            frequencyText = frequencyText + (100000 * numberOfTextLinesToMove);
                            break;
                        case 5:
                            frequencyText = frequencyText + (10000 * numberOfTextLinesToMove);
                            break;
                        case 6:
                            frequencyText = frequencyText + (1000 * numberOfTextLinesToMove);
                            break;
                        case 8:
                            frequencyText = frequencyText + (courseTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 9:
                            frequencyText = frequencyText + (medTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 10:
                            frequencyText = frequencyText + (1 * numberOfTextLinesToMove);
                            break;
                    }
                    break;
                // Twelve characters. Steps exist only for indexes 1 to 3, 5 to 7 and 9 to 11, so
                // the caret at index 0, 4 or 8 changes nothing.
                case 12:
                    switch (vfobIndex) {
                        case 1:
                            frequencyText = frequencyText + (100000000 * numberOfTextLinesToMove);
                            break;
                        case 2:
                            frequencyText = frequencyText + (10000000 * numberOfTextLinesToMove);
                            break;
                        case 3:
                            frequencyText = frequencyText + (1000000 * numberOfTextLinesToMove);
                            break;
                        case 5:
                            frequencyText = frequencyText + (100000 * numberOfTextLinesToMove);
                            break;
                        case 6:
                            frequencyText = frequencyText + (10000 * numberOfTextLinesToMove);
                            break;
                        case 7:
                            frequencyText = frequencyText + (1000 * numberOfTextLinesToMove);
                            break;
                        case 9:
                            frequencyText = frequencyText + (courseTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 10:
                            frequencyText = frequencyText + (medTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 11:
                            frequencyText = frequencyText + (1 * numberOfTextLinesToMove);
                            break;
                    }
                    break;
                // Thirteen characters, with the dots at indexes 1, 5 and 9.
                case 13:
                    switch (vfobIndex) {
                        case 0:
                            frequencyText = frequencyText + (1000000000 * numberOfTextLinesToMove);
                            break;
                        case 2:
                            frequencyText = frequencyText + (100000000 * numberOfTextLinesToMove);
                            break;
                        case 3:
                            frequencyText = frequencyText + (10000000 * numberOfTextLinesToMove);
                            break;
                        case 4:
                            frequencyText = frequencyText + (1000000 * numberOfTextLinesToMove);
                            break;
                        case 6:
                            frequencyText = frequencyText + (100000 * numberOfTextLinesToMove);
                            break;
                        case 7:
                            frequencyText = frequencyText + (10000 * numberOfTextLinesToMove);
                            break;
                        case 8:
                            frequencyText = frequencyText + (1000 * numberOfTextLinesToMove);
                            break;
                        case 10:
                            frequencyText = frequencyText + (courseTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 11:
                            frequencyText = frequencyText + (medTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 12:
                            frequencyText = frequencyText + (1 * numberOfTextLinesToMove);
                            break;
                    }
                    break;
                // Fourteen characters, with the dots at indexes 2, 6 and 10.
                case 14:
                    switch (vfobIndex) {
                        case 0:
                            frequencyText = frequencyText + (10000000000 * numberOfTextLinesToMove);
                            break;
                        case 1:
                            frequencyText = frequencyText + (1000000000 * numberOfTextLinesToMove);
                            break;
                        case 3:
                            frequencyText = frequencyText + (100000000 * numberOfTextLinesToMove);
                            break;
                        case 4:
                            frequencyText = frequencyText + (10000000 * numberOfTextLinesToMove);
                            break;
                        case 5:
                            frequencyText = frequencyText + (1000000 * numberOfTextLinesToMove);
                            break;
                        case 7:
                            frequencyText = frequencyText + (100000 * numberOfTextLinesToMove);
                            break;
                        case 8:
                            frequencyText = frequencyText + (10000 * numberOfTextLinesToMove);
                            break;
                        case 9:
                            frequencyText = frequencyText + (1000 * numberOfTextLinesToMove);
                            break;
                        case 11:
                            frequencyText = frequencyText + (courseTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 12:
                            frequencyText = frequencyText + (medTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 13:
                            frequencyText = frequencyText + (1 * numberOfTextLinesToMove);
                            break;
                    }
                    break;
                // Fifteen characters, with dots at indexes 3, 7 and 11. Index 0 steps 100000000000
                // Hz, and the three lowest digits follow the same coarse, medium and 1 Hz pattern
                // as the other layouts.
                case 15:
                    switch (vfobIndex) {
                        case 0:
                            frequencyText = frequencyText + (100000000000 * numberOfTextLinesToMove);
                            break;
                        case 1:
                            frequencyText = frequencyText + (10000000000 * numberOfTextLinesToMove);
                            break;
                        case 2:
                            frequencyText = frequencyText + (1000000000 * numberOfTextLinesToMove);
                            break;
                        case 4:
                            frequencyText = frequencyText + (100000000 * numberOfTextLinesToMove);
                            break;
                        case 5:
                            frequencyText = frequencyText + (10000000 * numberOfTextLinesToMove);
                            break;
                        case 6:
                            frequencyText = frequencyText + (1000000 * numberOfTextLinesToMove);
                            break;
                        case 8:
                            frequencyText = frequencyText + (100000 * numberOfTextLinesToMove);
                            break;
                        case 9:
                            frequencyText = frequencyText + (10000 * numberOfTextLinesToMove);
                            break;
                        case 10:
                            frequencyText = frequencyText + (1000 * numberOfTextLinesToMove);
                            break;
                        case 12:
                            frequencyText = frequencyText + (courseTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 13:
                            frequencyText = frequencyText + (medTuneMultiplier * numberOfTextLinesToMove);
                            break;
                        case 14:
                            frequencyText = frequencyText + (1 * numberOfTextLinesToMove);
                            break;
                    }
                    break;
            }
            // Only results from 1 to 999999999999 Hz (at most twelve digits) are applied. Zero,
            // negative or larger results are dropped with no backend call, and the box keeps its
            // old text.
            if (frequencyText > 0 && frequencyText <= 999999999999.0) {
                // Convert.ToInt64 rounds to whole hertz. This decimal string is both what gets
                // sent and what the box is rebuilt from.
                string sendFrequency = Convert.ToString(Convert.ToInt64(frequencyText));

                // Outside satellite mode the value goes straight to VFO B. The exception is a
                // transverter with split on, where the value is first translated into the radio's
                // own range.
                if (!satelliteModeActive) {
                    if (transverterActive && splitStatus == "ON" && satelliteModeActive == false) {
                        // Transverter case: a value is sent only when it lies within
                        // minTransverter..maxTransverter, and transverterOffset is subtracted
                        // first. For example, 144300000 with an offset of 116000000 sends
                        // 28300000. Out of range, nothing is sent, but the box below is still
                        // redrawn with the new value.
                        if (frequencyText >= minTransverter && frequencyText <= maxTransverter) {
                            double sendFrequencyTxv = Convert.ToDouble(sendFrequency) - transverterOffset;
                            IcomBackEnd.SetVFOBFrequency(Convert.ToString(sendFrequencyTxv));
                        }
                    } else {
                        IcomBackEnd.SetVFOBFrequency(sendFrequency);
                    }
                } else {
                    // In satellite mode the value goes through UpdateFrequencyVfoBSatMode and is
                    // also kept in vfoBFrequency. The non-satellite paths leave that field
                    // untouched.
                    IcomBackEnd.UpdateFrequencyVfoBSatMode(sendFrequency);
                    vfoBFrequency = sendFrequency;
                }

                switch (sendFrequency.Length) {
                    case 6:
                        vfoBTextBox.Text = "0." + sendFrequency.Substring(0, 3) + "." + sendFrequency.Substring(3, 3);
                        break;
                    case 7:
                        vfoBTextBox.Text = sendFrequency.Substring(0, 1) + "." + sendFrequency.Substring(1, 3) + "." + sendFrequency.Substring(4, 3);
                        break;
                    case 8:
                        vfoBTextBox.Text = sendFrequency.Substring(0, 2) + "." + sendFrequency.Substring(2, 3) + "." + sendFrequency.Substring(5, 3);
                        break;
                    case 9:
                        vfoBTextBox.Text = sendFrequency.Substring(0, 3) + "." + sendFrequency.Substring(3, 3) + "." + sendFrequency.Substring(6, 3);
                        break;
                    case 10:
                        vfoBTextBox.Text = sendFrequency.Substring(0, 1) + "." + sendFrequency.Substring(1, 3) + "." + sendFrequency.Substring(4, 3) + "." + sendFrequency.Substring(7, 3);
                        break;
                    case 11:
                        vfoBTextBox.Text = sendFrequency.Substring(0, 2) + "." + sendFrequency.Substring(2, 3) + "." + sendFrequency.Substring(5, 3) + "." + sendFrequency.Substring(8, 3);
                        break;
                    case 12:
                        vfoBTextBox.Text = sendFrequency.Substring(0, 3) + "." + sendFrequency.Substring(3, 3) + "." + sendFrequency.Substring(6, 3) + "." + sendFrequency.Substring(9, 3);
                        break;
                }

                // Reselects one character at the same caret index, so the next scroll steps that
                // position again.
                vfoBTextBox.SelectionStart = vfobIndex;
                vfoBTextBox.SelectionLength = 1;
            }
        }

        /// <summary>
        /// Puts VFO B 1 kHz above the frequency shown in VFO A and makes sure split is on. For
        /// example, "14.074.000" sends "14075000". The seven handlers that follow repeat these
        /// steps with their own size and direction.
        /// </summary>
        private void up1khzCM_Click(object sender, EventArgs e) {
            String frequency = vfoATextBox.Text;
            String tempFrequency = frequency.Replace(".", "");
            Double tempfreq = Convert.ToDouble(tempFrequency);
            // The step is added before the transverter offset is removed, so the offset applies to
            // the already shifted display value.
            Double tuningFrequency = tempfreq + 1000;

            // With the transverter on, the shifted value is translated by transverterOffset before
            // sending. There is no min/max range check here, unlike scrollVFOB.
            if (transverterActive) {
                tuningFrequency = tuningFrequency - transverterOffset;
            }

            // Convert.ToString of a whole-number double gives plain digits such as "14075000", the
            // same form scrollVFOB sends.
            String tuningFrequencyText = Convert.ToString(tuningFrequency);

            // splitStatus is compared with the literal "ON". Any other value, including null,
            // takes the branch that switches split on.
            if (splitStatus == "ON") {
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);
            } else {
                // When split is off, Set_Copy_VFO and then Set_Split are sent first, and the VFO B
                // frequency is written last. The offset frequency is therefore the final command
                // of the sequence, after the copy.
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);
            }
        }

        /// <summary>
        /// Same steps as up1khzCM_Click with a 3000 Hz step. For example, 14074000 sends 14077000.
        /// </summary>
        private void up3khzCM_Click(object sender, EventArgs e) {
            String frequency = vfoATextBox.Text;
            String tempFrequency = frequency.Replace(".", "");
            Double tempfreq = Convert.ToDouble(tempFrequency);
            Double tuningFrequency = tempfreq + 3000;

            if (transverterActive) {
                tuningFrequency = tuningFrequency - transverterOffset;
            }

            String tuningFrequencyText = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON") {
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);
            } else {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);
            }
        }

        /// <summary>
        /// Same steps with a 5000 Hz step. For example, 14074000 sends 14079000.
        /// </summary>
        private void up5khzCM_Click(object sender, EventArgs e) {
            String frequency = vfoATextBox.Text;
            String tempFrequency = frequency.Replace(".", "");
            Double tempfreq = Convert.ToDouble(tempFrequency);
            Double tuningFrequency = tempfreq + 5000;

            if (transverterActive) {
                tuningFrequency = tuningFrequency - transverterOffset;
            }

            String tuningFrequencyText = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON") {
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);
            } else {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);
            }
        }

        /// <summary>
        /// Same steps with a 10000 Hz step. For example, 14074000 sends 14084000.
        /// </summary>
        private void up10khzCM_Click(object sender, EventArgs e) {
            String frequency = vfoATextBox.Text;
            String tempFrequency = frequency.Replace(".", "");
            Double tempfreq = Convert.ToDouble(tempFrequency);
            Double tuningFrequency = tempfreq + 10000;

            if (transverterActive) {
                tuningFrequency = tuningFrequency - transverterOffset;
            }

            String tuningFrequencyText = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON") {
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);
            } else {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);
            }
        }

        /// <summary>
        /// The downward handlers subtract from VFO A's display instead. For example, 14074000 -
        /// 1000 sends 13... no: 14074000 - 1000 sends 14073000 to VFO B, switching split on first
        /// if it is off.
        /// </summary>
        private void down1khzCM_Click(object sender, EventArgs e) {
            String frequency = vfoATextBox.Text;
            String tempFrequency = frequency.Replace(".", "");
            Double tempfreq = Convert.ToDouble(tempFrequency);
            Double tuningFrequency = tempfreq - 1000;

            if (transverterActive) {
                tuningFrequency = tuningFrequency - transverterOffset;
            }

            String tuningFrequencyText = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON") {
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);

            } else {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);
            }
        }

        /// <summary>
        /// 3000 Hz below VFO A. For example, 14074000 sends 14071000.
        /// </summary>
        private void down3khzCM_Click(object sender, EventArgs e) {
            String frequency = vfoATextBox.Text;
            String tempFrequency = frequency.Replace(".", "");
            Double tempfreq = Convert.ToDouble(tempFrequency);
            Double tuningFrequency = tempfreq - 3000;

            if (transverterActive) {
                tuningFrequency = tuningFrequency - transverterOffset;
            }

            String tuningFrequencyText = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON") {
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);

            } else {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);
            }
        }

        /// <summary>
        /// 5000 Hz below VFO A. For example, 14074000 sends 14069000.
        /// </summary>
        private void down5khzCM_Click(object sender, EventArgs e) {
            String frequency = vfoATextBox.Text;
            String tempFrequency = frequency.Replace(".", "");
            Double tempfreq = Convert.ToDouble(tempFrequency);
            Double tuningFrequency = tempfreq - 5000;

            if (transverterActive) {
                tuningFrequency = tuningFrequency - transverterOffset;
            }

            String tuningFrequencyText = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON") {
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);

            } else {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);
            }
        }

        /// <summary>
        /// 10000 Hz below VFO A. For example, 14074000 sends 14064000.
        /// </summary>
        private void down10khzCM_Click(object sender, EventArgs e) {
            String frequency = vfoATextBox.Text;
            String tempFrequency = frequency.Replace(".", "");
            Double tempfreq = Convert.ToDouble(tempFrequency);
            Double tuningFrequency = tempfreq - 10000;

            if (transverterActive) {
                tuningFrequency = tuningFrequency - transverterOffset;
            }

            String tuningFrequencyText = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON") {
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);
            } else {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tuningFrequencyText);
            }
        }

        /// <summary>
        /// Reads a remote XML document for a version number and offers to open the download page
        /// when it is newer than the running assembly. A failed download shows the server message.
        /// A failure while parsing is swallowed by the inner catch and leaves _newVersion null.
        /// </summary>
        private void newVersionToolStripMenuItem_Click(object sender, EventArgs e) {
            Version _newVersion = null;
            XmlTextReader _xmlReader = null;
            string _url = "";
            string _strCheckVersionURL = "http://radiosuite.example/syleno_suite_version.xml";

            using (WebClient _webClient = new WebClient()) {
                try {
                    // If this first download throws, control jumps to the outer catch and the
                    // server message is shown before any XML parsing starts.
                    string reader = _webClient.DownloadString(_strCheckVersionURL);

                    try {
                        // The XML is fetched again by this reader. DtdProcessing.Prohibit makes a
                        // document that contains a DTD throw, and the inner catch absorbs that.
                        _xmlReader = new XmlTextReader(_strCheckVersionURL);
                        _xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                        // MoveToContent skips the declaration and whitespace to reach the root
                        // element. The root must be named "welvetor_version" for anything to be
                        // read.
                        _xmlReader.MoveToContent();

                        string _elementName = "";

                        //with xml doc I am checking the version and the url of the file we are going to download
                        if ((_xmlReader.NodeType == XmlNodeType.Element) && (_xmlReader.Name == "welvetor_version")) {
                            // Each element start records its name, and the next text node is
                            // stored under that name. Text under "version" parses into a Version,
                            // and text under "url" goes to _url. Other text is ignored, and a
                            // repeated element overwrites the earlier value.
                            while (_xmlReader.Read()) {
                                if (_xmlReader.NodeType == XmlNodeType.Element) _elementName = _xmlReader.Name;
                                else {
                                    if ((_xmlReader.NodeType == XmlNodeType.Text) && (_xmlReader.HasValue)) {
                                        switch (_elementName) {
                                            case "version": _newVersion = new Version(_xmlReader.Value); break;
                                            case "url": _url = _xmlReader.Value; break;
                                        }
                                    }
                                }
                            }
                        }
                    } catch (Exception) { } finally {
                        // The finally block closes the reader whether parsing succeeded or threw.
                        if (_xmlReader != null) _xmlReader.Close();
                    }

                    Version _thisVersion = Assembly.GetExecutingAssembly().GetName().Version;

                    if (_thisVersion.CompareTo(_newVersion) < 0) {
                        string sCaption = "New version detected.";
                        string sMessage = "Download the new version?" + '\n' + '\r' + "Once downloaded you need to close WelveTor and" + '\n' + '\r' + "then install it. You may then uninstall the old version" + '\n' + '\r' + "using the control panel." + '\n' + '\r' + "Note: Please see the release notes for Firmware Revision Numbers!";
                        if (DialogResult.Yes == MessageBox.Show(this, sMessage, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                            Process.Start("http://docs.radiosuite.example/download-and-buy/");
                        }
                    } else if (!autoCheckingVersion) {
                        MessageBox.Show("You are using the current version");
                    }
                } catch (Exception) {
                    MessageBox.Show("There currently is an issue with the web server. Please check for updates manually at docs.radiosuite.example" + '\n' + '\r' + "You can turn off checking for updates in the Tools, Settings, User Preferences");
                }
            }
        }

        /// <summary>
        /// Toggles the menu check and mirrors it into _P3Class.cwSkimmerUsesVFOB. "ON" or "OFF" is
        /// forwarded to aux6 only while aux6ControlThreadRunning is true; otherwise only the flag
        /// changes.
        /// </summary>
        private void cWSkimmerQSYVFOBToolStripMenuItem_Click(object sender, EventArgs e) {
            if (cWSkimmerQSYVFOBToolStripMenuItem.Checked) {
                cWSkimmerQSYVFOBToolStripMenuItem.Checked = false;
                _P3Class.cwSkimmerUsesVFOB = false;

                if (aux6ControlThreadRunning) {
                    aux6.Set_CWSkimmer("OFF");
                }

            } else {
                cWSkimmerQSYVFOBToolStripMenuItem.Checked = true;
                _P3Class.cwSkimmerUsesVFOB = true;

                if (aux6ControlThreadRunning) {
                    aux6.Set_CWSkimmer("ON");
                }
            }
        }

        /// <summary>
        /// The item's Enabled state is recomputed each time the Tools menu opens, so a change in
        /// _P3Class.cwSkimmerInstalled appears on the next open.
        /// </summary>
        private void toolsToolStripMenuItem_DropDownOpened(object sender, EventArgs e) {
            if (_P3Class.cwSkimmerInstalled) {
                cWSkimmerQSYVFOBToolStripMenuItem.Enabled = true;
            } else {
                cWSkimmerQSYVFOBToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Intercepts keys before the focused control sees them. F1 to F8 send stored macros, F9
        /// and F10 tune VFO A down and up by keyboardTuneIncrement, and plus cycles that increment.
        /// Returning true consumes the key; returning false lets normal key handling continue.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.F1) {
                try {
                    // A macro is sent only when its last character is ";". Otherwise nothing is
                    // sent, but the key is still consumed.
                    string macroString = Settings.Default.F1Macro;

                    // An empty macro makes Substring(-1, 1) throw, and a null macro throws on
                    // Length. Both reach the catch, which returns false so the key passes on. F2
                    // to F8 behave the same with their own settings.
                    if (macroString.Substring(macroString.Length - 1, 1) == ";") {
                        sendMacro(macroString);
                    }
                    return true;
                } catch (Exception) {
                    return false;
                }
            } else if (keyData == Keys.F2) {
                try {
                    string macroString = Settings.Default.F2Macro;

                    if (macroString.Substring(macroString.Length - 1, 1) == ";") {
                        sendMacro(macroString);
                    }
                    return true;
                } catch (Exception) {
                    return false;
                }
            } else if (keyData == Keys.F3) {
                try {
                    string macroString = Settings.Default.F3Macro;

                    if (macroString.Substring(macroString.Length - 1, 1) == ";") {
                        sendMacro(macroString);
                    }

                    return true;
                } catch (Exception) {
                    return false;
                }
            } else if (keyData == Keys.F4) {
                try {
                    string macroString = Settings.Default.F4Macro;

                    if (macroString.Substring(macroString.Length - 1, 1) == ";") {
                        sendMacro(macroString);
                    }
                    return true;
                } catch (Exception) {
                    return false;
                }
            } else if (keyData == Keys.F5) {
                try {
                    string macroString = Settings.Default.F5Macro;

                    if (macroString.Substring(macroString.Length - 1, 1) == ";") {
                        sendMacro(macroString);
                    }
                    return true;
                } catch (Exception) {
                    return false;
                }
            } else if (keyData == Keys.F6) {
                try {
                    string macroString = Settings.Default.F6Macro;

                    if (macroString.Substring(macroString.Length - 1, 1) == ";") {
                        sendMacro(macroString);
                    }
                    return true;
                } catch (Exception) {
                    return false;
                }
            } else if (keyData == Keys.F7) {
                try {
                    string macroString = Settings.Default.F7Macro;

                    if (macroString.Substring(macroString.Length - 1, 1) == ";") {
                        sendMacro(macroString);
                    }
                    return true;
                } catch (Exception) {
                    return false;
                }
            } else if (keyData == Keys.F8) {
                try {
                    string macroString = Settings.Default.F8Macro;

                    if (macroString.Substring(macroString.Length - 1, 1) == ";") {
                        sendMacro(macroString);
                    }

                    return true;
                } catch (Exception) {
                    return false;
                }
            } else if (keyData == Keys.F9) {
                // F9 subtracts keyboardTuneIncrement from VFO A's digits, so 14074000 with an
                // increment of 100 sends 14073900. This branch has no try, so the box must hold
                // only digits and dots.
                Double nFreqTuneValue = Convert.ToDouble(vfoATextBox.Text.Replace(".", "")) - keyboardTuneIncrement;
                string nFrequency = Convert.ToString(nFreqTuneValue);
                IcomBackEnd.SetVFOAFrequency(nFrequency);

                return true;

            } else if (keyData == Keys.F10) {
                // F10 is the mirror of F9. For example, 14074000 with an increment of 100 sends
                // 14074100.
                Double pFreqTuneValue = Convert.ToDouble(vfoATextBox.Text.Replace(".", "")) + keyboardTuneIncrement;
                string pFrequency = Convert.ToString(pFreqTuneValue);
                IcomBackEnd.SetVFOAFrequency(pFrequency);

                return true;

            } else if (keyData == (Keys.Shift | Keys.Oemplus) || keyData == Keys.Add) {
                // Matches on the increment's decimal text. 1 becomes medTuneMultiplier, 10 becomes
                // courseTuneMultiplier, 100 becomes 1000, 1000 becomes 10000, and 10000 wraps to
                // 1. Any other value matches no case and stays as it is.
                switch (Convert.ToString(keyboardTuneIncrement)) {
                    case "1":
                        keyboardTuneIncrement = medTuneMultiplier;
                        break;
                    case "10":
                        keyboardTuneIncrement = courseTuneMultiplier;
                        break;
                    case "100":
                        keyboardTuneIncrement = 1000;
                        break;
                    case "1000":
                        keyboardTuneIncrement = 10000;
                        break;
                    case "10000":
                        keyboardTuneIncrement = 1;
                        break;
                }

                // The increment is assigned to the settings object on every press, even when it
                // did not change. Nothing here calls Save, and the key is always consumed.
                Settings.Default.KeyboardTuneIncrement = keyboardTuneIncrement;
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Enables the IQ scope item only when the K3Scope setting equals the one literal checked
        /// below. Any other value leaves the item's Enabled state as it was, so this handler never
        /// disables it.
        /// </summary>
        private void windowsToolStripMenuItem_DropDownOpened(object sender, EventArgs e) {
            String tempWindow = Settings.Default.K3Scope;

            switch (tempWindow) {
                case "SDRPlay":
                    iQSpectrumScopeSDRPlayToolStripMenuItem.Enabled = true;
                    break;
            }
        }

        private void releaseNotesToolStripMenuItem_Click(object sender, EventArgs e) {
            // Process.Start hands the address to the system's default handler, which opens the
            // documentation page.
            Process.Start("http://docs.radiosuite.example/documentation/");
        }

        private void thirdPartySoftwareHelpToolStripMenuItem_Click(object sender, EventArgs e) {
            // Opens the integration help page in the same way.
            Process.Start("http://docs.radiosuite.example/third-party-software-and-hardware-integration/");
        }

        //Meter Selections
        private void alcStripMenuItem1_Click(object sender, EventArgs e) {
            // Each of the six meter items brings its panel to the front, stores its name in
            // activeMeter, and leaves only its own item checked. activeMeter always holds one of
            // "alc", "comp", "id", "po", "swr" or "vdd".
            alcPanel.BringToFront();
            activeMeter = "alc";
            alcStripMenuItem1.Checked = true;
            compStripMenuItem5.Checked = false;
            idStripMenuItem3.Checked = false;
            poStripMenuItem1.Checked = false;
            swrStripMenuItem2.Checked = false;
            vddStripMenuItem4.Checked = false;
        }

        private void compStripMenuItem5_Click(object sender, EventArgs e) {
            compPanel.BringToFront();
            activeMeter = "comp";
            alcStripMenuItem1.Checked = false;
            compStripMenuItem5.Checked = true;
            idStripMenuItem3.Checked = false;
            poStripMenuItem1.Checked = false;
            swrStripMenuItem2.Checked = false;
            vddStripMenuItem4.Checked = false;
        }

        private void idStripMenuItem3_Click(object sender, EventArgs e) {
            idPanel.BringToFront();
            activeMeter = "id";
            alcStripMenuItem1.Checked = false;
            compStripMenuItem5.Checked = false;
            idStripMenuItem3.Checked = true;
            poStripMenuItem1.Checked = false;
            swrStripMenuItem2.Checked = false;
            vddStripMenuItem4.Checked = false;
        }

        private void poStripMenuItem1_Click(object sender, EventArgs e) {
            poPanel.BringToFront();
            activeMeter = "po";
            alcStripMenuItem1.Checked = false;
            compStripMenuItem5.Checked = false;
            idStripMenuItem3.Checked = false;
            poStripMenuItem1.Checked = true;
            swrStripMenuItem2.Checked = false;
            vddStripMenuItem4.Checked = false;
        }

        private void swrStripMenuItem2_Click(object sender, EventArgs e) {
            swrPanel.BringToFront();
            activeMeter = "swr";
            alcStripMenuItem1.Checked = false;
            compStripMenuItem5.Checked = false;
            idStripMenuItem3.Checked = false;
            poStripMenuItem1.Checked = false;
            swrStripMenuItem2.Checked = true;
            vddStripMenuItem4.Checked = false;
        }

        private void vddStripMenuItem4_Click(object sender, EventArgs e) {
            vddPanel.BringToFront();
            activeMeter = "vdd";
            alcStripMenuItem1.Checked = false;
            compStripMenuItem5.Checked = false;
            idStripMenuItem3.Checked = false;
            poStripMenuItem1.Checked = false;
            swrStripMenuItem2.Checked = false;
            vddStripMenuItem4.Checked = true;
        }

        /// <summary>
        /// Unchecks all six meter items. Each gauge double-click handler calls this and then checks
        /// one item, so exactly one item stays checked.
        /// </summary>
        private void clearMeterCMS() {
            alcStripMenuItem1.Checked = false;
            compStripMenuItem5.Checked = false;
            idStripMenuItem3.Checked = false;
            poStripMenuItem1.Checked = false;
            swrStripMenuItem2.Checked = false;
            vddStripMenuItem4.Checked = false;
        }

        /// <summary>
        /// Double-clicking a gauge advances to the next meter. powerGauge leads to alc, then alc to
        /// swr, swr to comp, comp to id, id to vdd, and vdd to po, each setting the panel, the
        /// check and activeMeter together.
        /// </summary>
        private void powerGauge_DoubleClick(object sender, EventArgs e) {
            alcPanel.BringToFront();
            clearMeterCMS();
            alcStripMenuItem1.Checked = true;
            activeMeter = "alc";
        }

        private void alcGauge_DoubleClick(object sender, EventArgs e) {
            swrPanel.BringToFront();
            clearMeterCMS();
            swrStripMenuItem2.Checked = true;
            activeMeter = "swr";
        }

        private void swrGauge_DoubleClick(object sender, EventArgs e) {
            compPanel.BringToFront();
            clearMeterCMS();
            compStripMenuItem5.Checked = true;
            activeMeter = "comp";
        }

        private void compGauge_DoubleClick(object sender, EventArgs e) {
            idPanel.BringToFront();
            clearMeterCMS();
            idStripMenuItem3.Checked = true;
            activeMeter = "id";
        }

        private void idGauge_DoubleClick(object sender, EventArgs e) {
            vddPanel.BringToFront();
            clearMeterCMS();
            vddStripMenuItem4.Checked = true;
            activeMeter = "vdd";
        }

        private void vddGauge_DoubleClick(object sender, EventArgs e) {
            poPanel.BringToFront();
            clearMeterCMS();
            poStripMenuItem1.Checked = true;
            activeMeter = "po";
        }

        /// <summary>
        /// The menu check is the open/closed state. Unchecking closes _terminalForm. Checking
        /// builds a new Terminal, stores it in _terminalForm before Show, and wires it to
        /// OnQSYWithCallSign and _modeChangeEventHandler.
        /// </summary>
        private void cwTerminalToolStripMenuItem_Click(object sender, EventArgs e) {
            if (cwTerminalToolStripMenuItem.Checked) {
                _terminalForm.Close();
                cwTerminalToolStripMenuItem.Checked = false;

            } else {
                Terminal terminalForm = new Terminal(this);
                _terminalForm = terminalForm; //Make a global to show that the form is there
                // From here on, each OnQSYWithCallSign event raised by this form also calls this
                // terminal's QSYToCallSign.
                this.OnQSYWithCallSign += new QSYWithCallSign(terminalForm.QSYToCallSign);
                _terminalForm.Show();
                terminalForm.Subscribe(_modeChangeEventHandler);
                cwTerminalToolStripMenuItem.Checked = true;
            }
        }

        private void afGainTB_MouseDown(object sender, MouseEventArgs e) {
            // pausePooling stays true from mouse press to release on the AF gain slider.
            pausePooling = true;
        }

        private void afGainTB_MouseUp(object sender, MouseEventArgs e) {
            pausePooling = false;
        }

        /// <summary>
        /// Sends compression ON or OFF to match the checkbox's Checked state at click time.
        /// </summary>
        private void compressionCB_Click_1(object sender, EventArgs e) {
            if (compressionCB.Checked == true) {
                IcomBackEnd.Set_Compression_Status("ON");
            } else {
                IcomBackEnd.Set_Compression_Status("OFF");
            }
        }

        private void incrementalTuningClearBTN_Click(object sender, EventArgs e) {
            // RIT and XIT state is read from the buttons' ForeColor. The clear to "0" is sent only
            // when one of them shows selectedButtonColor.
            if (ritBTN.ForeColor == selectedButtonColor || xitBTN.ForeColor == selectedButtonColor) {
                IcomBackEnd.Set_IT_Frequency("0");
            }
        }

        /// <summary>
        /// Outside satellite mode, the filter goes to the active VFO with that VFO's mode and
        /// dataModeMode; any activeVFO other than "A" targets B. In satellite mode the basic call
        /// uses VFO A's mode. Filters 2 and 3 below differ only in "02" and "03".
        /// </summary>
        private void filter1BTN_Click(object sender, EventArgs e) {
            if (!satelliteModeActive) {
                if (activeVFO == "A") {
                    IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, dataModeMode, "01");
                } else {
                    IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, dataModeMode, "01");
                }
            } else {
                IcomBackEnd.Set_Basic_Mode_Filter(modeVFO_A, "01");
            }
        }

        private void filter2BTN_Click(object sender, EventArgs e) {
            if (!satelliteModeActive) {
                if (activeVFO == "A") {
                    IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, dataModeMode, "02");
                } else {
                    IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, dataModeMode, "02");
                }
            } else {
                IcomBackEnd.Set_Basic_Mode_Filter(modeVFO_A, "02");
            }
        }

        private void filter3BTN_Click(object sender, EventArgs e) {
            if (!satelliteModeActive) {
                if (activeVFO == "A") {
                    IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, dataModeMode, "03");
                } else {
                    IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, dataModeMode, "03");
                }
            } else {
                IcomBackEnd.Set_Basic_Mode_Filter(modeVFO_A, "03");
            }
        }

        private void sharpIFBTN_Click(object sender, EventArgs e) {
            // The IF filter type is sent as a fixed literal, "SHARP" here and "SOFT" in the next
            // handler.
            IcomBackEnd.Set_IF_Filter_Type("SHARP");
        }

        private void softIFBTN_Click(object sender, EventArgs e) {
            IcomBackEnd.Set_IF_Filter_Type("SOFT");
        }

        /// <summary>
        /// The two APF checkboxes act as a pair. Each sends its own type when checked and the other
        /// type when unchecked, and neither changes the other box here.
        /// </summary>
        private void apfSharpCB_Click(object sender, EventArgs e) {
            if (apfSharpCB.Checked == true) {
                IcomBackEnd.Set_APF_Type("SHARP");
            } else {
                IcomBackEnd.Set_APF_Type("SOFT");
            }
        }

        private void apfSoftCB_Click(object sender, EventArgs e) {
            if (apfSoftCB.Checked == true) {
                IcomBackEnd.Set_APF_Type("SOFT");
            } else {
                IcomBackEnd.Set_APF_Type("SHARP");
            }
        }

        /// <summary>
        /// The button text is the state. In CW or CW-R it cycles OFF → WIDE → MID → NAR → OFF and
        /// sends each step as the APF status. In RTTY or RTTY-R it toggles OFF and ON through
        /// Set_Twin_Peak. The mode comes from VFO A whichever VFO is active, and any other mode or
        /// text changes nothing.
        /// </summary>
        private void apfStatusCB_Click(object sender, EventArgs e) {
            if (modeVFO_A == "CW" || modeVFO_A == "CW-R") {
                if (apfStatusCB.Text == "OFF") {
                    apfStatusCB.Text = "WIDE";
                    IcomBackEnd.Set_APF_Status("WIDE");
                } else if (apfStatusCB.Text == "WIDE") {
                    apfStatusCB.Text = "MID";
                    IcomBackEnd.Set_APF_Status("MID");
                } else if (apfStatusCB.Text == "MID") {
                    apfStatusCB.Text = "NAR";
                    IcomBackEnd.Set_APF_Status("NAR");
                } else if (apfStatusCB.Text == "NAR") {
                    apfStatusCB.Text = "OFF";
                    IcomBackEnd.Set_APF_Status("OFF");
                }
            } else if (modeVFO_A == "RTTY" || modeVFO_A == "RTTY-R") {
                if (apfStatusCB.Text == "OFF") {
                    apfStatusCB.Text = "ON";
                    IcomBackEnd.Set_Twin_Peak("ON");
                } else if (apfStatusCB.Text == "ON") {
                    apfStatusCB.Text = "OFF";
                    IcomBackEnd.Set_Twin_Peak("OFF");
                }
            }
        }

        private void messageTimer_Elapsed(object sender, ElapsedEventArgs e) {
            // Clears messageinProgress, so the next memory 1 press starts a message instead of
            // stopping one.
            messageinProgress = false;
        }

        /// <summary>
        /// Toggles memory 1 playback according to VFO A's mode. Voice modes send "01" to start and
        /// "00" to stop. CW sends the keyer memory text to start and "FF" to stop. RTTY and any
        /// other mode do nothing.
        /// </summary>
        private void memory1BTN_Click(object sender, EventArgs e) {
            switch (modeVFO_A) {
                case "LSB":
                case "USB":
                case "AM":
                case "FM":
                    if (messageinProgress == true) {
                        messageinProgress = false;
                        IcomBackEnd.Send_Voice("00");
                        // Stopping the timer on a manual stop prevents a later Elapsed event from
                        // clearing a message started afterwards.
                        messageTimer.Stop();
                    } else {
                        // The timer starts before the flag is set and the message is sent, so
                        // messageinProgress is bounded by the timer even if the stop press never
                        // comes.
                        messageTimer.Start();
                        messageinProgress = true;
                        IcomBackEnd.Send_Voice("01");
                    }
                    break;
                case "CW":
                    if (messageinProgress == true) {
                        messageinProgress = false;
                        sendMessage("FF"); //This stops the CW Message
                        messageTimer.Stop();
                    } else {
                        messageTimer.Start();
                        messageinProgress = true;
                        // Keyer memory "01" is read fresh on each press, and trailing whitespace
                        // is trimmed before the text is sent.
                        String sMemory = IcomBackEnd.Get_Keyer_Memory("01");
                        String tMemory = sMemory.TrimEnd();
                        sendMessage(tMemory);
                    }
                    break;
                case "RTTY":
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
