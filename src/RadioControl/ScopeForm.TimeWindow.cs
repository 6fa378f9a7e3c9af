/*
 * Sets the spectrum scope's X-axis range and zoom window from the centre frequency, the VFO A mode
 * and the sampling rate. A centre n is computed first, then a shift from the offsets, chosen by
 * mode or by sampling rate. The axis then spans n ± samplingRate/2000 plus that shift, and modes
 * that allow zooming narrow the view to a hzPerBin-wide window.
 */
using System.Windows.Forms;

namespace RadioControl
{
public partial class ScopeForm : Form
{
    public void UpdateTimeWindow()
    {
        double n = CenterFrequency - scrollOffset2;
        if (transverterActive == true)
        {
            // This replaces the scroll-adjusted centre entirely, so scrollOffset2 has no effect on
            // n while transverterActive is set.
            n = transverterOffset / 1000 + CenterFrequency;
        }

        string option = vfoAMode;
        // zoom is false for the three listed modes, so they skip ZoomTo in both branches and keep
        // the current view.
        bool zoom = !(option == StringTable.Get(18445) || option == StringTable.Get(49098) || option == StringTable.Get(148640));
        Mitov.PlotLab.DisplayAxis xAxis = (Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)spectrumScope).XAxis;
        double shift;

        // These four rates, with axis labels hidden, use one shift whatever the mode.
        if ((samplingRate == 3072000 || samplingRate == 250000 || samplingRate == 1920000 || samplingRate == 192000) && ShowAxisLabels == false)
        {
            shift = frequencyOffset + appliedRitOffset;
            // For example, at 192000 the half-span is 96, so the axis runs from n-96+shift to
            // n+96+shift.
            xAxis.Min.Tick.Value = n - samplingRate / 2000 + shift;
            ((Mitov.PlotLab.AxisValue)xAxis.Max).Tick.Value = n + samplingRate / 2000 + shift;

            // Other zooming modes add scrollOffset2 back, which cancels its subtraction at n
            // unless the transverter branch replaced n.
            if (option == StringTable.Get(62621) || option == StringTable.Get(44200))
            {
                ((Mitov.PlotLab.DataDisplay)spectrumScope).ZoomTo(n - hzPerBin / 2, n + hzPerBin / 2, averageLevel, minLevel);
            }
            else if (zoom)
            {
                ((Mitov.PlotLab.DataDisplay)spectrumScope).ZoomTo(n - hzPerBin / 2 + scrollOffset2, n + hzPerBin / 2 + scrollOffset2, averageLevel, minLevel);
            }
        }
        else
        {
            if (option == StringTable.Get(7205))
            {
                shift = -channelOffset + appliedRitOffset - 1.5;
            }
            else if (option == StringTable.Get(7439))
            {
                // This mirrors the branch above, with channelOffset and the 1.5 extra both of
                // opposite sign.
                shift = channelOffset + appliedRitOffset + 1.5;
            }
            else if (option == "FM" || option == StringTable.Get(8365))
            {
                shift = frequencyOffset + appliedRitOffset;
            }
            else if (option == StringTable.Get(18445) || option == StringTable.Get(62621) || option == StringTable.Get(44200))
            {
                shift = -channelOffset + appliedRitOffset;
            }
            else
            {
                shift = channelOffset + appliedRitOffset;
            }

            xAxis.Min.Tick.Value = n - samplingRate / 2000 + shift;
            ((Mitov.PlotLab.AxisValue)xAxis.Max).Tick.Value = n + samplingRate / 2000 + shift;

            if (zoom)
            {
                ((Mitov.PlotLab.DataDisplay)spectrumScope).ZoomTo(n - hzPerBin / 2, n + hzPerBin / 2, averageLevel, minLevel);
            }
        }
    }
}
}
