/*
 * Reads auxiliary auto-update settings and keeps the mode and step buttons' look in step with the
 * radio state. ReadAux2Settings, ReadAux3Settings and ReadAux4Settings each loop for as long as
 * the shared isPolling flag stays true, re-reading their group of settings on every pass. The
 * three tick handlers have the signature of a System.Timers.Timer Elapsed handler. ApplyMode and
 * RefreshStep1Button marshal onto the form's UI thread before touching controls. ApplyMode first
 * resets every mode button through ResetModeButtonStyles and then highlights the one matched by
 * the mode string.
 */
using System;
using System.Windows.Forms;
using WelveTor.Properties;

namespace RadioControl
{
    public partial class MainForm4
    {
        /// <summary>
        /// Repeats while isPolling is true and returns only once it reads false, so the caller's
        /// thread stays inside this loop for the whole polling session. The four flags and the rate
        /// are locals and are dropped at the end of each pass.
        /// </summary>
        public void ReadAux2Settings()
        {
            while (isPolling)
            {
                bool vfoA = Settings.Default.Aux2AutoVFOA,
                     vfoB = Settings.Default.Aux2AutoVFOB,
                     band = Settings.Default.Aux2AutoBand,
                     inf = Settings.Default.Aux2AutoInf;
                // Convert.ToInt32 throws if the stored rate can't be turned into an int, and that
                // exception leaves both the loop and the method.
                int rate = Convert.ToInt32(Settings.Default.Aux2AutoRate);
            }
        }

        /// <summary>
        /// Matches the ElapsedEventHandler shape, so it can be attached to a System.Timers.Timer,
        /// which raises Elapsed on a thread-pool thread rather than the UI thread.
        /// </summary>
        public void OnAux2Tick(
            object sender,
            System.Timers.ElapsedEventArgs e) { }

        /// <summary>
        /// Same loop as ReadAux2Settings, reading the Aux3 group of settings instead.
        /// </summary>
        public void ReadAux3Settings()
        {
            while (isPolling)
            {
                bool vfoA = Settings.Default.Aux3AutoVFOA,
                     vfoB = Settings.Default.Aux3AutoVFOB,
                     band = Settings.Default.Aux3AutoBand,
                     inf = Settings.Default.Aux3AutoInf;
                int rate = Convert.ToInt32(Settings.Default.Aux3AutoRate);
            }
        }

        public void OnAux3Tick(
            object sender,
            System.Timers.ElapsedEventArgs e) { }

        /// <summary>
        /// Same loop as ReadAux2Settings, reading the Aux4 group of settings instead.
        /// </summary>
        public void ReadAux4Settings()
        {
            while (isPolling)
            {
                bool vfoA = Settings.Default.Aux4AutoVFOA,
                     vfoB = Settings.Default.Aux4AutoVFOB,
                     band = Settings.Default.Aux4AutoBand,
                     inf = Settings.Default.Aux4AutoInf;
                int rate = Convert.ToInt32(Settings.Default.Aux4AutoRate);
            }
        }

        public void OnAux4Tick(
            object sender,
            System.Timers.ElapsedEventArgs e) { }

        // ── UI helpers ───────────────────────────────────────────────────────

