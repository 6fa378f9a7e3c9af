/*
 * Handles the form's shutdown cleanup and its keypad and frequency entry. At shutdown, helper
 * processes are ended according to their per-slot close-on-exit settings, and auxiliary
 * controllers are shut down or marked absent in settings. A mouse click opens one keypad window
 * owned by this form. Frequency text from the keypad is written to VFO A or VFO B, shifted by an
 * offset and range-checked when the offset is enabled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Properties = WelveTor.Properties;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        /// <summary>
        /// Each of the nine launch slots is handled the same way: it is skipped unless a process
        /// was started and its matching CloseOnExit setting is on.
        /// </summary>
        private void CloseLaunchedProcesses()
        {
            // Close any process we've launched
            try
            {
                // The settings check uses a short-circuit AND, so the setting is read only when
                // the slot holds a process.
                if (launchProcess1 != null && Properties.Settings.Default.Launch1CloseOnExit)
                {
                    {
                        // CloseMainWindow only asks the process to close its main window, and it
                        // returns false when there is no window to ask. Close then releases this
                        // Process object without waiting for the program to exit.
                        if (launchProcess1.CloseMainWindow())
                        {
                            launchProcess1.Close();
                        }
                        else
                        {
                            // Kill is the fallback when no close request could be sent, so a
                            // windowless helper is still ended.
                            launchProcess1.Kill();
                        }
                    }
                }
            }
            catch (Exception) { }
            // Each slot has its own try block, so an exception from one slot, such as a process
            // that has already exited, is swallowed without skipping the slots after it.
            try
            {
                if (launchProcess2 != null && Properties.Settings.Default.Launch2CloseOnExit)
                {
                    {
                        if (launchProcess2.CloseMainWindow())
                        {
                            launchProcess2.Close();
                        }
                        else
                        {
                            launchProcess2.Kill();
                        }
                    }
                }
            }
            catch (Exception) { }
            try
            {
                if (launchProcess3 != null && Properties.Settings.Default.Launch3CloseOnExit)
                {
                    {
                        if (launchProcess3.CloseMainWindow())
                        {
                            launchProcess3.Close();
                        }
                        else
                        {
                            launchProcess3.Kill();
                        }
                    }
                }
            }
            catch (Exception) { }
            try
            {
                if (launchProcess4 != null && Properties.Settings.Default.Launch4CloseOnExit)
                {
                    {
                        if (launchProcess4.CloseMainWindow())
                        {
                            launchProcess4.Close();
                        }
                        else
                        {
                            launchProcess4.Kill();
                        }
                    }
                }
            }
            catch (Exception) { }
            try
            {
                if (launchProcess5 != null && Properties.Settings.Default.Launch5CloseOnExit)
                {
                    {
                        if (launchProcess5.CloseMainWindow())
                        {
                            launchProcess5.Close();
                        }
                        else
                        {
                            launchProcess5.Kill();
                        }
                    }
                }
            }
            catch (Exception) { }
            try
            {
                if (launchProcess6 != null && Properties.Settings.Default.Launch6CloseOnExit)
                {
                    {
                        if (launchProcess6.CloseMainWindow())
                        {
                            launchProcess6.Close();
                        }
                        else
                        {
                            launchProcess6.Kill();
                        }
                    }
                }
            }
            catch (Exception) { }
            try
            {
                if (launchProcess7 != null && Properties.Settings.Default.Launch7CloseOnExit)
                {
                    {
                        if (launchProcess7.CloseMainWindow())
                        {
                            launchProcess7.Close();
                        }
                        else
                        {
                            launchProcess7.Kill();
                        }
                    }
                }
            }
            catch (Exception) { }
            try
            {
                if (launchProcess8 != null && Properties.Settings.Default.Launch8CloseOnExit)
                {
                    {
                        if (launchProcess8.CloseMainWindow())
                        {
                            launchProcess8.Close();
                        }
                        else
                        {
                            launchProcess8.Kill();
                        }
                    }
                }
            }
            catch (Exception) { }
            try
            {
                if (launchProcess9 != null && Properties.Settings.Default.Launch9CloseOnExit)
                {
                    {
                        if (launchProcess9.CloseMainWindow())
                        {
                            launchProcess9.Close();
                        }
                        else
                        {
                            launchProcess9.Kill();
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// For each of the six auxiliary slots, a present controller is shut down. An absent one
        /// has its presence setting cleared in memory, and this method does not save that setting.
        /// </summary>
        private void ReleaseAuxDevices()
        {
            if (aux1Present)
            {
                auxController1.Shutdown();
                aux1Ready = true;
            }
            else
                Properties.Settings.Default.AUXPresent = false;
            if (aux2Present)
            {
                auxController2.Shutdown();
            }
            else
                Properties.Settings.Default.AUXPresent2 = false;
            if (aux3Present)
            {
                auxController3.Shutdown();
            }
            else
                Properties.Settings.Default.AUXPresent3 = false;
            if (aux4Present)
            {
                auxController4.Shutdown();
            }
            else
                Properties.Settings.Default.AUXPresent4 = false;
            if (aux5Present)
            {
                auxController5.Shutdown();
            }
            else
                Properties.Settings.Default.AUXPresent5 = false;
            if (aux6Present)
            {
                auxController6.Shutdown();
            }
            else
                Properties.Settings.Default.AUXPresent6 = false;
        }
        /// <summary>
        /// The KeypadOpen flag is set before the window is shown, so further clicks do nothing
        /// while the flag stays true.
        /// </summary>
        private void OpenKeypadOnClick(object sender, MouseEventArgs e)
        {
            if (KeypadOpen == false)
            {
                KeypadOpen = true;

                // The keypad is placed at this form's top-left corner, using screen coordinates
                // read when the click happens.
                Point location = Location;
                Form keypad = new KeypadForm(this);
                keypad.StartPosition = FormStartPosition.Manual;
                keypad.Location = new
                Point(location.X, location.Y);
                // The label is a static field shared by all keypad instances, and it is assigned
                // before Show so it is in place when the window is displayed.
                KeypadForm._keypadLabel = StringTable.GetString(45912);
                // Passing this form as owner keeps the keypad above it and lets it minimize and
                // close with the form.
                keypad.Show(this);
            }
        }
        /// <summary>
        /// Only IsTwinPeak is reset, and no other keypad state changes.
        /// </summary>
        public void ClearKeypadPending()
        {
            IsTwinPeak = false;
        }
        /// <summary>
        /// The value is frequency text. With the offset enabled, a value is written only if it lies
        /// within lowFrequencyHz to highFrequencyHz inclusive, and an out-of-range value is dropped
        /// without any message.
        /// </summary>
        public void TuneVfoA(string value)
        {
            if (offsetEnabled)
            {

                //Limit the input
                double frequency;
                frequency = System.Convert.ToDouble(value);
                if (frequency >= lowFrequencyHz && frequency <= highFrequencyHz)
                {
                    // For example, with an input of 14200000 and offsetHz 1500, the value written
                    // is "14198500", produced by Convert.ToString of the double.
                    frequency = frequency - offsetHz;
                    string result = DeviceCommands.WriteCounterValue(Convert.ToString(frequency));
                }

            }

            else
            {
                // Without the offset, the text is passed through unchanged, with no parsing or
                // range check.
                string result = DeviceCommands.WriteCounterValue(value);
            }
        }
        /// <summary>
        /// Mirrors TuneVfoA but writes through WriteVfoBFrequency, with the same range rule when
        /// the offset is enabled.
        /// </summary>
        public void TuneVfoB(string value)
        {
            if (offsetEnabled)
            {

                //Limit the input
                double frequency;
                // As in TuneVfoA, the input is parsed with the current culture and throws on text
                // that is not numeric.
                frequency = System.Convert.ToDouble(value);
                if (frequency >= lowFrequencyHz && frequency <= highFrequencyHz)
                {
                    // The same offset is subtracted here as in TuneVfoA, so both write paths send
                    // the same shifted value.
                    frequency = frequency - offsetHz;
                    string result = DeviceCommands.WriteVfoBFrequency(Convert.ToString(frequency));
                }
            }
            else
            {
                // As in VFO A, the unshifted text goes straight to the device command.
                string result = DeviceCommands.WriteVfoBFrequency(value);
            }
        }
        public void OnKeypadInput(string value)
        {
        }
        public void OnKeypadClosed(string value)
        {

        }
    }
}
