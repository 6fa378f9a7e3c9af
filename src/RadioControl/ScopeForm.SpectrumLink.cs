/*
 * Loads saved settings into the spectrum scope and waterfall, picks the remote radio model and
 * sends it a gain value, and draws spectrum frames that arrive over UDP. ResetDisplay binds a
 * UdpClient to the stream port and arms ReceiveSpectrum. ReceiveSpectrum stores each datagram in
 * receivedBytes and runs ProcessSpectrum on the UI thread before it arms the next receive.
 * ProcessSpectrum turns the bytes into SpectrumData and draws it. The isInitialized flag links
 * ApplySettings to the first frame drawn after it. SendGain does nothing until ApplyRadioSelection
 * has set ShowLegend.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SQLite;
using Mitov.PlotLab;
using Properties = WelveTor.Properties;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {
        /// <summary>
        /// Copies the saved settings into fields and display objects; every colour is read from an
        /// HTML-style colour string in the settings. Setting isInitialized here makes the next
        /// ProcessSpectrum call refill the waterfall to the new row count.
        /// </summary>
        private void ApplySettings()
        {
            ChannelMode = Properties.Settings.Default.K3Scope;
            averagingValue = Properties.Settings.Default.KX3ScopeAveragingValue;
            logFilePath = Properties.Settings.Default.KX3Span;
            this.spectrumScope.Channels[0].Color = ColorTranslator.FromHtml(Properties.Settings.Default.SpectrumColor);
            this.spectrumScope.ChannelLinks[0].Brush.Color = ColorTranslator.FromHtml(Properties.Settings.Default.SpectrumFillColor);
            this.spectrumScope.XAxis.DataView.Lines.Pen.Color = ColorTranslator.FromHtml(Properties.Settings.Default.SpectrumGridColor);
            this.spectrumScope.YAxis.DataView.Lines.Pen.Color = ColorTranslator.FromHtml(Properties.Settings.Default.SpectrumGridColor);
            this.spectrumScope.Cursors[0].Color = ColorTranslator.FromHtml(Properties.Settings.Default.VFOAMarkerColor);
            this.spectrumScope.CursorLinks[0].Selection.Brush.Color = ColorTranslator.FromHtml(Properties.Settings.Default.VFOAPassbandColor);
            this.spectrumScope.Cursors[1].Color = ColorTranslator.FromHtml(Properties.Settings.Default.VFOAPassbandColor);
            this.spectrumScope.Cursors[2].Color = ColorTranslator.FromHtml(Properties.Settings.Default.VFOAPassbandColor);
            this.spectrumScope.Cursors[3].Color = ColorTranslator.FromHtml(Properties.Settings.Default.VFOBMarkerColor);
            this.spectrumScope.CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(Properties.Settings.Default.VFOBPassbandColor);
            this.spectrumScope.Cursors[4].Color = ColorTranslator.FromHtml(Properties.Settings.Default.VFOBPassbandColor);
            this.spectrumScope.Cursors[5].Color = ColorTranslator.FromHtml(Properties.Settings.Default.VFOBPassbandColor);
            this.spectrumScope.MarkerGroups[0].CrosshairLines.Top.Pen.Color = ColorTranslator.FromHtml(Properties.Settings.Default.BandEdgeMarkerColor);
            this.spectrumScope.MarkerGroups[0].CrosshairLines.Bottom.Pen.Color = ColorTranslator.FromHtml(Properties.Settings.Default.BandEdgeMarkerColor);
            this.spectrumScope.MarkerGroups[0].CrosshairLines.Top.Pen.Width = Properties.Settings.Default.BandEdgeWidth;
            this.spectrumScope.MarkerGroups[0].CrosshairLines.Bottom.Pen.Width = Properties.Settings.Default.BandEdgeWidth;
            this.spectrumScope.Channels[2].Color = ColorTranslator.FromHtml(Properties.Settings.Default.PeakHoldColor);
            // The second fill link spans the area between channel 3 and channel 4.
            this.spectrumScope.ChannelLinks[1].FirstChannelIndex = 3;
            this.spectrumScope.ChannelLinks[1].SecondChannelIndex = 4;

            // If assigning the saved waterfall speed throws, for example because it lies outside
            // the slider's range, the slider falls back to 512.
            try
            {
                this.gainSlider.Value = Properties.Settings.Default.WaterfallSpeed;
            }
            catch (Exception)
            {
                this.gainSlider.Value = 512;
            }
            // A larger slider value gives fewer waterfall rows: 512 gives 1024 - 512 + 64 = 576,
            // and 1024 gives 64. The same count is used for the waterfall's X samples and for the
            // number of rows ProcessSpectrum prefills.
            fftLength = 1024 - gainSlider.Value + 64;
            this.waterfallView.XAxis.Samples = fftLength;
            this.waterfallView.Data.Clear();
            isInitialized = true;
            this.autoScaleCheckBox.Checked = Properties.Settings.Default.FillCB;
            this.averageCheckBox.Checked = false;
            gridColor = ColorTranslator.FromHtml(Properties.Settings.Default.clNewSpotColor);
            traceColor = ColorTranslator.FromHtml(Properties.Settings.Default.clVerifiedSpotColor);
            confirmedSpotColor = ColorTranslator.FromHtml(Properties.Settings.Default.clConfirmedSpotColor);
            backgroundColor = ColorTranslator.FromHtml(Properties.Settings.Default.clWorkedSpotColor);
            // The peak hold box mirrors ShowSpotsInSpectrum, and IsCapturing below mirrors
            // SpotsOnly.
            if (Properties.Settings.Default.ShowSpotsInSpectrum)
            {

                peakHoldCheckBox.Checked = true;
            }
            else
            {
                peakHoldCheckBox.Checked = false;
            }
            if (Properties.Settings.Default.SpotsOnly)
            {
                IsCapturing = true;
            }
            else
            {
                IsCapturing = false;
            }
            maxPoints = Properties.Settings.Default.TuneIncrementVoice;
            digitalTuneIncrement = Properties.Settings.Default.TuneIncrementDigital;
            // With the mouse cursor enabled, all four crosshair lines of the second marker group
            // take the same colour and the menu item shows as ticked; otherwise the group is
            // hidden.
            if (Properties.Settings.Default.MouseCursorEnabled)
            {
                this.spectrumScope.MarkerGroups[1].Visible = true;
                this.spectrumScope.MarkerGroups[1].CrosshairLines.Right.Pen.Color = ColorTranslator.FromHtml(Properties.Settings.Default.CrosshairColor);
                this.spectrumScope.MarkerGroups[1].CrosshairLines.Left.Pen.Color = ColorTranslator.FromHtml(Properties.Settings.Default.CrosshairColor);
                this.spectrumScope.MarkerGroups[1].CrosshairLines.Top.Pen.Color = ColorTranslator.FromHtml(Properties.Settings.Default.CrosshairColor);
                this.spectrumScope.MarkerGroups[1].CrosshairLines.Bottom.Pen.Color = ColorTranslator.FromHtml(Properties.Settings.Default.CrosshairColor);
                crosshairEnabled = true;
                crosshairMenuItem.Checked = true;

            }
            else
            {
                this.spectrumScope.MarkerGroups[1].Visible = false;
                crosshairEnabled = false;
                crosshairMenuItem.Checked = false;
            }

            IsVerbose = Properties.Settings.Default.ShowVFOBOnlyInSplit;

        }
        /// <summary>
        /// Asks the remote end for its status and treats the text before the first ';' as the model
        /// name, which is saved as K3Scope. If the reply has no ';', IndexOf returns -1 and
        /// Substring throws.
        /// </summary>
        private void ApplyRadioSelection()
        {
            string aux = actionRunner.QueryRemoteStatus();
            if (aux != Constants.ControlPortClosedReply)
            {
                // Setting ShowLegend first is what lets the SendGain call just below reach the
                // radio.
                ShowLegend = true;
                ChannelMode = aux.Substring(0, aux.IndexOf(';'));
                Properties.Settings.Default.K3Scope = ChannelMode;
                Properties.Settings.Default.Save();
                int aux3 = Properties.Settings.Default.SDRPlayGain;
                SendGain(aux3);

                // The sampling rate depends only on whether the model equals SdrPlay, and only
                // that model sets isSaving.
                if (ChannelMode == Constants.SdrPlay)
                {
                    // The SdrPlay path uses 3.072e6 samples per second; every other model uses
                    // 1.92e6.
                    samplingRate = 3.072e6;
                    isSaving = true;
                }
                else
                {
                    samplingRate = 1.92e6;
                }
                InvokeSetScope(aux);
            }
            else
            {
                // If the control port reports closed, the fields stay unchanged and a message box
                // is shown instead.
                DialogResult result2 = MessageBox.Show(Constants.NoControlPortMessage);
            }

        }
        /// <summary>
        /// Sends a gain only after ShowLegend is set. When ShowAxisLabels is true, the given number
        /// goes out as decimal text; otherwise the saved gain for the active band is sent.
        /// </summary>
        public void SendGain(int data)
        {
            if (ShowLegend)
            {
                if (ShowAxisLabels)
                {

                    string ghm = Convert.ToString(data);
                    actionRunner.SendWrappedCommand(ghm);
                }
                else
                {
                    SendGainForScope();
                }
            }
        }
        /// <summary>
        /// Matches activeBand against the band constants and sends that band's saved gain as text.
        /// For example, a band equal to Band20m sends SdrPlayGain20. A band that matches no case
        /// sends nothing.
        /// </summary>
        public void SendGainForScope()
        {
            string modelname = activeBand;
            switch (modelname)
            {
                case Constants.Band160m:
                    actionRunner.SendWrappedCommand(Convert.ToString(Properties.Settings.Default.SdrPlayGain160));
                    break;
                case Constants.Band80m:
                    actionRunner.SendWrappedCommand(Convert.ToString(Properties.Settings.Default.SdrPlayGain80));
                    break;
                case Constants.Band60m:
                    actionRunner.SendWrappedCommand(Convert.ToString(Properties.Settings.Default.SdrPlayGain60));
                    break;
                case Constants.Band40m:
                    actionRunner.SendWrappedCommand(Convert.ToString(Properties.Settings.Default.SdrPlayGain40));
                    break;
                case Constants.Band30m:
                    actionRunner.SendWrappedCommand(Convert.ToString(Properties.Settings.Default.SdrPlayGain30));
                    break;
                case Constants.Band20m:
                    actionRunner.SendWrappedCommand(Convert.ToString(Properties.Settings.Default.SdrPlayGain20));
                    break;
                case Constants.Band17m:
                    actionRunner.SendWrappedCommand(Convert.ToString(Properties.Settings.Default.SdrPlayGain17));
                    break;
                case Constants.Band15m:
                    actionRunner.SendWrappedCommand(Convert.ToString(Properties.Settings.Default.SdrPlayGain15));
                    break;
                case Constants.Band12m:
                    actionRunner.SendWrappedCommand(Convert.ToString(Properties.Settings.Default.SdrPlayGain12));
                    break;
                case Constants.Band10m:
                    actionRunner.SendWrappedCommand(Convert.ToString(Properties.Settings.Default.SdrPlayGain10));
                    break;
                case Constants.Band6m:
                    actionRunner.SendWrappedCommand(Convert.ToString(Properties.Settings.Default.SdrPlayGain6));
                    break;
            }
        }
        /// <summary>
        /// When called off the UI thread, re-enters itself on the UI thread through Invoke, which
        /// blocks the caller until that call returns.
        /// </summary>
        private void InvokeSetScope(string tc)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(InvokeSetScope), new object[] { tc });
            }
        }
        /// <summary>
        /// Runs on a socket callback thread, handles one datagram on the UI thread, then arms the
        /// next receive. An exception while handling a datagram is written to the debug output and
        /// receiving goes on; any other exception ends the chain quietly, because BeginReceive is
        /// then never called again.
        /// </summary>
        private void ReceiveSpectrum(IAsyncResult ar)
        {

            try
            {
                // Marks that a datagram has arrived, so a later ResetDisplay failure is no longer
                // shown in a message box.
                isReady = true;
                this.dataSocket = ar.AsyncState as UdpClient;
                // EndReceive overwrites this endpoint with the sender's address; the value it is
                // created with is not used afterwards.
                IPEndPoint tempRemoteEP = new IPEndPoint(System.Net.IPAddress.Any, dataPort);
                receivedBytes = dataSocket.EndReceive(ar, ref tempRemoteEP);
                try
                {
                    // Invoke blocks until ProcessSpectrum has finished. Because the next receive
                    // is armed only after that, receivedBytes cannot be replaced while it is being
                    // read.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(ProcessSpectrum));
                    }
                    else
                    {
                        ProcessSpectrum();
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                }
                // Only one receive is outstanding at a time, and each callback arms the next one
                // on the same socket.
                IAsyncResult ar2 = dataSocket.BeginReceive(new AsyncCallback(ReceiveSpectrum), dataSocket);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Drops any datagram shorter than FftSize. Each of the first FftSize bytes becomes a
        /// (level, position) pair with positions starting at 1, so bytes 10 and 20 become (10, 1)
        /// and (20, 2). The pairs are downsampled to bufferLength points, and their levels become
        /// SpectrumData.
        /// </summary>
        private void ProcessSpectrum()
        {
            if (receivedBytes == null || receivedBytes.Length < FftSize)
            {
                return;
            }
            List<Tuple<Double, Double>> segments = new List<Tuple<double, double>>();

            for (int j = 0; j < FftSize; j++)
            {
                segments.Add(new Tuple<Double, Double>(receivedBytes[j], j + 1));
            }

            IEnumerable<Tuple<double, double>> decimals = DownsampleByTriangleArea(segments, Convert.ToInt32(bufferLength));
            SpectrumData = decimals.Select(x => x.Item1).ToArray();
            // Channel 0 shows the new trace and channel 1 shows PeakData, both for bufferLength
            // points.
            spectrumScope.Channels[0].Data.SetYData(SpectrumData, 0, Convert.ToUInt32(bufferLength));
            spectrumScope.Channels[1].Data.SetYData(PeakData, 0, Convert.ToUInt32(bufferLength));
            // On the first frame after ApplySettings, the waterfall is cleared and filled with
            // fftLength rows of PeakData before the live row is added. The flag is then cleared so
            // this happens once.
            if (isInitialized)
            {
                this.waterfallView.Data.Clear();
                for (int i = 0; i < fftLength; i++)
                {

                    this.waterfallView.Data.AddData(PeakData, 0, bufferLength);
                }
                isInitialized = false;
            }
            CaptureAxisLimits();
            this.waterfallView.Data.AddData(SpectrumData, 0, bufferLength); // displays the data in the waterfall
            // The X range is fixed at 0 to 1024 and the Y range runs from noiseFloor to peakLevel.
            this.waterfallView.ZoomTo(0, 1024, noiseFloor, peakLevel);
            if (bufferLocked)
            {
                // Peak values are updated only while bufferLocked is set.
                UpdatePeakValues(SpectrumData, Convert.ToUInt32(bufferLength));
            }
            // Like MainForm7's export, the visible range goes out over UDP while the box is ticked.
            if (IsReceiving)
            {
                UpdateDisplayRange(Convert.ToUInt32(SpectrumData.Length));
            }
        }

        /// <summary>
        /// Resets the offsets and the axes, binds the stream socket when the mode is
        /// RemoteSpectrum, and sets SampleCount, PeakData and the controls from the current state.
        /// The X axis and peakLevel use FftSize before it is set to 8192 below.
        /// </summary>
        private void ResetDisplay()
        {
            this.noiseFloor = 0;
            // The peak level and the X axis end at FftSize - 1, the value FftSize holds at this
            // point (8192 from its declaration on the first call).
            this.peakLevel = FftSize - 1;
            this.spectrumScope.XAxis.Min.Value = 0;
            this.spectrumScope.XAxis.Max.Value = (double)(FftSize - 1);
            appliedRitOffset = 0;
            OffsetDb = 0;
            Properties.Settings.Default.globalOffset = 0;
            // ChannelMode is forced to RemoteSpectrum right before the test, so this branch always runs.
            ChannelMode = Constants.RemoteSpectrum;
            if (ChannelMode == Constants.RemoteSpectrum)
            {
                dataPort = Properties.Settings.Default.RemoteSpectrumStreamPort;
                FftSize = 8192;
                try
                {
                    // probeClient gets a one-second receive timeout and address reuse. The stream
                    // itself is read from commandSocket, bound to dataPort on all local
                    // interfaces.
                    probeClient = new UdpClient();
                    probeClient.Client.ReceiveTimeout = 1000;
                    probeClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    IPAddress localaddress = IPAddress.Any;
                    IPEndPoint localEp = new IPEndPoint(localaddress, dataPort);
                    commandSocket = new UdpClient(localEp);
                    // The socket is passed as the async state, and ReceiveSpectrum stores it in
                    // dataSocket and keeps receiving on it.
                    commandSocket.BeginReceive(new AsyncCallback(ReceiveSpectrum), commandSocket);
                }
                catch (Exception ex)
                {
                    // A failure, such as the port being already bound, is shown only while isReady
                    // is false, that is before any datagram has been received.
                    if (!isReady)
                    {
                        DialogResult result2 = MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // Half of FftSize, so 4096 when FftSize is 8192.
            SampleCount = FftSize / 2;
            // Clears the first 16384 peak values, so PeakData must hold at least that many
            // entries.
            Array.Clear(PeakData, 0, 16384);
            this.averagingBox.Text = Convert.ToString(averagingValue);
            this.spectrumScope.NavigateMode = DisplayNavigateMode.Zoom;
            ComPortName = dataSource.GetSuffix();
            // The first fill link is shown only while the auto-scale box is ticked.
            if (autoScaleCheckBox.Checked)
            {
                this.spectrumScope.ChannelLinks[0].Visible = true;
            }
            else
            {
                this.spectrumScope.ChannelLinks[0].Visible = false;
            }
            try
            {
                // A fixed 0 to 120 Y range applies only to SdrPlay, and since ChannelMode was set
                // to RemoteSpectrum above, it holds only when that constant equals SdrPlay.
                if (ChannelMode == Constants.SdrPlay)
                {
                    this.spectrumScope.YAxis.Min.Value = 0d;
                    this.spectrumScope.YAxis.Max.Value = 120d;
                }
            }
            catch (Exception)
            {
            }
            this.invalidateSpectrum();
        }
    }
}
