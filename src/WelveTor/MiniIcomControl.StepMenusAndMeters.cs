#pragma warning disable 67
namespace WelveTor
{
    using System;
    using System.Diagnostics;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO.Ports;
    using System.Net;
    using System.Net.Sockets;
    using System.IO.Pipes;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using System.Xml;
    using Newtonsoft.Json;
    using ColorSlider;
    using timer = System.Windows.Forms.Timer;

    public partial class MiniIcomControl :  Form, ControlRadio
    {
        #region

        #region VFO Tune up and down
        /// <summary>
        /// Tunes VFO B by numberOfTextLinesToMove steps of the digit the caret sits on (vfobIndex),
        /// then sends the result to the radio and redraws the text box. The current text length
        /// picks the layout, so the same index can mean a different place value. For example, at
        /// length 9 ("7.074.000") index 0 is the millions digit, while at length 10 ("14.074.000")
        /// index 1 is. A negative count tunes down.
        /// </summary>
        private void scrollVFOB(int numberOfTextLinesToMove)
        {
            string vfoBText = vfoBTextBox.Text;
            string vfoBText2 = vfoBText.Replace(".", ""); // remove periods to work with numbers.
            double vfoBText3 = Convert.ToDouble(vfoBText2);

            // A length with no case below, or a caret on a period, adds nothing, but the unchanged
            // value still goes through the send and reformat steps after the switch.
            switch (vfoBTextBox.TextLength)
            {
                // Layout "x.xxx.xxx": indexes 1 and 5 are periods and have no case, so a caret on
                // a period leaves the frequency unchanged.
                case 9:
                    switch (vfobIndex)
                    {
                        case 0:
                            vfoBText3 += (numberOfTextLinesToMove * 1000000);
                            break;
                        case 2:
                            vfoBText3 += (numberOfTextLinesToMove * 100000);
                            break;
                        case 3:
                            vfoBText3 += (numberOfTextLinesToMove * 10000);
                            break;
                        case 4:
                            vfoBText3 += (numberOfTextLinesToMove * 1000);
                            break;
                        case 6:
                            // The hundreds digit uses courseTuneMultiplier and the tens digit uses
                            // medTuneMultiplier instead of fixed powers of ten, so those two
                            // places step by whatever those fields hold.
                            vfoBText3 += (numberOfTextLinesToMove * courseTuneMultiplier);
                            break;
                        case 7:
                            vfoBText3 += (numberOfTextLinesToMove * medTuneMultiplier);
                            break;
                        case 8:
                            vfoBText3 += numberOfTextLinesToMove;
                            break;
                    }
                    break;
                // Layout "xx.xxx.xxx": periods at indexes 2 and 6.
                case 10:
                    switch (vfobIndex)
                    {
                        case 0:
                            vfoBText3 += (numberOfTextLinesToMove * 10000000);
                            break;
                        case 1:
                            vfoBText3 += (numberOfTextLinesToMove * 1000000);
                            break;
                        case 3:
                            vfoBText3 += (numberOfTextLinesToMove * 100000);
                            break;
                        case 4:
                            vfoBText3 += (numberOfTextLinesToMove * 10000);
                            break;
                        case 5:
                            vfoBText3 += (numberOfTextLinesToMove * 1000);
                            break;
                        case 7:
                            vfoBText3 += (numberOfTextLinesToMove * courseTuneMultiplier);
                            break;
                        case 8:
                            vfoBText3 += (numberOfTextLinesToMove * medTuneMultiplier);
                            break;
                        case 9:
                            vfoBText3 += numberOfTextLinesToMove;
                            break;
                    }
                    break;
                // Layout "xxx.xxx.xxx": periods at indexes 3 and 7.
                case 11:
                    switch (vfobIndex)
                    {
                        case 0:
                            vfoBText3 += (numberOfTextLinesToMove * 100000000);
                            break;
                        case 1:
                            vfoBText3 += (numberOfTextLinesToMove * 10000000);
                            break;
                        case 2:
                            vfoBText3 += (numberOfTextLinesToMove * 1000000);
                            break;
                        case 4:
                            vfoBText3 += (numberOfTextLinesToMove * 100000);
                            break;
                        case 5:
                            vfoBText3 += (numberOfTextLinesToMove * 10000);
                            break;
                        case 6:
                            vfoBText3 += (numberOfTextLinesToMove * 1000);
                            break;
                        case 8:
                            vfoBText3 += (numberOfTextLinesToMove * courseTuneMultiplier);
                            break;
                        case 9:
                            vfoBText3 += (numberOfTextLinesToMove * medTuneMultiplier);
                            break;
                        case 10:
                            vfoBText3 += numberOfTextLinesToMove;
                            break;
                    }
                    break;
                // This length has no case for index 0, so a caret there changes nothing; indexes 4
                // and 8 are also skipped.
                case 12:
                    switch (vfobIndex)
                    {
                        case 1:
                            vfoBText3 += (numberOfTextLinesToMove * 100000000);
                            break;
                        case 2:
                            vfoBText3 += (numberOfTextLinesToMove * 10000000);
                            break;
                        case 3:
                            vfoBText3 += (numberOfTextLinesToMove * 1000000);
                            break;
                        case 5:
                            vfoBText3 += (numberOfTextLinesToMove * 100000);
                            break;
                        case 6:
                            vfoBText3 += (numberOfTextLinesToMove * 10000);
                            break;
                        case 7:
                            vfoBText3 += (numberOfTextLinesToMove * 1000);
                            break;
                        case 9:
                            vfoBText3 += (numberOfTextLinesToMove * courseTuneMultiplier);
                            break;
                        case 10:
                            vfoBText3 += (numberOfTextLinesToMove * medTuneMultiplier);
                            break;
                        case 11:
                            vfoBText3 += numberOfTextLinesToMove;
                            break;
                    }
                    break;
                // With length 13 the largest step here is 1,000,000,000, at index 0.
                case 13:
                    switch (vfobIndex)
                    {
                        case 0:
                            vfoBText3 += (numberOfTextLinesToMove * 1000000000);
                            break;
                        case 2:
                            vfoBText3 += (numberOfTextLinesToMove * 100000000);
                            break;
                        case 3:
                            vfoBText3 += (numberOfTextLinesToMove * 10000000);
                            break;
                        case 4:
                            vfoBText3 += (numberOfTextLinesToMove * 1000000);
                            break;
                        case 6:
                            vfoBText3 += (numberOfTextLinesToMove * 100000);
                            break;
                        case 7:
                            vfoBText3 += (numberOfTextLinesToMove * 10000);
                            break;
                        case 8:
                            vfoBText3 += (numberOfTextLinesToMove * 1000);
                            break;
                        case 10:
                            vfoBText3 += (numberOfTextLinesToMove * courseTuneMultiplier);
                            break;
                        case 11:
                            vfoBText3 += (numberOfTextLinesToMove * medTuneMultiplier);
                            break;
                        case 12:
                            vfoBText3 += numberOfTextLinesToMove;
                            break;
                    }
                    break;
                // With length 14, as "xx.xxx.xxx.xxx", indexes 2, 6 and 10 are periods.
                case 14:
                    // Multiplying an int by a literal this large gives a long, so the step itself
                    // does not wrap around.
                    switch (vfobIndex)
                    {
                        case 0:
                            vfoBText3 += (numberOfTextLinesToMove * 10000000000);
                            break;
                        case 1:
                            vfoBText3 += (numberOfTextLinesToMove * 1000000000);
                            break;
                        case 3:
                            vfoBText3 += (numberOfTextLinesToMove * 100000000);
                            break;
                        case 4:
                            vfoBText3 += (numberOfTextLinesToMove * 10000000);
                            break;
                        case 5:
                            vfoBText3 += (numberOfTextLinesToMove * 1000000);
                            break;
                        case 7:
                            vfoBText3 += (numberOfTextLinesToMove * 100000);
                            break;
                        case 8:
                            vfoBText3 += (numberOfTextLinesToMove * 10000);
                            break;
                        case 9:
                            vfoBText3 += (numberOfTextLinesToMove * 1000);
                            break;
                        case 11:
                            vfoBText3 += (numberOfTextLinesToMove * courseTuneMultiplier);
                            break;
                        case 12:
                            vfoBText3 += (numberOfTextLinesToMove * medTuneMultiplier);
                            break;
                        case 13:
                            vfoBText3 += numberOfTextLinesToMove;
                            break;
                    }
                    break;
                // Layout "xxx.xxx.xxx.xxx": periods at indexes 3, 7 and 11. The largest step here
                // is 100,000,000,000.
                case 15:
                    switch (vfobIndex)
                    {
                        case 0:
                            vfoBText3 += (numberOfTextLinesToMove * 100000000000);
                            break;
                        case 1:
                            vfoBText3 += (numberOfTextLinesToMove * 10000000000);
                            break;
                        case 2:
                            vfoBText3 += (numberOfTextLinesToMove * 1000000000);
                            break;
                        case 4:
                            vfoBText3 += (numberOfTextLinesToMove * 100000000);
                            break;
                        case 5:
                            vfoBText3 += (numberOfTextLinesToMove * 10000000);
                            break;
                        case 6:
                            vfoBText3 += (numberOfTextLinesToMove * 1000000);
                            break;
                        case 8:
                            vfoBText3 += (numberOfTextLinesToMove * 100000);
                            break;
                        case 9:
                            vfoBText3 += (numberOfTextLinesToMove * 10000);
                            break;
                        case 10:
                            vfoBText3 += (numberOfTextLinesToMove * 1000);
                            break;
                        case 12:
                            vfoBText3 += (numberOfTextLinesToMove * courseTuneMultiplier);
                            break;
                        case 13:
                            vfoBText3 += (numberOfTextLinesToMove * medTuneMultiplier);
                            break;
                        case 14:
                            vfoBText3 += numberOfTextLinesToMove;
                            break;
                    }
                    break;
            }
            // Only results from 1 Hz up to 999,999,999,999 Hz are sent and shown. Zero, negative
            // or larger values leave both the radio and the text box as they were.
            if (vfoBText3 > 0 && vfoBText3 <= 999999999999)
            {
                // Convert.ToInt64 rounds the double to a whole number of hertz, so tempString
                // holds only digits, at most 12 of them.
                string tempString = Convert.ToString(Convert.ToInt64(vfoBText3)); // changed for the new addition to the format to allow for tru 1hz tuning.
                // Outside satellite mode the new value goes to VFO B through SetVFOBFrequency. In
                // satellite mode it goes through the satellite-specific update instead.
                if (!satelliteModeActive)
                {
                    // With a transverter active but split not "ON", control reaches the else
                    // branch, and the displayed value is sent with no offset removed.
                    if (transverterActive && splitStatus == "ON" && !satelliteModeActive)
                    {
                        // Outside the minTransverter to maxTransverter range nothing is sent, but
                        // the text box below is still reformatted to the new value. Inside it,
                        // transverterOffset is taken off so the radio gets its own frequency:
                        // 144,074,000 with an offset of 116,000,000 sends 28,074,000.
                        if (vfoBText3 >= minTransverter && vfoBText3 <= maxTransverter)
                        {
                            double vfoBText4 = Convert.ToDouble(tempString) - transverterOffset;

                            IcomBackEnd.SetVFOBFrequency(Convert.ToString(vfoBText4));
                        }
                    }
                    else
                    {
                        IcomBackEnd.SetVFOBFrequency(tempString);
                    }

                }
                else
                {
                    IcomBackEnd.UpdateFrequencyVfoBSatMode(tempString);
                    // Satellite mode also keeps the sent string in vfoBFrequency.
                    vfoBFrequency = tempString;
                }

                // The digits are regrouped in threes from the right with periods. "14074000" (8
                // digits) becomes "14.074.000", and a 6-digit value gets a leading "0.". Values
                // under six digits match no case, so the text box keeps its old text.
                switch (tempString.Length)
                {
                    case 6:
                        vfoBTextBox.Text = "0." + tempString.Substring(0, 3) + "." + tempString.Substring(3, 3);
                        break;
                    case 7:
                        vfoBTextBox.Text = tempString.Substring(0, 1) + "." + tempString.Substring(1, 3) + "." + tempString.Substring(4, 3);
                        break;
                    case 8:
                        vfoBTextBox.Text = tempString.Substring(0, 2) + "." + tempString.Substring(2, 3) + "." + tempString.Substring(5, 3);
                        break;
                    case 9:
                        vfoBTextBox.Text = tempString.Substring(0, 3) + "." + tempString.Substring(3, 3) + "." + tempString.Substring(6, 3);
                        break;
                    case 10:
                        vfoBTextBox.Text = tempString.Substring(0, 1) + "." + tempString.Substring(1, 3) + "." + tempString.Substring(4, 3) + "." + tempString.Substring(7, 3);
                        break;
                    case 11:
                        vfoBTextBox.Text = tempString.Substring(0, 2) + "." + tempString.Substring(2, 3) + "." + tempString.Substring(5, 3) + "." + tempString.Substring(8, 3);
                        break;
                    case 12:
                        vfoBTextBox.Text = tempString.Substring(0, 3) + "." + tempString.Substring(3, 3) + "." + tempString.Substring(6, 3) + "." + tempString.Substring(9, 3);
                        break;
                }
                // The caret goes back to the same character index so repeated scrolling keeps
                // stepping that digit. If the length changed (9.999.999 up to 10.000.000), that
                // index now falls on a different place.
                vfoBTextBox.SelectionStart = vfobIndex;
                vfoBTextBox.SelectionLength = 1;
            }
        }

