/*
 * Restores and saves the form's audio device and level choices. Saved device names are matched
 * case-insensitively against combo box items to reselect them, falling back to the first item.
 * Transmit selections are saved and passed to the controller, slider values go to the stream
 * client, and buffer length goes to both settings and controller. Settings failures are swallowed,
 * so the form still works without stored preferences.
 */
using System;
using System.Windows.Forms;
using WelveTor.Properties;

namespace RadioControl
{
	public partial class ConnectionForm : Form
	{
		private void LoadPlaybackDevice()
		{
			string deviceName = "";
			try
			{
				// If reading settings throws, the name stays empty and the first item is selected
				// instead.
				deviceName = Settings.Default.AudioPlayBackDevice ?? "";
			}
			catch
			{
			}
			if (deviceName.Length > 0)
			{
				for (int i = 0; i < PlaybackDeviceComboBox.Items.Count; i++)
				{
					AudioDevice device = PlaybackDeviceComboBox.Items[i] as AudioDevice;
					if (device != null && string.Equals(device.Name, deviceName, StringComparison.OrdinalIgnoreCase))
					{
						PlaybackDeviceComboBox.SelectedIndex = i;
						return;
					}
				}
			}
			// Reached when no name was saved or no item matched; with an empty list the selection
			// is left unchanged.
			if (PlaybackDeviceComboBox.Items.Count > 0) PlaybackDeviceComboBox.SelectedIndex = 0;
		}

		private void TransmitDeviceChanged(object sender, EventArgs e)
		{
			IdNamePair device = TransmitDeviceComboBox.SelectedItem as IdNamePair;
			if (device != null)
			{
				SaveTransmitDevice(device);
				controller.SetTransmitDevice(device);
			}
		}

		private static void SaveTransmitDevice(IdNamePair device)
		{
			try
			{
				// A negative Id is stored as an empty name, which LoadTransmitDevice treats as no
				// saved choice.
				Settings.Default.AudioTransmitDevice = device.Id < 0 ? "" : device.Name;
				Settings.Default.Save();
			}
			catch
			{
			}
		}

		private void LoadTransmitDevice()
		{
			string deviceName = "";
			try
			{
				deviceName = Settings.Default.AudioTransmitDevice ?? "";
			}
			catch
			{
			}
			if (deviceName.Length > 0)
			{
				for (int i = 0; i < TransmitDeviceComboBox.Items.Count; i++)
				{
					IdNamePair device = TransmitDeviceComboBox.Items[i] as IdNamePair;
					if (device != null && string.Equals(device.Name, deviceName, StringComparison.OrdinalIgnoreCase))
					{
						TransmitDeviceComboBox.SelectedIndex = i;
						return;
					}
				}
			}
			if (TransmitDeviceComboBox.Items.Count > 0) TransmitDeviceComboBox.SelectedIndex = 0;
		}

		private void VolumeTrackBarScroll(object sender, EventArgs e)
		{
			// The volume slider sets the left gain and the mic slider sets the right gain; each
			// label shows the raw slider value.
			IcomStreamClient.LeftGain = VolumeTrackBar.Value;
			VolumeLabel.Text = VolumeTrackBar.Value.ToString();
		}

		private void MicGainTrackBarScroll(object sender, EventArgs e)
		{
			IcomStreamClient.RightGain = MicGainTrackBar.Value;
			MicGainLabel.Text = MicGainTrackBar.Value.ToString();
		}

		private void BufferMsValueChanged(object sender, EventArgs e)
		{
			int bufferMs = (int)BufferMsNumeric.Value;
			Settings.Default.AudioBufferMs = bufferMs;
			Settings.Default.Save();
			// The value is saved before it is applied, so it is kept even if the controller call
			// throws.
			controller.SetAudioBufferMs(bufferMs);
		}

		protected override void Dispose(bool disposing)
		{
			// Components are released only on explicit disposal, not from the finalizer path.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
