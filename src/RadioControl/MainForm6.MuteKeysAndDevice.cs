/*
 * Handles several form events for a radio control window and manages a background link to an
 * external device. The TV12m handler turns kHz and percent settings into Hz offsets and an RF
 * level and sends them to the device. The mute handler sets the volume either through device
 * commands or through IcomStreamClient gains, and keeps the pre-mute level in pendingCount. The
 * space bar and arrow key handlers send transmit status or slider steps to the device.
 * TryConnectDevice2 opens the first device with a matching product and vendor id, routes incoming
 * packets to OnDataReceived, and starts a worker that polls it while isFlagFive stays true;
 * ProcessPacket runs on the UI thread and turns byte 4 into a stored macro or a hint text.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm6 : Form, IDocumentModel
	{
		/// <summary>
		/// When TV12mEnabled is set, resets bands, turns on the offset, marks the tune button
		/// active, and sends the preset's counter value, RF power and output or antenna choice to
		/// the device. When it is off, the handler does nothing.
		/// </summary>
		private void ApplyTv12mSettings(object sender, EventArgs e)
		{
			if (WelveTor.Properties.Settings.Default.TV12mEnabled)
			{
				if (WelveTor.Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(54018));
				}
				SaveAndResetBands();
				offsetEnabled = true;
				isFlagTwentyFour = true;
				tuneButton.ForeColor = activeColor;
				tuneButton.FlatStyle = FlatStyle.Standard;
				// Settings are in kHz and are multiplied by 1000 to get Hz, so 28000 becomes
				// 28,000,000.
				double num = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV12mRadioKhz) * 1000.0;
				string counterResponse = DeviceCommands.WriteCounterValue(Convert.ToString(num));
				// offsetHz is the low edge minus the radio frequency, in Hz. For example, with low
				// 50000 and radio 28000 it is 22000 * 1000 = 22,000,000.
				offsetHz = (Convert.ToDouble(WelveTor.Properties.Settings.Default.TV12mLow) - Convert.ToDouble(WelveTor.Properties.Settings.Default.TV12mRadioKhz)) * 1000.0;
				lowFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV12mLow) * 1000.0;
				highFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV12mHigh) * 1000.0;
				rfLevel = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV12mRf);
				// Scales a percent onto 0..256. For 50 this gives 50 * 0.01 * 256 + 0.5 = 128.5,
				// and Convert.ToInt32 rounds half to even, so it yields 128. 0 gives 0.5, which
				// becomes 0.
				rfLevel = rfLevel * 0.01 * 256.0 + 0.5;
				string calibrationResponse = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
				// For any of these five bands, only the antenna option is saved. Otherwise
				// TV12mOutput picks which of two output values is written, and the antenna is also
				// saved only when it is false.
				if ((currentBand == StringTable.Get(38378)) || (currentBand == StringTable.Get(38393)) || (currentBand == StringTable.Get(20791)) || (currentBand == StringTable.Get(42260)) || (currentBand == StringTable.Get(38262)))
				{
					DeviceCommands.SaveOptions(WelveTor.Properties.Settings.Default.TV12mAnt, StringTable.Get(18625));
				}
				else if (WelveTor.Properties.Settings.Default.TV12mOutput)
				{
					DeviceCommands.WriteTransverterOutput(StringTable.Get(18632));
				}
				else
				{
					DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
					DeviceCommands.SaveOptions(WelveTor.Properties.Settings.Default.TV12mAnt, StringTable.Get(18625));
				}
			}
		}

		private void UpdateSliderToolTip(object sender, EventArgs e)
		{
			// Maps the 0..255 slider onto 0..HighPowerScale with integer division. With
			// HighPowerScale 100 and a value of 128, 12800 / 255 gives 50.
			int num = rfPowerSlider.Value * HighPowerScale / 255;
			hoverTips.SetToolTip(rfPowerSlider, Convert.ToString(num));
		}

		/// <summary>
		/// Muting saves the slider level in pendingCount and sets the volume to 0; unmuting
		/// restores pendingCount. When the connection type matches the marker string, the stream
		/// client's gains are used instead of device commands.
		/// </summary>
		private void ToggleMute(object sender, EventArgs e)
		{
			if (WelveTor.Properties.Settings.Default.ConnectionType != StringTable.Get(46649))
			{
				if (muteCheckBox.Checked)
				{
					// Captured before the slider is set to 0 at the next steps; taking it
					// afterwards would make unmute restore 0.
					pendingCount = scrollSlider.Value;
					ignoreSliderEvents = true;
					string response = DeviceCommands.WriteVfoAVolume(StringTable.Get(21223), 0);
					string response2 = DeviceCommands.WriteVfoAVolume(StringTable.Get(21226), 0);
					scrollSlider.Value = 0;
					WelveTor.Properties.Settings.Default.AudioMute = true;
					if (WelveTor.Properties.Settings.Default.SpeechEnable)
					{
						SpeechService.StopSpeaking();
						SpeechService.Speak(StringTable.Get(54157));
					}
				}
				else
				{
					// Both channel identifiers get pendingCount back. In this branch the slider's
					// own value is not moved back.
					string response3 = DeviceCommands.WriteVfoAVolume(StringTable.Get(21223), pendingCount);
					string response4 = DeviceCommands.WriteVfoAVolume(StringTable.Get(21226), pendingCount);
					ignoreSliderEvents = false;
					WelveTor.Properties.Settings.Default.AudioMute = false;
					if (WelveTor.Properties.Settings.Default.SpeechEnable)
					{
						SpeechService.StopSpeaking();
						SpeechService.Speak(StringTable.Get(54184));
					}
				}
			}
			else
			{
				if (muteCheckBox.Checked)
				{
					pendingCount = scrollSlider.Value;
					ignoreSliderEvents = true;
					IcomStreamClient.LeftGain = 0;
					IcomStreamClient.RightGain = 0;
					scrollSlider.Value = 0;
					WelveTor.Properties.Settings.Default.AudioMute = true;
					if (WelveTor.Properties.Settings.Default.SpeechEnable)
					{
						SpeechService.StopSpeaking();
						SpeechService.Speak(StringTable.Get(54157));
					}
				}
				else
				{
					// The stream path restores both gains and also puts the slider back to
					// pendingCount.
					IcomStreamClient.LeftGain = pendingCount;
					IcomStreamClient.RightGain = pendingCount;
					ignoreSliderEvents = false;
					scrollSlider.Value = pendingCount;
					WelveTor.Properties.Settings.Default.AudioMute = false;
				}
				// This is outside the unmute branch, so it checks the box itself and speaks the
				// unmute message only when unmuting.
				if (!muteCheckBox.Checked && WelveTor.Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(54184));
				}
			}
		}

		private void StartAutoStartProcess(object sender, EventArgs e)
		{
			// The returned Process is kept in autoStartProcess so StopAutoStartProcess can reach
			// it later.
			autoStartProcess = System.Diagnostics.Process.Start(WelveTor.Properties.Settings.Default.AutoStart4Path);
		}

		private void StopAutoStartProcess(object sender, EventArgs e)
		{
			// Does nothing if the process was never started by StartAutoStartProcess, because
			// autoStartProcess is still null.
			bool? flag = autoStartProcess?.CloseMainWindow();
			// CloseMainWindow asks the process to close its main window. Close only releases this
			// Process object and does not end the process.
			autoStartProcess?.Close();
		}

		private void OnSpaceBarKeyDown(object sender, KeyEventArgs e)
		{
			// Sends the transmit status only when SpaceBarTransmit is on, the key is Space, and
			// none of the listed check boxes has focus. A focused check box would otherwise also
			// take the Space press. ProcessShortcut still runs for every key.
			if (WelveTor.Properties.Settings.Default.SpaceBarTransmit && e.KeyCode == Keys.Space && !checkBoxChannelA.Focused && !autoNotchCheckBox.Focused && !checkBoxChannelC.Focused && !checkBoxChannelF.Focused && !muteCheckBox.Focused && !checkBoxChannelD.Focused && !checkBoxChannelE.Focused && !checkBoxChannelJ.Focused && !checkApfTypeA.Focused && !checkApfTypeB.Focused && !checkApfOn.Focused)
			{
				string relayResponse = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
				e.Handled = true;
			}
			ProcessShortcut(sender, e);
		}

		private void OnSpaceBarKeyUp(object sender, KeyEventArgs e)
		{
			// Key-up has no focus check, so releasing Space sends the second status whenever the
			// setting is on.
			if (WelveTor.Properties.Settings.Default.SpaceBarTransmit && e.KeyCode == Keys.Space)
			{
				string relayResponse = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
			}
		}

		private void ClearBusyFlag(object sender, EventArgs e)
		{
			isBusy = false;
		}

		private void ClearTimerBusyFlag(object sender, EventArgs e)
		{
			isFlagThree = false;
		}

		private void OnArrowKeyDown(object sender, KeyEventArgs e)
		{
			// Set for every key, including keys the switch ignores, and not cleared in this
			// handler.
			ignoreSendEvents = true;
			switch (e.KeyCode)
			{
			// Down and Left step the slider down by one, and Up and Right step it up. The device
			// is written only when either send button shows activeColor, and the read-back value
			// is then passed to UpdateItFrequency.
			case Keys.Down:
				e.Handled = true;
				// The value is kept within the slider's minimum and maximum.
				VolumeSlider.Value = Math.Max(VolumeSlider.Minimum, VolumeSlider.Value - 1);
				if (buttonSendText.ForeColor == activeColor || buttonSendCw.ForeColor == activeColor)
				{
					DeviceCommands.WriteItFrequency(Convert.ToString(VolumeSlider.Value));
					string tag = DeviceCommands.ReadItFrequency();
					UpdateItFrequency(tag);
				}
				break;
			case Keys.Up:
				e.Handled = true;
				VolumeSlider.Value = Math.Min(VolumeSlider.Maximum, VolumeSlider.Value + 1);
				if (buttonSendText.ForeColor == activeColor || buttonSendCw.ForeColor == activeColor)
				{
					string writeResponse = DeviceCommands.WriteItFrequency(Convert.ToString(VolumeSlider.Value));
					string tag2 = DeviceCommands.ReadItFrequency();
					UpdateItFrequency(tag2);
				}
				break;
			case Keys.Left:
				e.Handled = true;
				VolumeSlider.Value = Math.Max(VolumeSlider.Minimum, VolumeSlider.Value - 1);
				if (buttonSendText.ForeColor == activeColor || buttonSendCw.ForeColor == activeColor)
				{
					DeviceCommands.WriteItFrequency(Convert.ToString(VolumeSlider.Value));
					string tag3 = DeviceCommands.ReadItFrequency();
					UpdateItFrequency(tag3);
				}
				break;
			case Keys.Right:
				e.Handled = true;
				VolumeSlider.Value = Math.Min(VolumeSlider.Maximum, VolumeSlider.Value + 1);
				if (buttonSendText.ForeColor == activeColor || buttonSendCw.ForeColor == activeColor)
				{
					string writeResponse2 = DeviceCommands.WriteItFrequency(Convert.ToString(VolumeSlider.Value));
					string tag4 = DeviceCommands.ReadItFrequency();
					UpdateItFrequency(tag4);
				}
				break;
			}
		}

		/// <summary>
		/// Returns true once a matching device is open and the reader is started. Returns false
		/// when no device matches or any step throws.
		/// </summary>
		private bool TryConnectDevice2()
		{
			try
			{
				deviceList = ProcessHost.GetDevices();
				int num = -1;
				// The first device whose product id and vendor id both match wins, and the loop
				// stops there.
				for (int i = 0; i < deviceList.Count(); i++)
				{
					if (deviceList[i].ProductId == 61741 && deviceList[i].VendorId == 1240)
					{
						num = i;
						break;
					}
				}
				if (num == -1)
				{
					return false;
				}
				string devicePath = deviceList[num].Path;
				// The handler is attached before the worker starts, so replies to the first poll
				// reach OnDataReceived.
				device = new ProcessHost(devicePath, true);
				device.DataReceived += new ProcessHost.PacketReceivedHandler(OnDataReceived);
				isConnected = true;
				// Must be true before RunWorkerAsync, because ReadDeviceLoop exits at once when
				// isFlagFive is false.
				isFlagFive = true;
				readWorker.DoWork += ReadDeviceLoop;
				readWorker.WorkerSupportsCancellation = true;
				readWorker.RunWorkerAsync();
				isFlagSix = false;
				return true;
			}
			catch (Exception)
			{
				isFlagFive = false;
				Thread.Sleep(200);
				isConnected = false;
				return false;
			}
		}

		private void OnReconnectTimerElapsed(object sender, ElapsedEventArgs e)
		{
			// The result is ignored, so each timer tick simply tries the connection again.
			TryConnectDevice2();
		}

		/// <summary>
		/// Runs on the worker thread. Every 50 ms it writes an 8-byte request while isConnected is
		/// true. A write failure closes the device, clears isFlagFive to end the loop, cancels the
		/// worker and clears isConnected.
		/// </summary>
		private void ReadDeviceLoop(object sender, DoWorkEventArgs e)
		{
			while (isFlagFive)
			{
				Thread.Sleep(50);
				try
				{
					if (isConnected)
					{
						// A new array is built on each pass, so nothing else holds the buffer that
						// was written.
						byte[] request = new byte[8] { 117, 0, 0, 0, 0, 0, 0, 0 };
						device.Write(request);
					}
				}
				catch (Exception)
				{
					device.Close();
					isFlagFive = false;
					Thread.Sleep(200);
					readWorker.CancelAsync();
					isConnected = false;
				}
			}
		}

		private void OnDataReceived(byte[] data)
		{
			// A null packet is treated as a lost link. It closes the device and ends the polling
			// loop the same way a failed write does.
			if (data == null)
			{
				device.Close();
				isFlagFive = false;
				Thread.Sleep(200);
				readWorker.CancelAsync();
			}
			else
			{
				// Each of the three handlers receives the same array in this order.
				DispatchPacketToUi(data);
				ProcessPacket(data);
				ProcessFrequencyPacket(data);
			}
		}

		private void ProcessPacket(byte[] packet)
		{
			// Invoke runs the method again on the UI thread and blocks the calling thread until it
			// finishes.
			if (InvokeRequired)
			{
				Invoke(new Action<byte[]>(ProcessPacket), packet);
				return;
			}
			// Only packets whose second byte is 117 are handled; others return with no effect.
			if (packet[1] != 117)
			{
				return;
			}
			// A low nibble of 1 to 8 in byte 4 selects the F1 to F8 macro. The high-nibble checks
			// are reached only when the low nibble is outside that range.
			if ((packet[4] & 0xF) == 1)
			{
				try
				{
					string f1Macro = WelveTor.Properties.Settings.Default.F1Macro;
					// A macro is passed to SendCommand only when its last character matches the
					// marker string. An empty macro makes Substring throw, and the empty catch
					// then skips it silently.
					if (f1Macro.Substring(f1Macro.Length - 1, 1) == StringTable.Get(5796))
					{
						SendCommand(f1Macro);
					}
				}
				catch (Exception)
				{
				}
			}
			else
			{
				if ((packet[4] & 0xF) == 2)
				{
					try
					{
						string f2Macro = WelveTor.Properties.Settings.Default.F2Macro;
						if (f2Macro.Substring(f2Macro.Length - 1, 1) == StringTable.Get(5796))
						{
							SendCommand(f2Macro);
						}
					}
					catch (Exception)
					{
					}
				}
				else if ((packet[4] & 0xF) == 3)
				{
					try
					{
						string f3Macro = WelveTor.Properties.Settings.Default.F3Macro;
						if (f3Macro.Substring(f3Macro.Length - 1, 1) == StringTable.Get(5796))
						{
							SendCommand(f3Macro);
						}
					}
					catch (Exception)
					{
					}
				}
				else if ((packet[4] & 0xF) == 4)
				{
					try
					{
						string f4Macro = WelveTor.Properties.Settings.Default.F4Macro;
						if (f4Macro.Substring(f4Macro.Length - 1, 1) == StringTable.Get(5796))
						{
							SendCommand(f4Macro);
						}
					}
					catch (Exception)
					{
					}
				}
				else if ((packet[4] & 0xF) == 5)
				{
					try
					{
						string f5Macro = WelveTor.Properties.Settings.Default.F5Macro;
						if (f5Macro.Substring(f5Macro.Length - 1, 1) == StringTable.Get(5796))
						{
							SendCommand(f5Macro);
						}
					}
					catch (Exception)
					{
					}
				}
				else if ((packet[4] & 0xF) == 6)
				{
					try
					{
						string f6Macro = WelveTor.Properties.Settings.Default.F6Macro;
						if (f6Macro.Substring(f6Macro.Length - 1, 1) == StringTable.Get(5796))
						{
							SendCommand(f6Macro);
						}
					}
					catch (Exception)
					{
					}
				}
				else if ((packet[4] & 0xF) == 7)
				{
					try
					{
						string f7Macro = WelveTor.Properties.Settings.Default.F7Macro;
						if (f7Macro.Substring(f7Macro.Length - 1, 1) == StringTable.Get(5796))
						{
							SendCommand(f7Macro);
						}
					}
					catch (Exception)
					{
					}
				}
				else if ((packet[4] & 0xF) == 8)
				{
					try
					{
						string f8Macro = WelveTor.Properties.Settings.Default.F8Macro;
						if (f8Macro.Substring(f8Macro.Length - 1, 1) == StringTable.Get(5796))
						{
							SendCommand(f8Macro);
						}
					}
					catch (Exception)
					{
					}
				}
				else if ((packet[4] & 0xF0) == 64)
				{
					// Example: 0x42 has low nibble 2 and runs F2. 0x40 has low nibble 0 and high
					// bits 64, so this text is chosen. A value such as 0x10 matches no case and
					// leaves hintText unchanged.
					hintText = StringTable.Get(54519);
				}
				else if ((packet[4] & 0xF0) == 0)
				{
					hintText = StringTable.Get(54528);
				}
				else if ((packet[4] & 0xF0) == 32)
				{
					hintText = StringTable.Get(54537);
				}
			}
		}
	}
}
