/*
 * Pushes settings and meter readings that arrive as strings onto this form's sliders, check boxes,
 * labels, progress bars and gauges, and copies most of them into form fields. Every method first
 * checks InvokeRequired and, when called off the UI thread, re-invokes itself there with the same
 * argument, so callers on any thread may use them. UpdatePassband is the only one with real
 * arithmetic. It turns the outer passband track position into a DSP shift and a narrowed
 * bandwidth, using ifBandwidth, ptInnerValue and dspInnerShift set elsewhere. The meter setters
 * mostly convert the string and assign it straight to a control, with per-mode or per-frequency
 * offsets and scaling in a few.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4 : Form, IDocumentModel
	{
		/// <summary>
		/// Stores the outer track position, converts it to a shift, then derives the shown
		/// bandwidth. The result is saved in the main or sub fields depending on activeVFO. Example
		/// for the final branch: ifBandwidth "2400" gives stepSize 128/24 = 5.333, and value "96"
		/// gives round(32/5.333) = 6 steps, so the outer shift is 150.
		/// </summary>
		private void UpdatePassband(string value)
		{
			if (InvokeRequired)
			{
				// Blocks until the UI thread has run the same call, then returns so the work is
				// not repeated on this thread.
				Invoke(new Action<string>(UpdatePassband), value);
				return;
			}
			ptOuterValue = Convert.ToInt32(value);
			passbandOuterTrack.Value = ptOuterValue;
			int upperEdge;
			int lowerEdge;
			if (Mode == StringTable.Get(8365))
			{
				// Here the step size uses a 400 divisor and HundredStep as the multiplier. For
				// ifBandwidth "2400" that is 128/6 = 21.33, so value "64" rounds to 3 steps.
				double stepSize = 128.0 / (Convert.ToDouble(ifBandwidth) / 400.0);
				double steps = Math.Round((128.0 - Convert.ToDouble(value)) / stepSize, MidpointRounding.AwayFromZero);
				int outerShift = Convert.ToInt32(steps) * HundredStep;
				dspOuterShift = outerShift;
				// The shown shift is the inner shift minus the outer one. For example, inner 0 and
				// outer 150 show "-150".
				shiftLabel.Text = Convert.ToString(dspInnerShift - dspOuterShift);
				if (activeVFO == StringTable.Get(21223))
				{
					dspShift = shiftLabel.Text;
				}
				else
				{
					dspSubShift = shiftLabel.Text;
				}
				// If the outer position is above the inner, the upper edge is -dspInnerShift and
				// the lower edge is dspOuterShift, giving a narrowing of -(inner+outer). If it is
				// below, the narrowing is outer+inner. If the two are equal, both edges are the
				// outer shift and the narrowing is 0.
				if (ptOuterValue > ptInnerValue)
				{
					upperEdge = -dspInnerShift;
				}
				else
				{
					upperEdge = dspOuterShift;
				}
				if (ptOuterValue < ptInnerValue)
				{
					lowerEdge = -dspInnerShift;
				}
				else
				{
					lowerEdge = dspOuterShift;
				}
				int narrowing = upperEdge - lowerEdge;
				// This branch converts ifBandwidth as a double, so the label may show a fractional
				// value. The other branches use integer conversion.
				bandwidthLabel.Text = Convert.ToString(Convert.ToDouble(ifBandwidth) - narrowing * 2);
				if (activeVFO == StringTable.Get(21223))
				{
					dspBandwidth = bandwidthLabel.Text;
				}
				else
				{
					dspSubBandwidth = bandwidthLabel.Text;
				}
			}
			else if (Mode == StringTable.Get(7230))
			{
				double stepSize;
				double steps;
				// Above 500 the track is read on a 189-position scale with a 66 divisor, and
				// otherwise on a 128 scale with a 100 divisor. Each step is always 25.
				if (Convert.ToInt32(ifBandwidth) > 500)
				{
					stepSize = 189.0 / (Convert.ToDouble(ifBandwidth) / 66.0);
					steps = Math.Round((189.0 - Convert.ToDouble(value)) / stepSize, MidpointRounding.AwayFromZero);
				}
				else
				{
					stepSize = 128.0 / (Convert.ToDouble(ifBandwidth) / 100.0);
					steps = Math.Round((128.0 - Convert.ToDouble(value)) / stepSize, MidpointRounding.AwayFromZero);
				}
				int outerShift = Convert.ToInt32(steps) * 25;
				dspOuterShift = outerShift;
				shiftLabel.Text = Convert.ToString(dspInnerShift - dspOuterShift);
				if (activeVFO == StringTable.Get(21223))
				{
					dspShift = shiftLabel.Text;
				}
				else
				{
					dspSubShift = shiftLabel.Text;
				}
				if (ptOuterValue > ptInnerValue)
				{
					upperEdge = -dspInnerShift;
				}
				else
				{
					upperEdge = dspOuterShift;
				}
				if (ptOuterValue < ptInnerValue)
				{
					lowerEdge = -dspInnerShift;
				}
				else
				{
					lowerEdge = dspOuterShift;
				}
				int narrowing = upperEdge - lowerEdge;
				// The bandwidth shrinks by twice the narrowing. With ifBandwidth 2400 and a
				// narrowing of 150, the label shows 2100.
				bandwidthLabel.Text = Convert.ToString(Convert.ToInt32(ifBandwidth) - narrowing * 2);
				if (activeVFO == StringTable.Get(21223))
				{
					dspBandwidth = bandwidthLabel.Text;
				}
				else
				{
					dspSubBandwidth = bandwidthLabel.Text;
				}
			}
			else
			{
				double stepSize = 128.0 / (Convert.ToDouble(ifBandwidth) / 100.0);
				double steps = Math.Round((128.0 - Convert.ToDouble(value)) / stepSize, MidpointRounding.AwayFromZero);
				int outerShift = Convert.ToInt32(steps) * 25;
				dspOuterShift = outerShift;
				shiftLabel.Text = Convert.ToString(dspInnerShift - dspOuterShift);
				if (activeVFO == StringTable.Get(21223))
				{
					dspShift = shiftLabel.Text;
				}
				else
				{
					dspSubShift = shiftLabel.Text;
				}
				if (ptOuterValue > ptInnerValue)
				{
					upperEdge = -dspInnerShift;
				}
				else
				{
					upperEdge = dspOuterShift;
				}
				if (ptOuterValue < ptInnerValue)
				{
					lowerEdge = -dspInnerShift;
				}
				else
				{
					lowerEdge = dspOuterShift;
				}
				int narrowing = upperEdge - lowerEdge;
				bandwidthLabel.Text = Convert.ToString(Convert.ToInt32(ifBandwidth) - narrowing * 2);
				if (activeVFO == StringTable.Get(21223))
				{
					dspBandwidth = bandwidthLabel.Text;
				}
				else
				{
					dspSubBandwidth = bandwidthLabel.Text;
				}
			}
		}

		/// <summary>
		/// Any value other than the one matched string unchecks the box and records the other
		/// status string, so unknown input is treated as off.
		/// </summary>
		private void SetDigiSelChecked(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetDigiSelChecked), value);
			}
			else if (value == StringTable.Get(18632))
			{
				speechCheckBox.Checked = true;
				digiSelStatus = StringTable.Get(18632);
			}
			else
			{
				speechCheckBox.Checked = false;
				digiSelStatus = StringTable.Get(18625);
			}
		}

		private void SetDigiSelLevel(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetDigiSelLevel), value);
				return;
			}
			digiSelSlider.Value = Convert.ToInt32(value);
			digiSelLevel = Convert.ToInt32(value);
		}

		/// <summary>
		/// Picks the label text and the DSP bandwidth string from the current filter. The DSP value
		/// goes to dspBandwidth or dspSubBandwidth by activeVFO, and the slider range is reset to
		/// 0..49 either way.
		/// </summary>
		private void SetFilterBandwidth(string bandwidth)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetFilterBandwidth), bandwidth);
			}
			else if (activeVFO == StringTable.Get(21223))
			{
				if (filter == StringTable.Get(21367))
				{
					ifBandwidthLabel.Text = StringTable.Get(48569);
					dspBandwidth = StringTable.Get(48586);
				}
				else if (filter == StringTable.Get(37679))
				{
					ifBandwidthLabel.Text = StringTable.Get(48597);
					dspBandwidth = StringTable.Get(48614);
				}
				else
				{
					ifBandwidthLabel.Text = StringTable.Get(48625);
					dspBandwidth = StringTable.Get(7341);
				}
				bandwidthSlider.Minimum = 0;
				bandwidthSlider.Maximum = 49;
			}
			else
			{
				if (filter == StringTable.Get(21367))
				{
					ifBandwidthLabel.Text = StringTable.Get(48569);
					dspSubBandwidth = StringTable.Get(48586);
				}
				else if (filter == StringTable.Get(37679))
				{
					ifBandwidthLabel.Text = StringTable.Get(48597);
					dspSubBandwidth = StringTable.Get(48614);
				}
				else
				{
					ifBandwidthLabel.Text = StringTable.Get(48625);
					dspSubBandwidth = StringTable.Get(7341);
				}
				bandwidthSlider.Minimum = 0;
				bandwidthSlider.Maximum = 49;
			}
		}

		/// <summary>
		/// Highlights one of the two adjust buttons and dims the other. Any value other than the
		/// one matched string selects the down-button state.
		/// </summary>
		private void SetFilterType(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetFilterType), value);
			}
			else if (value == StringTable.Get(43125))
			{
				buttonAdjustUp.ForeColor = activeColor;
				buttonAdjustUp.FlatStyle = FlatStyle.Standard;
				buttonAdjustDown.ForeColor = inactiveColor;
				buttonAdjustDown.FlatStyle = FlatStyle.Popup;
				ifFilterType = StringTable.Get(43125);
			}
			else
			{
				buttonAdjustUp.ForeColor = inactiveColor;
				buttonAdjustUp.FlatStyle = FlatStyle.Popup;
				buttonAdjustDown.ForeColor = activeColor;
				buttonAdjustDown.FlatStyle = FlatStyle.Standard;
				ifFilterType = StringTable.Get(42892);
			}
		}

		/// <summary>
		/// Updates are ignored entirely for one connection type, so neither the slider nor volume
		/// changes then.
		/// </summary>
		private void SetVolume(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetVolume), value);
			}
			else if (WelveTor.Properties.Settings.Default.ConnectionType != StringTable.Get(46649))
			{
				sliderLevel.Value = Convert.ToInt32(value);
				volume = Convert.ToInt32(value);
			}
		}

		private void SetMeterValue(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetMeterValue), value);
				return;
			}
			// Any exception from conversion or from setting the gauge is discarded. s_Meter is
			// assigned only after the gauge accepts the reading, so a bad reading leaves both as
			// they were.
			try
			{
				int reading = Convert.ToInt32(value);
				meterValueGauge.Value = reading;
				s_Meter = value;
			}
			catch (Exception)
			{
			}
		}

		private void SetSignalMeters(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetSignalMeters), value);
				return;
			}
			try
			{
				int reading;
				// In one mode the reading is scaled by 0.87 and rounded. For example, 100 becomes
				// 87.
				if (currentMode2 == StringTable.Get(38393))
				{
					double scaled = Convert.ToDouble(value) * 0.87;
					reading = Convert.ToInt32(scaled);
				}
				else
				{
					reading = Convert.ToInt32(value);
				}
				int frequency = Convert.ToInt32(vfoAFrequency);
				// When vfoAFrequency is within 70000000..70500000 inclusive, both displays show
				// half the reading, using integer division, so 87 shows as 43.
				if (frequency >= 70000000 && frequency <= 70500000)
				{
					signalProgressBar.Value = reading / 2;
					signalGauge.Value = reading / 2;
				}
				else
				{
					signalProgressBar.Value = reading;
					signalGauge.Value = reading;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same scaling and halving as SetSignalMeters, but it updates only signalGauge and has no
		/// exception handling, so bad input propagates to the caller.
		/// </summary>
		private void SetGaugeValue(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetGaugeValue), value);
				return;
			}
			int reading;
			if (currentMode2 == StringTable.Get(38393))
			{
				double scaled = Convert.ToDouble(value) * 0.87;
				reading = Convert.ToInt32(scaled);
			}
			else
			{
				reading = Convert.ToInt32(value);
			}
			int frequency = Convert.ToInt32(vfoAFrequency);
			if (frequency >= 70000000 && frequency <= 70500000)
			{
				signalGauge.Value = reading / 2;
			}
			else
			{
				signalGauge.Value = reading;
			}
		}

		/// <summary>
		/// The raw reading goes to the control with no offset or range check.
		/// </summary>
		private void SetProgressBarValue(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetProgressBarValue), value);
			}
			else
			{
				int reading = Convert.ToInt32(value);
				valueProgressBar.Value = reading;
			}
		}

		private void SetAngularGaugeValue(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetAngularGaugeValue), value);
			}
			else
			{
				int reading = Convert.ToInt32(value);
				valueAngularGauge.Value = reading;
			}
		}

		private void SetLevelBarValue(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetLevelBarValue), value);
			}
			else
			{
				int reading = Convert.ToInt32(value);
				levelProgressBar.Value = reading;
			}
		}

		private void SetLevelGaugeValue(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetLevelGaugeValue), value);
			}
			else
			{
				int reading = Convert.ToInt32(value);
				levelAngularGauge.Value = reading;
			}
		}

		/// <summary>
		/// Readings above 80 also update the signal indicator. Lower readings leave the indicator
		/// as it was.
		/// </summary>
		private void SetSignalStrength(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetSignalStrength), value);
				return;
			}
			int reading = Convert.ToInt32(value);
			strengthProgressBar.Value = reading;
			strengthAngularGauge.Value = reading;
			if (reading > 80)
			{
				UpdateSignalIndicator(StringTable.Get(48640));
			}
		}

		private void SetSignalGauge(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetSignalGauge), value);
			}
			else
			{
				int reading = Convert.ToInt32(value);
				strengthAngularGauge.Value = reading;
			}
		}

		/// <summary>
		/// Adds a per-mode offset before display. For example, reading 20 shows as 50 in the first
		/// two modes, 10 in the 38262 mode, 60 in the 20791 mode and 30 otherwise.
		/// </summary>
		private void SetModeOffsetBar(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetModeOffsetBar), value);
				return;
			}
			int reading = Convert.ToInt32(value);
			if (currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393))
			{
				modeOffsetProgressBar.Value = reading + 30;
			}
			else if (currentMode == StringTable.Get(38262))
			{
				// 10 is subtracted for this mode and added in the final branch, as in
				// SetModeOffsetGauge.
				modeOffsetProgressBar.Value = reading - 10;
			}
			else if (currentMode == StringTable.Get(20791))
			{
				modeOffsetProgressBar.Value = reading + 40;
			}
			else
			{
				modeOffsetProgressBar.Value = reading + 10;
			}
		}

		/// <summary>
		/// Unlike SetModeOffsetBar, only the 38378 mode gets +30 here. The 38393 mode falls through
		/// to +10.
		/// </summary>
		private void SetModeOffsetGauge(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetModeOffsetGauge), value);
				return;
			}
			int reading = Convert.ToInt32(value);
			if (currentMode == StringTable.Get(38378))
			{
				modeOffsetAngularGauge.Value = reading + 30;
			}
			else if (currentMode == StringTable.Get(38262))
			{
				modeOffsetAngularGauge.Value = reading - 10;
			}
			else if (currentMode == StringTable.Get(20791))
			{
				modeOffsetAngularGauge.Value = reading + 40;
			}
			else
			{
				modeOffsetAngularGauge.Value = reading + 10;
			}
		}

		private void SetMeterBar(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetMeterBar), value);
				return;
			}
			int reading = Convert.ToInt32(value);
			meterProgressBar.Value = reading;
		}

		private void SetMeterGauge(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetMeterGauge), value);
			}
			else
			{
				int reading = Convert.ToInt32(value);
				meterAngularGauge.Value = reading;
			}
		}

		/// <summary>
		/// Stores the gain only; no control is updated.
		/// </summary>
		private void SetDriveGain(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetDriveGain), value);
			}
			else
			{
				driveGain = Convert.ToInt32(value);
			}
		}

		/// <summary>
		/// The slider and the rfGain field are set from the same conversion result.
		/// </summary>
		private void SetRfGain(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetRfGain), value);
				return;
			}
			sliderHigh.Value = Convert.ToInt32(value);
			rfGain = Convert.ToInt32(value);
		}

		/// <summary>
		/// Squelch goes to sliderLow and the squelchLevel field.
		/// </summary>
		private void SetSquelchLevel(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetSquelchLevel), value);
				return;
			}
			sliderLow.Value = Convert.ToInt32(value);
			squelchLevel = Convert.ToInt32(value);
		}

		/// <summary>
		/// As with SetDigiSelChecked, only the one matched string turns the noise blanker on.
		/// </summary>
		private void SetNoiseBlankerChecked(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetNoiseBlankerChecked), value);
			}
			else if (value == StringTable.Get(18632))
			{
				noiseBlankerCheckBox.Checked = true;
				noiseBlankerStatus = StringTable.Get(18632);
			}
			else
			{
				noiseBlankerCheckBox.Checked = false;
				noiseBlankerStatus = StringTable.Get(18625);
			}
		}

		/// <summary>
		/// Mic gain sets micGainSlider and the micGain field.
		/// </summary>
		private void SetMicGain(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetMicGain), value);
				return;
			}
			micGainSlider.Value = Convert.ToInt32(value);
			micGain = Convert.ToInt32(value);
		}
	}
}
