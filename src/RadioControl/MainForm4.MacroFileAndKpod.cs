/*
 * Loads a macro file into twenty macro buttons and their stored settings, steps a frequency slider
 * from the arrow keys, and connects to an external device found by vendor and product ID. After
 * TryConnectKpod opens the device, a background worker runs PollDevice, which writes a fixed
 * eight-byte request every 50 ms, and replies come back through OnDataReceived. Key reports are
 * then handled on the UI thread, where button codes send stored F1 to F8 macros or set
 * currentCommand. The flags isConnected, isWorkerRunning and isStopping, with kpodDevice and
 * backgroundWorker, are shared by the connect path, the polling loop and the receive handler. A
 * failed connect, a failed write or a null reply stops the loop by clearing isWorkerRunning.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using ColorSlider;

using Timer = System.Timers.Timer;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// Step buttons count as active only when their ForeColor equals this value. Its alpha byte
        /// is zero, so an opaque green does not match.
        /// </summary>
        private Color activeColor = Color.FromArgb(0x00FF00);

        /// <summary>
        /// Set only when a file is picked through the dialog. A file name passed straight into
        /// ChooseMacroFile does not update it.
        /// </summary>
        private string macroFilePath;

        /// <summary>
        /// Replaced with the current device list on every connect attempt, and the first entry
        /// whose IDs match is opened.
        /// </summary>
        private ProcessHost.DeviceInfo[] Devices;

        /// <summary>
        /// Opened by TryConnectKpod. PollDevice closes it when a write fails, and OnDataReceived
        /// closes it when a null reply arrives.
        /// </summary>
        private ProcessHost kpodDevice;

        #region

        private Button StepUpButton;
        private Button StepDownButton;
        private ColorSlider.ColorSlider frequencySlider;
        #endregion
        
        private OpenFileDialog macroFileDialog;
        


        /// <summary>
        /// Blanks the text of all twenty macro buttons. The stored labels and commands in settings
        /// are not touched here.
        /// </summary>
        private void ClearMacroLabels()
        {
            this.MacroButton1.Text = "";
            this.macroButton2.Text = "";
            this.macroButton3.Text = "";
            this.macroButton4.Text = "";
            this.macroButton5.Text = "";
            this.macroButton6.Text = "";
            this.macroButton7.Text = "";
            this.macroButton8.Text = "";
            this.macroButton9.Text = "";
            this.macroButton10.Text = "";
            this.macroButton11.Text = "";
            this.macroButton12.Text = "";
            this.macroButton13.Text = "";
            this.macroButton14.Text = "";
            this.macroButton15.Text = "";
            this.macroButton16.Text = "";
            this.macroButton17.Text = "";
            this.macroButton18.Text = "";
            this.macroButton19.Text = "";
            this.macroButton20.Text = "";

        }

        /// <summary>
        /// An empty name opens the dialog, and any other name is loaded as given. Only the dialog
        /// path stores the path in macroFilePath and the MacroFileName setting before loading, so
        /// LoadMacros saves that name on success or resets it to empty on failure. A null name is
        /// not equal to the empty string, so it goes straight to LoadMacros.
        /// </summary>
        private void ChooseMacroFile(string fileName)
        {
            if (fileName == "")
            {
                // Cleared so the dialog opens without the last chosen name.
                macroFileDialog.FileName = string.Empty;
                DialogResult dialogResult = macroFileDialog.ShowDialog(); 

                if (dialogResult == DialogResult.OK)
                {
                    fileName = macroFileDialog.FileName;

                    macroFilePath = fileName;
                    WelveTor.Properties.Settings.Default.MacroFileName = macroFilePath;
                    
                    LoadMacros(macroFilePath);
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    // Cancel leaves the current macros and settings as they are.
                    return;
                }
                else
                {
                    // Any other dialog result shows a message and loads nothing.
                    DialogResult messageResult = MessageBox.Show(StringTable.GetString(54333));
                }
            }
            else
                LoadMacros(fileName);
        }

        /// <summary>
        /// Ends any drag in progress when focus is lost by clearing isDragging.
        /// </summary>
        private void StopDraggingOnLostFocus(object sender, EventArgs e)
        {
            isDragging = false;
        }

        /// <summary>
        /// Ends any edit in progress when focus is lost by clearing isEditing.
        /// </summary>
        private void StopEditingOnLostFocus(object sender, EventArgs e)
        {
            isEditing = false;
        }

        /// <summary>
        /// Reads a macro file whose first line must contain the header text from the string table.
        /// Up to twenty lines of the form label,command follow and fill slots 1 to 20 in order.
        /// Each line's first field becomes the button text and the MacroNLabel setting, and the
        /// second becomes the MacroN command. Further fields are dropped, so Lbl,cmd1,cmd2 gives
        /// label Lbl and command cmd1. Lines after the twentieth are not read.
        /// </summary>
        private void LoadMacros(string fileName)
        {
            try
            {

                string line;
                string[] parts;
                
                // A missing file or a null name throws here, which goes to the catch block below.
                StreamReader reader = new StreamReader(fileName);
                line = reader.ReadLine();

                // The buttons are blanked before the header is checked, so a file without the
                // header still leaves every button empty.
                ClearMacroLabels();

                // For an empty file ReadLine returns null, and Contains then throws, which also
                // ends in the catch block.
                if (line.Contains(StringTable.GetString(54215)))
                {
                    // Runs only after the header matches. The 20 is the number of slots read
                    // below.
                    MacroForm.ClearStoredMacros(20);
                    line = reader.ReadLine();
                    // A missing or blank line skips that slot. Its button stays blank, and its
                    // label and command in settings stay empty.
                    if (!string.IsNullOrEmpty(line))
                    {
                        // A non-blank line without a comma has no parts[1], so the index throws.
                        // The catch block then saves settings with the slots already filled and an
                        // empty MacroFileName.
                        parts = line.Split(',');
                        this.MacroButton1.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro1Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro1 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton2.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro2Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro2 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton3.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro3Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro3 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton4.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro4Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro4 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton5.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro5Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro5 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton6.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro6Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro6 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton7.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro7Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro7 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton8.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro8Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro8 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton9.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro9Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro9 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton10.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro10Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro10 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton11.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro11Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro11 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton12.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro12Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro12 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton13.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro13Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro13 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton14.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro14Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro14 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton15.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro15Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro15 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton16.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro16Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro16 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton17.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro17Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro17 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton18.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro18Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro18 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton19.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro19Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro19 = parts[1];
                    }

                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        this.macroButton20.Text = parts[0];
                        WelveTor.Properties.Settings.Default.Macro20Label = parts[0];
                        WelveTor.Properties.Settings.Default.Macro20 = parts[1];
                    }

                }
                else
                {
                    // The header did not match. A message is shown, the buttons stay blank, and
                    // the file name set by ChooseMacroFile is still saved below.
                    DialogResult result = MessageBox.Show(StringTable.GetString(54370));
                }
                reader.Close();
                // Saving here persists the labels and commands written above together with
                // MacroFileName.
                WelveTor.Properties.Settings.Default.Save();

            }
            catch
            {
                // Any failure above, whether opening, reading or splitting, ends here.
                // MacroFileName is reset to empty and saved, so the failed file is not kept as the
                // macro file.
                DialogResult result = MessageBox.Show(StringTable.GetString(54407));
                WelveTor.Properties.Settings.Default.MacroFileName = "";
                WelveTor.Properties.Settings.Default.Save();
                string macroFileName = WelveTor.Properties.Settings.Default.MacroFileName;
                macroFileName += StringTable.GetString(54510);
            }
        }

        /// <summary>
        /// Down and Left lower the slider by one, and Up and Right raise it by one, clamped to its
        /// range. A value of 100 with minimum 0 becomes 99 on Down, and at 0 it stays 0. The new
        /// value is written to the device only when either step button shows activeColor. The
        /// frequency the device then reports is read back and shown through SetVfoBFrequency
        /// instead of the slider value. Setting e.Handled keeps the control from also acting on the
        /// key.
        /// </summary>
        private void OnArrowKeyDown(object sender, KeyEventArgs e)
        {
            isKeyHandling = true;
            switch (e.KeyCode)
            {
                case Keys.Down:
                    e.Handled = true;
                    // The value is kept within the slider's minimum and maximum.
                    frequencySlider.Value = Math.Max(frequencySlider.Minimum, frequencySlider.Value - 1);
                    if (this.StepDownButton.ForeColor == this.activeColor || this.StepUpButton.ForeColor == this.activeColor)
                    {
                        // The slider value is sent as a decimal string, so 99 becomes "99". The
                        // write comes first, then the read, so the display shows the frequency
                        // reported after the write.
                        string downWriteResult = DeviceCommands.WriteItFrequency(Convert.ToString(frequencySlider.Value));
                        string downFrequency = DeviceCommands.ReadItFrequency();
                        SetVfoBFrequency(downFrequency);
                    }
                    break;
                case Keys.Up:
                    e.Handled = true;
                    frequencySlider.Value = Math.Min(frequencySlider.Maximum, frequencySlider.Value + 1);
                    if (this.StepDownButton.ForeColor == this.activeColor || this.StepUpButton.ForeColor == this.activeColor)
                    {
                        string upWriteResult = DeviceCommands.WriteItFrequency(Convert.ToString(frequencySlider.Value));
                        string upFrequency = DeviceCommands.ReadItFrequency();
                        SetVfoBFrequency(upFrequency);
                    }
                    break;
                case Keys.Left:
                    e.Handled = true;
                    frequencySlider.Value = Math.Max(frequencySlider.Minimum, frequencySlider.Value - 1);
                    if (this.StepDownButton.ForeColor == this.activeColor || this.StepUpButton.ForeColor == this.activeColor)
                    {
                        string leftWriteResult = DeviceCommands.WriteItFrequency(Convert.ToString(frequencySlider.Value));
                        string leftFrequency = DeviceCommands.ReadItFrequency();
                        SetVfoBFrequency(leftFrequency);
                    }
                    break;
                case Keys.Right:
                    e.Handled = true;
                    frequencySlider.Value = Math.Min(frequencySlider.Maximum, frequencySlider.Value + 1);
                    if (this.StepDownButton.ForeColor == this.activeColor || this.StepUpButton.ForeColor == this.activeColor)
                    {
                        string rightWriteResult = DeviceCommands.WriteItFrequency(Convert.ToString(frequencySlider.Value));
                        string rightFrequency = DeviceCommands.ReadItFrequency();
                        SetVfoBFrequency(rightFrequency);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true after opening the first listed device whose ProductId is 61741 and VendorId
        /// is 1240. It wires OnDataReceived to the device's replies and starts PollDevice on the
        /// background worker. It returns false if no device matches or any step throws.
        /// </summary>
        private bool TryConnectKpod()
        {
            try
            {
                Devices = ProcessHost.GetDevices();
                int deviceIndex = -1;

                for (int i = 0; i < Devices.Count(); i++)
                {
                    if (Devices[i].ProductId == 61741 && Devices[i].VendorId == 1240)
                    {
                        deviceIndex = i;
                        break;
                    }
                }

                // When no device matches, nothing is opened and the flags are left as they were.
                if (deviceIndex < 0)
                {
                    return false;
                }

                string devicePath = Devices[deviceIndex].Path;

                kpodDevice = new ProcessHost(devicePath, true);

                // Subscribed before polling starts, so the handler is in place when the first
                // request is written.
                kpodDevice.DataReceived += OnDataReceived;

                isConnected = true;

                // This flag must be true before RunWorkerAsync, because PollDevice's loop exits as
                // soon as it reads false.
                isWorkerRunning = true;
                backgroundWorker.DoWork += PollDevice;

                backgroundWorker.WorkerSupportsCancellation = true;
                // RunWorkerAsync throws if the worker is still busy. Control then goes to the
                // catch block, which marks the device disconnected.
                backgroundWorker.RunWorkerAsync();
                isStopping = false;

                return true;
            }
            catch (Exception)
            {
                // Clearing the flag stops any running PollDevice loop. That loop checks the flag
                // every 50 ms, so the 200 ms pause spans several of its checks before cancellation
                // is requested.
                isWorkerRunning = false;                
                Thread.Sleep(200);

                if (isStopping == false)
                {
                    backgroundWorker.CancelAsync();
                }

                isConnected = false;
                return false;
            }
        }

        /// <summary>
        /// Each elapsed tick retries the connection, and the result is ignored.
        /// </summary>
        private void OnConnectTimerElapsed(object source, ElapsedEventArgs e)
        {
            TryConnectKpod();
        }

        #region heartbeat
        /// <summary>
        /// Runs on the background worker. Every 50 ms, while connected, it writes the same
        /// eight-byte request, first byte 0x75, to the device. The loop ends only when
        /// isWorkerRunning turns false, because CancelAsync only sets CancellationPending, which
        /// this loop does not read.
        /// </summary>
        private void PollDevice(object sender, DoWorkEventArgs e)
        {
            while (isWorkerRunning == true)
            {
                Thread.Sleep(50);
                try
                {
                    if (isConnected == true)
                    {
                        byte[] request = new byte[] { 0x75, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                        kpodDevice.Write(request);
                    }
                }
                catch (Exception)
                {
                    // A failed write closes the device and clears both flags. The loop then ends
                    // after the current pass, and a later TryConnectKpod call has to reconnect.
                    kpodDevice.Close();
                    isWorkerRunning = false;
                    Thread.Sleep(200);
                    backgroundWorker.CancelAsync();

                    isConnected = false;
                }
            }
        }

        /// <summary>
        /// A null reply is treated as the device going away, so the device is closed and polling
        /// stops. Any other reply goes, in this order, to InvokeFrame, HandleKeyReport and
        /// HandleKpodFrame.
        /// </summary>
        private void OnDataReceived(byte[] data)
        {
            if (data == null)
            {
                kpodDevice.Close();
                isWorkerRunning = false;
                Thread.Sleep(200);
                backgroundWorker.CancelAsync();
            }
            else
            {
                InvokeFrame(data);
                HandleKeyReport(data);
                HandleKpodFrame(data);
            }
        }

        private void HandleKeyReport(byte[] report)
        {
            if (InvokeRequired)
            {
                // Invoke runs the handler on the UI thread and blocks the calling thread until it
                // finishes. This method therefore reads settings and sets currentCommand on the UI
                // thread.
                this.Invoke(new Action<byte[]>(HandleKeyReport), report);
            }
            else
            {
                
                // Only reports whose second byte is 0x75 are handled, and report[4] needs at least
                // five bytes. The low four bits of report[4] pick F1 to F8, and the high four bits
                // are checked only when the low bits are 0 or 9 to 15. For example, 0x43 has low
                // bits 3 and sends F3Macro, while 0x40 has low bits 0 and high bits 0x40 and sets
                // currentCommand. High bits such as 0x10 or 0x30 leave currentCommand unchanged.
                if (report[1] == 0x75)
                {
                    if ((report[4] & 0x0F) == 0x01)
                    {
                        try
                        {
                            string f1Macro = WelveTor.Properties.Settings.Default.F1Macro;
                            // A macro is sent only when its last character equals string 5796 from
                            // the table. An empty macro makes Substring start at -1 and throw, and
                            // a null one throws too. The empty catch below swallows either, so
                            // nothing is sent.
                            if (f1Macro.Substring(f1Macro.Length - 1, 1) == StringTable.GetString(5796))
                            {

                                SendCommand(f1Macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    else if ((report[4] & 0x0F) == 0x02)
                    {
                        try
                        {
                            // Same rule as F1, applied to F2Macro for low bits 2.
                            string f2Macro = WelveTor.Properties.Settings.Default.F2Macro;
                            if (f2Macro.Substring(f2Macro.Length - 1, 1) == StringTable.GetString(5796))
                            {

                                SendCommand(f2Macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    else if ((report[4] & 0x0F) == 0x03)
                    {
                        try
                        {
                            string f3Macro = WelveTor.Properties.Settings.Default.F3Macro;
                            if (f3Macro.Substring(f3Macro.Length - 1, 1) == StringTable.GetString(5796))
                            {

                                SendCommand(f3Macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    else if ((report[4] & 0x0F) == 0x04)
                    {
                        try
                        {
                            string f4Macro = WelveTor.Properties.Settings.Default.F4Macro;
                            if (f4Macro.Substring(f4Macro.Length - 1, 1) == StringTable.GetString(5796))
                            {

                                SendCommand(f4Macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    else if ((report[4] & 0x0F) == 0x05)
                    {
                        try
                        {
                            string f5Macro = WelveTor.Properties.Settings.Default.F5Macro;
                            if (f5Macro.Substring(f5Macro.Length - 1, 1) == StringTable.GetString(5796))
                            {

                                SendCommand(f5Macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    else if ((report[4] & 0x0F) == 0x06)
                    {
                        try
                        {
                            string f6Macro = WelveTor.Properties.Settings.Default.F6Macro;
                            if (f6Macro.Substring(f6Macro.Length - 1, 1) == StringTable.GetString(5796))
                            {

                                SendCommand(f6Macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    else if ((report[4] & 0x0F) == 0x07)
                    {
                        try
                        {
                            // Same rule as F1, applied to F7Macro for low bits 7.
                            string f7Macro = WelveTor.Properties.Settings.Default.F7Macro;
                            if (f7Macro.Substring(f7Macro.Length - 1, 1) == StringTable.GetString(5796))
                            {

                                SendCommand(f7Macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    else if ((report[4] & 0x0F) == 0x08)
                    {
                        try
                        {
                            string f8Macro = WelveTor.Properties.Settings.Default.F8Macro;
                            if (f8Macro.Substring(f8Macro.Length - 1, 1) == StringTable.GetString(5796))
                            {

                                SendCommand(f8Macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    else if ((report[4] & 0xF0) == 0x40)
                    {
                        // Reached for values such as 0x40 or 0x49. currentCommand is set from the
                        // string table, and nothing is written to the device here.
                        currentCommand = StringTable.GetString(54519);
                    }
                    else if ((report[4] & 0xF0) == 0x00)
                    {
                        // Reached when report[4] is 0x00, or 0x09 to 0x0F, since those low bits
                        // select no F-key.
                        currentCommand = StringTable.GetString(54528);
                    }

                    else if ((report[4] & 0xF0) == 0x20)
                    {
                        // Reached for 0x20 and for 0x29 to 0x2F. Values 0x21 to 0x28 send a macro
                        // instead.
                        currentCommand = StringTable.GetString(54537);
                    }
                }
            }
        }
        #endregion
    }
}
