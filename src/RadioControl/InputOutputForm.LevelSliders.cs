/*
 * Turns eight slider positions into device writes with spoken and tooltip feedback, and handles
 * closing and reloading the form. Each scroll handler passes its slider's raw value to a separate
 * DeviceCommands method, then shows the value as a percentage in the shared toolTip and, when
 * speech is enabled in settings, announces it. The paired Tip handlers only recompute the tooltip
 * and send nothing to the device. The closing handler saves the window position to settings, and
 * the close-button handler reloads the control values and clears isLoaded.
 */
using System;
using System.Windows.Forms;

namespace RadioControl;

public partial class InputOutputForm : Form
{
	/// <summary>
	/// Sends the raw slider value, not the percentage, to the device, so the written value and the
	/// one shown to the user are on different scales.
	/// </summary>
	private void OnLevelSlider1Scroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteSlotValue(frequencySlider.Value);
		// Scales against 255 and rounds to the nearest integer, with ties going to even: 128 gives
		// 50.196, so 50 is shown; 255 gives 100; 0 gives 0.
		int percent = Convert.ToInt32((double)frequencySlider.Value / 255.0 * 100.0);
		toolTip.SetToolTip(frequencySlider, Convert.ToString(percent) + StringTable.GetString(128110));
		if (WelveTor.Properties.Settings.Default.SpeechEnable)
		{
			// Any current announcement is stopped first, so only the newest percentage is spoken
			// while dragging.
			SpeechService.StopSpeaking();
			SpeechService.Speak(percent + StringTable.GetString(128113));
		}
	}

	/// <summary>
	/// Recomputes the tooltip text with the same formula as the scroll handler but writes nothing
	/// to the device, so the tooltip can be refreshed without changing device state.
	/// </summary>
	private void UpdateLevelSlider1Tip(object sender, EventArgs e)
	{
		int percent = Convert.ToInt32((double)frequencySlider.Value / 255.0 * 100.0);
		toolTip.SetToolTip(frequencySlider, Convert.ToString(percent) + StringTable.GetString(128110));
	}

	/// <summary>
	/// Same pattern as the first slider, but the value goes to WriteChannelValue from gainSlider.
	/// </summary>
	private void OnLevelSlider2Scroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteChannelValue(gainSlider.Value);
		int percent = Convert.ToInt32((double)gainSlider.Value / 255.0 * 100.0);
		toolTip.SetToolTip(gainSlider, Convert.ToString(percent) + StringTable.GetString(128110));
		if (WelveTor.Properties.Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak(percent + StringTable.GetString(128113));
		}
	}

	private void UpdateLevelSlider2Tip(object sender, EventArgs e)
	{
		int percent = Convert.ToInt32((double)gainSlider.Value / 255.0 * 100.0);
		toolTip.SetToolTip(gainSlider, Convert.ToString(percent) + StringTable.GetString(128110));
	}

	/// <summary>
	/// Same pattern; bassSlider's raw value goes to WriteLevelValue.
	/// </summary>
	private void OnLevelSlider5Scroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteLevelValue(bassSlider.Value);
		int percent = Convert.ToInt32((double)bassSlider.Value / 255.0 * 100.0);
		toolTip.SetToolTip(bassSlider, Convert.ToString(percent) + StringTable.GetString(128110));
		if (WelveTor.Properties.Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak(percent + StringTable.GetString(128113));
		}
	}

	private void UpdateLevelSlider5Tip(object sender, EventArgs e)
	{
		int percent = Convert.ToInt32((double)bassSlider.Value / 255.0 * 100.0);
		toolTip.SetToolTip(bassSlider, Convert.ToString(percent) + StringTable.GetString(128110));
	}

	/// <summary>
	/// Same pattern; levelSlider6's raw value goes to WriteModeValue.
	/// </summary>
	private void OnLevelSlider6Scroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteModeValue(levelSlider6.Value);
		int percent = Convert.ToInt32((double)levelSlider6.Value / 255.0 * 100.0);
		toolTip.SetToolTip(levelSlider6, Convert.ToString(percent) + StringTable.GetString(128110));
		if (WelveTor.Properties.Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak(percent + StringTable.GetString(128113));
		}
	}

	private void UpdateLevelSlider6Tip(object sender, EventArgs e)
	{
		int percent = Convert.ToInt32((double)levelSlider6.Value / 255.0 * 100.0);
		toolTip.SetToolTip(levelSlider6, Convert.ToString(percent) + StringTable.GetString(128110));
	}

	/// <summary>
	/// Same pattern; levelSlider3's raw value goes to WriteSummaryCode.
	/// </summary>
	private void OnLevelSlider3Scroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteSummaryCode(levelSlider3.Value);
		int percent = Convert.ToInt32((double)levelSlider3.Value / 255.0 * 100.0);
		toolTip.SetToolTip(levelSlider3, Convert.ToString(percent) + StringTable.GetString(128110));
		if (WelveTor.Properties.Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak(percent + StringTable.GetString(128113));
		}
	}

	private void UpdateLevelSlider3Tip(object sender, EventArgs e)
	{
		int percent = Convert.ToInt32((double)levelSlider3.Value / 255.0 * 100.0);
		toolTip.SetToolTip(levelSlider3, Convert.ToString(percent) + StringTable.GetString(128110));
	}

	/// <summary>
	/// Same pattern; levelSlider4's raw value goes to WriteAccBModLevel.
	/// </summary>
	private void OnLevelSlider4Scroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteAccBModLevel(levelSlider4.Value);
		int percent = Convert.ToInt32((double)levelSlider4.Value / 255.0 * 100.0);
		toolTip.SetToolTip(levelSlider4, Convert.ToString(percent) + StringTable.GetString(128110));
		if (WelveTor.Properties.Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak(percent + StringTable.GetString(128113));
		}
	}

	private void UpdateLevelSlider4Tip(object sender, EventArgs e)
	{
		int percent = Convert.ToInt32((double)levelSlider4.Value / 255.0 * 100.0);
		toolTip.SetToolTip(levelSlider4, Convert.ToString(percent) + StringTable.GetString(128110));
	}

	/// <summary>
	/// Same pattern; levelSlider7's raw value goes to WriteDetailCode.
	/// </summary>
	private void OnLevelSlider7Scroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteDetailCode(levelSlider7.Value);
		int percent = Convert.ToInt32((double)levelSlider7.Value / 255.0 * 100.0);
		toolTip.SetToolTip(levelSlider7, Convert.ToString(percent) + StringTable.GetString(128110));
		if (WelveTor.Properties.Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak(percent + StringTable.GetString(128113));
		}
	}

	private void UpdateLevelSlider7Tip(object sender, EventArgs e)
	{
		int percent = Convert.ToInt32((double)levelSlider7.Value / 255.0 * 100.0);
		toolTip.SetToolTip(levelSlider7, Convert.ToString(percent) + StringTable.GetString(128110));
	}

	/// <summary>
	/// Same pattern; levelSlider8's raw value goes to WriteSpdifModLevel.
	/// </summary>
	private void OnLevelSlider8Scroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteSpdifModLevel(levelSlider8.Value);
		int percent = Convert.ToInt32((double)levelSlider8.Value / 255.0 * 100.0);
		toolTip.SetToolTip(levelSlider8, Convert.ToString(percent) + StringTable.GetString(128110));
		if (WelveTor.Properties.Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak(percent + StringTable.GetString(128113));
		}
	}

	private void UpdateLevelSlider8Tip(object sender, EventArgs e)
	{
		int percent = Convert.ToInt32((double)levelSlider8.Value / 255.0 * 100.0);
		toolTip.SetToolTip(levelSlider8, Convert.ToString(percent) + StringTable.GetString(128110));
	}

	/// <summary>
	/// Runs on every close path, including Close() from the Exit handler, when wired to
	/// FormClosing; it never sets e.Cancel, so closing always proceeds.
	/// </summary>
	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		if (WelveTor.Properties.Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak(StringTable.GetString(128130));
		}
		controller.UncheckInputOutputMenu(false);
		// The position is read before the form is gone and then persisted with Save(), so it
		// survives to the next run.
		WelveTor.Properties.Settings.Default.InputOutputFormXPosition = base.Location.X;
		WelveTor.Properties.Settings.Default.InputOutputFormYPosition = base.Location.Y;
		WelveTor.Properties.Settings.Default.Save();
	}

	private void OnExitClick(object sender, EventArgs e)
	{
		// Close() raises FormClosing, so the speech, menu and position-saving work happens there
		// rather than here.
		Close();
	}

	private void OnCloseButtonClick(object sender, EventArgs e)
	{
		// The announcement is spoken only when isLoaded is already false and speech is enabled.
		if (!isLoaded && WelveTor.Properties.Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak(StringTable.GetString(128181));
		}
		LoadControlValues();
		// The flag is cleared after the reload, so after this handler runs isLoaded is always
		// false.
		isLoaded = false;
	}
}
