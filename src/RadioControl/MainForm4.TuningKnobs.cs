using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        private void HandleKpodFrame(byte[] frame)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<byte[]>(HandleKpodFrame), new object[] { frame });
                return;
            }

            if (frame[1] != 117)
            {
                return;
            }

            int steps;
            if (frame[3] >= 16)
            {
                steps = (65536 - (frame[2] + frame[3] * 256)) * -1;
            }
            else
            {
                steps = frame[2] + frame[3] * 256;
            }

            int position;
            if (currentCommand == StringTable.Get(54519) && VfoAFrequencyBox.TextLength == 9)
            {
                if (TryGetDigitPosition(8, out position))
                {
                    bandIndex = position;
                }
            }
            else if (currentCommand == StringTable.Get(54519))
            {
                if (TryGetDigitPosition(9, out position))
                {
                    bandIndex = position;
                }
            }
            else if (currentCommand == StringTable.Get(54528) && vfoBFrequencyBox.TextLength == 9)
            {
                if (TryGetDigitPosition(8, out position))
                {
                    caretIndex = position;
                }
            }
            else if (currentCommand == StringTable.Get(54528))
            {
                if (TryGetDigitPosition(9, out position))
                {
                    caretIndex = position;
                }
            }

            if (currentCommand == StringTable.Get(54519))
            {
                ApplyStep(steps);
            }
            else if (currentCommand == StringTable.Get(54528))
            {
                StepFrequency(steps);
            }
            else if (currentCommand == StringTable.Get(54537))
            {
                if (StepDownButton.ForeColor == activeColor || StepUpButton.ForeColor == activeColor)
                {
                    double current = Convert.ToDouble(DeviceCommands.ReadItFrequency());
                    DeviceCommands.WriteItFrequency(Convert.ToString(current + steps));
                }
            }
        }

        private bool TryGetDigitPosition(int topPosition, out int position)
        {
            string key = Convert.ToString(lastKey);
            if (key == StringTable.Get(18471))
            {
                position = topPosition;
            }
            else if (key == StringTable.Get(18440))
            {
                position = topPosition - 1;
            }
            else if (key == StringTable.Get(44179))
            {
                position = topPosition - 2;
            }
            else if (key == StringTable.Get(50537))
            {
                position = topPosition - 4;
            }
            else if (key == StringTable.Get(48614))
            {
                position = topPosition - 5;
            }
            else
            {
                position = 0;
                return false;
            }
            return true;
        }

        private void InvokeFrame(byte[] frame)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<byte[]>(InvokeFrame), new object[] { frame });
            }
        }

        private bool TryConnectRc28()
        {
            try
            {
                Devices = ProcessHost.GetDevices();
                int index = 0;
                for (int i = 0; i < Devices.Count(); i++)
                {
                    if (Devices[i].ProductId == 30 && Devices[i].VendorId == 3110)
                    {
                        index = i;
                        break;
                    }
                }

                string path = Devices[index].Path;
                rc28Device = new ProcessHost(path, true);
                rc28Device.DataReceived += new ProcessHost.PacketReceivedHandler(OnFrameReceived);
                rc28Connected = true;
                isPending = false;
                if (sendInitOnConnect)
                {
                    rc28Device.Write(new byte[] { 1, 7, 0, 0, 0, 0, 0, 0 });
                    sendInitOnConnect = false;
                }
                return true;
            }
            catch (Exception)
            {
                Thread.Sleep(200);
                rc28Connected = false;
                return false;
            }
        }

        private void OnFrameReceived(byte[] frame)
        {
            if (frame == null)
            {
                rc28Device.Close();
            }
            else if (frame[2] != 0)
            {
                HandleDialFrame(frame);
            }
            else
            {
                HandleMacroFrame(frame);
            }
        }

        private void HandleMacroFrame(byte[] frame)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<byte[]>(HandleMacroFrame), new object[] { frame });
            }
            else if (frame[6] == 6)
            {
                DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
                rc28Device.Write(new byte[] { 1, 6, 0, 0, 0, 0, 0, 0 });
            }
            else if (frame[6] == 5)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F1Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (frame[6] == 3)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F2Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
                rc28Device.Write(new byte[] { 1, 7, 0, 0, 0, 0, 0, 0 });
            }
        }

        private void HandleDialFrame(byte[] frame)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<byte[]>(HandleDialFrame), new object[] { frame });
                return;
            }

            if (ignoredFrames != 5)
            {
                ignoredFrames++;
                return;
            }

            if (frame[1] == 1 && frame[6] == 7)
            {
                int topPosition;
                if (VfoAFrequencyBox.TextLength == 13)
                {
                    topPosition = 12;
                }
                else if (VfoAFrequencyBox.TextLength == 11)
                {
                    topPosition = 10;
                }
                else if (VfoAFrequencyBox.TextLength == 9)
                {
                    topPosition = 8;
                }
                else
                {
                    topPosition = 9;
                }

                int position;
                if (TryGetDigitPosition(topPosition, out position))
                {
                    bandIndex = position;
                }

                if (frame[4] == 1)
                {
                    ApplyStep(1);
                }
                else
                {
                    ApplyStep(-1);
                }

                ignoredFrames = 0;
                rc28Device.Write(new byte[] { 1, 7, 0, 0, 0, 0, 0, 0 });
            }
        }

        private void OnFrequencyMouseUp(object sender, MouseEventArgs e)
        {
            LastSelectionStart = adjustBox.SelectionStart;
            adjustBox.SelectionLength = 1;
        }

        private void OnSignalPaint(object sender, PaintEventArgs e)
        {
        }

        private void OnConnectClick(object sender, EventArgs e)
        {
            UpdateSignalIndicator(StringTable.Get(54544));
        }

        private void UpdateSignalIndicator(string state)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateSignalIndicator), new object[] { state });
            }
            else if (ToggleButton.ForeColor != activeColor)
            {
                if (state == StringTable.Get(48640))
                {
                    signalIndicator.Visible = true;
                    statusLabel.Visible = true;
                }
                else
                {
                    signalIndicator.Visible = false;
                    statusLabel.Visible = false;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
