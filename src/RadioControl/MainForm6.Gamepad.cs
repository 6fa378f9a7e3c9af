/*
 * Partial form class code that cycles a three-state break-in setting, brings an overlay forward,
 * marks one character in the search box, shows or hides a logo and status label, and polls
 * controller one on a BackgroundWorker. Each gamepad input becomes a text message forwarded
 * through inputHandler, and HandleInputMessage hands a message's text to HandleCommand. Gamepad
 * messages are raised on the worker thread, so any UI work they reach must marshal to the UI
 * thread as UpdateStatus does.
 */
using ColorSlider;
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WelveTor;

namespace RadioControl
{
    public partial class MainForm6 : System.Windows.Forms.Form, IDocumentModel
    {
        /// <summary>
        /// Rotates the button label through three strings in a fixed order and sends the new label
        /// string to the device. Any label matching neither of the first two strings, including the
        /// third one, falls through to the else branch and restarts the cycle at the first string.
        /// When speech is enabled, StopSpeaking runs before Speak so the new announcement is not
        /// held behind one still playing.
        /// </summary>
        private void CycleBreakIn(object sender, System.EventArgs e)
        {
            if (breakInButton.Text == StringTable.GetString(18625))
            {
                breakInButton.Text = StringTable.GetString(42917);
                string modeResult = DeviceCommands.WriteBreakIn(StringTable.GetString(42917));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.GetString(232041));
                }
            }
            else if (breakInButton.Text == StringTable.GetString(42917))
            {
                breakInButton.Text = StringTable.GetString(42926);
                string response = DeviceCommands.WriteBreakIn(StringTable.GetString(42926));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.GetString(232086));
                }
            }
            else
            {
                breakInButton.Text = StringTable.GetString(18625);
                DeviceCommands.WriteBreakIn(StringTable.GetString(18625));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.GetString(232131));
                }
            }
        }


        private void OnOverlayClick(object sender, System.EventArgs e)
        {
            overlayPanel2.BringToFront();
        }
        /// <summary>
        /// Stores the selection start as the caret position, then sets the selection length to one
        /// so the character at that position becomes selected.
        /// </summary>
        private void OnInputTextMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            caretPosition = SearchBox.SelectionStart;
            SearchBox.SelectionLength = 1;
        }


        private void OnHelpButtonClick(object sender, System.EventArgs e)
        {
            UpdateStatus(StringTable.GetString(54544));
        }
        #region JoyStick Code

        /// <summary>
        /// Invoke is synchronous, so a background caller such as the gamepad loop waits until the
        /// UI thread has applied the change.
        /// </summary>
        private void UpdateStatus(string status)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateStatus), new object[] { status });
                return;
            }
            // While the action button shows the active colour, the status is ignored and the logo
            // and label keep their current visibility.
            if (ActionButton.ForeColor != activeColor)
            {
                // Only this one status string makes the logo and label visible; any other status
                // hides both.
                if (status == StringTable.GetString(48640))
                {
                    LogoImage.Visible = true;
                    statusLabel.Visible = true;
                }
                else
                {
                    LogoImage.Visible = false;
                    statusLabel.Visible = false;
                }
            }
        }
        /// <summary>
        /// Runs on a BackgroundWorker thread and loops until cancellation is pending, so handlers
        /// reached through inputHandler run off the UI thread. One poll reads controller one only,
        /// and every held button or off-centre stick axis fires again on each pass, so a held
        /// input repeats at the sleep interval.
        /// </summary>
        private void PollGamepad(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while (!((BackgroundWorker)sender).CancellationPending)
            {
                XInputDotNetPure.GamePadState state = XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.One);



                // Every check below is an independent if, so several inputs held at once each
                // raise a message within the same pass, in this fixed order: pad directions, face
                // buttons, shoulders, sticks, then Start.
                if (state.DPad.Up == XInputDotNetPure.ButtonState.Pressed)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234392)));
                }
                if (state.DPad.Down == XInputDotNetPure.ButtonState.Pressed)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234409)));
                }
                if (state.DPad.Right == XInputDotNetPure.ButtonState.Pressed)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234430)));
                }
                if (state.DPad.Left == XInputDotNetPure.ButtonState.Pressed)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234453)));
                }
                if (state.Buttons.A == XInputDotNetPure.ButtonState.Pressed)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234474)));
                }
                if (state.Buttons.B == XInputDotNetPure.ButtonState.Pressed)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234507)));
                }
                if (state.Buttons.X == XInputDotNetPure.ButtonState.Pressed)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234540)));
                }
                if (state.Buttons.Y == XInputDotNetPure.ButtonState.Pressed)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234573)));
                }
                if (state.Buttons.LeftShoulder == XInputDotNetPure.ButtonState.Pressed)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234606)));
                }
                if (state.Buttons.RightShoulder == XInputDotNetPure.ButtonState.Pressed)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234649)));
                }

                // Any reading other than exactly zero counts as movement. The axis value is
                // appended to a prefix string using default float formatting, so receivers must
                // parse the number back out of the message text.
                if (state.ThumbSticks.Left.X != 0)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234694) + state.ThumbSticks.Left.X));
                }
                if (state.ThumbSticks.Left.Y != 0)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234701) + state.ThumbSticks.Left.Y));
                }
                if (state.ThumbSticks.Right.X != 0)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234708) + state.ThumbSticks.Right.X));
                }
                if (state.ThumbSticks.Right.Y != 0)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234715) + state.ThumbSticks.Right.Y));
                }

                if (state.Buttons.Start == XInputDotNetPure.ButtonState.Pressed)
                {
                    OnGamepadInput(sender, new MessageEventArgs(StringTable.GetString(234722)));
                }
                // This sleep sets the 100 ms poll interval; without it the loop spins
                // without yielding and floods inputHandler with repeated messages.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The null-conditional call drops the message when nothing is subscribed. Handlers run on
        /// the caller's thread, which is the worker thread when called from PollGamepad.
        /// </summary>
        protected void OnGamepadInput(object sender, MessageEventArgs e)
        {
            inputHandler?.Invoke(sender, e);
        }
        #endregion

        /// <summary>
        /// Ignores the sender and passes the message text to HandleCommand unchanged.
        /// </summary>
        private void HandleInputMessage(object sender, MessageEventArgs e)
        {
            HandleCommand(e.Message);
        }
    }
}
