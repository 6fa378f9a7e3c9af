/*
 * Loads the stored application settings into the spectrum and waterfall form. It first settles the
 * sampling rate for the selected device, then matches that rate as text to pick the window title
 * and final rate. Next it wires the Fourier filter chain and applies the colors and pen widths
 * from the settings to the chart. It then sizes the waterfall from the slider and syncs the spot,
 * peak-hold and crosshair controls. The chart must already hold the indexed channels, links,
 * cursors and marker groups used here.
 */
using WelveTor.Properties;
using Mitov.PlotLab;
using Mitov.SignalLab;
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm7 : Form
	{
		private void LoadSettings()
		{
			isBusy = Settings.Default.IqOutEnable;
			SelectedDevice = Settings.Default.K3Scope;
			samplingRate = Settings.Default.KX3ScopeSamplingRate;

			// For K3 the only rates kept are 1920000 and 192000; any other stored value, such as
			// 48000 or 0, becomes 1920000.
			if (this.SelectedDevice == "K3")
			{
				if (samplingRate != 1920000)
				{
					if (samplingRate != 192000)
					{
						samplingRate = 1920000;
					}
				}
			}

			// For KX2 the only rates kept are 3072000 and 192000; anything else becomes 3072000.
			// For any other device the stored rate passes through unchanged.
			if (SelectedDevice == "KX2")
			{
				if (samplingRate != 3072000)
				{
					if (samplingRate != 192000)
					{
						samplingRate = 3072000;
					}
				}
			}

			// The rate is matched as text below. A rate of 192000 matches no case, so the title is
			// left alone and the rate stays 192000.
			string rateText;
			rateText = Convert.ToString(samplingRate);

			// Builds the chain complex source, then Fourier filter, then level source.
			FourierFilter.InputPin.Connect(ComplexSource.OutputPin);
			LevelSource.InputPin.Connect(FourierFilter.OutputPin);

			FourierFilter.Order = 14;
			SamplesPerFrame = 16384;
			FourierFilter.SamplingWindowStep = 0;

			switch (rateText)
			{
				case "250000":
					Text = "LP-1.8-KX2";
					samplingRate = 250000;
					break;
				case "1920000":
					Text = "LP-1.8-K3";
					samplingRate = 1920000;
					break;
				case "3072000":
					Text = "LP-1.8-KX2";
					samplingRate = 3072000;
					break;
				// A rate of "0" gets here only when the device is neither K3 nor KX2, because both
				// checks above replace 0. Such a device takes the K3 title and 192000.
				case "0":
					{
						if (SelectedDevice == "KX2")
						{
							Text = "LP-1.8-KX2";
							samplingRate = 192000;
						}
						else
						{
							Text = "LP-1.8-K3";
							samplingRate = 192000;
						}
						break;
					}
			}

			this.averagingValue = Settings.Default.KX3ScopeAveragingValue;
			settingsStore.SmoothingWindow = this.averagingValue;

			usbReady = Settings.Default.KX3ScopeIQSwapped;
			showLabels = false;

			// For KX2 the usb and auto-range flags are forced on, whatever the stored IQ-swap flag
			// says.
			if (Settings.Default.K3Scope == "KX2")
			{
				usbReady = true;
				autoRangeEnabled = true;
			}

			gainFactor = Settings.Default.Gain;
			phaseOffset = Settings.Default.Phase;
			amplifierCoefficient = Settings.Default.KX3ScopeAmplifierCoefficient;
			zoomSettings = Settings.Default.KX3Span;
			channelOffset = Settings.Default.globalOffset;
			offsetHz = this.channelOffset;

			// ColorTranslator.FromHtml accepts strings such as "#RRGGBB" or color names and throws
			// on text it cannot parse.
			chart.Channels[0].Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.SpectrumColor);
			chart.ChannelLinks[0].Brush.Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.SpectrumFillColor);
			chart.XAxis.DataView.Lines.Pen.Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.SpectrumGridColor);
			chart.YAxis.DataView.Lines.Pen.Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.SpectrumGridColor);

			chart.Cursors[0].Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOAMarkerColor);
			chart.CursorLinks[0].Selection.Brush.Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOAPassbandColor);
			chart.Cursors[1].Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOAPassbandColor);
			chart.Cursors[2].Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOAPassbandColor);
			chart.Cursors[3].Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOBMarkerColor);
			chart.CursorLinks[1].Selection.Brush.Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOBPassbandColor);
			chart.Cursors[4].Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOBPassbandColor);
			chart.Cursors[5].Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOBPassbandColor);

			chart.MarkerGroups[0].CrosshairLines.Top.Pen.Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.BandEdgeMarkerColor);
			chart.MarkerGroups[0].CrosshairLines.Bottom.Pen.Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.BandEdgeMarkerColor);
			chart.MarkerGroups[0].CrosshairLines.Top.Pen.Width = WelveTor.Properties.Settings.Default.BandEdgeWidth;
			chart.MarkerGroups[0].CrosshairLines.Bottom.Pen.Width = WelveTor.Properties.Settings.Default.BandEdgeWidth;

			chart.Channels[2].Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.PeakHoldColor);
			// Link 1 fills between channels 3 and 4.
			chart.ChannelLinks[1].FirstChannelIndex = 3;
			chart.ChannelLinks[1].SecondChannelIndex = 4;

			// If setting the stored speed throws, for example because it is out of the slider's
			// range, 512 is used instead.
			try
			{
				SampleSlider.Value = WelveTor.Properties.Settings.Default.WaterfallSpeed;
			}
			catch (Exception)
			{
				SampleSlider.Value = 512;
			}

			// A higher speed gives fewer samples per waterfall row: 512 gives 1024 - 512 + 64 =
			// 576, and 1024 gives 64.
			BlockSize = 1024 - SampleSlider.Value + 64;
			this.WaterfallPlot.XAxis.Samples = BlockSize;

			// Existing waterfall rows are cleared once the sample count has been set.
			this.WaterfallPlot.Data.Clear();
			debugEnabled = true;

			fillCheckBox.Checked = Settings.Default.FillCB;
			peakHoldCheckBox.Checked = false;
			lsbcolor = System.Drawing.ColorTranslator.FromHtml(Settings.Default.clNewSpotColor);
			usbcolor = System.Drawing.ColorTranslator.FromHtml(Settings.Default.clVerifiedSpotColor);
			amcolor = System.Drawing.ColorTranslator.FromHtml(Settings.Default.clConfirmedSpotColor);
			otherscolor = System.Drawing.ColorTranslator.FromHtml(Settings.Default.clWorkedSpotColor);

			// The spots checkbox and spotsOnly each copy their boolean setting directly.
			if (WelveTor.Properties.Settings.Default.ShowSpotsInSpectrum)
			{
				showSpotsCheckBox.Checked = true;
			}
			else
			{
				showSpotsCheckBox.Checked = false;
			}

			if (WelveTor.Properties.Settings.Default.SpotsOnly)
			{
				this.spotsOnly = true;
			}
			else
			{
				this.spotsOnly = false;
			}

			// The voice and digital tune increments are loaded into maxPoints and refreshDivider.
			maxPoints = Settings.Default.TuneIncrementVoice;
			refreshDivider = Settings.Default.TuneIncrementDigital;

			// The crosshair marker group, dataReady and markerCheckBox all follow the
			// MouseCursorEnabled setting. Crosshair colors are set only when it is on.
			if (Settings.Default.MouseCursorEnabled == true)
			{
				chart.MarkerGroups[1].Visible = true;
				chart.MarkerGroups[1].CrosshairLines.Right.Pen.Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.CrosshairColor);
				chart.MarkerGroups[1].CrosshairLines.Left.Pen.Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.CrosshairColor);
				chart.MarkerGroups[1].CrosshairLines.Top.Pen.Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.CrosshairColor);
				chart.MarkerGroups[1].CrosshairLines.Bottom.Pen.Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.CrosshairColor);
				dataReady = true;
				markerCheckBox.Checked = true;
			}
			else
			{
				chart.MarkerGroups[1].Visible = false;
				dataReady = false;
				markerCheckBox.Checked = false;
			}

			isVerbose = Settings.Default.ShowVFOBOnlyInSplit;
		}
	}
}
