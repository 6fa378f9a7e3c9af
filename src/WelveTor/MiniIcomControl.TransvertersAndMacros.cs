/*
 * Handles the transverter band buttons, the twenty macro buttons and several smaller controls on
 * the radio control form. Each enabled transverter button follows the same sequence. It tunes VFO
 * A to that band's radio-side frequency, stores the offset and band limits in shared fields,
 * scales the configured RF power to a 0 to 255 range, and then routes the antenna or transverter
 * output depending on the radio model string. Macro buttons show a selected look, pass their
 * stored text to sendMacro, and restore their idle look. The same code also handles audio mute,
 * spacebar push-to-talk, an RF power tooltip, and starting and closing one external program.
 */
using System;
using System.Media;
using Mitov;
using Microsoft.Win32;
using Mitov.BasicLab.TCPIP;
using static WelveTor.IcomBackEnd;
using System.IO.Ports;
using System.Diagnostics;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using ColorSlider;
using WelveTor;
using ZeroMQ;
using System.Windows;
using Window = System.Windows.Window;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using FTD3XX;

namespace WelveTor
{
    public partial class MiniIcomControl : Form , ControlRadio
    {
        #region TVRTButtonHandles
        /// <summary>
        /// Sets up the TV9 band, but only when it is enabled in settings. All frequencies in
        /// settings are in kHz and are converted to Hz by multiplying by 1000 before they reach the
        /// radio or the shared fields.
        /// </summary>
        private void tv9BTN_Click(object sender, EventArgs e)
        {
            // When the band is disabled, the click does nothing, so any earlier transverter
            // selection, offset and limits stay as they were.
            if (Properties.Settings.Default.TV9Enabled)
            { 
            transverterButtonsClear();
            transverterActive = true;
            // The selected colour plus the Standard flat style marks the chosen band; the macro
            // handlers below use unselectedButtonColor with Popup for the idle look.
            tv9BTN.ForeColor = selectedButtonColor;
            tv9BTN.FlatStyle = FlatStyle.Standard;
            double tempFrequency = Convert.ToDouble(Properties.Settings.Default.TV9RadioKhz) * 1000;
            // In satellite mode, the frequency goes through SetBasicVFOAFrequency instead of
            // SetVFOAFrequency; only this choice of call depends on satelliteModeActive.
            if(satelliteModeActive)
                {
                IcomBackEnd.SetBasicVFOAFrequency(Convert.ToString(tempFrequency));
                }
             else 
                {
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(tempFrequency));
                }
            // The offset is the distance from the radio's tuned frequency up to the bottom of the
            // band. For example, Low 1296000 kHz and RadioKhz 144000 kHz give (1296000 − 144000) ×
            // 1000 = 1,152,000,000 Hz.
            transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV9Low) - Convert.ToDouble(Properties.Settings.Default.TV9RadioKhz)) * 1000;
            // The band limits are kept in Hz, the same unit as transverterOffset, so the three
            // fields can be combined directly.
            minTransverter = Convert.ToDouble(Properties.Settings.Default.TV9Low) * 1000;
            maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV9High) * 1000;
            transverterPower = Convert.ToDouble(Properties.Settings.Default.TV9Rf);
            // Converts a percentage into a level out of 256 and adds 0.5 so it rounds to nearest.
            // For example, 10 % gives 25.6 + 0.5 = 26.1, which becomes 26.
            transverterPower = transverterPower * 0.01 * 256 + 0.5;
            // Convert.ToInt32 on a double rounds to the nearest integer, with ties going to the
            // even value. For example, 50 % gives 128.5, which becomes 128, not 129.
            IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                // Exact, case-sensitive string comparison. Only these four model strings take the
                // plain antenna path; any other model, including a null or empty string, goes to
                // the transverter-output branch.
                if ((modelOfIcom == "IC-7300") || (modelOfIcom == "IC-9700")||(modelOfIcom == "IC-7100")||(modelOfIcom == "IC-705"))
                {
                    string tempAnt = Properties.Settings.Default.TV9Ant;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                } 
            else
                {
                    // On the other models, the per-band Output flag decides between the
                    // transverter output jack and the normal antenna selection.
                    if (Properties.Settings.Default.TV9Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        // The transverter output is switched off first, and only then is the
                        // configured antenna selected. When the output is ON, the antenna setting
                        // is not sent at all.
                        IcomBackEnd.Set_XVTOutput("OFF");
                        string tempAnt = Properties.Settings.Default.TV9Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }

            }

        }

        /// <summary>
        /// Works like the TV9 handler, with the TV6cm settings, including the satellite-mode choice
        /// of frequency call.
        /// </summary>
        private void tv6cmBTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV6cmEnabled)
            { 
            transverterButtonsClear();
            transverterActive = true;
            tv6cmBTN.ForeColor = selectedButtonColor;
            tv6cmBTN.FlatStyle = FlatStyle.Standard;
                double tempFrequency = Convert.ToDouble(Properties.Settings.Default.TV6cmRadioKhz) * 1000;
                if (satelliteModeActive)
                {
                    IcomBackEnd.SetBasicVFOAFrequency(Convert.ToString(tempFrequency));
                }
                else
                {
                    IcomBackEnd.SetVFOAFrequency(Convert.ToString(tempFrequency));
                }
                // Same offset rule with this band's settings. For example, Low 5760000 kHz and
                // RadioKhz 432000 kHz give 5,328,000,000 Hz.
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV6cmLow) - Convert.ToDouble(Properties.Settings.Default.TV6cmRadioKhz)) * 1000;
            minTransverter = Convert.ToDouble(Properties.Settings.Default.TV6cmLow) * 1000;
            maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV6cmHigh) * 1000;
            transverterPower = Convert.ToDouble(Properties.Settings.Default.TV6cmRf);
            // For example, 25 % gives 64 + 0.5 = 64.5, which Convert.ToInt32 rounds to even,
            // giving 64.
            transverterPower = transverterPower * 0.01 * 256 + 0.5;
            IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                // The model check and the antenna or output routing match the TV9 handler.
                if ((modelOfIcom == "IC-7300") || (modelOfIcom == "IC-9700") || (modelOfIcom == "IC-7100") || (modelOfIcom == "IC-705"))
                {
                    string tempAnt = Properties.Settings.Default.TV6cmAnt;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }
                else
                {
                    if (Properties.Settings.Default.TV6cmOutput)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        string tempAnt = Properties.Settings.Default.TV6cmAnt;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }
            }
        }


        /// <summary>
        /// Works like the TV9 handler, with the TV3 settings.
        /// </summary>
        private void tv3BTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV3Enabled)
            { 
            transverterButtonsClear();
            transverterActive = true;
            tv3BTN.ForeColor = selectedButtonColor;
            tv3BTN.FlatStyle = FlatStyle.Standard;
                double tempFrequency = Convert.ToDouble(Properties.Settings.Default.TV3RadioKhz) * 1000;
                if (satelliteModeActive)
                {
                    IcomBackEnd.SetBasicVFOAFrequency(Convert.ToString(tempFrequency));
                }
                else
                {
                    IcomBackEnd.SetVFOAFrequency(Convert.ToString(tempFrequency));
                }
                // The offset is computed after the frequency call, so a parse error in TV3Low
                // leaves VFO A already retuned while the offset and limits keep their earlier
                // values.
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV3Low) - Convert.ToDouble(Properties.Settings.Default.TV3RadioKhz)) * 1000;
            minTransverter = Convert.ToDouble(Properties.Settings.Default.TV3Low) * 1000;
            maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV3High) * 1000;
            transverterPower = Convert.ToDouble(Properties.Settings.Default.TV3Rf);
            transverterPower = transverterPower * 0.01 * 256 + 0.5;
            IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                // Routing is the same as for the other bands; only the TV3Ant and TV3Output
                // settings differ.
                if ((modelOfIcom =="IC-7300")|| (modelOfIcom=="IC-9700") || (modelOfIcom == "IC-7100") || (modelOfIcom == "IC-705"))
                {
                    string tempAnt = Properties.Settings.Default.TV3Ant;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }
                else
                {
                    if (Properties.Settings.Default.TV3Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        string tempAnt = Properties.Settings.Default.TV3Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }

             } 

        }

        /// <summary>
        /// Works like the TV9 handler, with the TV47 settings.
        /// </summary>
        private void tv47BTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV47Enabled)
            { 
            transverterButtonsClear();
            transverterActive = true;
            tv47BTN.ForeColor = selectedButtonColor;
            tv47BTN.FlatStyle = FlatStyle.Standard;
                double tempFrequency = Convert.ToDouble(Properties.Settings.Default.TV47RadioKhz) * 1000;
                if (satelliteModeActive)
                {
                    IcomBackEnd.SetBasicVFOAFrequency(Convert.ToString(tempFrequency));
                }
                else
                {
                    IcomBackEnd.SetVFOAFrequency(Convert.ToString(tempFrequency));
                }
                // If Low equals RadioKhz, the offset is 0 and the displayed frequency equals the
                // radio frequency.
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV47Low) - Convert.ToDouble(Properties.Settings.Default.TV47RadioKhz)) * 1000;
            minTransverter = Convert.ToDouble(Properties.Settings.Default.TV47Low) * 1000;
            maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV47High) * 1000;
            transverterPower = Convert.ToDouble(Properties.Settings.Default.TV47Rf);
            transverterPower = transverterPower * 0.01 * 256 + 0.5;
            IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                // The same four models skip the transverter-output command entirely.
                if ((modelOfIcom == "IC-7300") || (modelOfIcom == "IC-9700") || (modelOfIcom == "IC-7100") || (modelOfIcom == "IC-705"))
                {
                    string tempAnt = Properties.Settings.Default.TV47Ant;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }
                else
                {
                    if (Properties.Settings.Default.TV47Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        string tempAnt = Properties.Settings.Default.TV47Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }

            }

        }

        /// <summary>
        /// Same steps as the other transverter handlers, with the TV76 settings. Here the radio
        /// commands are inside a try block.
        /// </summary>
        private void tv76BTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV76Enabled)
            { 
            // The button is cleared and highlighted, and transverterActive is set, before the try
            // block, so these changes stay even if a later step throws.
            transverterButtonsClear();
            transverterActive = true;
            tv76BTN.ForeColor = selectedButtonColor;
            tv76BTN.FlatStyle = FlatStyle.Standard;
            // Any exception from parsing or from a back-end call is swallowed. Steps already done
            // stay applied; for example, VFO A may be retuned while the offset and limits keep
            // their earlier values.
            try
            {
                    double tempFrequency = Convert.ToDouble(Properties.Settings.Default.TV76RadioKhz) * 1000;
                    if (satelliteModeActive)
                    {
                        IcomBackEnd.SetBasicVFOAFrequency(Convert.ToString(tempFrequency));
                    }
                    else
                    {
                        IcomBackEnd.SetVFOAFrequency(Convert.ToString(tempFrequency));
                    }
                    // The same offset formula as the other bands, applied to the TV76 settings.
                    transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV76Low) - Convert.ToDouble(Properties.Settings.Default.TV76RadioKhz)) * 1000;
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV76Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV76High) * 1000;
                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV76Rf);
                transverterPower = transverterPower * 0.01 * 256 + 0.5;
                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                    if ((modelOfIcom == "IC-7300") || (modelOfIcom == "IC-9700") || (modelOfIcom == "IC-7100") || (modelOfIcom == "IC-705"))
                    {
                        string tempAnt = Properties.Settings.Default.TV76Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                    else
                    {

                        // This branch runs only for models outside the four listed, as in the
                        // other handlers.
                        if (Properties.Settings.Default.TV76Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        string tempAnt = Properties.Settings.Default.TV76Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }
            }
            catch (Exception)
            {

            }
         }

        }

        /// <summary>
        /// Works like the other handlers for the TV24 settings, but it has no satellite-mode
        /// branch. VFO A is always set through SetVFOAFrequency.
        /// </summary>
        private void tv24BTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV24Enabled)
            { 
            transverterButtonsClear();
            transverterActive = true;
            tv24BTN.ForeColor = selectedButtonColor;
            tv24BTN.FlatStyle = FlatStyle.Standard;
            double tempFrequency = Convert.ToDouble(Properties.Settings.Default.TV24RadioKhz) * 1000;
                // Called whether or not satelliteModeActive is set.
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(tempFrequency));
                // For example, Low 24048000 kHz and RadioKhz 144000 kHz give 23,904,000,000 Hz.
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV24Low) - Convert.ToDouble(Properties.Settings.Default.TV24RadioKhz)) * 1000;
            minTransverter = Convert.ToDouble(Properties.Settings.Default.TV24Low) * 1000;
            maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV24High) * 1000;
            transverterPower = Convert.ToDouble(Properties.Settings.Default.TV24Rf);
            // A value above 100 % scales past 256, because nothing here clamps the result.
            transverterPower = transverterPower * 0.01 * 256 + 0.5;
            IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                if ((modelOfIcom == "IC-7300") || (modelOfIcom == "IC-9700") || (modelOfIcom == "IC-7100") || (modelOfIcom == "IC-705"))
                {
                    string tempAnt = Properties.Settings.Default.TV24Ant;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }
                else
                {
                    // As in the other handlers, the antenna is sent only when the Output flag is
                    // false.
                    if (Properties.Settings.Default.TV24Output)
                {
                        IcomBackEnd.Set_XVTOutput("ON");
                }
                else
                {
                      IcomBackEnd.Set_XVTOutput("OFF");
                      string tempAnt = Properties.Settings.Default.TV24Ant;
                      IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }
            }

            }

         }

        /// <summary>
        /// Works like the TV24 handler, with the TV2mm settings and no satellite-mode branch.
        /// </summary>
        private void tv2mmBTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV2mmEnabled)
            { 
            transverterButtonsClear();
            transverterActive = true;
            tv2mmBTN.ForeColor = selectedButtonColor;
            tv2mmBTN.FlatStyle = FlatStyle.Standard;
            double tempFrequency = Convert.ToDouble(Properties.Settings.Default.TV2mmRadioKhz) * 1000;
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(tempFrequency));
                // The offset is stored in a double. At these ranges, whole-Hz values remain exact,
                // because a double represents integers exactly up to 2^53.
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV2mmLow) - Convert.ToDouble(Properties.Settings.Default.TV2mmRadioKhz)) * 1000;
            minTransverter = Convert.ToDouble(Properties.Settings.Default.TV2mmLow) * 1000;
            maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV2mmHigh) * 1000;
            transverterPower = Convert.ToDouble(Properties.Settings.Default.TV2mmRf);
            // The same percentage to 0 to 256 scaling as the other bands.
            transverterPower = transverterPower * 0.01 * 256 + 0.5;
            IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                if ((modelOfIcom == "IC-7300") || (modelOfIcom == "IC-9700") || (modelOfIcom == "IC-7100") || (modelOfIcom == "IC-705"))
                {
                    string tempAnt = Properties.Settings.Default.TV2mmAnt;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }
                else
                {
                    if (Properties.Settings.Default.TV2mmOutput)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        string tempAnt = Properties.Settings.Default.TV2mmAnt;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }
            }

        }

        /// <summary>
        /// Works like the TV24 handler, with the TV1mm settings and no satellite-mode branch.
        /// </summary>
        private void tv1mmBTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV1mmEnabled)
            {
                transverterButtonsClear();
                transverterActive = true; 
                tv1mmBTN.ForeColor = selectedButtonColor;
                tv1mmBTN.FlatStyle = FlatStyle.Standard;
                double tempFrequency = Convert.ToDouble(Properties.Settings.Default.TV1mmRadioKhz) * 1000;
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(tempFrequency));
                // For example, Low 241000000 kHz and RadioKhz 144000 kHz give 240,856,000,000 Hz.
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV1mmLow) - Convert.ToDouble(Properties.Settings.Default.TV1mmRadioKhz)) * 1000;
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV1mmLow) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV1mmHigh) * 1000;
                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV1mmRf);
                // This band uses the same scaling and rounding as the other bands.
                transverterPower = transverterPower * 0.01 * 256 + 0.5;
                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                if ((modelOfIcom == "IC-7300") || (modelOfIcom == "IC-9700") || (modelOfIcom == "IC-7100") || (modelOfIcom == "IC-705"))
                {
                    string tempAnt = Properties.Settings.Default.TV1mmAnt;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }
                else
                {
                    // Output true only switches the transverter output ON and leaves the antenna
                    // selection unchanged.
                    if (Properties.Settings.Default.TV1mmOutput)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        string tempAnt = Properties.Settings.Default.TV1mmAnt;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Shows the slider position rescaled from 0 to 255 into the range set by
        /// courseTuneMultiplier. The multiplication happens before the integer division, so
        /// precision is lost only once. For example, with a multiplier of 100, a value of 128 gives
        /// 12800 / 255 = 50.
        /// </summary>
        private void rfPowerCS_MouseHover(object sender, EventArgs e)
        {
            int displayValue = rfPowerCS.Value * courseTuneMultiplier / 255;
            ttValue.SetToolTip(rfPowerCS, Convert.ToString(displayValue));
        }

        /// <summary>
        /// Mutes both receivers at once and remembers the AF gain, so unchecking can restore it.
        /// </summary>
        private void muteCB_Click(object sender, EventArgs e)
        {
            if (muteCB.Checked)
            {
                // The gain is saved before the slider is zeroed; reversing these two lines would
                // store 0 and make unmute silent.
                unmutedaudio = afGainCS.Value;
                muteAudio = true;
                IcomBackEnd.Set_VFO_Volume("A",0);
                IcomBackEnd.Set_VFO_Volume("B", 0);
                // Moving the slider to 0 keeps the display consistent with the radio; on unmute,
                // the slider is not moved back in this handler.
                afGainCS.Value = 0;
                Properties.Settings.Default.AudioMute = true;
            }
            else
            {
                // Restores the level saved at mute time. If the box is unchecked without an
                // earlier mute in this session, unmutedaudio keeps whatever value it already had.
                IcomBackEnd.Set_VFO_Volume("A", unmutedaudio);
                IcomBackEnd.Set_VFO_Volume("B", unmutedaudio);
                muteAudio = false;
                // The AudioMute flag is changed in memory only; this handler does not call Save.
                Properties.Settings.Default.AudioMute = false;
            }
        }

        /// <summary>
        /// Launches the program at the AutoStart4Path setting and keeps the returned Process in
        /// test, so the close button can act on it.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {

            test = System.Diagnostics.Process.Start(Properties.Settings.Default.AutoStart4Path);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // This call does nothing if the start button has not run. Close only releases the
            // handle and does not end the process if it ignores the close request.
            test?.CloseMainWindow();
            test?.Close();
        }



        /// <summary>
        /// Spacebar push-to-talk: when the setting is on, pressing space puts the radio into
        /// transmit. Because Windows repeats KeyDown while a key is held, TX may be sent more than
        /// once.
        /// </summary>
        private void Icom7610Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (Properties.Settings.Default.SpaceBarTransmit)
            {
                if ((e.KeyCode == Keys.Space))
                {
                    IcomBackEnd.Set_Transceiver_Status("TX");
                    // Marking the key handled stops the space from also reaching the focused
                    // control, for example pressing a focused button.
                    e.Handled = true;    
                }
            }

            // The S key triggers speech output whether or not the spacebar setting is on. It is
            // not marked handled, so the key still reaches the focused control.
            if (e.KeyCode == Keys.S)
            {
                IcomBackEnd.Set_Speech_Out();
            }
        }

        /// <summary>
        /// Releasing space returns the radio to receive, but only when the setting is on. If the
        /// setting changes while space is held, the matching RX call is skipped.
        /// </summary>
        private void Icom7610Control_KeyUp(object sender, KeyEventArgs e)
        {
            if (Properties.Settings.Default.SpaceBarTransmit)
            {
                if ((e.KeyCode == Keys.Space))
                {
                    IcomBackEnd.Set_Transceiver_Status("RX");
                }
            }
        }

        private void idGauge_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the twenty macro labels from settings onto the buttons. Until this runs, the
        /// buttons show their designer text.
        /// </summary>
        private void initializeMacros()
        {

            K3Macro1BTN.Text = Properties.Settings.Default.Macro1Label;
            K3Macro2BTN.Text = Properties.Settings.Default.Macro2Label;
            K3Macro3BTN.Text = Properties.Settings.Default.Macro3Label;
            K3Macro4BTN.Text = Properties.Settings.Default.Macro4Label;
            K3Macro5BTN.Text = Properties.Settings.Default.Macro5Label;
            K3Macro6BTN.Text = Properties.Settings.Default.Macro6Label;
            K3Macro7BTN.Text = Properties.Settings.Default.Macro7Label;
            K3Macro8BTN.Text = Properties.Settings.Default.Macro8Label;
            K3Macro9BTN.Text = Properties.Settings.Default.Macro9Label;
            K3Macro10BTN.Text = Properties.Settings.Default.Macro10Label;
            K3Macro11BTN.Text = Properties.Settings.Default.Macro11Label;
            K3Macro12BTN.Text = Properties.Settings.Default.Macro12Label;
            K3Macro13BTN.Text = Properties.Settings.Default.Macro13Label;
            K3Macro14BTN.Text = Properties.Settings.Default.Macro14Label;
            K3Macro15BTN.Text = Properties.Settings.Default.Macro15Label;
            K3Macro16BTN.Text = Properties.Settings.Default.Macro16Label;
            K3Macro17BTN.Text = Properties.Settings.Default.Macro17Label;
            K3Macro18BTN.Text = Properties.Settings.Default.Macro18Label;
            K3Macro19BTN.Text = Properties.Settings.Default.Macro19Label;
            K3Macro20BTN.Text = Properties.Settings.Default.Macro20Label;
        }

        /// <summary>
        /// Each macro button uses the same three steps: it shows the selected look, sends its
        /// stored macro text, and then restores the idle look.
        /// </summary>
        private void K3Macro1BTN_Click(object sender, EventArgs e)
        {

            K3Macro1BTN.ForeColor = selectedButtonColor;
            K3Macro1BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro1;
            // sendMacro runs on the UI thread. The idle look is restored as soon as it returns, so
            // the highlight lasts only as long as this call.
            sendMacro(tempString);
            // The idle colour and Popup style are set back, so each button is unselected again
            // when its handler finishes.
            K3Macro1BTN.ForeColor = unselectedButtonColor;
            K3Macro1BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps as macro 1, using the Macro2 setting.
        /// </summary>
        private void K3Macro2BTN_Click(object sender, EventArgs e)
        {
            K3Macro2BTN.ForeColor = selectedButtonColor;
            K3Macro2BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro2;
            sendMacro(tempString);
            K3Macro2BTN.ForeColor = unselectedButtonColor;
            K3Macro2BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro3 setting; the button's label comes from Macro3Label, set in
        /// initializeMacros.
        /// </summary>
        private void K3Macro3BTN_Click(object sender, EventArgs e)
        {
            K3Macro3BTN.ForeColor = selectedButtonColor;
            K3Macro3BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro3;
            sendMacro(tempString);
            K3Macro3BTN.ForeColor = unselectedButtonColor;
            K3Macro3BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro4 setting.
        /// </summary>
        private void K3Macro4BTN_Click(object sender, EventArgs e)
        {
            K3Macro4BTN.ForeColor = selectedButtonColor;
            K3Macro4BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro4;
            sendMacro(tempString);
            K3Macro4BTN.ForeColor = unselectedButtonColor;
            K3Macro4BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro5 setting.
        /// </summary>
        private void K3Macro5BTN_Click(object sender, EventArgs e)
        {
            K3Macro5BTN.ForeColor = selectedButtonColor;
            K3Macro5BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro5;
            sendMacro(tempString);
            K3Macro5BTN.ForeColor = unselectedButtonColor;
            K3Macro5BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro6 setting.
        /// </summary>
        private void K3Macro6BTN_Click(object sender, EventArgs e)
        {
            K3Macro6BTN.ForeColor = selectedButtonColor;
            K3Macro6BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro6;
            sendMacro(tempString);
            K3Macro6BTN.ForeColor = unselectedButtonColor;
            K3Macro6BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro7 setting.
        /// </summary>
        private void K3Macro7BTN_Click(object sender, EventArgs e)
        {
            K3Macro7BTN.ForeColor = selectedButtonColor;
            K3Macro7BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro7;
            sendMacro(tempString);
            K3Macro7BTN.ForeColor = unselectedButtonColor;
            K3Macro7BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro8 setting.
        /// </summary>
        private void K3Macro8BTN_Click(object sender, EventArgs e)
        {
            K3Macro8BTN.ForeColor = selectedButtonColor;
            K3Macro8BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro8;
            sendMacro(tempString);
            K3Macro8BTN.ForeColor = unselectedButtonColor;
            K3Macro8BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro9 setting.
        /// </summary>
        private void K3Macro9BTN_Click(object sender, EventArgs e)
        {
            K3Macro9BTN.ForeColor = selectedButtonColor;
            K3Macro9BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro9;
            sendMacro(tempString);
            K3Macro9BTN.ForeColor = unselectedButtonColor;
            K3Macro9BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro10 setting.
        /// </summary>
        private void K3Macro10BTN_Click(object sender, EventArgs e)
        {
            K3Macro10BTN.ForeColor = selectedButtonColor;
            K3Macro10BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro10;
            sendMacro(tempString);
            K3Macro10BTN.ForeColor = unselectedButtonColor;
            K3Macro10BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro11 setting.
        /// </summary>
        private void K3Macro11BTN_Click(object sender, EventArgs e)
        {
            K3Macro11BTN.ForeColor = selectedButtonColor;
            K3Macro11BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro11;
            sendMacro(tempString);
            K3Macro11BTN.ForeColor = unselectedButtonColor;
            K3Macro11BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro12 setting.
        /// </summary>
        private void K3Macro12BTN_Click(object sender, EventArgs e)
        {
            K3Macro12BTN.ForeColor = selectedButtonColor;
            K3Macro12BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro12;
            sendMacro(tempString);
            K3Macro12BTN.ForeColor = unselectedButtonColor;
            K3Macro12BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro13 setting.
        /// </summary>
        private void K3Macro13BTN_Click(object sender, EventArgs e)
        {
            K3Macro13BTN.ForeColor = selectedButtonColor;
            K3Macro13BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro13;
            sendMacro(tempString);
            K3Macro13BTN.ForeColor = unselectedButtonColor;
            K3Macro13BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro14 setting.
        /// </summary>
        private void K3Macro14BTN_Click(object sender, EventArgs e)
        {
            K3Macro14BTN.ForeColor = selectedButtonColor;
            K3Macro14BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro14;
            sendMacro(tempString);
            K3Macro14BTN.ForeColor = unselectedButtonColor;
            K3Macro14BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro15 setting.
        /// </summary>
        private void K3Macro15BTN_Click(object sender, EventArgs e)
        {
            K3Macro15BTN.ForeColor = selectedButtonColor;
            K3Macro15BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro15;
            sendMacro(tempString);
            K3Macro15BTN.ForeColor = unselectedButtonColor;
            K3Macro15BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro16 setting.
        /// </summary>
        private void K3Macro16BTN_Click(object sender, EventArgs e)
        {
            K3Macro16BTN.ForeColor = selectedButtonColor;
            K3Macro16BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro16;
            sendMacro(tempString);
            K3Macro16BTN.ForeColor = unselectedButtonColor;
            K3Macro16BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro17 setting.
        /// </summary>
        private void K3Macro17BTN_Click(object sender, EventArgs e)
        {
            K3Macro17BTN.ForeColor = selectedButtonColor;
            K3Macro17BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro17;
            sendMacro(tempString);
            K3Macro17BTN.ForeColor = unselectedButtonColor;
            K3Macro17BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro18 setting.
        /// </summary>
        private void K3Macro18BTN_Click(object sender, EventArgs e)
        {
            K3Macro18BTN.ForeColor = selectedButtonColor;
            K3Macro18BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro18;
            sendMacro(tempString);
            K3Macro18BTN.ForeColor = unselectedButtonColor;
            K3Macro18BTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same steps, using the Macro19 setting; whatever text is stored there is passed to
        /// sendMacro unchanged.
        /// </summary>
        private void K3Macro19BTN_Click(object sender, EventArgs e)
        {
            K3Macro19BTN.ForeColor = selectedButtonColor;
            K3Macro19BTN.FlatStyle = FlatStyle.Standard;
            string tempString = Properties.Settings.Default.Macro19;
            sendMacro(tempString);
            K3Macro19BTN.ForeColor = unselectedButtonColor;
            K3Macro19BTN.FlatStyle = FlatStyle.Popup;
        }
    }
}
