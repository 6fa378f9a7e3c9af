/*
 * Converts the mouse position over the BandScope chart into an X-axis value, can round it
 * according to a per-mode snap setting, and tunes the instrument's sub frequency to it before
 * re-zooming BandScope. The snap choice is kept as a table string: qsyVoice holds it for six
 * listed modes and qsyDigital holds it for every other mode. ToggleSnap writes that string,
 * UpdateMenuChecks shows it in two menu items, and both zoom methods read it to decide how to
 * round. OnMainZoomChanged keeps the waterfall and overviewWaterfall charts aligned with
 * BandScope's zoom. UpdateHitLabel sets the waterfall's hit-point label to the value under the
 * cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Mitov.PlotLab;

namespace RadioControl
{
	public partial class MainForm3 : Form
	{
		/// <summary>
		/// Flips snapMenuItem and stores the result in three places: the qsy1kHzSnap field,
		/// Settings.Default, and the string for the current mode group. When checking, it stores
		/// table entry 50537, which the zoom methods read as whole-unit rounding. When unchecking,
		/// it stores entry 18625, which those methods treat as no rounding.
		/// </summary>
		private void ToggleSnap(object sender, EventArgs e)
		{
			// The same six-mode test appears in all four snap-related methods, so a change to the
			// mode list has to be made in each of them.
			if (this.currentMode == StringTable.Get(7205) || this.currentMode == StringTable.Get(7439) || this.currentMode == StringTable.Get(8365) || this.currentMode == StringTable.Get(8370) || this.currentMode == StringTable.Get(42783) || this.currentMode == StringTable.Get(21357))
			{
				if (this.snapMenuItem.Checked)
				{
					this.snapMenuItem.Checked = false;
					this.qsy1kHzSnap = false;
					WelveTor.Properties.Settings.Default.QSY1kHzSnap = false;
					this.qsyVoice = StringTable.Get(18625);
					WelveTor.Properties.Settings.Default.QSY_Voice = StringTable.Get(18625);
					return;
				}
				this.snapMenuItem.Checked = true;
				this.qsy1kHzSnap = true;
				WelveTor.Properties.Settings.Default.QSY1kHzSnap = true;
				this.qsyVoice = StringTable.Get(50537);
				WelveTor.Properties.Settings.Default.QSY_Voice = StringTable.Get(50537);
				return;
			}
			else
			{
				if (this.snapMenuItem.Checked)
				{
					this.snapMenuItem.Checked = false;
					this.qsy1kHzSnap = false;
					WelveTor.Properties.Settings.Default.QSY1kHzSnap = false;
					this.qsyDigital = StringTable.Get(18625);
					WelveTor.Properties.Settings.Default.QSY_Digital = StringTable.Get(18625);
					return;
				}
				this.snapMenuItem.Checked = true;
				this.qsy1kHzSnap = true;
				WelveTor.Properties.Settings.Default.QSY1kHzSnap = true;
				this.qsyDigital = StringTable.Get(50537);
				WelveTor.Properties.Settings.Default.QSY_Digital = StringTable.Get(50537);
				return;
			}
		}

		/// <summary>
		/// Runs before the menu is shown and sets its checks from the stored string, so the two
		/// items are never both checked. Entry 50537 checks snapMenuItem and entry 44179 checks
		/// contextCopyItem.
		/// </summary>
		private void UpdateMenuChecks(object sender, CancelEventArgs e)
		{
			if (this.currentMode == StringTable.Get(7205) || this.currentMode == StringTable.Get(7439) || this.currentMode == StringTable.Get(8365) || this.currentMode == StringTable.Get(8370) || this.currentMode == StringTable.Get(42783) || this.currentMode == StringTable.Get(21357))
			{
				if (this.qsyVoice == StringTable.Get(50537))
				{
					this.contextCopyItem.Checked = false;
					this.snapMenuItem.Checked = true;
					return;
				}
				if (this.qsyVoice == StringTable.Get(44179))
				{
					this.contextCopyItem.Checked = true;
					this.snapMenuItem.Checked = false;
					return;
				}
				// Any other value, including entry 18625 that ToggleSnap writes when unchecking,
				// leaves both items unchecked.
				this.contextCopyItem.Checked = false;
				this.snapMenuItem.Checked = false;
				return;
			}
			else
			{
				if (this.qsyDigital == StringTable.Get(50537))
				{
					this.contextCopyItem.Checked = false;
					this.snapMenuItem.Checked = true;
					return;
				}
				if (this.qsyDigital == StringTable.Get(44179))
				{
					this.contextCopyItem.Checked = true;
					this.snapMenuItem.Checked = false;
					return;
				}
				this.contextCopyItem.Checked = false;
				this.snapMenuItem.Checked = false;
				return;
			}
		}

		/// <summary>
		/// The zoom runs only while isActive is false, so a hover during that state neither retunes
		/// nor rezooms.
		/// </summary>
		private void OnMainChartHoverShifted(object sender, EventArgs e)
		{
			if (!this.isActive)
			{
				this.ZoomAtCursorShifted();
			}
		}

		/// <summary>
		/// Works the same way as ZoomAtCursor, except that it subtracts 56 rather than 55 pixels
		/// from the cursor X before scaling.
		/// </summary>
		private void ZoomAtCursorShifted()
		{
			Point position = this.BandScope.PointToClient(MousePosition);
			// Plot width excludes 80 pixels of chart margin. For example, a width of 880 gives 800
			// pixels; a span of 100 then gives 0.125 units per pixel, and a cursor X of 455 maps
			// to Min + (455 - 56) * 0.125.
			double plotWidth = this.BandScope.Size.Width - 80;
			double span = this.BandScope.XAxis.Zooming.Max - this.BandScope.XAxis.Zooming.Min;
			span = this.BandScope.XAxis.Zooming.Max - this.BandScope.XAxis.Zooming.Min;
			double unitsPerPixel = span / plotWidth;
			double frequency = this.BandScope.XAxis.Zooming.Min + unitsPerPixel * (position.X - 56);
			// These six modes use the voice setting (qsyVoice); every other mode uses the digital
			// setting, so the two snap choices are kept apart.
			if (this.currentMode == StringTable.Get(7205) || this.currentMode == StringTable.Get(7439) || this.currentMode == StringTable.Get(8365) || this.currentMode == StringTable.Get(8370) || this.currentMode == StringTable.Get(42783) || this.currentMode == StringTable.Get(21357))
			{
				if (this.qsyVoice == StringTable.Get(50537))
				{
					this.qsySnap = false;
					this.qsy1kHzSnap = true;
				}
				else if (this.qsyVoice == StringTable.Get(44179))
				{
					this.qsySnap = true;
					this.qsy1kHzSnap = false;
				}
				else
				{
					this.qsySnap = false;
					this.qsy1kHzSnap = false;
				}
			}
			else if (this.qsyDigital == StringTable.Get(50537))
			{
				this.qsySnap = false;
				this.qsy1kHzSnap = true;
			}
			else if (this.qsyDigital == StringTable.Get(44179))
			{
				this.qsySnap = true;
				this.qsy1kHzSnap = false;
			}
			else
			{
				this.qsySnap = false;
				this.qsy1kHzSnap = false;
			}
			// Rounds half-up to one decimal place. For example, 7074.26 becomes 70742.6, which
			// rounds to 70743 and divides back to 7074.3. The result can carry ordinary
			// floating-point error.
			if (this.qsySnap)
			{
				frequency *= 10.0;
				// For a positive value, Floor and Truncate give the same integer, so fraction is
				// the part after the decimal point.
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
			// Rounds half-up to a whole axis unit, so 7074.6 becomes 7075 and 7074.4 becomes 7074.
			// If qsySnap also applied, this would act on the already-rounded value, but the mode
			// checks above never set both flags.
			if (this.qsy1kHzSnap)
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
			// Scales the axis value by 1000 and drops any fraction, so 7074.3 becomes 7074300.
			double frequencyHz = Convert.ToDouble(frequency * 1000.0);
			frequencyHz = Math.Truncate(frequencyHz);
			// This branch is taken only when paused and groupFilter matches table entry 18632; in
			// every other case the else branch tunes directly.
			if (this.isPaused && this.groupFilter == StringTable.Get(18632))
			{
				double lowLimit = this.instrument.GetLowerEdge();
				double highLimit = this.instrument.GetUpperEdge();
				// If the value falls outside the instrument's lower and upper edges, the method
				// returns without tuning or zooming.
				if (frequencyHz >= lowLimit && frequencyHz <= highLimit)
				{
					// In this branch the tuned value is shifted by frequencyOffset, and the zoom
					// is centred at frequencyOffset / 1000 + centerFrequency rather than at
					// centerFrequency alone.
					frequencyHz = Convert.ToInt32(frequency * 1000.0 - this.frequencyOffset);
					this.instrument.SetSubFrequency(frequencyHz);
					double center = this.frequencyOffset / 1000.0 + this.centerFrequency;
					this.BandScope.ZoomTo(center - this.Bandwidth / 1000.0, center + this.Bandwidth / 1000.0, this.sampleRate, this.savedYMax);
					return;
				}
			}
			else
			{
				// Uses the truncated value unchanged and zooms to centerFrequency plus or minus
				// Bandwidth / 1000. The Y range comes from the fields saved by SaveAxisRanges.
				this.instrument.SetSubFrequency(frequencyHz);
				this.BandScope.ZoomTo(this.centerFrequency - this.Bandwidth / 1000.0, this.centerFrequency + this.Bandwidth / 1000.0, this.sampleRate, this.savedYMax);
			}
		}

		private void OnMainChartHover(object sender, EventArgs e)
		{
			if (!this.isActive)
			{
				this.ZoomAtCursor();
			}
		}

		private void ZoomAtCursor()
		{
			Point position = this.BandScope.PointToClient(MousePosition);
			double plotWidth = this.BandScope.Size.Width - 80;
			double span = this.BandScope.XAxis.Zooming.Max - this.BandScope.XAxis.Zooming.Min;
			double unitsPerPixel = span / plotWidth;
			double frequency = this.BandScope.XAxis.Zooming.Min + unitsPerPixel * (position.X - 55);
			if (this.currentMode == StringTable.Get(7205) || this.currentMode == StringTable.Get(7439) || this.currentMode == StringTable.Get(8365) || this.currentMode == StringTable.Get(8370) || this.currentMode == StringTable.Get(42783) || this.currentMode == StringTable.Get(21357))
			{
				if (this.qsyVoice == StringTable.Get(50537))
				{
					this.qsySnap = false;
					this.qsy1kHzSnap = true;
				}
				else if (this.qsyVoice == StringTable.Get(44179))
				{
					this.qsySnap = true;
					this.qsy1kHzSnap = false;
				}
				else
				{
					this.qsySnap = false;
					this.qsy1kHzSnap = false;
				}
			}
			else if (this.qsyDigital == StringTable.Get(50537))
			{
				this.qsySnap = false;
				this.qsy1kHzSnap = true;
			}
			else if (this.qsyDigital == StringTable.Get(44179))
			{
				this.qsySnap = true;
				this.qsy1kHzSnap = false;
			}
			else
			{
				this.qsySnap = false;
				this.qsy1kHzSnap = false;
			}
			if (this.qsySnap)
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
			if (this.qsy1kHzSnap)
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
			double frequencyHz = Convert.ToDouble(frequency * 1000.0);
			frequencyHz = Math.Truncate(frequencyHz);
			if (this.isPaused && this.groupFilter == StringTable.Get(18632))
			{
				double lowLimit = this.instrument.GetLowerEdge();
				double highLimit = this.instrument.GetUpperEdge();
				if (frequencyHz >= lowLimit && frequencyHz <= highLimit)
				{
					frequencyHz = Convert.ToInt32(frequency * 1000.0 - this.frequencyOffset);
					this.instrument.SetSubFrequency(frequencyHz);
					double center = this.frequencyOffset / 1000.0 + this.centerFrequency;
					this.BandScope.ZoomTo(center - this.Bandwidth / 1000.0, center + this.Bandwidth / 1000.0, this.sampleRate, this.savedYMax);
					return;
				}
			}
			else
			{
				this.instrument.SetSubFrequency(frequencyHz);
				this.BandScope.ZoomTo(this.centerFrequency - this.Bandwidth / 1000.0, this.centerFrequency + this.Bandwidth / 1000.0, this.sampleRate, this.savedYMax);
			}
		}

		/// <summary>
		/// Stores BandScope's current X and Y ranges in four fields. The zoom methods and
		/// OnMainZoomChanged read them later, so this has to run before those reads.
		/// </summary>
		private void SaveAxisRanges()
		{
			this.centerFrequency2 = this.BandScope.XAxis.CurrentMin;
			this.bandwidth = this.BandScope.XAxis.CurrentMax;
			this.sampleRate = this.BandScope.YAxis.CurrentMin;
			this.savedYMax = this.BandScope.YAxis.CurrentMax;
		}

		/// <summary>
		/// Any exception skips the remaining steps without being reported, which can leave the
		/// waterfall charts partly updated.
		/// </summary>
		private void OnMainZoomChanged(object sender, ZoomChangedEventArgs e)
		{
			try
			{
				this.SaveAxisRanges();
				// Keeps the width of BandScope's zoomed X range, and stores the waterfall's
				// current ranges before its zoom is replaced.
				this.lastValue = this.BandScope.Zooming.XMax - this.BandScope.Zooming.XMin;
				this.offsetLevel = this.waterfall.XAxis.CurrentMin;
				this.timeSpan = this.waterfall.XAxis.CurrentMax;
				this.stepSize = this.waterfall.YAxis.CurrentMin;
				this.peakValue = this.waterfall.YAxis.CurrentMax;
				// The waterfall's X range is fixed at 0 to 1024, and its Y range is BandScope's
				// current X range as just saved by SaveAxisRanges.
				this.waterfall.ZoomTo(0.0, 1024.0, this.centerFrequency2, this.bandwidth);
				this.overviewWaterfall.XAxis.Min.Tick.Value = this.BandScope.XAxis.Min.Tick.Value;
				this.overviewWaterfall.XAxis.Max.Tick.Value = this.BandScope.XAxis.Max.Tick.Value;
				// The overview chart copies BandScope's X tick values and zoomed X range, and
				// keeps a fixed Y range of 0 to 512.
				this.overviewWaterfall.ZoomTo(this.BandScope.Zooming.XMin, this.BandScope.Zooming.XMax, 0.0, 512.0);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Maps the cursor to an X value using the same 80-pixel width and 55-pixel offset as
		/// ZoomAtCursor, then formats it with table entry 76054.
		/// </summary>
		private void UpdateHitLabel(object sender, MouseEventArgs e)
		{
			Point position = this.BandScope.PointToClient(MousePosition);
			double plotWidth = this.BandScope.Size.Width - 80;
			double plotHeight = this.BandScope.Size.Height - 39;
			double span = this.BandScope.XAxis.Zooming.Max - this.BandScope.XAxis.Zooming.Min;
			double ySpan = this.BandScope.YAxis.Zooming.Max - this.BandScope.YAxis.Zooming.Min;
			double unitsPerPixel = span / plotWidth;
			double unitsPerPixelY = ySpan / plotHeight;
			double frequency = this.BandScope.XAxis.Zooming.Min + unitsPerPixel * (position.X - 55);
			string frequencyText = string.Format(StringTable.Get(76054), frequency);
			string labelText = this.FindLabel(frequencyText);
			// When FindLabel returns an empty string, the label falls back to the formatted value
			// itself.
			if (labelText == "")
			{
				labelText = frequencyText;
			}
			this.waterfall.Highlighting.MouseHitPoint.PointLabel.Text = labelText;
		}

		/// <summary>
		/// Subscribes ChartMouseMove to overviewWaterfall's Click event. Each call adds one more
		/// subscription.
		/// </summary>
		private void AttachClickHandler()
		{
			this.overviewWaterfall.Click += this.ChartMouseMove;
		}
	}
}
