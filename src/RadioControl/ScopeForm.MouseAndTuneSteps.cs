/*
 * Turns mouse activity over the spectrum chart into tuning commands and keeps a tuning step size
 * for each mode group. ChartMouseMove maps the pointer's x position to a frequency and may round
 * it. It scales the result by 1000 and sends it to dataSource, with a range check and an offset
 * when a transverter is active. ChartMouseWheel moves from the current frequency by whole steps of
 * DefaultStepSize. The SetStep handlers write DefaultStepSize and also the voice or digital
 * setting that ChartMouseWheel reads back on every wheel event. Throughout, ModeButton's colour
 * picks the tuning target and six currentMode strings pick the mode group.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelveTor.Properties;
using Mitov.PlotLab;

namespace RadioControl
{
	public partial class ScopeForm : Form
	{
		/// <summary>
		/// Reads the pointer through MousePosition rather than from the event arguments, so any
		/// EventArgs will do. It sends at most one tuning command, which the transverter range
		/// check can suppress. Whether or not anything was sent, it then refreshes lastFrequency2
		/// and may clear the buffered trace.
		/// </summary>
		private void ChartMouseMove(object sender, EventArgs e)
		{
			Point mousePoint = spectrumScope.PointToClient(MousePosition);
			double plotWidth = spectrumScope.Size.Width - 80;
			double span = spectrumScope.XAxis.Zooming.Max - spectrumScope.XAxis.Zooming.Min;
			double perPixel = span / plotWidth;
			// The plot area is taken as the control width less 80 pixels, starting 55 pixels from
			// the left edge. Example: a width of 880 gives 800 pixels, and a zoom span of 10 gives
			// 0.0125 per pixel, so x = 455 maps to Min + 400 × 0.0125 = Min + 5. Points left of x
			// = 55 give values below Min.
			double frequency = spectrumScope.XAxis.Zooming.Min + perPixel * (double)(mousePoint.X - 55);
			// Voice modes take their rounding choice from qsyVoice, all other modes from
			// qsyDigital. In each branch at most one of the two flags ends up set, so at most
			// one rounding step below runs.
			if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
			{
				if (qsyVoice == StringTable.Get(50537))
				{
					qsySnap = false;
					qsy1kHzSnap = true;
				}
				else if (qsyVoice == StringTable.Get(44179))
				{
					qsySnap = true;
					qsy1kHzSnap = false;
				}
				else
				{
					qsySnap = false;
					qsy1kHzSnap = false;
				}
			}
			else
			{
				if (qsyDigital == StringTable.Get(50537))
				{
					qsySnap = false;
					qsy1kHzSnap = true;
				}
				else if (qsyDigital == StringTable.Get(44179))
				{
					qsySnap = true;
					qsy1kHzSnap = false;
				}
				else
				{
					qsySnap = false;
					qsy1kHzSnap = false;
				}
			}
			// Rounds to one decimal place, with halves going up. Example: 7.0746 becomes 70.746
			// with fraction 0.746, so it becomes 71 and then 7.1.
			if (qsySnap)
			{
				frequency *= 10.0;
				double fraction = frequency - Math.Floor(frequency);
				double whole = Math.Truncate(frequency);
				if (fraction >= 0.5)
				{
					frequency = whole + 1.0;
				}
				else
				{
					frequency = whole;
				}
				frequency /= 10.0;
			}
			// Rounds to a whole number the same way, so 7.46 becomes 7 and 7.5 becomes 8.
			if (qsy1kHzSnap)
			{
				double fraction = frequency - Math.Floor(frequency);
				double whole = Math.Truncate(frequency);
				if (fraction >= 0.5)
				{
					frequency = whole + 1.0;
				}
				else
				{
					frequency = whole;
				}
			}
			// Scales by 1000 and drops any fraction toward zero, so 7.1 gives 7100. This value is
			// the one the transverter range check compares against.
			double target = Convert.ToDouble(frequency * 1000.0);
			target = Math.Truncate(target);
			// The ModeButton colour decides which target is tuned. SetFrequency is used when it shows
			// activeColor, SetSubFrequency otherwise.
			if (ModeButton.ForeColor == activeColor)
			{
				if (transverterActive)
				{
					// The edges are compared with the target before transverterOffset is taken
					// off. Example: a frequency of 144.2 with an offset of 116000 tests 144200
					// against the edges but sends 28200.
					double lower = dataSource.GetLowerEdge();
					double upper = dataSource.GetUpperEdge();
					// With a transverter active, nothing is sent unless the target lies inside
					// [GetLowerEdge, GetUpperEdge], both ends inclusive.
					if (target >= lower && target <= upper)
					{
						// The value sent here is recomputed from the unrounded product minus
						// transverterOffset. Convert.ToInt32 rounds to nearest, with ties to even,
						// instead of truncating.
						target = Convert.ToInt32(frequency * 1000.0 - transverterOffset);
						dataSource.SetFrequency(target);
					}
				}
				else
				{
					dataSource.SetFrequency(target);
				}
			}
			else if (transverterActive)
			{
				// Same range check and offset as the main path, except that the result goes to
				// SetSubFrequency. A target outside the edges sends nothing.
				double lower = dataSource.GetLowerEdge();
				double upper = dataSource.GetUpperEdge();
				if (target >= lower && target <= upper)
				{
					target = Convert.ToInt32(frequency * 1000.0 - transverterOffset);
					dataSource.SetSubFrequency(target);
				}
			}
			else
			{
				dataSource.SetSubFrequency(target);
			}
			// This runs on every call, whether or not a frequency was sent.
			lastFrequency2 = CenterFrequency;
			// The trace data is wiped only when the flag is already set. The flag is cleared while
			// SampleBuffer and chart channel 2 are emptied, then set again, so it ends true as it
			// began.
			if (bufferLocked)
			{
				bufferLocked = false;
				// Clears the first bufferLength elements, with bufferLength converted to an int by
				// rounding. Array.Clear throws if that count exceeds SampleBuffer's length.
				Array.Clear(SampleBuffer, 0, Convert.ToInt32(bufferLength));
				spectrumScope.Channels[2].Data.Clear();
				bufferLocked = true;
			}
		}

		// Fractions of a wheel step carried over to the next wheel event.
		private double wheelRemainder;

		/// <summary>
		/// Every wheel event sends one command, even when the accumulated steps come to zero. In
		/// that case CenterFrequency or digitalFrequency, scaled by 1000, is sent again unchanged.
		/// </summary>
		private void ChartMouseWheel(object sender, MouseEventArgs e)
		{
			// Delta is 120 per wheel notch. With the default of 3 scroll lines this gives one step
			// per notch, and the sign follows the wheel direction. Fractions of a step, from a 1 or
			// 2 line setting or small deltas, add up until they make whole steps.
			wheelRemainder += e.Delta * SystemInformation.MouseWheelScrollLines / 120.0 / 3.0;
			// The cast truncates toward zero, so the remainder keeps its sign. With a 6 line
			// setting one notch adds 2.0 and gives 2 steps; a total of −0.5 gives 0 steps and
			// carries −0.5 into the next event.
			int steps = (int)wheelRemainder;
			wheelRemainder -= steps;
			// The step size is reloaded from the stored voice or digital setting on every event.
			// Any DefaultStepSize set elsewhere is overwritten here by the value stored for the
			// current mode group.
			if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
			{
				DefaultStepSize = Settings.Default.TuneIncrementVoice;
			}
			else
			{
				DefaultStepSize = Settings.Default.TuneIncrementDigital;
			}
			if (ModeButton.ForeColor == activeColor)
			{
				// This path applies no rounding, no range check and no transverter offset.
				// Example: a CenterFrequency of 7.074, a step of 100 and −2 steps send 7074 − 200
				// = 6874.
				double newFrequency = CenterFrequency * 1000.0 + (double)(steps * DefaultStepSize);
				dataSource.SetFrequency(newFrequency);
			}
			else
			{
				// When ModeButton does not show activeColor, the wheel steps from digitalFrequency
				// and sends the result through SetSubFrequency instead.
				double newFrequency = digitalFrequency * 1000.0 + (double)(steps * DefaultStepSize);
				dataSource.SetSubFrequency(newFrequency);
			}
		}

		/// <summary>
		/// Each SetStep handler sets DefaultStepSize and stores the same value in the voice or
		/// digital setting chosen by currentMode. All of them except SetStep50 then check their own
		/// menu item and uncheck the other seven.
		/// </summary>
		private void SetStep1(object sender, EventArgs e)
		{
			DefaultStepSize = 1;
			if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
			{
				Settings.Default.TuneIncrementVoice = 1;
			}
			else
			{
				Settings.Default.TuneIncrementDigital = 1;
			}
			Step1MenuItem.Checked = true;
			Step10MenuItem.Checked = false;
			Step100MenuItem.Checked = false;
			Step500MenuItem.Checked = false;
			Step1000MenuItem.Checked = false;
			Step5000MenuItem.Checked = false;
			Step9000MenuItem.Checked = false;
			Step10000MenuItem.Checked = false;
		}

		private void SetStep10(object sender, EventArgs e)
		{
			DefaultStepSize = 10;
			if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
			{
				Settings.Default.TuneIncrementVoice = 10;
			}
			else
			{
				Settings.Default.TuneIncrementDigital = 10;
			}
			Step1MenuItem.Checked = false;
			Step10MenuItem.Checked = true;
			Step100MenuItem.Checked = false;
			Step500MenuItem.Checked = false;
			Step1000MenuItem.Checked = false;
			Step5000MenuItem.Checked = false;
			Step9000MenuItem.Checked = false;
			Step10000MenuItem.Checked = false;
		}

		/// <summary>
		/// No menu item stands for 50, so this handler leaves all eight step items unchecked. The
		/// extra parentheses around two of the mode tests do not change the result.
		/// </summary>
		private void SetStep50(object sender, EventArgs e)
		{
			DefaultStepSize = 50;
			if (currentMode == StringTable.Get(7205) || (currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365)) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
			{
				Settings.Default.TuneIncrementVoice = 50;
			}
			else
			{
				Settings.Default.TuneIncrementDigital = 50;
			}
			Step1MenuItem.Checked = false;
			Step10MenuItem.Checked = false;
			Step100MenuItem.Checked = false;
			Step500MenuItem.Checked = false;
			Step1000MenuItem.Checked = false;
			Step5000MenuItem.Checked = false;
			Step9000MenuItem.Checked = false;
			Step10000MenuItem.Checked = false;
		}

		private void SetStep100(object sender, EventArgs e)
		{
			DefaultStepSize = 100;
			if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
			{
				Settings.Default.TuneIncrementVoice = 100;
			}
			else
			{
				Settings.Default.TuneIncrementDigital = 100;
			}
			Step1MenuItem.Checked = false;
			Step10MenuItem.Checked = false;
			Step100MenuItem.Checked = true;
			Step500MenuItem.Checked = false;
			Step1000MenuItem.Checked = false;
			Step5000MenuItem.Checked = false;
			Step9000MenuItem.Checked = false;
			Step10000MenuItem.Checked = false;
		}

		private void SetStep500(object sender, EventArgs e)
		{
			DefaultStepSize = 500;
			if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
			{
				Settings.Default.TuneIncrementVoice = 500;
			}
			else
			{
				Settings.Default.TuneIncrementDigital = 500;
			}
			Step1MenuItem.Checked = false;
			Step10MenuItem.Checked = false;
			Step100MenuItem.Checked = false;
			Step500MenuItem.Checked = true;
			Step1000MenuItem.Checked = false;
			Step5000MenuItem.Checked = false;
			Step9000MenuItem.Checked = false;
			Step10000MenuItem.Checked = false;
		}

		private void SetStep1000(object sender, EventArgs e)
		{
			DefaultStepSize = 1000;
			if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
			{
				Settings.Default.TuneIncrementVoice = 1000;
			}
			else
			{
				Settings.Default.TuneIncrementDigital = 1000;
			}
			Step1MenuItem.Checked = false;
			Step10MenuItem.Checked = false;
			Step100MenuItem.Checked = false;
			Step500MenuItem.Checked = false;
			Step1000MenuItem.Checked = true;
			Step5000MenuItem.Checked = false;
			Step9000MenuItem.Checked = false;
			Step10000MenuItem.Checked = false;
		}

		private void SetStep5000(object sender, EventArgs e)
		{
			DefaultStepSize = 5000;
			// As in SetStep50, grouping two of the mode tests changes nothing, because || is
			// associative; the same six strings still select the voice setting.
			if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || (currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783)) || currentMode == StringTable.Get(21357))
			{
				Settings.Default.TuneIncrementVoice = 5000;
			}
			else
			{
				Settings.Default.TuneIncrementDigital = 5000;
			}
			Step1MenuItem.Checked = false;
			Step10MenuItem.Checked = false;
			Step100MenuItem.Checked = false;
			Step500MenuItem.Checked = false;
			Step1000MenuItem.Checked = false;
			Step5000MenuItem.Checked = true;
			Step9000MenuItem.Checked = false;
			Step10000MenuItem.Checked = false;
		}

		private void SetStep9000(object sender, EventArgs e)
		{
			DefaultStepSize = 9000;
			if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
			{
				Settings.Default.TuneIncrementVoice = 9000;
			}
			else
			{
				Settings.Default.TuneIncrementDigital = 9000;
			}
			Step1MenuItem.Checked = false;
			Step10MenuItem.Checked = false;
			Step100MenuItem.Checked = false;
			Step500MenuItem.Checked = false;
			Step1000MenuItem.Checked = false;
			Step5000MenuItem.Checked = false;
			Step9000MenuItem.Checked = true;
			Step10000MenuItem.Checked = false;
		}

		/// <summary>
		/// With the default scroll setting, one wheel notch then moves the value sent to dataSource
		/// by 10000.
		/// </summary>
		private void SetStep10000(object sender, EventArgs e)
		{
			DefaultStepSize = 10000;
			if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
			{
				Settings.Default.TuneIncrementVoice = 10000;
			}
			else
			{
				Settings.Default.TuneIncrementDigital = 10000;
			}
			Step1MenuItem.Checked = false;
			Step10MenuItem.Checked = false;
			Step100MenuItem.Checked = false;
			Step500MenuItem.Checked = false;
			Step1000MenuItem.Checked = false;
			Step5000MenuItem.Checked = false;
			Step9000MenuItem.Checked = false;
			Step10000MenuItem.Checked = true;
		}
	}
}
