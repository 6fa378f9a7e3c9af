/*
 * Works out the frequency window shown by the spectrum chart from the current radio settings.
 * UpdateView first derives a centre value, FrequencyS. It then picks one of two mode tables: one
 * for four listed sampling rates with labels hidden, and one for every other case. Each table sets
 * the chart's X-axis tick limits to a span of samplingRate/1000 around FrequencyS, shifted by
 * mode-dependent offsets, and most modes then call chart.ZoomTo to show IqBandwidthKhz around a
 * zoom centre. FrequencyS is local, and the method writes nothing but the chart.
 */
namespace RadioControl
{
    public partial class MainForm7
    {
        /// <summary>
        /// Sets the frequency-axis tick limits and, for most modes, zooms the chart, based on the
        /// sampling rate, whether labels are shown, the scope mode and any transverter offset. The Y
        /// range always comes from savedYAxisMin and savedYAxisMax, so the level range stays as
        /// saved.
        /// </summary>
        public void UpdateView()
        {
            // Without a transverter, adding centerFrequency2 back later gives centerFrequency
            // itself. For example, centerFrequency 7100 and centerFrequency2 100 give FrequencyS
            // 7000 and a zoom centre, FrequencyS + centerFrequency2, of 7100.
            double FrequencyS = centerFrequency - centerFrequency2;
            if (transverterActive)
            {
                // With a transverter the centre comes from transverterOffset and centerFrequency only, without
                // subtracting centerFrequency2. This replaces the value computed above.
                FrequencyS = transverterOffset / 1000 + centerFrequency;
            }

            // Both conditions must hold for the first table. Any other sampling rate, or
            // showLabels set to true, falls to the else table. The rate comparisons are exact, so
            // a rate such as 192001 uses the else table.
            if (
                (samplingRate == 3072000 ||
                samplingRate == 250000 ||
                samplingRate == 1920000 ||
                samplingRate == 192000) &&
                showLabels == false)
            {
                // In this table every case shifts the ticks by the same sum, centerOffset +
                // channelOffset. The cases differ only in the zoom centre and in whether ZoomTo
                // runs at all. Matching on the string is exact and case-sensitive, and an
                // unmatched or null vfoAMode goes to default.
                switch (vfoAMode)
                {
                    case "Scope_Mode_A":
                        // samplingRate / 2000 is half the tick span. At 192000 it is 96, so with
                        // FrequencyS 7000 and offsets summing to 0 the ticks run from 6904 to
                        // 7096, a width of 192.
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (centerOffset + channelOffset);
                        // Modes A to E and default centre the zoom on FrequencyS +
                        // centerFrequency2, which is centerFrequency when no transverter is
                        // active. The ticks stay centred on FrequencyS, so the two centres differ
                        // by centerFrequency2 plus the offsets.
                        chart.ZoomTo((FrequencyS + centerFrequency2) - IqBandwidthKhz / 2, (FrequencyS + centerFrequency2) + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);

                        break;
                    case "Scope_Mode_B":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.ZoomTo((FrequencyS + centerFrequency2) - IqBandwidthKhz / 2, (FrequencyS + centerFrequency2) + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);

                        break;
                    case "Scope_Mode_C":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.ZoomTo((FrequencyS + centerFrequency2) - IqBandwidthKhz / 2, (FrequencyS + centerFrequency2) + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);

                        break;
                    case "Scope_Mode_D":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.ZoomTo((FrequencyS + centerFrequency2) - IqBandwidthKhz / 2, (FrequencyS + centerFrequency2) + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);

                        break;
                    case "Scope_Mode_E":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.ZoomTo((FrequencyS + centerFrequency2) - IqBandwidthKhz / 2, (FrequencyS + centerFrequency2) + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);

                        break;
                    // Modes F and G centre the zoom on FrequencyS itself. With centerFrequency2 at
                    // 100, their zoom window sits 100 units lower than in modes A to E. F's tick
                    // expression drops the parentheses but adds the same two offsets.
                    case "Scope_Mode_F":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + centerOffset + channelOffset;
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + centerOffset + channelOffset;
                        chart.ZoomTo(FrequencyS - IqBandwidthKhz / 2, FrequencyS + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);

                        break;
                    case "Scope_Mode_G":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.ZoomTo(FrequencyS - IqBandwidthKhz / 2, FrequencyS + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);

                        break;
                    case "Scope_Mode_H":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (centerOffset + channelOffset);
                        break;
                    case "Scope_Mode_I":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (centerOffset + channelOffset);

                        break;
                    case "Scope_Mode_J":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (centerOffset + channelOffset);

                        break;
                    // Default behaves exactly like modes A to E.
                    default:
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.ZoomTo((FrequencyS + centerFrequency2) - IqBandwidthKhz / 2, (FrequencyS + centerFrequency2) + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);
                        break;
                }
            }
            else
            {
                // In this table, wherever a zoom is applied it is centred on FrequencyS, without
                // centerFrequency2. The tick shift varies by mode: bandOffset is added for C, I, J
                // and default, subtracted for F, G and H, and replaced by centerOffset for D and
                // E.
                switch (vfoAMode)

                {
                    case "Scope_Mode_A":
                        // Mode A adds a further 1.5, and mode B negates bandOffset and subtracts
                        // 1.5. With bandOffset 10 and channelOffset 0, A shifts the ticks by +11.5
                        // and B by -11.5.
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (bandOffset + channelOffset + 1.5);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (bandOffset + channelOffset + 1.5);
                        chart.ZoomTo(FrequencyS - IqBandwidthKhz / 2, FrequencyS + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);
                        break;
                    case "Scope_Mode_B":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (-bandOffset + channelOffset - 1.5);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (-bandOffset + channelOffset - 1.5);
                        chart.ZoomTo(FrequencyS - IqBandwidthKhz / 2, FrequencyS + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);
                        break;
                    // Mode C uses the plain bandOffset + channelOffset shift, with no extra 1.5.
                    case "Scope_Mode_C":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (bandOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (bandOffset + channelOffset);
                        chart.ZoomTo(FrequencyS - IqBandwidthKhz / 2, FrequencyS + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);
                        break;
                    // Modes D and E shift the ticks by centerOffset like the first table and
                    // ignore bandOffset.
                    case "Scope_Mode_D":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.ZoomTo(FrequencyS - IqBandwidthKhz / 2, FrequencyS + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);
                        break;
                    case "Scope_Mode_E":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (centerOffset + channelOffset);
                        chart.ZoomTo(FrequencyS - IqBandwidthKhz / 2, FrequencyS + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);
                        break;
                    case "Scope_Mode_F":
                        // Mode F writes the shift without parentheses, but it is the same
                        // -bandOffset + channelOffset used by G and H.
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 - bandOffset + channelOffset;
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 - bandOffset + channelOffset;
                        chart.ZoomTo(FrequencyS - IqBandwidthKhz / 2, FrequencyS + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);
                        break;
                    case "Scope_Mode_G":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (-bandOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (-bandOffset + channelOffset);
                        chart.ZoomTo(FrequencyS - IqBandwidthKhz / 2, FrequencyS + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);

                        break;
                    case "Scope_Mode_H":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (-bandOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (-bandOffset + channelOffset);
                        break;
                    case "Scope_Mode_I":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (bandOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (bandOffset + channelOffset);
                        break;
                    case "Scope_Mode_J":
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (bandOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (bandOffset + channelOffset);
                        break;
                    // Default matches mode C, so an unknown mode string gets bandOffset-shifted
                    // ticks and a zoom centred on FrequencyS.
                    default:
                        chart.XAxis.Min.Tick.Value = FrequencyS - samplingRate / 2000 + (bandOffset + channelOffset);
                        chart.XAxis.Max.Tick.Value = FrequencyS + samplingRate / 2000 + (bandOffset + channelOffset);
                        chart.ZoomTo(FrequencyS - IqBandwidthKhz / 2, FrequencyS + IqBandwidthKhz / 2, savedYAxisMin, savedYAxisMax);
                        break;
                }
            }
        }
    }
}