        private void ApplyMode(string mode)
        {
            // Off the UI thread, the method calls itself again through a synchronous Invoke and
            // then returns, so the body runs once, on the thread that owns the buttons.
            if (InvokeRequired)
            {
                Invoke((Action<string>)
                    ApplyMode, new object[] { mode });
                return;
            }

            // Resetting first means only the matched branch's button ends up highlighted. A mode
            // string that matches no branch leaves all ten mode buttons inactive, and leaves the
            // adjust buttons and actionButton as they were.
            ResetModeButtonStyles();

            // Each branch uses ordinal string equality against a StringTable entry, and the first
            // match wins.
            if (mode == StringTable.Get(7253))
            {
                pskButton.ForeColor = activeColor;
                pskButton.FlatStyle = FlatStyle.Standard;
                // Most branches disable and grey both adjust buttons. The cwButton, cwrButton,
                // usbButton and lsbButton branches enable them instead.
                buttonAdjustUp.Enabled = false;
                buttonAdjustDown.Enabled = false;
                buttonAdjustUp.ForeColor = inactiveColor;
                buttonAdjustUp.FlatStyle = FlatStyle.Popup;
                buttonAdjustDown.ForeColor = inactiveColor;
                buttonAdjustDown.FlatStyle = FlatStyle.Popup;
                actionButton.ForeColor = inactiveColor;
                actionButton.FlatStyle = FlatStyle.Popup;
            }
            else if (mode == StringTable.Get(11257))
            {
                pskrButton.ForeColor = activeColor;
                pskrButton.FlatStyle = FlatStyle.Standard;
                buttonAdjustUp.Enabled = false;
                buttonAdjustDown.Enabled = false;
                buttonAdjustUp.ForeColor = inactiveColor;
                buttonAdjustUp.FlatStyle = FlatStyle.Popup;
                buttonAdjustDown.ForeColor = inactiveColor;
                buttonAdjustDown.FlatStyle = FlatStyle.Popup;
                actionButton.ForeColor = inactiveColor;
                actionButton.FlatStyle = FlatStyle.Popup;
            }
            else if (mode == StringTable.Get(7230))
            {
                cwButton.ForeColor = activeColor;
                cwButton.FlatStyle = FlatStyle.Standard;
                // Enabling leaves the adjust buttons' ForeColor and FlatStyle as they were. After
                // a pskButton-mode call, a cwButton-mode call leaves them enabled but still
                // inactiveColor with Popup style.
                buttonAdjustUp.Enabled = true;
                buttonAdjustDown.Enabled = true;
                actionButton.ForeColor = inactiveColor;
                actionButton.FlatStyle = FlatStyle.Popup;
            }
            else if (mode == StringTable.Get(7260))
            {
                rttyButton.ForeColor = activeColor;
                rttyButton.FlatStyle = FlatStyle.Standard;
                buttonAdjustUp.Enabled = false;
                buttonAdjustDown.Enabled = false;
                buttonAdjustUp.ForeColor = inactiveColor;
                buttonAdjustUp.FlatStyle = FlatStyle.Popup;
                buttonAdjustDown.ForeColor = inactiveColor;
                buttonAdjustDown.FlatStyle = FlatStyle.Popup;
                actionButton.ForeColor = inactiveColor;
                actionButton.FlatStyle = FlatStyle.Popup;
            }
            else if (mode == StringTable.Get(8370))
            {
                // This branch does not touch actionButton, and neither do the 42783 and 21357
                // branches, so it keeps whatever look an earlier call gave it.
                fmButton.ForeColor = activeColor;
                fmButton.FlatStyle = FlatStyle.Standard;
                buttonAdjustUp.Enabled = false;
                buttonAdjustDown.Enabled = false;
                buttonAdjustUp.ForeColor = inactiveColor;
                buttonAdjustUp.FlatStyle = FlatStyle.Popup;
                buttonAdjustDown.ForeColor = inactiveColor;
                buttonAdjustDown.FlatStyle = FlatStyle.Popup;
            }
            else if (mode == StringTable.Get(42783))
            {
                // Like the 11257 and 21357 branches, this one colours pskrButton, so several mode
                // strings light the same button.
                pskrButton.ForeColor = activeColor;
                pskButton.FlatStyle = FlatStyle.Standard;
                buttonAdjustUp.Enabled = false;
                buttonAdjustDown.Enabled = false;
                buttonAdjustUp.ForeColor = inactiveColor;
                buttonAdjustUp.FlatStyle = FlatStyle.Popup;
                buttonAdjustDown.ForeColor = inactiveColor;
                buttonAdjustDown.FlatStyle = FlatStyle.Popup;
            }
            else if (mode == StringTable.Get(11235))
            {
                cwrButton.ForeColor = activeColor;
                cwrButton.FlatStyle = FlatStyle.Standard;
                buttonAdjustUp.Enabled = true;
                buttonAdjustDown.Enabled = true;
                actionButton.ForeColor = inactiveColor;
                actionButton.FlatStyle = FlatStyle.Popup;
            }
            else if (mode == StringTable.Get(11244))
            {
                rttyrButton.ForeColor = activeColor;
                rttyrButton.FlatStyle = FlatStyle.Standard;
                buttonAdjustUp.Enabled = false;
                buttonAdjustDown.Enabled = false;
                buttonAdjustUp.ForeColor = inactiveColor;
                buttonAdjustUp.FlatStyle = FlatStyle.Popup;
                buttonAdjustDown.ForeColor = inactiveColor;
                buttonAdjustDown.FlatStyle = FlatStyle.Popup;
                actionButton.ForeColor = inactiveColor;
                actionButton.FlatStyle = FlatStyle.Popup;
            }
            else if (mode == StringTable.Get(7439))
            {
                usbButton.ForeColor = activeColor;
                usbButton.FlatStyle = FlatStyle.Standard;
                buttonAdjustUp.Enabled = true;
                buttonAdjustDown.Enabled = true;
                actionButton.ForeColor = inactiveColor;
                actionButton.FlatStyle = FlatStyle.Popup;
            }
            else if (mode == StringTable.Get(8365))
            {
                amButton.ForeColor = activeColor;
                amButton.FlatStyle = FlatStyle.Standard;
                buttonAdjustUp.Enabled = false;
                buttonAdjustDown.Enabled = false;
                buttonAdjustUp.ForeColor = inactiveColor;
                buttonAdjustUp.FlatStyle = FlatStyle.Popup;
                buttonAdjustDown.ForeColor = inactiveColor;
                buttonAdjustDown.FlatStyle = FlatStyle.Popup;
                actionButton.ForeColor = inactiveColor;
                actionButton.FlatStyle = FlatStyle.Popup;
            }
            else if (mode == StringTable.Get(7205))
            {
                lsbButton.ForeColor = activeColor;
                lsbButton.FlatStyle = FlatStyle.Standard;
                buttonAdjustUp.Enabled = true;
                buttonAdjustDown.Enabled = true;
                actionButton.ForeColor = inactiveColor;
                actionButton.FlatStyle = FlatStyle.Popup;
            }
            else if (mode == StringTable.Get(21357))
            {
                pskrButton.ForeColor = activeColor;
                pskrButton.FlatStyle = FlatStyle.Standard;
                buttonAdjustUp.Enabled = false;
                buttonAdjustDown.Enabled = false;
                buttonAdjustUp.ForeColor = inactiveColor;
                buttonAdjustUp.FlatStyle = FlatStyle.Popup;
                buttonAdjustDown.ForeColor = inactiveColor;
                buttonAdjustDown.FlatStyle = FlatStyle.Popup;
            }
        }

