/*
 * Keeps a polled snapshot of VFO A/B frequency and mode, plus accessors that forward to an
 * attached IDocumentModel. Attach stores the model and calls StartPolling. StartPolling resets the
 * snapshot, starts a 500 ms timer that copies values from static fields of MainForm6 or MainForm4,
 * and then starts a RigTcpServer that is given this monitor. StopPolling stops both. Each getter
 * returns whatever model call its body makes, and several translate one value into another through
 * StringTable entries.
 */
namespace RadioControl {
    using System;
    using System.Timers;
    using WelveTor.Properties;

    internal class RadioStatusMonitor {
        public string VfoAFrequency;

        public string VfoBFrequency;

        public string ModeCode;

        public bool IsStopping;

        private RigTcpServer server;

        private Timer pollTimer;

        /// <summary>
        /// The four state strings start at the same StringTable entry, 39394, that StartPolling
        /// also uses for both VFO fields.
        /// </summary>
        public string PttState = StringTable.Get(39394);

        public string SquelchState = StringTable.Get(39394);

        public string NoiseBlankState = StringTable.Get(39394);

        public string AgcState = StringTable.Get(39394);

        private bool useMiniInterface = false;

        private IDocumentModel documentModel = null;

        public RadioStatusMonitor() {
        }

        public void Attach(IDocumentModel model) {
            documentModel = model;

            StartPolling();

            // This flag is read after StartPolling has already started the timer, so a tick that
            // runs before this line uses the previous value.
            useMiniInterface = Settings.Default.MiniInterface;
        }

        public void StartPolling() {
            // Any failure while starting the timer or server stops the timer, so it does not run
            // without a server.
            try {
                VfoAFrequency = StringTable.Get(39394);

                VfoBFrequency = StringTable.Get(39394);

                // The snapshot is reset before the timer starts, so after a restart it holds these
                // initial values until the first tick.
                ModeCode = StringTable.Get(40689);
                {
                    // System.Timers.Timer raises Elapsed on a thread-pool thread when no
                    // synchronizing object is set, so the public fields are written off the
                    // caller's thread.
                    pollTimer = new Timer(500);

                    pollTimer.Elapsed += new ElapsedEventHandler(OnPollTimerElapsed);

                    pollTimer.Start();
                    {
                        server = new RigTcpServer(this);

                        server.Start();
                    }
                }
            } catch (Exception) {
                if (pollTimer != null) {
                    pollTimer.Stop();
                }

                server = null;

                pollTimer = null;
            }
        }

        public void StopPolling() {
            // IsStopping is true only while this method runs; the finally clears it even if
            // stopping throws.
            IsStopping = true;
            try {
                try {
                    if (pollTimer != null) {
                        pollTimer.Stop();
                    }

                    // The null checks cover a failed or never-run StartPolling. Clearing both
                    // fields lets a later StartPolling build new ones. Exceptions while stopping
                    // are swallowed.
                    if (server != null)
                        server.Stop();

                    server = null;

                    pollTimer = null;
                } catch (Exception) {
                }
            } finally {
                IsStopping = false;
            }
        }

        public void OnPollTimerElapsed(object sender, EventArgs e) {
            // The source is chosen by the MiniInterface setting: MainForm6 fields normally,
            // MainForm4 fields when that setting is on.
            if (!useMiniInterface) {
                VfoAFrequency = MainForm6.faFrequency;

                VfoBFrequency = MainForm6.fbFrequency;

                ModeCode = MainForm6.mdMode;
            } else {
                VfoAFrequency = MainForm4.faFrequency;

                VfoBFrequency = MainForm4.fbFrequency;

                ModeCode = MainForm4.mdMode;
            }
        }

        /// <summary>
        /// Unlike the polled fields, every accessor from here on queries documentModel on each
        /// call, so it throws a NullReferenceException until Attach has run.
        /// </summary>
        public String GetVfoAFrequency() {
            String Md = documentModel.GetFrequency();

            return Md;
        }

        public String GetVfoBFrequency() {
            String Fg = documentModel.GetDisplayFrequency();

            return Fg;
        }

        public String GetModeCode() {
            String Cf = documentModel.GetAlternateDisplayFrequency();

            return Cf;
        }

        public void SetVfoAFrequency(String value) {
            documentModel.SetDisplayFrequency(value);
        }

        public void SetVfoBFrequency(String value) {
            documentModel.SetAlternateDisplayFrequency(value);
        }

        public String GetPttState() {
            String Td = documentModel.GetAlternateFrequency();

            return Td;
        }

        public String GetSquelchState() {
            String Sh = documentModel.GetMode();

            return Sh;
        }

        public string GetModeShortCode() {
            // Takes two characters starting at index 2, so "ABCDEF" gives "CD"; a string shorter
            // than 4 characters makes Substring throw.
            string Ts = documentModel.GetSubMode().Substring(2, 2);

            return Ts;
        }

        public String GetNoiseBlankLabel() {
            String Rs = documentModel.GetFilter();

            // Each of three known filter values maps to its own replacement entry, and any other
            // value, including null, is returned unchanged.
            if (Rs == StringTable.Get(21367))
                Rs = StringTable.Get(39584);
            else if (Rs == StringTable.Get(37679))
                Rs = StringTable.Get(37672);
            else if (Rs == StringTable.Get(39598))
                Rs = StringTable.Get(39591);

            return Rs;
        }

        public String GetAgcLabel() {
            String Rs = documentModel.GetDataMode();

            // Four known data-mode values are each swapped for their own entry, and anything else
            // passes through unchanged.
            if (Rs == StringTable.Get(21362))
                Rs = StringTable.Get(18625);
            else if (Rs == StringTable.Get(21367))
                Rs = StringTable.Get(39677);
            else if (Rs == StringTable.Get(37679))
                Rs = StringTable.Get(39682);
            else if (Rs == StringTable.Get(39598))
                Rs = StringTable.Get(39687);

            return Rs;
        }

        public String GetNoiseBlankState() {
            String Rs = documentModel.GetAgc();

            return Rs;
        }

        public String GetAgcState() {
            String Rs = documentModel.GetPreamp();

            // The first branch maps entry 18625 to itself, so only two values are actually
            // changed; all others pass through.
            if (Rs == StringTable.Get(18625))
                Rs = StringTable.Get(18625);
            else if (Rs == StringTable.Get(21367))
                Rs = StringTable.Get(18471);
            else if (Rs == StringTable.Get(37679))
                Rs = StringTable.Get(18448);

            return Rs;
        }

        public String GetPttLabel() {
            String Rs = documentModel.GetAttenuator();

            // Collapses the attenuator value to two outcomes. Entry 39394 becomes entry 18625, and
            // every other value, null included, becomes entry 18632.
            if (Rs == StringTable.Get(39394))
                Rs = StringTable.Get(18625);
			else {
                Rs = StringTable.Get(18632);
            }

            return Rs;
        }

        public String GetSquelchLevel() {
            String Rs = documentModel.GetSplitStatus();

            return Rs;
        }

        public String GetNoiseLevel() {
            String Rs = documentModel.GetTransceiverStatus();

            return Rs;
        }

        public void SetNoiseLevel(String value) {
            documentModel.SetIdentifier(value);
        }
    }
}
