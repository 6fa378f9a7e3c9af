/*
 * Handles two jobs of the main form: collecting audio blocks for a spectrum display, and turning
 * key presses into radio commands. Each call to OnInputReceived copies one 16384-sample block into
 * accumulator2, and every tenth call thins the gathered samples back to one block and passes it
 * on. blockIndex, accumulator2 and decimated carry state from one call to the next. ProcessCmdKey
 * sends the stored F1–F8 macros to the tuner, steps the tuned frequency down or up with F9/F10,
 * and cycles the tuning step with plus.
 */
#pragma warning disable 1591

using System;
using System.IO.Ports;
using System.Windows.Forms;
using Mitov;
using Mitov.SignalLab;
using BaseForm = System.Windows.Forms.Form;
using ComboBox = System.Windows.Forms.ComboBox;
using Control = System.Windows.Forms.Control;
using ToolStripComboBox = System.Windows.Forms.ToolStripComboBox;

namespace RadioControl
{
	public partial class MainForm7 : System.Windows.Forms.Form
	{
		private void OnInputReceived(
				object sender, 
				Mitov.SignalLab.ProcessRealNotifyArgs e)
		{
			// Nothing is passed on automatically; data leaves only through the SendData calls
			// below, and only once every ten blocks.
			e.SendOutputData = false;

			// A new complex buffer is made on every call, even on the nine calls that only collect
			// samples.
			spectrumBuffer = new Mitov.SignalLab.ComplexBuffer(16384);
			realBuffer = e.InBuffer;
			double[] OutData = realBuffer.ToArray();
			// Each input block must hold at least 16384 samples, or Array.Copy throws. Block n is
			// written at offset n*16384, so block 3 starts at 49152, and ten blocks fill all
			// 163840 entries.
			Array.Copy(OutData, 0, accumulator2, blockIndex * 16384, 16384);
			blockIndex++;
			if (blockIndex == 10)
			{
				blockIndex = 0;
				int j = 0;
				// Keeps every tenth sample: i takes the values 0, 10, …, 163830, so j runs from 0
				// to 16383. That gives exactly 16384 values, the size of one input block.
				for (int i = 0; i < 163840; i += 10)
				{
					decimated[j] = accumulator2[i];
					j++;
				}
				realBuffer.Assign(decimated);
				// Combines leftChannelBuffer, which is filled elsewhere, with the thinned samples
				// into one complex buffer for the spectrum output.
				spectrumBuffer.Set(leftChannelBuffer, realBuffer);
				ComplexSource.SendData(spectrumBuffer);
				// The separate left and right outputs are sent only while isBusy is set.
				if (isBusy)
				{
					LeftSource.SendData(leftChannelBuffer);
					RightSource.SendData(realBuffer);
				}
				
			}
			// The event is signalled on every call, including the calls that only add to the
			// accumulator.
			bool lResult = dataAvailableEvent.Set();
		}

        /// <summary>
        /// Returning true marks the key as handled. Returning false lets the form's ordinary key
        /// handling run.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                try
                {
                    string F1M = WelveTor.Properties.Settings.Default.F1Macro;
                    // An empty macro makes Substring(-1) throw ArgumentOutOfRangeException, and a
                    // null one throws NullReferenceException. Both are caught and return false. A
                    // macro that doesn't end in "|" is not sent, but the key still counts as
                    // handled.
                    if (F1M.Substring(F1M.Length - 1) == "|")

                        tuner.SendCommand(F1M);
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            // F2 to F8 repeat the F1 steps, each reading its own macro setting.
            if (keyData == Keys.F2)
            {
                try
                {
                    string F1M = WelveTor.Properties.Settings.Default.F2Macro;
                    if (F1M.Substring(F1M.Length - 1) == "|")

                        tuner.SendCommand(F1M);
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            if (keyData == Keys.F3)
            {
                try
                {
                    string F1M = WelveTor.Properties.Settings.Default.F3Macro;
                    if (F1M.Substring(F1M.Length - 1) == "|")

                        tuner.SendCommand(F1M);
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            if (keyData == Keys.F4)
            {
                try
                {
                    string F1M = WelveTor.Properties.Settings.Default.F4Macro;
                    if (F1M.Substring(F1M.Length - 1) == "|")

                        tuner.SendCommand(F1M);
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            if (keyData == Keys.F5)
            {
                try
                {
                    string F1M = WelveTor.Properties.Settings.Default.F5Macro;
                    if (F1M.Substring(F1M.Length - 1) == "|")

                        tuner.SendCommand(F1M);
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            if (keyData == Keys.F6)
            {
                try
                {
                    string F1M = WelveTor.Properties.Settings.Default.F6Macro;
                    if (F1M.Substring(F1M.Length - 1) == "|")

                        tuner.SendCommand(F1M);
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            if (keyData == Keys.F7)
            {
                try
                {
                    string F1M = WelveTor.Properties.Settings.Default.F7Macro;
                    if (F1M.Substring(F1M.Length - 1) == "|")

                        tuner.SendCommand(F1M);
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            if (keyData == Keys.F8)
            {
                try
                {
                    string F1M = WelveTor.Properties.Settings.Default.F8Macro;
                    if (F1M.Substring(F1M.Length - 1) == "|")

                        tuner.SendCommand(F1M);
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            if (keyData == Keys.F9)
            {
                //decreasing tune
                statusLabel.Text = "Keyboard Tune: " + keyboardTuneIncrement;
                statusLabel.Visible = true;
                // centerFrequency is multiplied by 1000 and the step is subtracted: 7100 with a
                // step of 100 gives 7099900. The label shows the step size, not the new frequency.
                double qhz = (centerFrequency * 1000) - keyboardTuneIncrement;
                string AS2 = Convert.ToString(qhz);
                string bchk = DeviceCommands.WriteCounterValue(AS2);
                return true;
            }

            if (keyData == Keys.F10)
            {
                //increasing tune
                statusLabel.Text = "Keyboard Tune: " + keyboardTuneIncrement;
                statusLabel.Visible = true;
                // Same as F9, but the step is added: 7100 with a step of 100 gives 7100100.
                double qhz = (centerFrequency * 1000) + keyboardTuneIncrement;
                string AS2 = Convert.ToString(qhz);
                string bchk = DeviceCommands.WriteCounterValue(AS2);
                return true;
            }


            if ((keyData == (Keys.Shift | Keys.Oemplus)) || (keyData == Keys.Add))
            {
                // The switch compares the step as text, so the order is 1 → 10 → 100 → 1000 →
                // 10000 → 1. The value 1, and any value not listed, goes to the default and
                // becomes 10.
                switch (Convert.ToString(keyboardTuneIncrement))
                {
                    case "10": keyboardTuneIncrement = 100;
                        break;
                    case "100": keyboardTuneIncrement = 1000;
                        break;
                    case "1000": keyboardTuneIncrement = 10000;
                        break;
                    case "10000": keyboardTuneIncrement = 1;
                        break;
                    default:
                        keyboardTuneIncrement = 10;
                        break;
                }
                // The new step is copied into the settings object; this method doesn't save the
                // settings.
                WelveTor.Properties.Settings.Default.IQS_KeyboardTuneIncrement = keyboardTuneIncrement;
                statusLabel.Text = "Keyboard Tune: " + keyboardTuneIncrement;
                statusLabel.Visible = true;
                return true;
            }

            return false;  // Function will hand off to Form Key Handlers next.
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, but the base Dispose runs in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}

#pragma warning restore 1591
