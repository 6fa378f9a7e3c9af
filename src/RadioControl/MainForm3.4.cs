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
		/// Toggles the snap item and writes the matching string into both the field and the saved
		/// setting of the current mode group. Turning it off stores the StringTable.Get(18625)
		/// value, which UpdateMenuChecks treats as neither snap.
		/// </summary>
		private void ToggleSnap(object sender, EventArgs e)
		{
			if (this.currentMode == StringTable.Get(7205) || this.currentMode == StringTable.Get(7439) || this.currentMode == StringTable.Get(8365) || this.currentMode == StringTable.Get(8370) || this.currentMode == StringTable.Get(42783) || this.currentMode == StringTable.Get(21357))
			{
				if (this.snapMenuItem.Checked)
				{
					this.snapMenuItem.Checked = false;
					this.isDirty = false;
					WelveTor.Properties.Settings.Default.QSY1kHzSnap = false;
					this.savedPath = StringTable.Get(18625);
					WelveTor.Properties.Settings.Default.QSY_Voice = StringTable.Get(18625);
					return;
				}
				this.snapMenuItem.Checked = true;
				this.isDirty = true;
				WelveTor.Properties.Settings.Default.QSY1kHzSnap = true;
				this.savedPath = StringTable.Get(50537);
				WelveTor.Properties.Settings.Default.QSY_Voice = StringTable.Get(50537);
				return;
			}
			else
			{
				if (this.snapMenuItem.Checked)
				{
					this.snapMenuItem.Checked = false;
					this.isDirty = false;
					WelveTor.Properties.Settings.Default.QSY1kHzSnap = false;
					this.digitalSetting = StringTable.Get(18625);
					WelveTor.Properties.Settings.Default.QSY_Digital = StringTable.Get(18625);
					return;
				}
				this.snapMenuItem.Checked = true;
				this.isDirty = true;
				WelveTor.Properties.Settings.Default.QSY1kHzSnap = true;
				this.digitalSetting = StringTable.Get(50537);
				WelveTor.Properties.Settings.Default.QSY_Digital = StringTable.Get(50537);
				return;
			}
		}

		/// <summary>
		/// Both items are set on every opening so the menu mirrors the stored setting for the
		/// current mode group. The value from StringTable.Get(44179) checks contextCopyItem, the
		/// one from StringTable.Get(50537) checks snapMenuItem, and anything else clears both.
		/// </summary>
		private void UpdateMenuChecks(object sender, CancelEventArgs e)
		{
			if (this.currentMode == StringTable.Get(7205) || this.currentMode == StringTable.Get(7439) || this.currentMode == StringTable.Get(8365) || this.currentMode == StringTable.Get(8370) || this.currentMode == StringTable.Get(42783) || this.currentMode == StringTable.Get(21357))
			{
				if (this.savedPath == StringTable.Get(50537))
				{
					this.contextCopyItem.Checked = false;
					this.snapMenuItem.Checked = true;
					return;
				}
				if (this.savedPath == StringTable.Get(44179))
				{
					this.contextCopyItem.Checked = true;
					this.snapMenuItem.Checked = false;
					return;
				}
				this.contextCopyItem.Checked = false;
				this.snapMenuItem.Checked = false;
				return;
			}
			else
			{
				if (this.digitalSetting == StringTable.Get(50537))
				{
					this.contextCopyItem.Checked = false;
					this.snapMenuItem.Checked = true;
					return;
				}
				if (this.digitalSetting == StringTable.Get(44179))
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

		private void OnMainChartHoverShifted(object sender, EventArgs e)
		{
			if (!this.isActive)
			{
				this.ZoomAtCursorShifted();
			}
		}

		/// <summary>
		/// Maps the mouse X over the plot area to an X-axis value, then snaps it by the mode's snap
		/// setting and tunes the instrument to it. Unlike ZoomAtCursor, the plot origin here is
		/// taken one pixel further right (56 instead of 55).
		/// </summary>
		private void ZoomAtCursorShifted()
		{
			Point position = this.BandScope.PointToClient(MousePosition);
			// 80 pixels of the control width are taken as non-plot margin; the plot is assumed to
			// start 56 pixels in. Example: width 880, span 0.8 gives 0.001 units per pixel.
			double num = (double)(this.BandScope.Size.Width - 80);
			double num2 = this.BandScope.XAxis.Zooming.Max - this.BandScope.XAxis.Zooming.Min;
			num2 = this.BandScope.XAxis.Zooming.Max - this.BandScope.XAxis.Zooming.Min;
			double num3 = num2 / num;
			double num4 = this.BandScope.XAxis.Zooming.Min + num3 * (double)(position.X - 56);
			// These six modes use the voice setting (savedPath); every other mode uses the digital
			// setting, so the two snap choices are kept apart.
			if (this.currentMode == StringTable.Get(7205) || this.currentMode == StringTable.Get(7439) || this.currentMode == StringTable.Get(8365) || this.currentMode == StringTable.Get(8370) || this.currentMode == StringTable.Get(42783) || this.currentMode == StringTable.Get(21357))
			{
				if (this.savedPath == StringTable.Get(50537))
				{
					this.isLogScale = false;
					this.isDirty = true;
				}
				else if (this.savedPath == StringTable.Get(44179))
				{
					this.isLogScale = true;
					this.isDirty = false;
				}
				else
				{
					this.isLogScale = false;
					this.isDirty = false;
				}
			}
			else if (this.digitalSetting == StringTable.Get(50537))
			{
				this.isLogScale = false;
				this.isDirty = true;
			}
			else if (this.digitalSetting == StringTable.Get(44179))
			{
				this.isLogScale = true;
				this.isDirty = false;
			}
			else
			{
				this.isLogScale = false;
				this.isDirty = false;
			}
			// Rounds to one decimal place, half up. Example: 7.0746 becomes 70.746, then 71, then
			// 7.1. Assuming the axis is in kHz, this is the 100 Hz snap.
			if (this.isLogScale)
			{
				num4 *= 10.0;
				double num5 = num4 - Math.Floor(num4);
				double num6 = Math.Truncate(num4);
				if (num5 >= 0.5)
				{
					num4 = num6 + 1.0;
				}
				else
				{
					num4 = num6;
				}
				num4 /= 10.0;
			}
			// Rounds to a whole unit, half up. Example: 7.0746 becomes 7, which is the 1 kHz snap.
			// The two flags are never both true, so only one snap applies.
			if (this.isDirty)
			{
				double num7 = num4 - Math.Floor(num4);
				double num8 = Math.Truncate(num4);
				if (num7 >= 0.5)
				{
					num4 = num8 + 1.0;
				}
				else
				{
					num4 = num8;
				}
			}
			// Scales the axis value by 1000 and drops the fraction, so unsnapped clicks are
			// truncated rather than rounded.
			double num9 = Convert.ToDouble(num4 * 1000.0);
			num9 = Math.Truncate(num9);
			// In this paused state the click only takes effect if it lies between the two
			// instrument limits; outside them nothing is tuned or zoomed. The offset is subtracted
			// before sending, and the view is recentred on centre plus offset.
			if (this.isPaused && this.groupFilter == StringTable.Get(18632))
			{
				double num10 = this.instrument.GetHeight();
				double num11 = this.instrument.GetRatio();
				if (num9 >= num10 && num9 <= num11)
				{
					// Convert.ToInt32 rounds to nearest here, unlike the truncation above, and
					// throws OverflowException if the value is outside the Int32 range.
					num9 = (double)Convert.ToInt32(num4 * 1000.0 - this.frequencyOffset);
					this.instrument.SetOffset(num9);
					double num12 = this.frequencyOffset / 1000.0 + this.centerFrequency;
					this.BandScope.ZoomTo(num12 - this.Bandwidth / 1000.0, num12 + this.Bandwidth / 1000.0, this.sampleRate, this.savedYMax);
					return;
				}
			}
			else
			{
				this.instrument.SetOffset(num9);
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

		/// <summary>
		/// Same as ZoomAtCursorShifted except for the 55-pixel plot origin; changes to the snap or
		/// tuning logic must be made in both.
		/// </summary>
		private void ZoomAtCursor()
		{
			Point position = this.BandScope.PointToClient(MousePosition);
			double num = (double)(this.BandScope.Size.Width - 80);
			double num2 = this.BandScope.XAxis.Zooming.Max - this.BandScope.XAxis.Zooming.Min;
			double num3 = num2 / num;
			double num4 = this.BandScope.XAxis.Zooming.Min + num3 * (double)(position.X - 55);
			if (this.currentMode == StringTable.Get(7205) || this.currentMode == StringTable.Get(7439) || this.currentMode == StringTable.Get(8365) || this.currentMode == StringTable.Get(8370) || this.currentMode == StringTable.Get(42783) || this.currentMode == StringTable.Get(21357))
			{
				if (this.savedPath == StringTable.Get(50537))
				{
					this.isLogScale = false;
					this.isDirty = true;
				}
				else if (this.savedPath == StringTable.Get(44179))
				{
					this.isLogScale = true;
					this.isDirty = false;
				}
				else
				{
					this.isLogScale = false;
					this.isDirty = false;
				}
			}
			else if (this.digitalSetting == StringTable.Get(50537))
			{
				this.isLogScale = false;
				this.isDirty = true;
			}
			else if (this.digitalSetting == StringTable.Get(44179))
			{
				this.isLogScale = true;
				this.isDirty = false;
			}
			else
			{
				this.isLogScale = false;
				this.isDirty = false;
			}
			if (this.isLogScale)
			{
				num4 *= 10.0;
				double num5 = num4 - Math.Floor(num4);
				double num6 = Math.Truncate(num4);
				if (num5 >= 0.5)
				{
					num4 = num6 + 1.0;
				}
				else
				{
					num4 = num6;
				}
				num4 /= 10.0;
			}
			if (this.isDirty)
			{
				double num7 = num4 - Math.Floor(num4);
				double num8 = Math.Truncate(num4);
				if (num7 >= 0.5)
				{
					num4 = num8 + 1.0;
				}
				else
				{
					num4 = num8;
				}
			}
			double num9 = Convert.ToDouble(num4 * 1000.0);
			num9 = Math.Truncate(num9);
			if (this.isPaused && this.groupFilter == StringTable.Get(18632))
			{
				double num10 = this.instrument.GetHeight();
				double num11 = this.instrument.GetRatio();
				if (num9 >= num10 && num9 <= num11)
				{
					num9 = (double)Convert.ToInt32(num4 * 1000.0 - this.frequencyOffset);
					this.instrument.SetOffset(num9);
					double num12 = this.frequencyOffset / 1000.0 + this.centerFrequency;
					this.BandScope.ZoomTo(num12 - this.Bandwidth / 1000.0, num12 + this.Bandwidth / 1000.0, this.sampleRate, this.savedYMax);
					return;
				}
			}
			else
			{
				this.instrument.SetOffset(num9);
				this.BandScope.ZoomTo(this.centerFrequency - this.Bandwidth / 1000.0, this.centerFrequency + this.Bandwidth / 1000.0, this.sampleRate, this.savedYMax);
			}
		}

		/// <summary>
		/// Records the scope's current axis ranges into the fields used as Y range when the zoom
		/// methods call ZoomTo.
		/// </summary>
		private void SaveAxisRanges()
		{
			this.centerFrequency2 = this.BandScope.XAxis.CurrentMin;
			this.bandwidth = this.BandScope.XAxis.CurrentMax;
			this.sampleRate = this.BandScope.YAxis.CurrentMin;
			this.savedYMax = this.BandScope.YAxis.CurrentMax;
		}

		/// <summary>
		/// The waterfall's current ranges are saved before it is re-zoomed to X 0 to 1024, with the
		/// scope's saved X range as its Y range, which keeps it aligned with the scope. The
		/// overview takes the scope's X ticks and zoom directly. Any exception is swallowed, so a
		/// failed step leaves later steps undone.
		/// </summary>
		private void OnMainZoomChanged(object sender, ZoomChangedEventArgs e)
		{
			try
			{
				this.SaveAxisRanges();
				this.lastValue = this.BandScope.Zooming.XMax - this.BandScope.Zooming.XMin;
				this.offsetLevel = this.waterfall.XAxis.CurrentMin;
				this.timeSpan = this.waterfall.XAxis.CurrentMax;
				this.stepSize = this.waterfall.YAxis.CurrentMin;
				this.peakValue = this.waterfall.YAxis.CurrentMax;
				this.waterfall.ZoomTo(0.0, 1024.0, this.centerFrequency2, this.bandwidth);
				this.overviewWaterfall.XAxis.Min.Tick.Value = this.BandScope.XAxis.Min.Tick.Value;
				this.overviewWaterfall.XAxis.Max.Tick.Value = this.BandScope.XAxis.Max.Tick.Value;
				this.overviewWaterfall.ZoomTo(this.BandScope.Zooming.XMin, this.BandScope.Zooming.XMax, 0.0, 512.0);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Uses the same 80-pixel margin and 55-pixel origin as ZoomAtCursor, so the label matches
		/// the frequency a click would tune. If FindLabel returns an empty string, the formatted
		/// number is shown instead.
		/// </summary>
		private void UpdateHitLabel(object sender, MouseEventArgs e)
		{
			Point position = this.BandScope.PointToClient(MousePosition);
			double num = (double)(this.BandScope.Size.Width - 80);
			double num2 = (double)(this.BandScope.Size.Height - 39);
			double num3 = this.BandScope.XAxis.Zooming.Max - this.BandScope.XAxis.Zooming.Min;
			double num4 = this.BandScope.YAxis.Zooming.Max - this.BandScope.YAxis.Zooming.Min;
			double num5 = num3 / num;
			double num6 = num4 / num2;
			double num7 = this.BandScope.XAxis.Zooming.Min + num5 * (double)(position.X - 55);
			string text = string.Format(StringTable.Get(76054), num7);
			string text2 = this.FindLabel(text);
			if (text2 == "")
			{
				text2 = text;
			}
			this.waterfall.Highlighting.MouseHitPoint.PointLabel.Text = text2;
		}

		private void AttachClickHandler()
		{
			this.overviewWaterfall.Click += this.ChartMouseMove;
		}
	}
}
