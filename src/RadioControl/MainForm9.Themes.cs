/*
 * Part of the MainForm9 form that checks two channel text boxes, restyles the form for three color
 * themes, and handles a slider, two menu openings, an apply button and disposal. The theme methods
 * walk only the direct children of inputPanel and bottomPanel. They set button images and colors
 * and the text color of controls tagged "20H", then store activeColor and accentTextColor in
 * fields shared with the rest of the partial class. Most handlers first check the SpeechEnable
 * setting and, when it is on, call SpeechService.StopSpeaking before Speak, so each new
 * announcement follows a stop call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form
    {
        /// <summary>
        /// Validates fieldTwoTextBox and returns true only if it passes. When
        /// channelSelector.GetMode() returns "705" or "FTDX10", the text must be exactly 3
        /// characters; in any other mode it needs at least 2. In both cases the first character
        /// must be "0" to "3" or equal StringTable.Get(40033). For example, "12A" passes in 705
        /// mode, "1234" fails there on length, and "4AB" fails in any mode. Each failure shows a
        /// message box and returns false; because MessageBox.Show takes text then caption,
        /// "Parameter Error" is the body and "Please review data." the title.
        /// </summary>
        private bool IsValidFirstChannel()
        {
            String devString = channelSelector.GetMode();
            if (devString == "705" || devString == "FTDX10")
            {
                if (fieldTwoTextBox.TextLength != 3)
                {
                    System.Windows.Forms.DialogResult result = MessageBox.Show("Parameter Error", "Please review data.");
                    return false;
                }
                else
                {
                    string chk_str;
                    // The length check above guarantees at least one character, so empty text
                    // returns false before Substring runs.
                    chk_str = fieldTwoTextBox.Text.Substring(0, 1);
                    if ((chk_str == "0") || (chk_str == "1") || (chk_str == "2") || (chk_str == "3") || (chk_str == StringTable.Get(40033)))
                        return true;

                    System.Windows.Forms.DialogResult result2 = MessageBox.Show("Parameter Error", "Please review data.");
                    return false;
                }
            }
            else
            {
                if (fieldTwoTextBox.TextLength < 2)
                {
                    System.Windows.Forms.DialogResult result = MessageBox.Show("Parameter Error", "Please review data.");
                    return false;
                }
                else
                {
                    string chk_str;
                    chk_str = fieldTwoTextBox.Text.Substring(0, 1);
                    if ((chk_str == "0") || (chk_str == "1") || (chk_str == "2") || (chk_str == "3") || (chk_str == StringTable.Get(40033)))
                        return true;

                    System.Windows.Forms.DialogResult result2 = MessageBox.Show("Parameter Error", "Please review data.");
                    return false;
                }
            }
        }

        /// <summary>
        /// Applies the same first-character rule to callSignTextBox, but picks the length rule from
        /// currentMode: exactly 3 characters when it equals "2", otherwise at least 2. For example,
        /// "3AB" passes in mode "2" and "3A" does not, while "3A" passes in other modes.
        /// </summary>
        private bool IsValidSecondChannel()
        {
            if (currentMode == "2")
            {

                if (callSignTextBox.TextLength != 3)
                {
                    MessageBox.Show("Parameter Error", "Please review data.");
                    return false;
                }
                else
                {
                    string chk_str;
                    chk_str = callSignTextBox.Text.Substring(0, 1);
                    if ((chk_str == "0") || (chk_str == "1") || (chk_str == "2") || (chk_str == "3") || (chk_str == StringTable.Get(40033)))
                        return true;

                    System.Windows.Forms.DialogResult result2 = MessageBox.Show("Parameter Error", "Please review data.");
                    return false;
                }
            }
            else
            {
                if (callSignTextBox.TextLength < 2)
                {
                    System.Windows.Forms.DialogResult result = MessageBox.Show("Parameter Error", "Please review data.");
                    return false;
                }
                else
                {
                    string chk_str;
                    chk_str = callSignTextBox.Text.Substring(0, 1);
                    if ((chk_str == "0") || (chk_str == "1") || (chk_str == "2") || (chk_str == "3") || (chk_str == StringTable.Get(40033)))
                        return true;

                    System.Windows.Forms.DialogResult result2 = MessageBox.Show("Parameter Error", "Please review data.");
                    return false;
                }
            }
        }

        /// <summary>
        /// Removes button background images and sets their back color to Gainsboro, turns
        /// "20H"-tagged controls and three named labels white, and then sets button text to black.
        /// Buttons get their fore color last, so a button tagged "20H" ends up black, not white.
        /// The (string) cast on Tag gives null for an untagged control, which compares false. A
        /// non-string Tag makes the cast throw.
        /// </summary>
        void ApplyDarkTheme()
            {
                foreach (Control cols in inputPanel.Controls)
                {
                    if (cols is Button)
                    {
                        cols.BackgroundImage = null;
                        cols.BackColor = Color.Gainsboro;
                    }
                }

                foreach (Control cols in bottomPanel.Controls)
                {
                    if (cols is Button)
                    {
                        cols.BackgroundImage = null;
                        cols.BackColor = Color.Gainsboro;
                    }

                }

                foreach (Control tcols in inputPanel.Controls)
                {
                    if ((string)tcols.Tag == "20H")
                    {
                        tcols.ForeColor = Color.White;
                    }
                }

                foreach (Control tcols in bottomPanel.Controls)
                {
                    if ((string)tcols.Tag == "20H")
                    {
                        tcols.ForeColor = Color.White;
                    }
                }

                speechCheckBox.ForeColor = Color.White;
                statusLabel.ForeColor = Color.White;
                modeLabel.ForeColor = Color.White;

                foreach (Control bcols in inputPanel.Controls)
                {
                    if (bcols is Button)
                    {
                        bcols.ForeColor = Color.Black;
                    }
                }
                foreach (Control bcols in bottomPanel.Controls)
                {
                    if (bcols is Button)
                    {
                        bcols.ForeColor = Color.Black;
                    }
                }
                // Dark theme pairs black accent text with a red active color, unlike the white
                // accent text of the other two themes.
                accentTextColor = Color.Black;
                activeColor = Color.Red;  
        }

        /// <summary>
        /// Same passes as the dark theme, except buttons get the stretched blueSky image and white
        /// text. A "20H"-tagged button therefore stays white after the last pass.
        /// </summary>
        void ApplyGoldTheme()
        {

            foreach (Control cols in inputPanel.Controls)
            {
                if (cols is Button)
                {
                    cols.BackgroundImage = WelveTor.Properties.Resources.blueSky;
                    cols.BackgroundImageLayout = ImageLayout.Stretch;
                    cols.BackColor = Color.Gainsboro;
                }
            }

            foreach (Control cols in bottomPanel.Controls)
            {
                if (cols is Button)
                {
                    cols.BackgroundImage = WelveTor.Properties.Resources.blueSky;
                    cols.BackgroundImageLayout = ImageLayout.Stretch;
                    cols.BackColor = Color.Gainsboro;
                }

            }

            foreach (Control tcols in inputPanel.Controls)
            {
                if ((string)tcols.Tag == "20H")
                {
                    tcols.ForeColor = Color.White;
                }
            }

            foreach (Control tcols in bottomPanel.Controls)
            {
                if ((string)tcols.Tag == "20H")
                {
                    tcols.ForeColor = Color.White;
                }
            }

            speechCheckBox.ForeColor = Color.White;
            statusLabel.ForeColor = Color.White;
            modeLabel.ForeColor = Color.White;

            foreach (Control bcols in inputPanel.Controls)
            {
                if (bcols is Button)
                {
                    bcols.ForeColor = Color.White;
                }
            }
            foreach (Control bcols in bottomPanel.Controls)
            {
                if (bcols is Button)
                {
                    bcols.ForeColor = Color.White;
                }
            }
            // Gold is the active color for this theme.
            activeColor = Color.Gold;
            accentTextColor = Color.White;   // 0xFF, 0xFF, 0xFF
        }

        /// <summary>
        /// Same as the gold theme except the button image is greyGradient and the active color is
        /// GreenYellow.
        /// </summary>
        void ApplyGreenTheme()
        {
            foreach (Control cols in inputPanel.Controls)
            {
                if (cols is Button)
                {
                    cols.BackgroundImage = WelveTor.Properties.Resources.greyGradient;
                    cols.BackgroundImageLayout = ImageLayout.Stretch;
                    cols.BackColor = Color.Gainsboro;
                }
            }

            foreach (Control cols in bottomPanel.Controls)
            {
                if (cols is Button)
                {
                    cols.BackgroundImage = WelveTor.Properties.Resources.greyGradient;
                    cols.BackgroundImageLayout = ImageLayout.Stretch;
                    cols.BackColor = Color.Gainsboro;
                }
            }

            foreach (Control tcols in inputPanel.Controls)
            {
                if ((string)tcols.Tag == "20H")
                {
                    tcols.ForeColor = Color.White;
                }
            }
            foreach (Control tcols in bottomPanel.Controls)
            {
                if ((string)tcols.Tag == "20H")
                {
                    tcols.ForeColor = Color.White;
                }
            }

            speechCheckBox.ForeColor = Color.White;
            statusLabel.ForeColor = Color.White;
            modeLabel.ForeColor = Color.White;

            foreach (Control bcols in inputPanel.Controls)
            {
                if (bcols is Button)
                {
                    bcols.ForeColor = Color.White;
                }
            }
            foreach (Control bcols in bottomPanel.Controls)
            {
                if (bcols is Button)
                {
                    bcols.ForeColor = Color.White;
                }
            }
            activeColor = Color.GreenYellow;    // 0xAD, 0xFF, 0x2F
            accentTextColor = Color.White;   
        }
        /// <summary>
        /// Derives a value from the slider using integer division, Value/6 + 6. For example, Value
        /// 0 to 5 gives 6, Value 30 gives 11, and Value 59 gives 15. The tooltip shows this value
        /// either way. Only when speechCheckBox is checked is the value stored, shown on modeLabel,
        /// and possibly sent to hardware. DeviceCommands.WriteCwSpeed receives the raw slider value
        /// in both branches.
        /// </summary>
        private void BrightnessSlider_Scroll(object sender, ScrollEventArgs e)
        {
            if (speechCheckBox.Checked)
            {
                 // brightnessLevel keeps the derived value. Convert.ToByte on the next line throws
                 // OverflowException if it exceeds 255, which happens when Value is 1500 or more.
                 brightnessLevel = ((brightnessSlider.Value)/6)+6;
                 Byte WkPitchFreq = System.Convert.ToByte(brightnessLevel);
                 // The pitch byte goes to the device only when hardware is enabled and the
                 // WKSpeedEnable setting is off.
                 if (hardwareEnabled && !WelveTor.Properties.Settings.Default.WKSpeedEnable)
                 {
                    SharedServiceHolder.Instance.WriteCommand(2, WkPitchFreq, 0, 0, 2);
                 }
                 this.helpToolTip.SetToolTip(this.brightnessSlider, Convert.ToString((brightnessSlider.Value) / 6 + 6));

                 modeLabel.Text = "Pitch: " + Convert.ToString((brightnessSlider.Value) / 6 + 6);

                 String pan0 = DeviceCommands.WriteCwSpeed(brightnessSlider.Value);
            }
            else
            {
                 String pan0 = DeviceCommands.WriteCwSpeed(brightnessSlider.Value);
                 this.helpToolTip.SetToolTip(this.brightnessSlider, Convert.ToString((brightnessSlider.Value)/6 + 6));
               }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                // Announces StringTable entry 175757 followed by the same derived number, not the
                // raw slider value.
                SpeechService.Speak(StringTable.Get(175757) + Convert.ToString(brightnessSlider.Value / 6 + 6));
            }
        }

        private void WriteLogFileWithHeader(object sender, EventArgs e)
        {
            // IncludeHeader is set before WriteLogFile is called, so the record this menu item
            // writes includes the header.
            IncludeHeader = true;
            bool result = WriteLogFile();

        }

        /// <summary>
        /// Speaks a fixed phrase when the exit menu opens, if speech is enabled.
        /// </summary>
        private void AnnounceExitMenuOpening(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(" M H JA Pressed ");
            }
        }

        /// <summary>
        /// Speaks StringTable entry 175857 when the options menu opens, if speech is enabled.
        /// </summary>
        private void AnnounceOptionsMenuOpening(object sender, EventArgs e)
        {

            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(175857));
            }
        }

        /// <summary>
        /// Announces StringTable entry 175938, then stores buttonTips[0, 1] in currentPage and
        /// passes it to SendText.
        /// </summary>
        private void OnApplyClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(175938));
            }

            try
            {
                currentPage = buttonTips[0, 1];
                SendText(currentPage);
            }
            catch (Exception)
            {
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization. base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
