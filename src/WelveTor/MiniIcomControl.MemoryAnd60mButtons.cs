/*
 * Handles this form's button and menu events and turns each into calls on IcomBackEnd. Memory
 * buttons 2 to 8 start or stop a stored message: a voice memory in LSB, USB, AM and FM, or keyer
 * memory text in CW, which sendMessage splits into pieces. The buttons share one messageinProgress
 * flag and one messageTimer. The 60 m channel buttons tune the active VFO and set its mode and
 * filter. Other handlers cycle the FM tone mode, fill and apply AGC time constant, CTCSS and
 * attenuator menus, toggle TX/RX and break-in, reset DSP and IF width, and recall the 2 m band.
 * Much of the radio state is read back from button Text and ForeColor, so those values have to
 * stay in step with the commands sent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelveTor.Properties;
using System.Timers;

namespace WelveTor
{
	public partial class MiniIcomControl : Form, ControlRadio
	{
		/// <summary>
		/// Toggles voice or keyer memory 2 for VFO A's mode; any other mode, including CW-R, RTTY
		/// or a null modeVFO_A, does nothing. messageinProgress is shared by every memory button,
		/// so pressing a different memory while one is running stops it rather than starting the
		/// new one.
		/// </summary>
		private void memory2BTN_Click(object sender, EventArgs e)
		{
			switch (modeVFO_A)
			{
				case "LSB":
				case "USB":
				case "AM":
				case "FM":
					// Stop path: on phone modes the code sends voice slot "00" in place of a
					// memory number, then halts the timer.
					if (messageinProgress)
					{
						messageinProgress = false;
						IcomBackEnd.Send_Voice("00");
						messageTimer.Stop();
					}
					else
					{
						// Start path: the timer is started and the flag set before the voice
						// command is issued.
						messageTimer.Start();
						messageinProgress = true;
						IcomBackEnd.Send_Voice("02");
					}
					break;
				case "CW":
					if (messageinProgress)
					{
						messageinProgress = false;
						// In CW the stop path sends the fixed text "FF" through sendMessage.
						sendMessage("FF");
						messageTimer.Stop();
					}
					else
					{
						messageTimer.Start();
						messageinProgress = true;
						// Keyer memory "02" is fetched as text, trailing whitespace is trimmed,
						// and sendMessage sends it in pieces of at most 30 characters; a null
						// return would throw at TrimEnd.
						string textValue = IcomBackEnd.Get_Keyer_Memory("02");
						string newMessage = textValue.TrimEnd();
						sendMessage(newMessage);
					}
					break;
			}
		}
		/// <summary>
		/// Same toggle as memory2BTN_Click, using voice slot "03" and keyer memory "03".
		/// </summary>
		private void memory3BTN_Click(object sender, EventArgs e)
		{
			switch (modeVFO_A)
			{
				case "LSB":
				case "USB":
				case "AM":
				case "FM":
					if (messageinProgress)
					{
						messageinProgress = false;
						IcomBackEnd.Send_Voice("00");
						messageTimer.Stop();
					}
					else
					{
						messageTimer.Start();
						messageinProgress = true;
						IcomBackEnd.Send_Voice("03");
					}
					break;
				case "CW":
					if (messageinProgress)
					{
						messageinProgress = false;
						sendMessage("FF");
						messageTimer.Stop();
					}
					else
					{
						messageTimer.Start();
						messageinProgress = true;
						string textValue = IcomBackEnd.Get_Keyer_Memory("03");
						string newMessage = textValue.TrimEnd();
						sendMessage(newMessage);
					}
					break;
			}
		}
		/// <summary>
		/// Same toggle as memory2BTN_Click, for slot "04".
		/// </summary>
		private void memory4BTN_Click(object sender, EventArgs e)
		{
			switch (modeVFO_A)
			{
				case "LSB":
				case "USB":
				case "AM":
				case "FM":
					if (messageinProgress)
					{
						messageinProgress = false;
						IcomBackEnd.Send_Voice("00");
						messageTimer.Stop();
					}
					else
					{
						messageTimer.Start();
						messageinProgress = true;
						IcomBackEnd.Send_Voice("04");
					}
					break;
				case "CW":
					if (messageinProgress)
					{
						messageinProgress = false;
						sendMessage("FF");
						messageTimer.Stop();
					}
					else
					{
						messageTimer.Start();
						messageinProgress = true;
						string textValue = IcomBackEnd.Get_Keyer_Memory("04");
						string newMessage = textValue.TrimEnd();
						sendMessage(newMessage);
					}
					break;
			}
		}

		/// <summary>
		/// Same toggle as memory2BTN_Click, for slot "05".
		/// </summary>
		private void memory5BTN_Click(object sender, EventArgs e)
		{
			switch (modeVFO_A)
			{
				case "LSB":
				case "USB":
				case "AM":
				case "FM":
					if (messageinProgress)
					{
						messageinProgress = false;
						IcomBackEnd.Send_Voice("00");
						messageTimer.Stop();
					}
					else
					{
						messageTimer.Start();
						messageinProgress = true;
						IcomBackEnd.Send_Voice("05");
					}
					break;
				case "CW":
					if (messageinProgress)
					{
						messageinProgress = false;
						sendMessage("FF");
						messageTimer.Stop();
					}
					else
					{
						messageTimer.Start();
						messageinProgress = true;
						string textValue = IcomBackEnd.Get_Keyer_Memory("05");
						string newMessage = textValue.TrimEnd();
						sendMessage(newMessage);
					}
					break;
			}
		}

		/// <summary>
		/// Same toggle as memory2BTN_Click, for slot "06".
		/// </summary>
		private void memory6BTN_Click(object sender, EventArgs e)
		{
			switch (modeVFO_A)
			{
				case "LSB":
				case "USB":
				case "AM":
				case "FM":
					if (messageinProgress)
					{
						messageinProgress = false;
						IcomBackEnd.Send_Voice("00");
						messageTimer.Stop();
					}
					else
					{
						messageTimer.Start();
						messageinProgress = true;
						IcomBackEnd.Send_Voice("06");
					}
					break;
				case "CW":
					if (messageinProgress)
					{
						messageinProgress = false;
						sendMessage("FF");
						messageTimer.Stop();
					}
					else
					{
						messageTimer.Start();
						messageinProgress = true;
						string textValue = IcomBackEnd.Get_Keyer_Memory("06");
						string newMessage = textValue.TrimEnd();
						sendMessage(newMessage);
					}
					break;
			}
		}

		/// <summary>
		/// Same toggle as memory2BTN_Click, for slot "07".
		/// </summary>
		private void memory7BTN_Click(object sender, EventArgs e)
		{
			switch (modeVFO_A)
			{
				case "LSB":
				case "USB":
				case "AM":
				case "FM":
					if (messageinProgress)
					{
						messageinProgress = false;
						IcomBackEnd.Send_Voice("00");
						messageTimer.Stop();
					}
					else
					{
						messageTimer.Start();
						messageinProgress = true;
						IcomBackEnd.Send_Voice("07");
					}
					break;
				case "CW":
					if (messageinProgress)
					{
						messageinProgress = false;
						sendMessage("FF");
						messageTimer.Stop();
					}
					else
					{
						messageTimer.Start();
						messageinProgress = true;
						string textValue = IcomBackEnd.Get_Keyer_Memory("07");
						string newMessage = textValue.TrimEnd();
						sendMessage(newMessage);
					}
					break;
			}
		}

		/// <summary>
		/// Same toggle as memory2BTN_Click, for slot "08".
		/// </summary>
		private void memory8BTN_Click(object sender, EventArgs e)
		{
			switch (modeVFO_A)
			{
				case "LSB":
				case "USB":
				case "AM":
				case "FM":
					if (messageinProgress)
					{
						messageinProgress = false;
						IcomBackEnd.Send_Voice("00");
						messageTimer.Stop();
					}
					else
					{
						messageTimer.Start();
						messageinProgress = true;
						IcomBackEnd.Send_Voice("08");
					}
					break;
				case "CW":
					if (messageinProgress)
					{
						messageinProgress = false;
						sendMessage("FF");
						messageTimer.Stop();
					}
					else
					{
						messageTimer.Start();
						messageinProgress = true;
						string textValue = IcomBackEnd.Get_Keyer_Memory("08");
						string newMessage = textValue.TrimEnd();
						sendMessage(newMessage);
					}
					break;
			}
		}
		/// <summary>
		/// Sends CW text with at most three Send_CW_Data calls. The first two carry 30 characters
		/// each, and the third carries whatever is left. For example, 75 characters go out as 30,
		/// 30 and 15. Text of 30 or fewer characters, including an empty string, goes out in a
		/// single call. With more than 90 characters, the third piece is longer than 30.
		/// </summary>
		void sendMessage(String newMessage)
		{
			if (newMessage.Length > 30)
			{
				IcomBackEnd.Send_CW_Data(newMessage.Substring(0, 30));
				// Keeps only the part after the first 30 characters for the next check.
				newMessage = newMessage.Substring(30, newMessage.Length - 30);
				if (newMessage.Length > 30)
				{
					IcomBackEnd.Send_CW_Data(newMessage.Substring(0, 30));
					newMessage = newMessage.Substring(30, newMessage.Length - 30);
					IcomBackEnd.Send_CW_Data(newMessage);
				}
				else
					IcomBackEnd.Send_CW_Data(newMessage);
			}
			else
				IcomBackEnd.Send_CW_Data(newMessage);
		}

		/// <summary>
		/// Cycles FM tone modes, reading the current state from fmToneBTN's Text and ForeColor. On
		/// most models the cycle is Tone off, then Tone on, then TSQL, then back to off. The
		/// IC-7100, IC-9700 and IC-705 branches add DTCS after TSQL. Outside FM, or when the button
		/// holds an unexpected Text and colour pair, nothing is sent.
		/// </summary>
		private void fmToneBTN_Click(object sender, EventArgs e)
		{
			if (mode == "FM" && icomModel != "IC-7100" && icomModel != "IC-9700" && icomModel != "IC-705")
			{
				// Same label but the unselected colour means tone is off; the first press turns
				// the repeater tone on and only changes the colour.
				if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == unselectedButtonColor)
				{
					IcomBackEnd.Set_Repeater_Tone_Status("ON");
					fmToneBTN.Text = "Tone";
					fmToneBTN.ForeColor = selectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Standard;
				}
				else if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == selectedButtonColor)
				{
					// A second press moves to tone squelch and relabels the button, which
					// ctssTSMI_TextChanged and ctssCMS_Opening read to choose between tone and
					// TSQL frequency calls.
					IcomBackEnd.Set_TQSL_Status("ON");
					fmToneBTN.Text = "TSQL";
					fmToneBTN.ForeColor = selectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Standard;
				}
				else if (fmToneBTN.Text == "TSQL")
				{
					// Leaving TSQL returns the button to the unselected colour and popup style, so
					// the next press starts the cycle again.
					IcomBackEnd.Set_TQSL_Status("OFF");
					fmToneBTN.Text = "Tone";
					fmToneBTN.ForeColor = unselectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Popup;
				}
			}
			// if is the IC7100
			else if (mode == "FM" && icomModel == "IC-7100")
			{
				// Same first two steps as the general branch; on this model TSQL leads to DTCS
				// instead of straight back to off.
				if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == unselectedButtonColor)
				{
					IcomBackEnd.Set_Repeater_Tone_Status("ON");
					fmToneBTN.Text = "Tone";
					fmToneBTN.ForeColor = selectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Standard;
				}
				else if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == selectedButtonColor)
				{
					IcomBackEnd.Set_TQSL_Status("ON");
					fmToneBTN.Text = "TSQL";
					fmToneBTN.ForeColor = selectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Standard;
				}
				else if (fmToneBTN.Text == "TSQL")
				{
					// DTCS is switched on from the TSQL state; ctssTSMI_TextChanged sends nothing
					// while the button reads "DTCS".
					IcomBackEnd.Set_DTCS_Status("ON");
					fmToneBTN.Text = "DTCS";
					fmToneBTN.ForeColor = selectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Standard;
				}
				else if (fmToneBTN.Text == "DTCS")
				{
					// Turning DTCS off resets the label and colour to the starting state.
					IcomBackEnd.Set_DTCS_Status("OFF");
					fmToneBTN.Text = "Tone";
					fmToneBTN.ForeColor = unselectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Popup;
				}
			}
			// if is the IC9700
			else if (mode == "FM" && icomModel == "IC-9700")
			{
				// Identical to the IC-7100 branch.
				if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == unselectedButtonColor)
				{
					IcomBackEnd.Set_Repeater_Tone_Status("ON");
					fmToneBTN.Text = "Tone";
					fmToneBTN.ForeColor = selectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Standard;
				}
				else if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == selectedButtonColor)
				{
					IcomBackEnd.Set_TQSL_Status("ON");
					fmToneBTN.Text = "TSQL";
					fmToneBTN.ForeColor = selectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Standard;
				}
				else if (fmToneBTN.Text == "TSQL")
				{
					IcomBackEnd.Set_DTCS_Status("ON");
					fmToneBTN.Text = "DTCS";
					fmToneBTN.ForeColor = selectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Standard;
				}
				else if (fmToneBTN.Text == "DTCS")
				{
					IcomBackEnd.Set_DTCS_Status("OFF");
					fmToneBTN.Text = "Tone";
					fmToneBTN.ForeColor = unselectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Popup;
				}
			}
			// if this is IC-705
			else if (mode == "FM" && icomModel == "IC-705")
			{
				// Identical to the IC-7100 branch.
				if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == unselectedButtonColor)
				{
					IcomBackEnd.Set_Repeater_Tone_Status("ON");
					fmToneBTN.Text = "Tone";
					fmToneBTN.ForeColor = selectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Standard;
				}
				else if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == selectedButtonColor)
				{
					IcomBackEnd.Set_TQSL_Status("ON");
					fmToneBTN.Text = "TSQL";
					fmToneBTN.ForeColor = selectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Standard;
				}
				else if (fmToneBTN.Text == "TSQL")
				{
					IcomBackEnd.Set_DTCS_Status("ON");
					fmToneBTN.Text = "DTCS";
					fmToneBTN.ForeColor = selectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Standard;
				}
				else if (fmToneBTN.Text == "DTCS")
				{
					IcomBackEnd.Set_DTCS_Status("OFF");
					fmToneBTN.Text = "Tone";
					fmToneBTN.ForeColor = unselectedButtonColor;
					fmToneBTN.FlatStyle = FlatStyle.Popup;
				}
			}
		}
		
		/// <summary>
		/// Pushes the CW panel behind, and records "APF" in cwApfPanel for that state.
		/// </summary>
		private void swapCWAPFControlsToolStripMenuItem_Click(object sender, EventArgs e)
		{
            cwPanel.SendToBack();
            cwApfPanel = "APF";
		}

        /// <summary>
        /// The reverse of the handler above: sends the APF panel back and records "CW".
        /// </summary>
        private void swapAPFCWToolStripMenu_Click(object sender, EventArgs e)
        {
            apfPanel.SendToBack();
            cwApfPanel = "CW";
        }

        private void sixtyMeterChannel1_Click(object sender, EventArgs e)
		{
			string SendValue = Settings.Default.Channel1;
			double tempVal = Convert.ToDouble(SendValue) * 1000;
			SendValue = Convert.ToString(tempVal);
			// activeVFO other than "A" (including null) goes to VFO B.
			if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(SendValue);
			else IcomBackEnd.SetVFOBFrequency(SendValue);
			if (activeVFO == "A")
			{
				// A missing USB filter falls back to "02", and the default is written into the
				// field so later calls see it. The third argument, "00", is the same slot that
				// btn2m_Click fills from band2Data.
				if (vfoA_USB_Filter == null)
					vfoA_USB_Filter = "02";
				IcomBackEnd.Set_Mode_Filter("A", "USB", "00", vfoA_USB_Filter);
			}
			else
			{
				if (vfoB_USB_Filter == null)
					vfoB_USB_Filter = "02";
				IcomBackEnd.Set_Mode_Filter("B", "USB", "00", vfoB_USB_Filter);
			}
		}

		/// <summary>
		/// Same as channel 1, using Settings.Default.Channel2 and USB.
		/// </summary>
		private void sixtyMeterChannel2_Click(object sender, EventArgs e)
		{
			string SendValue = Settings.Default.Channel2;
			double tempVal = Convert.ToDouble(SendValue) * 1000;
			SendValue = Convert.ToString(tempVal);
			if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(SendValue);
			else IcomBackEnd.SetVFOBFrequency(SendValue);
            if (activeVFO == "A")
            {
                if (vfoA_USB_Filter == null)
                    vfoA_USB_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("A", "USB", "00", vfoA_USB_Filter);
            }
			else
			{
                if (vfoB_USB_Filter == null)
                    vfoB_USB_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("B", "USB", "00", vfoB_USB_Filter);
			}
		}

		/// <summary>
		/// Same as channel 1, using Channel3 and USB.
		/// </summary>
		private void sixtyMeterChannel3_Click(object sender, EventArgs e)
		{
			string SendValue = Settings.Default.Channel3;
			double tempVal = Convert.ToDouble(SendValue) * 1000;
			SendValue = Convert.ToString(tempVal);
			if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(SendValue);
			else IcomBackEnd.SetVFOBFrequency(SendValue);
            if (activeVFO == "A")
            {
                if (vfoA_USB_Filter == null)
                    vfoA_USB_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("A", "USB", "00", vfoA_USB_Filter);
            }
			else
			{
                if (vfoB_USB_Filter == null)
                    vfoB_USB_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("B", "USB", "00", vfoB_USB_Filter);
			}
		}

		/// <summary>
		/// Same as channel 1, using Channel4 and USB.
		/// </summary>
		private void sixtyMeterChannel4_Click(object sender, EventArgs e)
		{
			string SendValue = Settings.Default.Channel4;
			double tempVal = Convert.ToDouble(SendValue) * 1000;
			SendValue = Convert.ToString(tempVal);
			if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(SendValue);
			else IcomBackEnd.SetVFOBFrequency(SendValue);
            if (activeVFO == "A")
            {
                if (vfoA_USB_Filter == null)
                    vfoA_USB_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("A", "USB", "00", vfoA_USB_Filter);
            }
			else
			{
                if (vfoB_USB_Filter == null)
                    vfoB_USB_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("B", "USB", "00", vfoB_USB_Filter);
			}
		}

		/// <summary>
		/// Same as channel 1, using Channel5 and USB.
		/// </summary>
		private void sixtyMeterChannel5_Click(object sender, EventArgs e)
		{
			string SendValue = Settings.Default.Channel5;
			double tempVal = Convert.ToDouble(SendValue) * 1000;
			SendValue = Convert.ToString(tempVal);
			if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(SendValue);
			else IcomBackEnd.SetVFOBFrequency(SendValue);
            if (activeVFO == "A")
            {
                if (vfoA_USB_Filter == null)
                    vfoA_USB_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("A", "USB", "00", vfoA_USB_Filter);
            }
			else
			{
                if (vfoB_USB_Filter == null)
                    vfoB_USB_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("B", "USB", "00", vfoB_USB_Filter);
			}
		}

		/// <summary>
		/// Channels 6 to 10 tune the same way as channels 1 to 5 but select CW with the per-VFO CW
		/// filter, which also defaults to "02" when null.
		/// </summary>
		private void sixtyMeterChannel6_Click(object sender, EventArgs e)
		{
			string SendValue = Settings.Default.Channel6;
			double tempVal = Convert.ToDouble(SendValue) * 1000;
			SendValue = Convert.ToString(tempVal);
			if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(SendValue);
			else IcomBackEnd.SetVFOBFrequency(SendValue);
			if (activeVFO == "A")
			{
                if (vfoA_CW_Filter == null)
                    vfoA_CW_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("A", "CW", "00", vfoA_CW_Filter);
			}
			else
			{
                if (vfoB_CW_Filter == null)
                    vfoB_CW_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("B", "CW", "00", vfoB_CW_Filter);
			}
		}

		/// <summary>
		/// Same as channel 6, using Channel7.
		/// </summary>
		private void sixtyMeterChannel7_Click(object sender, EventArgs e)
		{
			string SendValue = Settings.Default.Channel7;
			double tempVal = Convert.ToDouble(SendValue) * 1000;
			SendValue = Convert.ToString(tempVal);
			if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(SendValue);
			else IcomBackEnd.SetVFOBFrequency(SendValue);
			if (activeVFO == "A")
			{
                if (vfoA_CW_Filter == null)
                    vfoA_CW_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("A", "CW", "00", vfoA_CW_Filter);
			}
			else
			{
                if (vfoB_CW_Filter == null)
                    vfoB_CW_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("B", "CW", "00", vfoB_CW_Filter);
			}
		}

		/// <summary>
		/// Same as channel 6, using Channel8.
		/// </summary>
		private void sixtyMeterChannel8_Click(object sender, EventArgs e)
		{
			string SendValue = Settings.Default.Channel8;
			double tempVal = Convert.ToDouble(SendValue) * 1000;
			SendValue = Convert.ToString(tempVal);
			if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(SendValue);
			else IcomBackEnd.SetVFOBFrequency(SendValue);
			if (activeVFO == "A")
			{
                if (vfoA_CW_Filter == null)
                    vfoA_CW_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("A", "CW", "00", vfoA_CW_Filter);
			}
			else
			{
                if (vfoB_CW_Filter == null)
                    vfoB_CW_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("B", "CW", "00", vfoB_CW_Filter);
			}
		}

		/// <summary>
		/// Same as channel 6, using Channel9.
		/// </summary>
		private void sixtyMeterChannel9_Click(object sender, EventArgs e)
		{
			string SendValue = Settings.Default.Channel9;
			double tempVal = Convert.ToDouble(SendValue) * 1000;
			SendValue = Convert.ToString(tempVal);
			if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(SendValue);
			else IcomBackEnd.SetVFOBFrequency(SendValue);
			if (activeVFO == "A")
			{
                if (vfoA_CW_Filter == null)
                    vfoA_CW_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("A", "CW", "00", vfoA_CW_Filter);
			}
			else
			{
                if (vfoB_CW_Filter == null)
                    vfoB_CW_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("B", "CW", "00", vfoB_CW_Filter);
			}
		}

		/// <summary>
		/// Same as channel 6, using Channel10.
		/// </summary>
		private void sixtyMeterChannel10_Click(object sender, EventArgs e)
		{
			string SendValue = Settings.Default.Channel10;
			double tempVal = Convert.ToDouble(SendValue) * 1000;
			SendValue = Convert.ToString(tempVal);
			if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(SendValue);
			else IcomBackEnd.SetVFOBFrequency(SendValue);
			if (activeVFO == "A")
			{
                if (vfoA_CW_Filter == null)
                    vfoA_CW_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("A", "CW", "00", vfoA_CW_Filter);
			}
			else
			{
                if (vfoB_CW_Filter == null)
                    vfoB_CW_Filter = "02";
                IcomBackEnd.Set_Mode_Filter("B", "CW", "00", vfoB_CW_Filter);
			}
		}

		/// <summary>
		/// Mirrors the checkbox state to the radio's digi-sel setting on every model except the
		/// IC-9700, where the click is ignored.
		/// </summary>
		private void digiSelCB_Click(object sender, EventArgs e)
		{
			if (icomModel != "IC-9700")
			{
				if (digiSelCB.Checked)
				{
					IcomBackEnd.Set_Digi_Sel("ON");
				}
				else
				{
					IcomBackEnd.Set_Digi_Sel("OFF");
				}
			}
		}

		/// <summary>
		/// Rebuilds the AGC time constant list each time the menu opens. The radio's current index
		/// is read first and used to select the matching entry. Both lists have 14 entries, indexes
		/// 0 to 13. Index 4 selects "0.5" in the SSB, CW, RTTY and PSK list, but "1.2" in the AM
		/// list. In any other mode, such as FM, the list is left empty.
		/// </summary>
		private void agcTcCMS_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				int rtn = IcomBackEnd.Get_AGC_TC();
				agcTcCB.Items.Clear();
				switch (mode)
				{
					case "USB":
					case "LSB":
					case "CW":
					case "CW-R":
					case "RTTY":
					case "RTTY-R":
					case "PSK":
					case "PSK-R":
						agcTcCB.Items.Add("OFF");
						agcTcCB.Items.Add("0.1");
						agcTcCB.Items.Add("0.2");
						agcTcCB.Items.Add("0.3");
						agcTcCB.Items.Add("0.5");
						agcTcCB.Items.Add("0.8");
						agcTcCB.Items.Add("1.2");
						agcTcCB.Items.Add("1.6");
						agcTcCB.Items.Add("2.0");
						agcTcCB.Items.Add("2.5");
						agcTcCB.Items.Add("3.0");
						agcTcCB.Items.Add("4.0");
						agcTcCB.Items.Add("5.0");
						agcTcCB.Items.Add("6.0");
						// An index outside 0 to 13 makes SelectedIndex throw, and the catch below
						// swallows it, leaving the list filled with nothing selected.
						agcTcCB.SelectedIndex = rtn;
						break;
					case "AM":
						agcTcCB.Items.Add("OFF");
						agcTcCB.Items.Add("0.3");
						agcTcCB.Items.Add("0.5");
						agcTcCB.Items.Add("0.8");
						agcTcCB.Items.Add("1.2");
						agcTcCB.Items.Add("1.6");
						agcTcCB.Items.Add("2.0");
						agcTcCB.Items.Add("2.5");
						agcTcCB.Items.Add("3.0");
						agcTcCB.Items.Add("4.0");
						agcTcCB.Items.Add("5.0");
						agcTcCB.Items.Add("6.0");
						agcTcCB.Items.Add("7.0");
						agcTcCB.Items.Add("8.0");
						agcTcCB.SelectedIndex = rtn;
						break;
				}
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// Sends the list position itself, not the label text, so the order of the items in
		/// agcTcCMS_Opening must match the radio's numbering.
		/// </summary>
		private void agcTcCB_SelectedIndexChanged(object sender, EventArgs e)
		{
            IcomBackEnd.Set_AGC_TC(agcTcCB.SelectedIndex);
		}

		/// <summary>
		/// Applies a CTCSS value typed or chosen in the menu item. The text is expected to be the
		/// value, a space, then a unit: "88.5 Hz" sends "88.5". Text without a space makes
		/// Substring throw, which the empty catch swallows, so nothing is sent.
		/// </summary>
		private void ctssTSMI_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (mode == "FM")
				{
					string tempToneVlaue = ctssTSMI.Text;
					string toneValue = tempToneVlaue.Substring(0, tempToneVlaue.IndexOf(' '));

					// The value goes to the repeater tone or the TSQL frequency according to the
					// tone button's label; in DTCS, or outside FM, nothing is sent.
					if (fmToneBTN.Text == "Tone")
					{
						IcomBackEnd.Set_Repeater_Tone_Frequency(toneValue);
					}
					else if (fmToneBTN.Text == "TSQL")
					{
						IcomBackEnd.Set_TQSL_Frequency(toneValue);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Shows the radio's current tone frequency with " Hz" appended, so ctssTSMI_TextChanged
		/// can later strip the text at the space. When the button reads "DTCS", the text is left as
		/// it is.
		/// </summary>
		private void ctssCMS_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				if (fmToneBTN.Text == "Tone")
					ctssTSMI.Text = IcomBackEnd.Get_Repeater_Tone_Frequency() + " Hz";
				else if (fmToneBTN.Text == "TSQL")
					ctssTSMI.Text = IcomBackEnd.Get_TQSL_Frequency() + " Hz";
			}
			catch (Exception)
			{
			}
			
		}

		/// <summary>
		/// Shows the attenuator value followed by " dB", the format
		/// attenuatorToolStripCB_TextChanged splits at the space. This handler has no catch.
		/// </summary>
		private void attenuatorCMS_Opening(object sender, CancelEventArgs e)
		{
			attenuatorToolStripCB.Text = IcomBackEnd.Get_Attenuator() + " dB";
		}

		/// <summary>
		/// "OFF" is sent as "0"; any other text is cut at its first space, so "12 dB" sends "12".
		/// Text with no space throws from Substring, and this handler has no catch.
		/// </summary>
		private void attenuatorToolStripCB_TextChanged(object sender, EventArgs e)
		{
			if (attenuatorToolStripCB.Text == "OFF")
			{
				IcomBackEnd.Set_Attenuator("0");
			}
			else
			{
				string attValue = attenuatorToolStripCB.Text;
				attValue = attValue.Substring(0, attValue.IndexOf(' '));
				IcomBackEnd.Set_Attenuator(attValue);
			}
		}

		/// <summary>
		/// The button colour is the only record of the transmit state. The unselected colour means
		/// receive, so a click switches to TX; any other colour switches to RX.
		/// </summary>
		private void rxtxBTN_Click(object sender, EventArgs e)
		{
			if (rxtxBTN.ForeColor == unselectedButtonColor)
			{
				rxtxBTN.ForeColor = selectedButtonColor;
				rxtxBTN.FlatStyle = FlatStyle.Standard;
				IcomBackEnd.Set_Transceiver_Status("TX");
			}
			else
			{
				rxtxBTN.ForeColor = unselectedButtonColor;
				rxtxBTN.FlatStyle = FlatStyle.Popup;
				IcomBackEnd.Set_Transceiver_Status("RX");
			}
			
		}

		/// <summary>
		/// A right click opens the break-in delay dialog modally over this form and keeps it in
		/// _breakinDelay. Any other mouse button cycles OFF, SEMI, FULL, then back to OFF. Labels
		/// other than OFF and SEMI go to OFF.
		/// </summary>
		private void breakInBTN_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// Open a form to allow adjusting the full break-in delay
				_breakinDelay = new BreakInDelayPopup();
				_breakinDelay.StartPosition = FormStartPosition.CenterParent;
				_breakinDelay.ShowDialog(this);
			}
			else
			{
				if (breakInBTN.Text == "OFF")
				{
					breakInBTN.Text = "SEMI";
					IcomBackEnd.Set_Break_In("SEMI");
				}
				else if (breakInBTN.Text == "SEMI")
				{
					breakInBTN.Text = "FULL";
					IcomBackEnd.Set_Break_In("FULL");
				}
				else
				{
					breakInBTN.Text = "OFF";
					IcomBackEnd.Set_Break_In("OFF");
				}
			}
		}

		/// <summary>
		/// Sets both passband tuning controls, inner and outer, to the same fixed value, 128.
		/// </summary>
		private void dspResetBTN_Click(object sender, EventArgs e)
		{
			IcomBackEnd.Set_PT_Inner(128);
			IcomBackEnd.Set_PT_Outer(128);
		}

        /// <summary>
        /// Sends a fixed IF width index chosen by mode and filter number. For example, CW with
        /// filter "02" sends 9, and AM with filter "03" sends 14. CW and PSK use the same three
        /// values. A mode or filter not listed, such as FM or a null filter, sends nothing.
        /// </summary>
        private void ifBwResetBTN_Click(object sender, EventArgs e)
        {
			switch (mode)
			{
				case "LSB":        // SSB
				case "USB":
					switch (filter)
					{
						case "01":
							IcomBackEnd.Set_IF_Filter_Width(34); break;
						case "02":
							IcomBackEnd.Set_IF_Filter_Width(28); break;
						case "03":
							IcomBackEnd.Set_IF_Filter_Width(22); break;
					}
					break;
				case "CW":          // CW
				case "CW-R":

					switch (filter)
					{
						case "01":
							IcomBackEnd.Set_IF_Filter_Width(16); break;
						case "02":
							IcomBackEnd.Set_IF_Filter_Width(9); break;
						case "03":
							IcomBackEnd.Set_IF_Filter_Width(4); break;
					}
					break;
				case "RTTY":        // RTTY
				case "RTTY-R":
					switch (filter)
					{
						case "01":
							IcomBackEnd.Set_IF_Filter_Width(28); break;
						case "02":
							IcomBackEnd.Set_IF_Filter_Width(9); break;
						case "03":
							IcomBackEnd.Set_IF_Filter_Width(4); break;
					}
					break;
				case "PSK":         // PSK
				case "PSK-R":
					switch (filter)
					{
						case "01":
							IcomBackEnd.Set_IF_Filter_Width(16); break;
						case "02":
							IcomBackEnd.Set_IF_Filter_Width(9); break;
						case "03":
							IcomBackEnd.Set_IF_Filter_Width(4); break;
					}
					break;
				case "AM":          // AM
					switch (filter)
					{
						case "01":
							IcomBackEnd.Set_IF_Filter_Width(44); break;
						case "02":
							IcomBackEnd.Set_IF_Filter_Width(29); break;
						case "03":
							IcomBackEnd.Set_IF_Filter_Width(14); break;
					}
					break;
			}
		}

		/// <summary>
		/// Recalls the 2 m band. On the IC-7100 and IC-705, the first press after firstBandChange2
		/// is set takes the frequency from Set_Band_Stack("2", 1) and clears the flag. Later
		/// presses reuse band2Frequency. The chosen frequency is then sent to the active VFO, along
		/// with the stored band2 mode, data setting and filter.
		/// </summary>
		private void btn2m_Click(object sender, EventArgs e)
		{
			if( icomModel == "IC-7100"  || icomModel == "IC-705" )
			{
				string freq;
				if (firstBandChange2)
				{
					freq = IcomBackEnd.Set_Band_Stack("2", 1);
					firstBandChange2 = false;
				}
				else
				{
					freq = band2Frequency;
				}
				// setBandFrequency runs after the frequency has been chosen and before the VFO is
				// tuned.
				setBandFrequency();
				if (activeVFO == "A")
				{
					IcomBackEnd.SetVFOAFrequency(freq);
					IcomBackEnd.Set_Mode_Filter("A", band2Mode, band2Data, band2Filter);
				}
				else
				{
					IcomBackEnd.SetVFOBFrequency(freq);
					IcomBackEnd.Set_Mode_Filter("B", band2Mode, band2Data, band2Filter);
				}
                // The scale labels are set from modelOfIcom, a different field from the icomModel
                // checked above, so the two fields have to agree for the labels to change.
                if (modelOfIcom == "IC-7100")
                {
                    label87.Text = "10";
                    label86.Text = "25";
                    label45.Text = "50";
                    label38.Text = "75";
                    label41.Text = "10";
                    label42.Text = "25";
                    label43.Text = "50";
                    label44.Text = "75";
                }
                else if(modelOfIcom == "IC-705")
                {
                    label87.Text = "1";
                    label86.Text = "5";
                    label45.Text = "10";
                    label38.Text = "15";
                    label41.Text = "1";
                    label42.Text = "5";
                    label43.Text = "10";
                    label44.Text = "15";
                }

            }
			else if (icomModel == "IC-9700")
			{
				// On the IC-9700 the first press asks the band stack for "160" instead of "2". The
				// frequency always goes to SetBasicVFOAFrequency, whatever activeVFO is, and no
				// mode or filter is sent.
				string freq;
				if (firstBandChange2)
				{
					freq = IcomBackEnd.Set_Band_Stack("160", 1);
					firstBandChange2 = false;
				}
				else
				{
					freq = band2Frequency;
				}
				setBandFrequency();
				IcomBackEnd.SetBasicVFOAFrequency(freq);
				label87.Text = "10";
				label86.Text = "50";
				label45.Text = "100";
				label38.Text = "150";
				label41.Text = "10";
				label42.Text = "50";
				label43.Text = "100";
				label44.Text = "150";				
			}				
		}
    }
}
