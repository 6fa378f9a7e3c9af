/*
 * Shuts the main window down in a fixed order when it closes. It may send a device command, stops
 * the refresh and poll timers, and shows a splash while the worker, audio and SDR device activity
 * winds down. It then copies view and scope state into the application settings and saves them. A
 * device command guarded by the tuner-busy check and the two spectrum-open settings runs at both
 * the start and the end, each time with a different string-table entry. Settings are saved inside
 * the configured-filter branch and again at the end, so values assigned after the first save still
 * reach disk.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ServiceProcess;
using System.Media;
using NAudio;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using System.Speech.Synthesis;
using System.Data.SQLite;
using Newtonsoft.Json.Linq;
using Mitov.SignalLab;
using System.Diagnostics.Eventing.Reader;

namespace RadioControl
{
    public partial class MainForm7
    {
        private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!tuner.IsBusy())
            {
                if (WelveTor.Properties.Settings.Default.IcomSpectrumOpen || WelveTor.Properties.Settings.Default.IcomSpectrumBOpen)
                {
                    string az = DeviceCommands.SetEnabled(StringTable.Get(18625));
                }
            }

            firstPollPending = false;

            // Disposing both timers first stops their handlers from firing while the rest of the
            // teardown runs.
            uiRefreshTimer.Close();
            uiRefreshTimer.Dispose();

            statusPollTimer.Close();
            statusPollTimer.Dispose();
            
            string spanKey;

            // The handler runs on the UI thread, so DoEvents is needed to let the splash paint
            // before the blocking sleep.
            SplashForm splash = new SplashForm();
            splash.Show();
            Application.DoEvents();
            Thread.Sleep(1000);

            tuner.SendCode(192);

            CaptureZoomRange();
                        
            // The span key is assigned before the configured-filter branch so that the early Save
            // already includes it.
            spanKey = BuildSettingsKey();
            WelveTor.Properties.Settings.Default.KX3Span = spanKey;

            // The scope worker is cancelled and given 500 ms before the device is touched. On an
            // RspDuo, audio output is closed before Stop and ReleaseDevice. Any exception from
            // those calls is ignored so that closing carries on.
            if (filterConfigured)
            {
                scopeWorker.CancelAsync();
                filterConfigured = false;
                Thread.Sleep(500);
                if (RspDuoDetected)
                {
                    if (AudioOutput.Opened)
                    {
                        AudioOutput.Close();
                    }
                    try
                    {
                        bool stopped = Stop();
                        Thread.Sleep(1000);
                        stopped = ReleaseDevice();
                    }
                    catch (Exception)
                    {
                    }
                }
                
                // plotHeight is stored under SDRPlayGain and saved at once; the final Save writes
                // it again.
                WelveTor.Properties.Settings.Default.SDRPlayGain = plotHeight;

                WelveTor.Properties.Settings.Default.Save();
            }

            if (underrunFlag)
            {
                continuousMode = false;
                if (AudioOutput.Opened)
                {
                    AudioOutput.Close();
                }

                Thread.Sleep(1000);
                scopeWorker.CancelAsync();
            }

            // trackingEnabled is set only when OpenSettingsForm creates the band editor, so the
            // editor is closed only if it was opened.
            if (trackingEnabled)
            {
                bandEditorForm.Close();
            }

            processingThread.Abort();

            // A minimized form does not report its normal position and size, so it is restored
            // before Location, Width and Height are read below.
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;

            WelveTor.Properties.Settings.Default.KX3ScopeFFTSamples = SamplesPerFrame;
            WelveTor.Properties.Settings.Default.KX3ScopeFFTWindowSize = fftWindowSize;
            WelveTor.Properties.Settings.Default.KX3ScopeSamplingRate = samplingRate;
            WelveTor.Properties.Settings.Default.KX3ScopeAveragingValue = averagingValue;
            WelveTor.Properties.Settings.Default.KX3ScopeIQSwapped = usbReady;
            WelveTor.Properties.Settings.Default.KX3ScopeAmplifierCoefficient = amplifierCoefficient;
            WelveTor.Properties.Settings.Default.globalOffset = channelOffset;
            WelveTor.Properties.Settings.Default.KX3ScopeStartingPositionX = Location.X;
            WelveTor.Properties.Settings.Default.KX3ScopeStartingPositionY = Location.Y;
            WelveTor.Properties.Settings.Default.KX3ScopeWidth = this.Width;
            WelveTor.Properties.Settings.Default.KX3ScopeHeight = this.Height;
            WelveTor.Properties.Settings.Default.WaterfallSpeed = SampleSlider.Value;
            WelveTor.Properties.Settings.Default.spectrumSplitSize = spectrumSplitter.SplitterDistance;
            WelveTor.Properties.Settings.Default.FillCB = fillCheckBox.Checked;
            WelveTor.Properties.Settings.Default.ShowSpotsInSpectrum = showSpotsCheckBox.Checked;

            if (isMuted)
            {
                secondaryForm.Close();
            }

            splash.Close();
                        
            // This is the same guard as at the start, but with a different table entry, sent once
            // the splash is gone.
            if (!tuner.IsBusy())
            {
                if (WelveTor.Properties.Settings.Default.IcomSpectrumOpen || WelveTor.Properties.Settings.Default.IcomSpectrumBOpen)
                {
                    string ch = DeviceCommands.SetEnabled(StringTable.Get(18632));
                }
            }

            // This persists every value assigned above, including the scope settings that have not
            // been saved yet.
            WelveTor.Properties.Settings.Default.Save();
        }
    }
}
