/*
 * Handles the band editor's controls for an SDR device: the gain slider, the RF notch checkbox,
 * the antenna port choices and the IQ output toggles. Most handlers push the new value to the
 * shared device object and mirror it into application settings, saving straight away. The gain
 * handler negates the slider value and picks which settings field to write. It chooses one shared
 * field when K3Scope matches a table string, otherwise a per-band field chosen by the device's
 * frequency text.
 */
namespace RadioControl
{
	public partial class BandEditorForm : System.Windows.Forms.Form
	{
		private void OnGainChanged(object sender, System.EventArgs e)
		{
			if (device.RspDuoDetected)
			{
				// The slider value is negated before use, so a slider at 30 sends -30. The device
				// is updated only when RspDuoDetected, but the settings below are written either
				// way.
				device.SetGain(GainTrackBar.Value * -1);
			}
			// BandName is refreshed from the device's FrequencyText so that the chain below picks
			// the per-band field for the current frequency text.
			BandName = device.FrequencyText;
			// When K3Scope equals this table string, the single SDRPlayGain field is used instead
			// of the per-band fields.
			if (WelveTor.Properties.Settings.Default.K3Scope == StringTable.GetString(45954))
			{
				WelveTor.Properties.Settings.Default.SDRPlayGain = GainTrackBar.Value * -1;
				WelveTor.Properties.Settings.Default.Save();
			}
			else
			{
				string ag = BandName;
				// Each branch compares against a different table string. If none match, no gain
				// field changes, but the Save at the end still runs.
				if (ag == StringTable.GetString(48281))
				{
					WelveTor.Properties.Settings.Default.SdrPlayGain160 = GainTrackBar.Value * -1;
					WelveTor.Properties.Settings.Default.Save();
				}
				else if (ag == StringTable.GetString(48290))
				{
					WelveTor.Properties.Settings.Default.SdrPlayGain80 = GainTrackBar.Value * -1;
				}
				else if (ag == StringTable.GetString(48299))
				{
					WelveTor.Properties.Settings.Default.SdrPlayGain60 = GainTrackBar.Value * -1;
				}
				else if (ag == StringTable.GetString(48308))
				{
					WelveTor.Properties.Settings.Default.SdrPlayGain40 = GainTrackBar.Value * -1;
				}
				else if (ag == StringTable.GetString(48317))
				{
					WelveTor.Properties.Settings.Default.SdrPlayGain30 = GainTrackBar.Value * -1;
				}
				else if (ag == StringTable.GetString(48326))
				{
					WelveTor.Properties.Settings.Default.SdrPlayGain20 = GainTrackBar.Value * -1;
				}
				else if (ag == StringTable.GetString(48335))
				{
					WelveTor.Properties.Settings.Default.SdrPlayGain17 = GainTrackBar.Value * -1;
				}
				else if (ag == StringTable.GetString(48344))
				{
					WelveTor.Properties.Settings.Default.SdrPlayGain15 = GainTrackBar.Value * -1;
				}
				else if (ag == StringTable.GetString(48353))
				{
					WelveTor.Properties.Settings.Default.SdrPlayGain12 = GainTrackBar.Value * -1;
				}
				else if (ag == StringTable.GetString(48362))
				{
					WelveTor.Properties.Settings.Default.SdrPlayGain10 = GainTrackBar.Value * -1;
				}
				else if (ag == StringTable.GetString(48371))
				{
					WelveTor.Properties.Settings.Default.SdrPlayGain6 = GainTrackBar.Value * -1;
				}
			}
			// Reached on every path, so whatever field a branch assigned is persisted here.
			WelveTor.Properties.Settings.Default.Save();
		}

		private void OnRfNotchChanged(object sender, System.EventArgs e)
		{
			if (RfNotchCheck.Checked)
			{
				// The checkbox state maps to 1 or 0, which is sent to the device and mirrored in
				// SDRPlayRfNotch.
				device.SetGainForModel(1);
				WelveTor.Properties.Settings.Default.SDRPlayRfNotch = 1;
			}
			else
			{
				device.SetGainForModel(0);
				WelveTor.Properties.Settings.Default.SDRPlayRfNotch = 0;
			}
		}

		private void OnAntennaASelected(object sender, System.EventArgs e)
		{
			if (device.RspDuoDetected)
			{
				// The same table string goes to the device and into SDRPlayRSPIIAntenna, so the
				// stored antenna matches the selected port.
				device.SetAntennaPort(StringTable.GetString(21223));
				WelveTor.Properties.Settings.Default.SDRPlayRSPIIAntenna = StringTable.GetString(21223);
				WelveTor.Properties.Settings.Default.Save();
			}
		}

		private void OnAntennaBSelected(object sender, System.EventArgs e)
		{
			if (device.RspDuoDetected)
			{
				// Antenna B is ignored when deviceModel matches this table string, leaving both
				// the port and the stored setting unchanged.
				if (deviceModel == StringTable.GetString(150740))
				{
					return;
				}
				device.SetAntennaPort(StringTable.GetString(21226));
				WelveTor.Properties.Settings.Default.SDRPlayRSPIIAntenna = StringTable.GetString(21226);
				WelveTor.Properties.Settings.Default.Save();
			}
		}

		private void OnAntennaCSelected(object sender, System.EventArgs e)
		{
			if (device.RspDuoDetected)
			{
				device.SetAntennaPort(StringTable.GetString(188098));
				WelveTor.Properties.Settings.Default.SDRPlayRSPIIAntenna = StringTable.GetString(188098);
				WelveTor.Properties.Settings.Default.Save();
			}
		}

		private void OnIqOutChanged(object sender, System.EventArgs e)
		{
			if (IqOutCheckBox.Checked)
			{
				WelveTor.Properties.Settings.Default.IqOutEnable = true;
			}
			else
			{
				WelveTor.Properties.Settings.Default.IqOutEnable = false;
			}
			WelveTor.Properties.Settings.Default.Save();
		}

		private void OnStartIqStream(object sender, System.EventArgs e)
		{
			// Both start handlers do the same two steps: tick IqOutCheckBox, then have the device
			// select an audio output device.
			IqOutCheckBox.Checked = true;
			device.SelectAudioOutputDevice();
		}

		private void OnStartIqStreamAlt(object sender, System.EventArgs e)
		{
			IqOutCheckBox.Checked = true;
			device.SelectAudioOutputDevice();
		}

		private void OnIqOutSecondaryChanged(object sender, System.EventArgs e)
		{
			// This writes the same IqOutEnable setting as OnIqOutChanged, so whichever checkbox
			// changed last decides the stored value.
			if (IqOutEnableCheck.Checked)
			{
				WelveTor.Properties.Settings.Default.IqOutEnable = true;
			}
			else
			{
				WelveTor.Properties.Settings.Default.IqOutEnable = false;
			}
			WelveTor.Properties.Settings.Default.Save();
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only when non-null, and base.Dispose runs in every case.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
