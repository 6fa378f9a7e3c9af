/*
 * Copies the values of this form's controls into Properties.Settings.Default and then writes that
 * store to disk with a single Save call at the very end. The one method, saveSettings, works top
 * to bottom through serial port choices, macro texts, launch paths, UDP stream fields, channel
 * presets, per-band TV values, the transmit timeout and per-band power limits. A few steps do more
 * than copy. A one-shot MainPortDisconnect flag decides whether the auxiliary port block runs, the
 * stored IcomModel decides which band flags are forced off, and the timeout choice is also pushed
 * straight to IcomBackEnd. The owning window must be a Form1, because the CW Skimmer choice is
 * written into that form as well as into the settings.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;

namespace WelveTor
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Reads the form's controls into Properties.Settings.Default and persists the result. It
        /// takes no arguments and returns nothing, so callers only decide when it runs. Assignments
        /// to the in-memory store are visible at once to any code reading
        /// Properties.Settings.Default, but nothing reaches disk until the Save call at the end.
        /// Several fields keep their earlier stored value when the matching control has no
        /// selection, so a save does not blank them.
        /// </summary>
        public void saveSettings()
        {
            // A null selection leaves the stored ComPort as it was, so saving with no port picked
            // keeps the previous choice.
            if (comportCB.SelectedItem != null) Properties.Settings.Default.ComPort = comportCB.SelectedItem.ToString();
            // BaudRate is written from the selected item's text on every save.
            Properties.Settings.Default.BaudRate = baudrateCB.SelectedItem.ToString();
            // MainPortDisconnect acts as a one-shot flag. While it is false the auxiliary ports
            // are saved. When it is true, the whole auxiliary block is skipped for this save and
            // the flag is cleared, so the next save writes the auxiliary ports again.
            if (Properties.Settings.Default.MainPortDisconnect == false)
            {
                // An auxiliary port name is kept only when a port is picked and AuxCatSerialPorts
                // reports that port as connected; otherwise null is stored, which clears any
                // earlier port. For example, with a port picked but auxPort1Connected false, null
                // is stored.
                if (cbAuxComPort.SelectedItem != null && (AuxCatSerialPorts.auxPort1Connected == true))
                    Properties.Settings.Default.AUXComPort = cbAuxComPort.SelectedItem.ToString();
                else
                    Properties.Settings.Default.AUXComPort = null;

                // Unlike the port, the baud rate falls back to the stored value when nothing is
                // selected, so an aux channel can lose its port but keep its rate.
                // Convert.ToString turns either the selected object or the old value into the
                // string the setting holds.
                Properties.Settings.Default.AUXBaudRate = Convert.ToString(cbAuxBaudRate.SelectedItem ?? Properties.Settings.Default.AUXBaudRate);

                // Ports 2 to 6 repeat the same rule, each checked against its own
                // auxPortNConnected flag, so one disconnected port does not affect the others.
                if (cbAuxComPort2.SelectedItem != null && (AuxCatSerialPorts.auxPort2Connected == true))
                    Properties.Settings.Default.AUXComPort2 = cbAuxComPort2.SelectedItem.ToString();
                else
                    Properties.Settings.Default.AUXComPort2 = null;
                Properties.Settings.Default.AUXBaudRate2 = Convert.ToString(cbAuxBaudRate2.SelectedItem ?? Properties.Settings.Default.AUXBaudRate2);

                if (cbAuxComPort3.SelectedItem != null && (AuxCatSerialPorts.auxPort3Connected == true))
                    Properties.Settings.Default.AUXComPort3 = cbAuxComPort3.SelectedItem.ToString();
                else
                    Properties.Settings.Default.AUXComPort3 = null;
                Properties.Settings.Default.AUXBaudRate3 = Convert.ToString(cbAuxBaudRate3.SelectedItem ?? Properties.Settings.Default.AUXBaudRate3);

                if (cbAuxComPort4.SelectedItem != null && (AuxCatSerialPorts.auxPort4Connected == true))
                    Properties.Settings.Default.AUXComPort4 = cbAuxComPort4.SelectedItem.ToString();
                else
                    Properties.Settings.Default.AUXComPort4 = null;
                Properties.Settings.Default.AUXBaudRate4 = Convert.ToString(cbAuxBaudRate4.SelectedItem ?? Properties.Settings.Default.AUXBaudRate4);

                if (cbAuxComPort5.SelectedItem != null && (AuxCatSerialPorts.auxPort5Connected == true))
                    Properties.Settings.Default.AUXComPort5 = cbAuxComPort5.SelectedItem.ToString();
                else
                    Properties.Settings.Default.AUXComPort5 = null;
                Properties.Settings.Default.AUXBaudRate5 = Convert.ToString(cbAuxBaudRate5.SelectedItem ?? Properties.Settings.Default.AUXBaudRate5);

                if (cbAuxComPort6.SelectedItem != null && (AuxCatSerialPorts.auxPort6Connected == true))
                    Properties.Settings.Default.AUXComPort6 = cbAuxComPort6.SelectedItem.ToString();
                else
                    Properties.Settings.Default.AUXComPort6 = null;
                Properties.Settings.Default.AUXBaudRate6 = Convert.ToString(cbAuxBaudRate6.SelectedItem ?? Properties.Settings.Default.AUXBaudRate6);
            }
            else
                Properties.Settings.Default.MainPortDisconnect = false;
            // Label and macro texts are copied exactly as shown, including empty strings; no
            // trimming or validation happens here.
            Properties.Settings.Default.Scope1LBL = scope1LBL.Text;
            Properties.Settings.Default.Scope2LBL = scope2LBL.Text;
            Properties.Settings.Default.Scope3LBL = scope3LBL.Text;
            Properties.Settings.Default.Scope4LBL = scope4LBL.Text;
            Properties.Settings.Default.Scope5LBL = scope5LBL.Text;
            Properties.Settings.Default.Scope6LBL = scope6LBL.Text;
            Properties.Settings.Default.Scope7LBL = scope7LBL.Text;
            Properties.Settings.Default.Scope8LBL = scope8LBL.Text;
            Properties.Settings.Default.Scope9LBL = scope9LBL.Text;
            Properties.Settings.Default.Scope10LBL = scope10LBL.Text;
            Properties.Settings.Default.Scope1Macro = scope1Macro.Text;
            Properties.Settings.Default.Scope2Macro = scope2Macro.Text;
            Properties.Settings.Default.Scope3Macro = scope3Macro.Text;
            Properties.Settings.Default.Scope4Macro = scope4Macro.Text;
            Properties.Settings.Default.Scope5Macro = scope5Macro.Text;
            Properties.Settings.Default.Scope6Macro = scope6Macro.Text;
            Properties.Settings.Default.Scope7Macro = scope7Macro.Text;
            Properties.Settings.Default.Scope8Macro = scope8Macro.Text;
            Properties.Settings.Default.Scope9Macro = scope9Macro.Text;
            Properties.Settings.Default.Scope10Macro = scope10Macro.Text;
            // The eight function-key macros follow the same verbatim copy.
            Properties.Settings.Default.F1Macro = f1Macro.Text;
            Properties.Settings.Default.F2Macro = f2Macro.Text;
            Properties.Settings.Default.F3Macro = f3Macro.Text;
            Properties.Settings.Default.F4Macro = f4Macro.Text;
            Properties.Settings.Default.F5Macro = f5Macro.Text;
            Properties.Settings.Default.F6Macro = f6Macro.Text;
            Properties.Settings.Default.F7Macro = f7Macro.Text;
            Properties.Settings.Default.F8Macro = f8Macro.Text;

            // The checkbox is written to two places: the stored CWSkimmer flag and the
            // cwSkimmerInstalled field on the owning Form1, so the main window sees the change
            // without reloading settings. The cast requires Owner to be a Form1. Any other owner
            // type throws InvalidCastException, and a null owner throws NullReferenceException, in
            // both cases before Save runs.
            if (skimmerCB.Checked)
            {
                Properties.Settings.Default.CWSkimmer = true;
                ((Form1)Owner).cwSkimmerInstalled = true;
            }
            else
            {
                Properties.Settings.Default.CWSkimmer = false;
                ((Form1)Owner).cwSkimmerInstalled = false;
            }

            // Paths and the server address are stored as raw text; nothing here checks that a file
            // exists or that the address parses.
            Properties.Settings.Default.HRDLogBookPath = tbHRDLogBookPath.Text;
            Properties.Settings.Default.HRDDM780Path = tbDM780Path.Text;
            Properties.Settings.Default.HRDServerIP = tbHRDServerIPAddress.Text;
            // If the port text is not a number, or the box is empty, the stored port keeps its
            // previous value and the rest of the settings are still saved.
            int hrdServerPort;
            if (int.TryParse(tbHRDServerPort.Text, out hrdServerPort)) Properties.Settings.Default.HRDServerPort = hrdServerPort;

            // MiniInterface takes the checkbox state directly.
            Properties.Settings.Default.MiniInterface = minCB.Checked;

            // Only the paths for launch slots 3 to 6 come from text boxes here, while the enabled
            // and close-on-exit flags below cover all six slots.
            Properties.Settings.Default.AutoStart3Path = autoLaunch3TB.Text;
            Properties.Settings.Default.AutoStart4Path = autoLaunch4TB.Text;
            Properties.Settings.Default.AutoStart5Path = autoLaunch5TB.Text;
            Properties.Settings.Default.AutoStart6Path = autoLaunch6TB.Text;

            // Each AutoStartNChecked flag mirrors its checkbox, whether or not a path is set for
            // that slot.
            Properties.Settings.Default.AutoStart1Checked = autoLaunch1CB.Checked;
            Properties.Settings.Default.AutoStart2Checked = autoLaunch2CB.Checked;
            Properties.Settings.Default.AutoStart3Checked = autoLaunch3CB.Checked;
            Properties.Settings.Default.AutoStart4Checked = autoLaunch4CB.Checked;
            Properties.Settings.Default.AutoStart5Checked = autoLaunch5CB.Checked;
            Properties.Settings.Default.AutoStart6Checked = autoLaunch6CB.Checked;

            // Close-on-exit flags are stored per slot in the same 1 to 6 order.
            Properties.Settings.Default.Launch1CloseOnExit = autoLaunch1Exit.Checked;
            Properties.Settings.Default.Launch2CloseOnExit = autoLaunch2Exit.Checked;
            Properties.Settings.Default.Launch3CloseOnExit = autoLaunch3Exit.Checked;
            Properties.Settings.Default.Launch4CloseOnExit = autoLaunch4Exit.Checked;
            Properties.Settings.Default.Launch5CloseOnExit = autoLaunch5Exit.Checked;
            Properties.Settings.Default.Launch6CloseOnExit = autoLaunch6Exit.Checked;

            Properties.Settings.Default.AutoUpdateCheck = checkForUpdatesCB.Checked;
            // The three stream names and the IP address are kept as free text.
            Properties.Settings.Default.UDP_StreamName = udpStreamNameTB.Text;
            Properties.Settings.Default.UDP_StreamName2 = udpStreamName2TB.Text;
            Properties.Settings.Default.UDP_StreamName3 = udpStreamName3TB.Text;
            Properties.Settings.Default.UDP_IPAddress = udpIpaddressTB.Text;
            // Data points and frame rate are read from the combo boxes' Text rather than
            // SelectedItem, so a typed value is saved as well as a listed one, and the setting
            // stays a string.
            Properties.Settings.Default.UDP_DataPoints = udpDataPointsCB.Text;
            Properties.Settings.Default.UDP_FrameRate = udpFrameRateCB.Text;

            // The aux tags come from the labels' current Text, so whatever the labels show at save
            // time becomes the stored tag.
            Properties.Settings.Default.AuxCat1Tag = auxcat1LBL.Text;
            Properties.Settings.Default.AuxCat2Tag = auxcat2LBL.Text;
            Properties.Settings.Default.AuxCat3Tag = auxcat3LBL.Text;
            Properties.Settings.Default.AuxCat4Tag = auxcat4LBL.Text;
            Properties.Settings.Default.AuxCat5Tag = auxcat5LBL.Text;
            Properties.Settings.Default.AuxCat6Tag = auxcat6LBL.Text;

            // One flag per RX antenna checkbox, 1 to 4.
            Properties.Settings.Default.AlwaysUseRxAnt1 = ant1RXCB.Checked;
            Properties.Settings.Default.AlwaysUseRxAnt2 = ant2RXCB.Checked;
            Properties.Settings.Default.AlwaysUseRxAnt3 = ant3RXCB.Checked;
            Properties.Settings.Default.AlwaysUseRxAnt4 = ant4RXCB.Checked;

            // Channel texts are stored as typed, with no parsing here.
            Properties.Settings.Default.Channel1 = channel1TB.Text;
            Properties.Settings.Default.Channel2 = channel2TB.Text;
            Properties.Settings.Default.Channel3 = channel3TB.Text;
            Properties.Settings.Default.Channel4 = channel4TB.Text;
            Properties.Settings.Default.Channel5 = channel5TB.Text;
            Properties.Settings.Default.Channel6 = channel6TB.Text;
            Properties.Settings.Default.Channel7 = channel7TB.Text;
            Properties.Settings.Default.Channel8 = channel8TB.Text;
            Properties.Settings.Default.Channel9 = channel9TB.Text;
            Properties.Settings.Default.Channel10 = channel10TB.Text;

            // The first checked option in order 1 to 10 sets Default60MChannel; for example, with
            // sixtyDefault4 checked the stored value is 4. If none is checked the chain does
            // nothing and the earlier stored channel stays.
            if (sixtyDefault1.Checked) Properties.Settings.Default.Default60MChannel = 1;
            else if (sixtyDefault2.Checked) Properties.Settings.Default.Default60MChannel = 2;
            else if (sixtyDefault3.Checked) Properties.Settings.Default.Default60MChannel = 3;
            else if (sixtyDefault4.Checked) Properties.Settings.Default.Default60MChannel = 4;
            else if (sixtyDefault5.Checked) Properties.Settings.Default.Default60MChannel = 5;
            else if (sixtyDefault6.Checked) Properties.Settings.Default.Default60MChannel = 6;
            else if (sixtyDefault7.Checked) Properties.Settings.Default.Default60MChannel = 7;
            else if (sixtyDefault8.Checked) Properties.Settings.Default.Default60MChannel = 8;
            else if (sixtyDefault9.Checked) Properties.Settings.Default.Default60MChannel = 9;
            else if (sixtyDefault10.Checked) Properties.Settings.Default.Default60MChannel = 10;

            // The custom address is saved as text, not as a number.
            Properties.Settings.Default.IcomCustomAddress = civCustomTB.Text;
            // AutoShutDown ends up equal to shutDownCB.Checked, since the two branches cover both
            // cases.
            if (shutDownCB.Checked) Properties.Settings.Default.AutoShutDown = true;
            else Properties.Settings.Default.AutoShutDown = false;

            // The radio model comes from the stored settings, not from a control on this form, so
            // both model checks below use the value as it stood before this save.
            string IcomRadio = Properties.Settings.Default.IcomModel;

            // For any model other than IC-7610, a checked iq7610RB turns K3Scope into "None", so
            // that choice is not kept for another radio. With IC-7610, or with the button
            // unchecked, K3Scope is left unchanged here.
            if (IcomRadio != "IC-7610")
            {
                if (iq7610RB.Checked)
                    Properties.Settings.Default.K3Scope = "None";
            }

            // Memory-mode restore, single-click spectrum and clock sync are plain checkbox copies.
            Properties.Settings.Default.RestoreMemoryMode = restoreMemoryModeCB.Checked;
            Properties.Settings.Default.SingleClickInIcomSpectrum = singleClickCB.Checked;

            Properties.Settings.Default.SetClockOnStart = clockSyncCB.Checked;

            // For IC-9700, the first five bands (2200, 630, 6, 4 and 2) are forced off in both
            // Enabled and Output whatever their checkboxes show, and the remaining eleven bands
            // come from their checkboxes. Any other model stores all sixteen bands straight from
            // the checkboxes.
            if (IcomRadio == "IC-9700")
            {
                Properties.Settings.Default.TV2200Enabled = false;
                Properties.Settings.Default.TV630Enabled = false;
                Properties.Settings.Default.TV6Enabled = false;
                Properties.Settings.Default.TV4Enabled = false;
                Properties.Settings.Default.TV2Enabled = false;
                // From tv70CB onward the flags are read the same way in both branches; only the
                // first five bands depend on the model.
                Properties.Settings.Default.TV70Enabled = tv70CB.Checked;
                Properties.Settings.Default.TV23Enabled = tv23CB.Checked;
                Properties.Settings.Default.TV13Enabled = tv13CB.Checked;
                Properties.Settings.Default.TV9Enabled = tv9CB.Checked;
                Properties.Settings.Default.TV6cmEnabled = tv6cmCB.Checked;
                Properties.Settings.Default.TV3Enabled = tv3CB.Checked;
                Properties.Settings.Default.TV24Enabled = tv24CB.Checked;
                Properties.Settings.Default.TV47Enabled = tv47CB.Checked;
                Properties.Settings.Default.TV76Enabled = tv76CB.Checked;
                Properties.Settings.Default.TV2mmEnabled = tv2mmCB.Checked;
                Properties.Settings.Default.TV1mmEnabled = tv1mmCB.Checked;

                // Output flags get the same split, so for IC-9700 a forced-off band is neither
                // enabled nor output.
                Properties.Settings.Default.TV2200Output = false;
                Properties.Settings.Default.TV630Output = false;
                Properties.Settings.Default.TV6Output = false;
                Properties.Settings.Default.TV4Output = false;
                Properties.Settings.Default.TV2Output = false;
                Properties.Settings.Default.TV70Output = tv70OutCB.Checked;
                Properties.Settings.Default.TV23Output = tv23OutCB.Checked;
                Properties.Settings.Default.TV13Output = tv13OutCB.Checked;
                Properties.Settings.Default.TV9Output = tv9OutCB.Checked;
                Properties.Settings.Default.TV6cmOutput = tv6cmOutCB.Checked;
                Properties.Settings.Default.TV3Output = tv3OutCB.Checked;
                Properties.Settings.Default.TV24Output = tv24OutCB.Checked;
                Properties.Settings.Default.TV47Output = tv47OutCB.Checked;
                Properties.Settings.Default.TV76Output = tv76OutCB.Checked;
                Properties.Settings.Default.TV2mmOutput = tv2mmOutCB.Checked;
                Properties.Settings.Default.TV1mmOutput = tv1mmOutCB.Checked;
            }
            else
            {
                // Outside IC-9700 every Enabled flag mirrors its checkbox.
                Properties.Settings.Default.TV2200Enabled = tv2200CB.Checked;
                Properties.Settings.Default.TV630Enabled = tv630CB.Checked;
                Properties.Settings.Default.TV6Enabled = tv6CB.Checked;
                Properties.Settings.Default.TV4Enabled = tv4CB.Checked;
                Properties.Settings.Default.TV2Enabled = tv2CB.Checked;
                Properties.Settings.Default.TV70Enabled = tv70CB.Checked;
                Properties.Settings.Default.TV23Enabled = tv23CB.Checked;
                Properties.Settings.Default.TV13Enabled = tv13CB.Checked;
                Properties.Settings.Default.TV9Enabled = tv9CB.Checked;
                Properties.Settings.Default.TV6cmEnabled = tv6cmCB.Checked;
                Properties.Settings.Default.TV3Enabled = tv3CB.Checked;
                Properties.Settings.Default.TV24Enabled = tv24CB.Checked;
                Properties.Settings.Default.TV47Enabled = tv47CB.Checked;
                Properties.Settings.Default.TV76Enabled = tv76CB.Checked;
                Properties.Settings.Default.TV2mmEnabled = tv2mmCB.Checked;
                Properties.Settings.Default.TV1mmEnabled = tv1mmCB.Checked;

                // Every Output flag likewise mirrors its own checkbox, separately from the Enabled
                // flag for the same band.
                Properties.Settings.Default.TV2200Output = tv2200OutCB.Checked;
                Properties.Settings.Default.TV630Output = tv630OutCB.Checked;
                Properties.Settings.Default.TV6Output = tv6OutCB.Checked;
                Properties.Settings.Default.TV4Output = tv4OutCB.Checked;
                Properties.Settings.Default.TV2Output = tv2OutCB.Checked;
                Properties.Settings.Default.TV70Output = tv70OutCB.Checked;
                Properties.Settings.Default.TV23Output = tv23OutCB.Checked;
                Properties.Settings.Default.TV13Output = tv13OutCB.Checked;
                Properties.Settings.Default.TV9Output = tv9OutCB.Checked;
                Properties.Settings.Default.TV6cmOutput = tv6cmOutCB.Checked;
                Properties.Settings.Default.TV3Output = tv3OutCB.Checked;
                Properties.Settings.Default.TV24Output = tv24OutCB.Checked;
                Properties.Settings.Default.TV47Output = tv47OutCB.Checked;
                Properties.Settings.Default.TV76Output = tv76OutCB.Checked;
                Properties.Settings.Default.TV2mmOutput = tv2mmOutCB.Checked;
                Properties.Settings.Default.TV1mmOutput = tv1mmOutCB.Checked;
            }

            // The five numeric values of each band are stored as strings via Convert.ToString, so
            // readers must parse them back. They are written for all sixteen bands whatever the
            // model, so values for bands forced off above are still kept.
            Properties.Settings.Default.TV2200RadioKhz = Convert.ToString(tv2200RadioKhz.Value);
            Properties.Settings.Default.TV2200Ant = Convert.ToString(tv2200Ant.Value);
            Properties.Settings.Default.TV2200Rf = Convert.ToString(tv2200Rf.Value);
            Properties.Settings.Default.TV2200Low = Convert.ToString(tv2200Low.Value);
            Properties.Settings.Default.TV2200High = Convert.ToString(tv2200High.Value);

            Properties.Settings.Default.TV630RadioKhz = Convert.ToString(tv630RadioKhz.Value);
            Properties.Settings.Default.TV630Ant = Convert.ToString(tv630Ant.Value);
            Properties.Settings.Default.TV630Rf = Convert.ToString(tv630Rf.Value);
            Properties.Settings.Default.TV630Low = Convert.ToString(tv630Low.Value);
            Properties.Settings.Default.TV630High = Convert.ToString(tv630High.Value);

            Properties.Settings.Default.TV6RadioKhz = Convert.ToString(tv6RadioKhz.Value);
            Properties.Settings.Default.TV6Ant = Convert.ToString(tv6Ant.Value);
            Properties.Settings.Default.TV6Rf = Convert.ToString(tv6Rf.Value);
            Properties.Settings.Default.TV6Low = Convert.ToString(tv6Low.Value);
            Properties.Settings.Default.TV6High = Convert.ToString(tv6High.Value);

            Properties.Settings.Default.TV4RadioKhz = Convert.ToString(tv4RadioKhz.Value);
            Properties.Settings.Default.TV4Ant = Convert.ToString(tv4Ant.Value);
            Properties.Settings.Default.TV4Rf = Convert.ToString(tv4Rf.Value);
            Properties.Settings.Default.TV4Low = Convert.ToString(tv4Low.Value);
            Properties.Settings.Default.TV4High = Convert.ToString(tv4High.Value);

            Properties.Settings.Default.TV2RadioKhz = Convert.ToString(tv2RadioKhz.Value);
            Properties.Settings.Default.TV2Ant = Convert.ToString(tv2Ant.Value);
            Properties.Settings.Default.TV2Rf = Convert.ToString(tv2Rf.Value);
            Properties.Settings.Default.TV2Low = Convert.ToString(tv2Low.Value);
            Properties.Settings.Default.TV2High = Convert.ToString(tv2High.Value);

            Properties.Settings.Default.TV70RadioKhz = Convert.ToString(tv70RadioKhz.Value);
            Properties.Settings.Default.TV70Ant = Convert.ToString(tv70Ant.Value);
            Properties.Settings.Default.TV70Rf = Convert.ToString(tv70Rf.Value);
            Properties.Settings.Default.TV70Low = Convert.ToString(tv70Low.Value);
            Properties.Settings.Default.TV70High = Convert.ToString(tv70High.Value);

            Properties.Settings.Default.TV23RadioKhz = Convert.ToString(tv23RadioKhz.Value);
            Properties.Settings.Default.TV23Ant = Convert.ToString(tv23Ant.Value);
            Properties.Settings.Default.TV23Rf = Convert.ToString(tv23Rf.Value);
            Properties.Settings.Default.TV23Low = Convert.ToString(tv23Low.Value);
            Properties.Settings.Default.TV23High = Convert.ToString(tv23High.Value);

            Properties.Settings.Default.TV13RadioKhz = Convert.ToString(tv13RadioKhz.Value);
            Properties.Settings.Default.TV13Ant = Convert.ToString(tv13Ant.Value);
            Properties.Settings.Default.TV13Rf = Convert.ToString(tv13Rf.Value);
            Properties.Settings.Default.TV13Low = Convert.ToString(tv13Low.Value);
            Properties.Settings.Default.TV13High = Convert.ToString(tv13High.Value);

            Properties.Settings.Default.TV9RadioKhz = Convert.ToString(tv9RadioKhz.Value);
            Properties.Settings.Default.TV9Ant = Convert.ToString(tv9Ant.Value);
            Properties.Settings.Default.TV9Rf = Convert.ToString(tv9Rf.Value);
            Properties.Settings.Default.TV9Low = Convert.ToString(tv9Low.Value);
            Properties.Settings.Default.TV9High = Convert.ToString(tv9High.Value);

            Properties.Settings.Default.TV6cmRadioKhz = Convert.ToString(tv6cmRadioKhz.Value);
            Properties.Settings.Default.TV6cmAnt = Convert.ToString(tv6cmAnt.Value);
            Properties.Settings.Default.TV6cmRf = Convert.ToString(tv6cmRf.Value);
            Properties.Settings.Default.TV6cmLow = Convert.ToString(tv6cmLow.Value);
            Properties.Settings.Default.TV6cmHigh = Convert.ToString(tv6cmHigh.Value);

            Properties.Settings.Default.TV3RadioKhz = Convert.ToString(tv3RadioKhz.Value);
            Properties.Settings.Default.TV3Ant = Convert.ToString(tv3Ant.Value);
            Properties.Settings.Default.TV3Rf = Convert.ToString(tv3Rf.Value);
            Properties.Settings.Default.TV3Low = Convert.ToString(tv3Low.Value);
            Properties.Settings.Default.TV3High = Convert.ToString(tv3High.Value);

            Properties.Settings.Default.TV47RadioKhz = Convert.ToString(tv47RadioKhz.Value);
            Properties.Settings.Default.TV47Ant = Convert.ToString(tv47Ant.Value);
            Properties.Settings.Default.TV47Rf = Convert.ToString(tv47Rf.Value);
            Properties.Settings.Default.TV47Low = Convert.ToString(tv47Low.Value);
            Properties.Settings.Default.TV47High = Convert.ToString(tv47High.Value);

            Properties.Settings.Default.TV76RadioKhz = Convert.ToString(tv76RadioKhz.Value);
            Properties.Settings.Default.TV76Ant = Convert.ToString(tv76Ant.Value);
            Properties.Settings.Default.TV76Rf = Convert.ToString(tv76Rf.Value);
            Properties.Settings.Default.TV76Low = Convert.ToString(tv76Low.Value);
            Properties.Settings.Default.TV76High = Convert.ToString(tv76High.Value);

            // TV24 comes after TV47 and TV76 here; each assignment is independent, so the order
            // has no effect.
            Properties.Settings.Default.TV24RadioKhz = Convert.ToString(tv24RadioKhz.Value);
            Properties.Settings.Default.TV24Ant = Convert.ToString(tv24Ant.Value);
            Properties.Settings.Default.TV24Rf = Convert.ToString(tv24Rf.Value);
            Properties.Settings.Default.TV24Low = Convert.ToString(tv24Low.Value);
            Properties.Settings.Default.TV24High = Convert.ToString(tv24High.Value);

            Properties.Settings.Default.TV2mmRadioKhz = Convert.ToString(tv2mmRadioKhz.Value);
            Properties.Settings.Default.TV2mmAnt = Convert.ToString(tv2mmAnt.Value);
            Properties.Settings.Default.TV2mmRf = Convert.ToString(tv2mmRf.Value);
            Properties.Settings.Default.TV2mmLow = Convert.ToString(tv2mmLow.Value);
            Properties.Settings.Default.TV2mmHigh = Convert.ToString(tv2mmHigh.Value);

            Properties.Settings.Default.TV1mmRadioKhz = Convert.ToString(tv1mmRadioKhz.Value);
            Properties.Settings.Default.TV1mmAnt = Convert.ToString(tv1mmAnt.Value);
            Properties.Settings.Default.TV1mmRf = Convert.ToString(tv1mmRf.Value);
            Properties.Settings.Default.TV1mmLow = Convert.ToString(tv1mmLow.Value);
            Properties.Settings.Default.TV1mmHigh = Convert.ToString(tv1mmHigh.Value);

            // The first checked timeout button, in order off, 3, 5, 10, 20 and 30, both stores its
            // value and calls IcomBackEnd.TurnOnTransmitTimer with it, so the new timeout applies
            // at once, before Save. Off stores and passes 0. If no button is checked, neither the
            // setting nor the timer changes.
            if (timeoutOffRB.Checked) { Properties.Settings.Default.TransmitTimeOut = 0; IcomBackEnd.TurnOnTransmitTimer(0); }
            else if (timeout3RB.Checked) { Properties.Settings.Default.TransmitTimeOut = 3; IcomBackEnd.TurnOnTransmitTimer(3); }
            else if (timeout5RB.Checked) { Properties.Settings.Default.TransmitTimeOut = 5; IcomBackEnd.TurnOnTransmitTimer(5); }
            else if (timeout10RB.Checked) { Properties.Settings.Default.TransmitTimeOut = 10; IcomBackEnd.TurnOnTransmitTimer(10); }
            else if (timeout20RB.Checked) { Properties.Settings.Default.TransmitTimeOut = 20; IcomBackEnd.TurnOnTransmitTimer(20); }
            else if (timeout30RB.Checked) { Properties.Settings.Default.TransmitTimeOut = 30; IcomBackEnd.TurnOnTransmitTimer(30); }

            // Each band's limit is converted to int. For a fractional decimal value such as 12.5,
            // Convert.ToInt32 rounds half to even and stores 12.
            Properties.Settings.Default.PowerLimit160 = Convert.ToInt32(pwr160LimitNUP.Value);
            Properties.Settings.Default.PowerLimit80 = Convert.ToInt32(pwr80LimitNUP.Value);
            Properties.Settings.Default.PowerLimit60 = Convert.ToInt32(pwr60LimitNUP.Value);
            Properties.Settings.Default.PowerLimit40 = Convert.ToInt32(pwr40LimitNUP.Value);
            Properties.Settings.Default.PowerLimit30 = Convert.ToInt32(pwr30LimitNUP.Value);
            Properties.Settings.Default.PowerLimit20 = Convert.ToInt32(pwr20LimitNUP.Value);
            Properties.Settings.Default.PowerLimit17 = Convert.ToInt32(pwr17LimitNUP.Value);
            Properties.Settings.Default.PowerLimit15 = Convert.ToInt32(pwr15LimitNUP.Value);
            Properties.Settings.Default.PowerLimit12 = Convert.ToInt32(pwr12LimitNUP.Value);
            Properties.Settings.Default.PowerLimit10 = Convert.ToInt32(pwr10LimitNUP.Value);
            Properties.Settings.Default.PowerLimit6 = Convert.ToInt32(pwr6LimitNUP.Value);
            Properties.Settings.Default.PowerLimit4 = Convert.ToInt32(pwr4LimitNUP.Value);
            // PowerLimitsChanged is set on every save, whether or not any limit moved, so any code
            // that reads it treats each save as a change.
            Properties.Settings.Default.PowerLimitsChanged = true;

            // The startup macro text is copied as typed.
            Properties.Settings.Default.StartupMacro = startupMacroTB.Text;

            // Save writes all the assignments above in one step, so it must stay last; a value
            // assigned after it would live only in memory until the next save. If an earlier line
            // throws, this call is never reached and nothing from this pass is written to disk,
            // though Properties.Settings.Default still holds the values already assigned.
            Properties.Settings.Default.Save();
        }
    }
}