        /// <summary>
        /// Sets VFO B to the VFO A display plus 1 kHz: "14.074.000" gives 14075000. With a
        /// transverter active, transverterOffset is subtracted so the radio receives its own
        /// frequency.
        /// </summary>
        private void up1khzCM_Click(object sender, EventArgs e) //VFO B User set increments
        {
            string newText = vfoATextBox.Text.Replace(".", "");
            double tuningFrequency = Convert.ToDouble(newText) + 1000; 
            if (transverterActive)
            {
                tuningFrequency = tuningFrequency - transverterOffset;
            }
            string tempString = Convert.ToString(tuningFrequency);

            // If split is off, VFO A is first copied to B and split is turned on, and only then is
            // B retuned. The new frequency therefore lands on a split B that starts from A's
            // settings.
            if (splitStatus == "ON")
            {
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
            else
            {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tempString);
            }

        }

        /// <summary>
        /// Same steps as up1khzCM_Click with a 3 kHz step up from the VFO A display.
        /// </summary>
        private void up3khzCM_Click(object sender, EventArgs e) //VFO B User set increments
        {
            string newText = vfoATextBox.Text.Replace(".", "");
            double tuningFrequency = Convert.ToDouble(newText) + 3000;
            if (transverterActive)
            {
                tuningFrequency = tuningFrequency - transverterOffset;
            }
            string tempString = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON")
            {
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
            else
            {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
        }

        /// <summary>
        /// Same steps as up1khzCM_Click with a 5 kHz step up.
        /// </summary>
        private void up5khzCM_Click(object sender, EventArgs e) //VFO B User set increments
        {
            string newText = vfoATextBox.Text.Replace(".", "");
            double tuningFrequency = Convert.ToDouble(newText) + 5000;
            if (transverterActive)
            {
                tuningFrequency = tuningFrequency - transverterOffset;
            }
            string tempString = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON")
            {
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
            else
            {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
        }

        /// <summary>
        /// Same steps as up1khzCM_Click with a 10 kHz step up.
        /// </summary>
        private void up10khzCM_Click(object sender, EventArgs e) //VFO B User set increments
        {
            string newText = vfoATextBox.Text.Replace(".", "");
            double tuningFrequency = Convert.ToDouble(newText) + 10000;
            if (transverterActive)
            {
                tuningFrequency = tuningFrequency - transverterOffset;
            }
            string tempString = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON")
            {
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
            else
            {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
        }

        /// <summary>
        /// Same steps as up1khzCM_Click, but 1 kHz below VFO A: "14.074.000" gives 14073000 before
        /// any transverter offset is taken off.
        /// </summary>
        private void down1khzCM_Click(object sender, EventArgs e) //VFO B User set increments
        {
            string newText = vfoATextBox.Text.Replace(".", "");
            double tuningFrequency = Convert.ToDouble(newText) - 1000;
            if (transverterActive)
            {
                tuningFrequency = tuningFrequency - transverterOffset;
            }
            string tempString = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON")
            {
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
            else
            {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
        }

        /// <summary>
        /// Same as down1khzCM_Click with a 3 kHz step down.
        /// </summary>
        private void down3khzCM_Click(object sender, EventArgs e) //VFO B User set increments
        {
            string newText = vfoATextBox.Text.Replace(".", "");
            double tuningFrequency = Convert.ToDouble(newText) - 3000;
            if (transverterActive)
            {
                tuningFrequency = tuningFrequency - transverterOffset;
            }
            string tempString = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON")
            {
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
            else
            {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
        }

        /// <summary>
        /// Same as down1khzCM_Click with a 5 kHz step down.
        /// </summary>
        private void down5khzCM_Click(object sender, EventArgs e) //VFO B User set increments
        {
            string newText = vfoATextBox.Text.Replace(".", "");
            double tuningFrequency = Convert.ToDouble(newText) - 5000;
            if (transverterActive)
            {
                tuningFrequency = tuningFrequency - transverterOffset;
            }
            string tempString = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON")
            {
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
            else
            {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
        }

        /// <summary>
        /// Same as down1khzCM_Click with a 10 kHz step down.
        /// </summary>
        private void down10khzCM_Click(object sender, EventArgs e) //VFO B User set increments
        {
            string newText = vfoATextBox.Text.Replace(".", "");
            double tuningFrequency = Convert.ToDouble(newText) - 10000;
            if (transverterActive)
            {
                tuningFrequency = tuningFrequency - transverterOffset;
            }
            string tempString = Convert.ToString(tuningFrequency);

            if (splitStatus == "ON")
            {
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
            else
            {
                IcomBackEnd.Set_Copy_VFO();
                IcomBackEnd.Set_Split("ON");
                IcomBackEnd.SetVFOBFrequency(tempString);
            }
        }
        #endregion

        /// <summary>
        /// Compares this assembly's version with one read from an online XML file. The user is
        /// offered a download page when the online version is newer; otherwise a message says the
        /// version is current, unless autoCheckingVersion is set.
        /// </summary>
        private void newVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Version latestVersion = null;
            XmlTextReader reader = null;
            string URLVersion = "";
            string checkVersionUrl = "http://suite-vendor.example/syleno_suite_version.xml";
            // Let's get the XML file describing the latest version.
            using (WebClient wc = new WebClient())
            {
                try 
                { 
                    // Any failure of this download, such as the server being unreachable, skips
                    // everything else in the try and lands in the outer catch, which shows the web
                    // server message.
                    string versionXml = wc.DownloadString(checkVersionUrl);
                    try
                    {
                        // The reader opens the same address again and parses that stream;
                        // versionXml itself is not parsed.
                        reader = new XmlTextReader(checkVersionUrl);
                        // With no resolver, external entities or DTDs referenced by the document
                        // are not fetched while reading.
                        reader.XmlResolver = null;
                        reader.MoveToContent();
                        string elementName = "";
                        // If this is an empty element, refer to another element 
                        if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "welvetor_version"))
                        {
                            while (reader.Read())
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    // Text nodes are matched to the most recent start element, so
                                    // the value of <version> or <url> is taken from the text that
                                    // follows its tag.
                                    elementName = reader.Name;
                                }
                                else if ((reader.NodeType == XmlNodeType.Text) && (reader.HasValue))
                                {

                                    switch (elementName)
                                    {
                                        case "version":
                                            // Version text that cannot be parsed throws here. The
                                            // inner catch swallows it and parsing stops, so later
                                            // elements are not read.
                                            latestVersion = new Version(reader.Value);
                                            break;
                                        case "url":
                                            URLVersion = reader.Value;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The finally closes the reader whether parsing succeeded, failed or never
                        // started.
                        if (reader != null)
                        {
                            reader.Close();
                        }
                    }

                    Version myVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    // Version.CompareTo(null) returns a positive number, so a file that yielded no
                    // version is reported as "current" rather than as newer.
                    if (myVersion.CompareTo(latestVersion) < 0)
                    {

                        // If there is a newer version, ask the user if he wants to download.
                        String title = "New version detected.";
                        String question = "Download the new version?\n\rOnce downloaded you need to close WelveTor and\n\rthen install it. You may then uninstall the old version\n\rusing the control panel.\n\rNote: Please see the release notes for Firmware Revision Numbers!";
                        // Only a Yes answer opens the download page in the default browser; No
                        // does nothing further.
                        if (DialogResult.Yes == MessageBox.Show(this, question, title, System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            System.Diagnostics.Process.Start("http://icom.suite-vendor.example/download-and-buy/");
                        }
                    }
                    else
                    {
                        // autoCheckingVersion suppresses the "current version" message, so the
                        // check can run without bothering the user when nothing is new.
                        if (!autoCheckingVersion)
                        {
                            //Pop up saying user has latest version
                            MessageBox.Show("You are using the current version");
                        }
                    }

                }
                catch (Exception) { MessageBox.Show("There currently is an issue with the web server. Please check for updates manually at icom.suite-vendor.example\n\rYou can turn off checking for updates in the Tools, Settings, User Preferences"); }// added for web server down.
            }
        }

        /// <summary>
        /// Flips the menu check and mirrors the new state into _P3Class.cwSkimmerUsesVFOB. The aux6
        /// command is sent only while aux6ControlThreadRunning is true; otherwise just the flag and
        /// check mark change.
        /// </summary>
        private void cWSkimmerQSYVFOBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cWSkimmerQSYVFOBToolStripMenuItem.Checked)
            {
                cWSkimmerQSYVFOBToolStripMenuItem.Checked = false;
                _P3Class.cwSkimmerUsesVFOB = false;
                if (aux6ControlThreadRunning)
                {
                    aux6.Set_CWSkimmer("OFF");
                }
            }
            else
            {
                cWSkimmerQSYVFOBToolStripMenuItem.Checked = true;
                _P3Class.cwSkimmerUsesVFOB = true;
                if (aux6ControlThreadRunning)
                {
                    aux6.Set_CWSkimmer("ON");
                }
            }
        }

        /// <summary>
        /// Re-evaluated each time the Tools menu opens, so the item follows the current value of
        /// _P3Class.cwSkimmerInstalled.
        /// </summary>
        private void toolsToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            if (_P3Class.cwSkimmerInstalled)
            {
                cWSkimmerQSYVFOBToolStripMenuItem.Enabled = true;
            }
            else
            {
                cWSkimmerQSYVFOBToolStripMenuItem.Enabled = false;
            }
        }

        #region WinKey Macros
        /// <summary>
        /// Intercepts function keys before the focused control sees them. Returning true consumes
        /// the key; returning false lets normal processing continue.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) // This allows the function keys to be recognized
        {
            if (keyData == (Keys.F1))
            {
                try
                {
                    // The macro is sent only when the stored text ends with ";". An empty macro
                    // makes Substring throw, and a null one throws too; the catch then returns
                    // false so the key is passed on.
                    string cwTempMessage = Properties.Settings.Default.F1Macro;
                    if (cwTempMessage.Substring(cwTempMessage.Length - 1, 1) == ";")
                    {
                        sendMacro(cwTempMessage);
                    }
                    // A macro without the trailing ";" is not sent, but the key is still consumed.
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }

            }
            else if (keyData == (Keys.F2))
            {
                try
                {
                    // Same handling as F1, using the F2 macro.
                    string cwTempMessage = Properties.Settings.Default.F2Macro;
                    if (cwTempMessage.Substring(cwTempMessage.Length - 1, 1) == ";")
                    {
                        sendMacro(cwTempMessage);
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else if (keyData == (Keys.F3))
            {
                try
                {
                    // Same handling as F1, using the F3 macro.
                    string cwTempMessage = Properties.Settings.Default.F3Macro;
                    if (cwTempMessage.Substring(cwTempMessage.Length - 1, 1) == ";")
                    {
                        sendMacro(cwTempMessage);
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else if (keyData == (Keys.F4))
            {
                try
                {
                    // Same handling as F1, using the F4 macro.
                    string cwTempMessage = Properties.Settings.Default.F4Macro;
                    if (cwTempMessage.Substring(cwTempMessage.Length - 1, 1) == ";")
                    {
                        sendMacro(cwTempMessage);
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else if (keyData == (Keys.F5))
            {
                try
                {
                    // Same handling as F1, using the F5 macro.
                    string cwTempMessage = Properties.Settings.Default.F5Macro;
                    if (cwTempMessage.Substring(cwTempMessage.Length - 1, 1) == ";")
                    {
                        sendMacro(cwTempMessage);
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else if (keyData == (Keys.F6))
            {
                try
                {
                    // Same handling as F1, using the F6 macro.
                    string cwTempMessage = Properties.Settings.Default.F6Macro;
                    if (cwTempMessage.Substring(cwTempMessage.Length - 1, 1) == ";")
                    {
                        sendMacro(cwTempMessage);
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else if (keyData == (Keys.F7))
            {
                try
                {
                    // Same handling as F1, using the F7 macro.
                    string cwTempMessage = Properties.Settings.Default.F7Macro;
                    if (cwTempMessage.Substring(cwTempMessage.Length - 1, 1) == ";")
                    {
                        sendMacro(cwTempMessage);
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else if (keyData == (Keys.F8))
            {
                try
                {
                    // Same handling as F1, using the F8 macro.
                    string cwTempMessage = Properties.Settings.Default.F8Macro;
                    if (cwTempMessage.Substring(cwTempMessage.Length - 1, 1) == ";")
                    {
                        sendMacro(cwTempMessage);
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            #endregion

            #region Keyboard Tuning
            else if (keyData == (Keys.F9)) //Tuning control
            {
                // F9 tunes VFO A down by keyboardTuneIncrement and F10 tunes it up, both working
                // from the displayed text. With 100 selected, "7.074.000" becomes 7073900. Text
                // that does not parse throws here, since these branches have no catch.
                double tempFrequency = Convert.ToDouble(vfoATextBox.Text.Replace(".", "")) - keyboardTuneIncrement;
                string tempValue = Convert.ToString(tempFrequency);
                IcomBackEnd.SetVFOAFrequency(tempValue);
                return true;
            }
            else if (keyData == (Keys.F10)) // Tuning control
            {
                double tempFrequency = Convert.ToDouble(vfoATextBox.Text.Replace(".", "")) + keyboardTuneIncrement;
                string tempValue = Convert.ToString(tempFrequency);
                IcomBackEnd.SetVFOAFrequency(tempValue);
                return true;
            }
            else if (keyData == (Keys.Shift | Keys.Oemplus) || keyData == (Keys.Add)) // Tuning control
            {
                // The plus key advances the increment through a fixed cycle: 1, then
                // medTuneMultiplier, then courseTuneMultiplier, then 1000, then 10000, then back
                // to 1. Matching is on the string form, so the increment changes only when it
                // equals exactly 1, 10, 100, 1000 or 10000; any other value leaves it as it is.
                switch (Convert.ToString(keyboardTuneIncrement))
                {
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
                // The new increment is written to the settings object so KeyboardTuneIncrement
                // holds it as well as the field.
                Properties.Settings.Default.KeyboardTuneIncrement = keyboardTuneIncrement;
                return true;
            }

            else { return false; }
                #endregion
        }

        private void windowsToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // The scope menu item is only ever enabled here, and only for one K3Scope value. Any
            // other value leaves the item as it was.
            string tempScope = Properties.Settings.Default.K3Scope;
            switch (tempScope)
            {
                case "SDRPlay":
                    iQSpectrumScopeSDRPlayToolStripMenuItem.Enabled = true;
                    break;
                default:
                    break;
            }

        }

        private void releaseNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://icom.suite-vendor.example/documentation/");
        }

        private void thirdPartySoftwareHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://icom.suite-vendor.example/third-party-software-and-hardware-integration/");
        }

        /// <summary>
        /// Each of the six meter menu handlers brings its panel to the front, records its name in
        /// activeMeter and leaves only its own item checked. Those three must be kept together when
        /// a meter is added or changed.
        /// </summary>
        private void alcStripMenuItem1_Click(object sender, EventArgs e)
        {
            alcPanelV.BringToFront();
            activeMeter = "alc";
            alcStripMenuItem1.Checked = true;
            compStripMenuItem5.Checked = false;
            idStripMenuItem3.Checked = false;
            poStripMenuItem1.Checked = false;
            swrStripMenuItem2.Checked = false;
            vddStripMenuItem4.Checked = false;
        }

        private void compStripMenuItem5_Click(object sender, EventArgs e)
        {
            compPanelV.BringToFront();
            activeMeter = "comp";
            alcStripMenuItem1.Checked = false;
            compStripMenuItem5.Checked = true;
            idStripMenuItem3.Checked = false;
            poStripMenuItem1.Checked = false;
            swrStripMenuItem2.Checked = false;
            vddStripMenuItem4.Checked = false;
        }

        private void idStripMenuItem3_Click(object sender, EventArgs e)
        {
            idPanelV.BringToFront();
            activeMeter = "id";
            alcStripMenuItem1.Checked = false;
            compStripMenuItem5.Checked = false;
            idStripMenuItem3.Checked = true;
            poStripMenuItem1.Checked = false;
            swrStripMenuItem2.Checked = false;
            vddStripMenuItem4.Checked = false;
        }

        private void poStripMenuItem1_Click(object sender, EventArgs e)
        {
            poPanelV.BringToFront();
            activeMeter = "po";
            alcStripMenuItem1.Checked = false;
            compStripMenuItem5.Checked = false;
            idStripMenuItem3.Checked = false;
            poStripMenuItem1.Checked = true;
            swrStripMenuItem2.Checked = false;
            vddStripMenuItem4.Checked = false;
        }

        private void swrStripMenuItem2_Click(object sender, EventArgs e)
        {
            swrPanelV.BringToFront();
            activeMeter = "swr";
            alcStripMenuItem1.Checked = false;
            compStripMenuItem5.Checked = false;
            idStripMenuItem3.Checked = false;
            poStripMenuItem1.Checked = false;
            swrStripMenuItem2.Checked = true;
            vddStripMenuItem4.Checked = false;
        }

        private void vddStripMenuItem4_Click(object sender, EventArgs e)
        {
            vddPanelV.BringToFront();
            activeMeter = "vdd";
            alcStripMenuItem1.Checked = false;
            compStripMenuItem5.Checked = false;
            idStripMenuItem3.Checked = false;
            poStripMenuItem1.Checked = false;
            swrStripMenuItem2.Checked = false;
            vddStripMenuItem4.Checked = true;
        }

        /// <summary>
        /// Unchecks all six meter items. Callers then check the one they show, so exactly one stays
        /// checked.
        /// </summary>
        private void clearMeterCMS()
        {
            alcStripMenuItem1.Checked = false;
            compStripMenuItem5.Checked = false;
            idStripMenuItem3.Checked = false;
            poStripMenuItem1.Checked = false;
            swrStripMenuItem2.Checked = false;
            vddStripMenuItem4.Checked = false;
        }
        #endregion

        /// <summary>
        /// Double-clicking a gauge moves to the next meter in a fixed ring. This gauge opens ALC,
        /// and after it come SWR, COMP, ID, VDD and PO.
        /// </summary>
        private void powerGauge_DoubleClick(object sender, EventArgs e)
        {
            alcPanelV.BringToFront();
            clearMeterCMS();
            alcStripMenuItem1.Checked = true;
            activeMeter = "alc";

        }

        /// <summary>
        /// Next in the ring after ALC: the SWR meter.
        /// </summary>
        private void alcGaugeV_DoubleClick(object sender, EventArgs e)
        {
            swrPanelV.BringToFront();
            clearMeterCMS();
            swrStripMenuItem2.Checked = true;
            activeMeter = "swr";
        }

        /// <summary>
        /// Next in the ring after SWR: the compression meter.
        /// </summary>
        private void swrGaugeV_DoubleClick(object sender, EventArgs e)
        {
            compPanelV.BringToFront();
            clearMeterCMS();
            compStripMenuItem5.Checked = true;
            activeMeter = "comp";
        }

        /// <summary>
        /// Next in the ring after COMP: the ID meter.
        /// </summary>
        private void compGaugeV_DoubleClick(object sender, EventArgs e)
        {
            idPanelV.BringToFront();
            clearMeterCMS();
            idStripMenuItem3.Checked = true;
            activeMeter = "id";
        }

        /// <summary>
        /// Next in the ring after ID: the VDD meter.
        /// </summary>
        private void idGaugeV_DoubleClick(object sender, EventArgs e)
        {
            vddPanelV.BringToFront();
            clearMeterCMS();
            vddStripMenuItem4.Checked = true;
            activeMeter = "vdd";
        }

        /// <summary>
        /// Closes the ring: after VDD the PO meter is shown.
        /// </summary>
        private void vddGaugeV_DoubleClick(object sender, EventArgs e)
        {
            poPanelV.BringToFront();
            clearMeterCMS();
            poStripMenuItem1.Checked = true;
            activeMeter = "po";
        }

        #region CWterminal
        /// <summary>
        /// The menu check mark tracks whether the terminal form is open. Unchecking closes the
        /// current form; checking builds a new Terminal each time.
        /// </summary>
        private void cwTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cwTerminalToolStripMenuItem.Checked)
            {
                _terminalForm.Close();
                cwTerminalToolStripMenuItem.Checked = false;
            }
            else
            {
                Terminal _terminal = new Terminal(this);
                _terminalForm = _terminal;
                // Each new terminal is hooked to the form's call-sign QSY event and to mode
                // changes, so it receives both after it is shown.
                OnQSYWithCallSign += _terminal.QSYToCallSign;
                _terminalForm.Show();
                _terminal.Subscribe(_modeChangeEventHandler);
                cwTerminalToolStripMenuItem.Checked = true;
            }
        }
        #endregion

        #region Meter and messages


        /// <summary>
        /// pausePooling is held true for as long as the mouse button is down on the AF gain control
        /// and is cleared on release.
        /// </summary>
        private void afGainTB_MouseDown(object sender, MouseEventArgs e)
        {
            pausePooling = true;
        }

        private void afGainTB_MouseUp(object sender, MouseEventArgs e)
        {
            pausePooling = false;
        }

        #endregion
        #region Controls

        /// <summary>
        /// The CheckBox has already toggled Checked when Click is raised, so the state sent is the
        /// one just chosen.
        /// </summary>
        private void compressionCB_Click_1(object sender, EventArgs e)
        {
            if (compressionCB.Checked)
            {
                IcomBackEnd.Set_Compression_Status("ON"); ;
            }
            else
            {
                IcomBackEnd.Set_Compression_Status("OFF"); ;
            }
        }


        /// <summary>
        /// The button colours serve as RIT/XIT state. The offset is reset to "0" only when RIT or
        /// XIT shows selectedButtonColor; otherwise the click does nothing.
        /// </summary>
        private void incrementalTuningClearBTN_Click(object sender, EventArgs e)
        {
            if ((ritBTN.ForeColor == selectedButtonColor) || (xitBTN.ForeColor == selectedButtonColor))
            {
                IcomBackEnd.Set_IT_Frequency("0");
            }

        }

        /// <summary>
        /// Outside satellite mode, filter "01" is applied to the active VFO with its own mode and
        /// dataModeMode. Any activeVFO value other than "A" is treated as B.
        /// </summary>
        private void filter1BTN_Click(object sender, EventArgs e)
        {
            if (!satelliteModeActive)
            {
                if (activeVFO == "A")
                {
                    IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, dataModeMode, "01");
                }
                else
                {
                    IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, dataModeMode, "01");
                }
            }
            else
            {
                // In satellite mode the basic filter command is used with VFO A's mode, whichever
                // VFO is active.
                IcomBackEnd.Set_Basic_Mode_Filter(modeVFO_A, "01");
            }
        }

        /// <summary>
        /// Same selection as filter1BTN_Click with filter code "02".
        /// </summary>
        private void filter2BTN_Click(object sender, EventArgs e)
        {
            if (!satelliteModeActive)
            {
                if (activeVFO == "A")
                {
                    IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, dataModeMode, "02");
                }
                else
                {
                    IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, dataModeMode, "02");
                }
            }
            else
            {
                IcomBackEnd.Set_Basic_Mode_Filter(modeVFO_A, "02");
            }
        }

        /// <summary>
        /// Same selection as filter1BTN_Click with filter code "03".
        /// </summary>
        private void filter3BTN_Click(object sender, EventArgs e)
        {
            if (!satelliteModeActive)
            {
                if (activeVFO == "A")
                {
                    IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, dataModeMode, "03");
                }
                else
                {
                    IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, dataModeMode, "03");
                }
            }
            else
            {
                IcomBackEnd.Set_Basic_Mode_Filter(modeVFO_A, "03");
            }
        }

        private void sharpIFBTN_Click(object sender, EventArgs e)
        {
            IcomBackEnd.Set_IF_Filter_Type("SHARP");
        }

        private void softIFBTN_Click(object sender, EventArgs e)
        {
            IcomBackEnd.Set_IF_Filter_Type("SOFT");
        }

        /// <summary>
        /// The two APF type boxes are complementary: unchecking SHARP selects SOFT here, and
        /// unchecking SOFT selects SHARP below.
        /// </summary>
        private void apfSharpCB_Click(object sender, EventArgs e)
        {
            if (apfSharpCB.Checked)
            {
                IcomBackEnd.Set_APF_Type("SHARP");
            }
            else
            {
                IcomBackEnd.Set_APF_Type("SOFT");
            }
        }

        private void apfSoftCB_Click(object sender, EventArgs e)
        {
            if (apfSoftCB.Checked)
            {
                IcomBackEnd.Set_APF_Type("SOFT");
            }
            else
            {
                IcomBackEnd.Set_APF_Type("SHARP");
            }
        }

        /// <summary>
        /// Only VFO A's mode is consulted. In CW or CW-R each click advances OFF, WIDE, MID, NAR
        /// and back to OFF, with the button text holding the current step. Text outside that cycle,
        /// or any other mode, does nothing.
        /// </summary>
        private void apfStatusCB_Click(object sender, EventArgs e)
        {
            if (modeVFO_A == "CW" || modeVFO_A == "CW-R")
            {
                if (apfStatusCB.Text == "OFF")
                {
                    apfStatusCB.Text = "WIDE";
                    IcomBackEnd.Set_APF_Status("WIDE");
                }
                else if (apfStatusCB.Text == "WIDE")
                {
                    apfStatusCB.Text = "MID";
                    IcomBackEnd.Set_APF_Status("MID");
                }
                else if (apfStatusCB.Text == "MID")
                {
                    apfStatusCB.Text = "NAR";
                    IcomBackEnd.Set_APF_Status("NAR");
                }
                else if (apfStatusCB.Text == "NAR")
                {
                    apfStatusCB.Text = "OFF";
                    IcomBackEnd.Set_APF_Status("OFF");
                }
            }
            else if (modeVFO_A == "RTTY" || modeVFO_A == "RTTY-R")
            {
                // In RTTY or RTTY-R the same button toggles twin peak filtering between ON and
                // OFF.
                if (apfStatusCB.Text == "OFF")
                {
                    apfStatusCB.Text = "ON";
                    IcomBackEnd.Set_Twin_Peak("ON");
                }
                else if (apfStatusCB.Text == "ON")
                {
                    apfStatusCB.Text = "OFF";
                    IcomBackEnd.Set_Twin_Peak("OFF");
                }
            }
        }

        /// <summary>
        /// When the message timer elapses the message counts as finished, so the next memory press
        /// starts a new one instead of stopping it.
        /// </summary>
        private void messageTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            messageinProgress = false;
        }

        /// <summary>
        /// Starts or stops memory message 1 depending on VFO A's mode and messageinProgress. Voice
        /// modes use the radio's voice memory, plain CW sends the keyer memory text, and other
        /// modes, including CW-R, do nothing.
        /// </summary>
        private void memory1BTN_Click(object sender, EventArgs e) // This block should check the radio state and set voice or CW message.
        {
            switch (modeVFO_A)
            {
                case "LSB":
                case "USB":
                case "AM":
                case "FM":
                    // In voice modes a press during playback sends "00" and stops the timer;
                    // otherwise it starts the timer and sends "01".
                    if (messageinProgress)
                    {
                        messageinProgress = false;
                        IcomBackEnd.Send_Voice("00");
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        IcomBackEnd.Send_Voice("01");
                    }
                    break;
                case "CW":
                    if (!messageinProgress)
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        // In CW the text of keyer memory "01" is fetched from the radio and sent
                        // with its trailing whitespace trimmed.
                        string tempMessage = IcomBackEnd.Get_Keyer_Memory("01");
                        string tempMessage2 = tempMessage.TrimEnd();
                        sendMessage(tempMessage2);
                    }
                    else
                    {
                        messageinProgress = false;
                        // A press while the CW message is in progress sends "FF" in place of
                        // message text and stops the timer.
                        sendMessage("FF");
                        messageTimer.Stop();
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
    }

}
