/*
 * Frames the spectrum display's horizontal range as a center value plus or minus Bandwidth/1000,
 * and picks a step value from the bandwidth. UpdateAxisRange reads shared form fields, while
 * GetTickStep also stores its result in offsetLevel.
 */
using System.Windows.Forms;
using Mitov.PlotLab;
using Mitov.SignalLab;
namespace RadioControl
{
	public partial class MainForm : Form
	{










		public void UpdateAxisRange()
		{
			// Any exception is swallowed, leaving the axes as far as they got.
			try
			{
				if (boundsEnabled)
				{
					// Elapsed milliseconds shift the center in seconds, e.g. 1500 ms adds 1.5.
					double center = currentTimeMs / 1000.0 + centerFrequency2;
					((DisplayAxis)SpectrumDisplay.XAxis).Min.Tick.Value = center - Bandwidth / 1000.0;
					((DisplayAxis)SpectrumDisplay.XAxis).Max.Tick.Value = center + Bandwidth / 1000.0;
					// Ticks are written both before and after ZoomTo, so the final axis bounds
					// match the zoom window.
					SpectrumDisplay.ZoomTo(center - Bandwidth / 1000.0, center + Bandwidth / 1000.0, lowerLevel, gainDb);
					((DisplayAxis)SpectrumDisplay.XAxis).Min.Tick.Value = center - Bandwidth / 1000.0;
					((DisplayAxis)SpectrumDisplay.XAxis).Max.Tick.Value = center + Bandwidth / 1000.0;
				}
				else
				{
					// Without bounds, the range changes only when neither isActive nor isBusy is
					// set.
					if (!isActive && !isBusy)
					{
						((DisplayAxis)SpectrumDisplay.XAxis).Min.Tick.Value = centerFrequency2 - Bandwidth / 1000.0;
						((DisplayAxis)SpectrumDisplay.XAxis).Max.Tick.Value = centerFrequency2 + Bandwidth / 1000.0;
						SpectrumDisplay.ZoomTo(centerFrequency2 - Bandwidth / 1000.0, centerFrequency2 + Bandwidth / 1000.0, lowerLevel, gainDb);
						((DisplayAxis)SpectrumDisplay.XAxis).Min.Tick.Value = centerFrequency2 - Bandwidth / 1000.0;
						((DisplayAxis)SpectrumDisplay.XAxis).Max.Tick.Value = centerFrequency2 + Bandwidth / 1000.0;
					}
				}
			}
			catch
			{
			}
		}

		private double GetTickStep()
		{
			// Exact double equality means only these five bandwidths get their own step, e.g.
			// 100000 gives 0.2.
			if (Bandwidth == 500000.0)
			{
				offsetLevel = 0.8;
			}
			else if (Bandwidth == 250000.0)
			{
				offsetLevel = 0.5;
			}
			else if (Bandwidth == 100000.0)
			{
				offsetLevel = 0.2;
			}
			else if (Bandwidth == 50000.0)
			{
				offsetLevel = 0.1;
			}
			else if (Bandwidth == 25000.0)
			{
				offsetLevel = 0.05;
			}
			else
			{
				// Any other bandwidth falls back to 0.03.
				offsetLevel = 0.03;
			}
			return offsetLevel;
		}
	}
}