        /// <summary>
        /// Sets each of the ten mode buttons to inactiveColor with Popup style. The adjust buttons,
        /// actionButton and step1Button are not touched. Inside ApplyMode it runs after
        /// marshalling, so it runs on the UI thread.
        /// </summary>
        private void ResetModeButtonStyles()
        {
            lsbButton.ForeColor = inactiveColor;
            lsbButton.FlatStyle = FlatStyle.Popup;
            usbButton.ForeColor = inactiveColor;
            usbButton.FlatStyle = FlatStyle.Popup;
            amButton.ForeColor = inactiveColor;
            amButton.FlatStyle = FlatStyle.Popup;
            cwButton.ForeColor = inactiveColor;
            cwButton.FlatStyle = FlatStyle.Popup;
            rttyButton.ForeColor = inactiveColor;
            rttyButton.FlatStyle = FlatStyle.Popup;
            fmButton.ForeColor = inactiveColor;
            fmButton.FlatStyle = FlatStyle.Popup;
            pskButton.ForeColor = inactiveColor;
            pskButton.FlatStyle = FlatStyle.Popup;
            cwrButton.ForeColor = inactiveColor;
            cwrButton.FlatStyle = FlatStyle.Popup;
            rttyrButton.ForeColor = inactiveColor;
            rttyrButton.FlatStyle = FlatStyle.Popup;
            pskrButton.ForeColor = inactiveColor;
            pskrButton.FlatStyle = FlatStyle.Popup;
        }

        public void RefreshStep1Button()
        {
            // isPolling is read on the calling thread before any marshalling. When it is false,
            // nothing changes, and that includes connection.IsSerialMode.
            if (!isPolling)
                return;

            if (InvokeRequired)
            {
                // The re-entered call checks isPolling again on the UI thread, so polling that
                // stops in between still returns early.
                Invoke((Action)RefreshStep1Button);
                return;
            }

            // Only a button whose colour differs from inactiveColor is restyled, and one currently
            // at inactiveColor stays as it is. A button already at activeColor gets the same
            // colour again, plus Standard style.
            if (step1Button.ForeColor != inactiveColor)
            {
                step1Button.ForeColor = activeColor;
                step1Button.FlatStyle = FlatStyle.Standard;
            }

            // Runs on the UI thread whenever polling was active, whether or not step1Button
            // changed.
            connection.IsSerialMode = false;
        }
    }
}
