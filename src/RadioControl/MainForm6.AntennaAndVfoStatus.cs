/*
 * Applies status reports that arrive as strings to the form's controls and cached fields:
 * transceiver state, antenna and split selection, active VFO, IF bandwidth and pitch. Each method
 * first checks InvokeRequired and, when called off the UI thread, re-runs itself through Invoke,
 * which blocks the caller until the UI thread has applied the update. Incoming values are matched
 * against StringTable entries, and the matched entry decides the styling and the stored value.
 * UpdatePitch divides by the ifBandwidth figure that UpdateBandwidth writes, so the order in which
 * these reports arrive affects the computed shift. Panel choice and bandwidth scaling also read
 * the shared Mode, activeMenuKey and flag fields.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        /// <summary>
        /// Only two status strings are recognised, and any other value changes nothing. Both
        /// branches store the table text itself in transceiverStatus. They switch buttonRefresh
        /// between the inactive Popup look and the active Standard look, and IconImage is shown
        /// only in the second branch.
        /// </summary>
        void SetTransceiverStatus(string status)
        {
            if (this.InvokeRequired)
            {
                // Invoke is synchronous: the calling thread waits while the UI thread re-enters
                // this method, where InvokeRequired is false.
                this.Invoke(new System.Action<string>(this.SetTransceiverStatus), new object[] { status });
            }
            else
            {
                var state = status;
                if (state == StringTable.Get(18922))
                {
                    transceiverStatus = StringTable.Get(18922);
                    this.IconImage.Visible = false;
                    this.buttonRefresh.ForeColor = this.inactiveColor;
                    this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    // A panel is raised only when isFlagFifteen is set, and in this branch it is
                    // always modePanel.
                    if (isFlagFifteen)
                    {
                        modePanel.BringToFront();
                    }
                }
                else if (state == StringTable.Get(18840))
                {
                    transceiverStatus = StringTable.Get(18840);
                    this.IconImage.Visible = true;
                    this.buttonRefresh.ForeColor = this.activeColor;
                    this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    if (isFlagFifteen)
                    {
                        // When includeCw is false and Mode is one of two specific codes, the
                        // method returns before any panel is raised, so whichever panel was in
                        // front stays there.
                        if (includeCw == false)
                        {
                            var currentMode = Mode;
                            if (currentMode == StringTable.Get(7230) || currentMode == StringTable.Get(11235))
                            {
                                return;
                            }
                        }

                        // activeMenuKey chooses which of seven panels is brought to the front. A
                        // key that matches none of the entries leaves the z-order as it was.
                        var menuKey = activeMenuKey;
                        switch (menuKey)
                        {
                            case var _ when menuKey == StringTable.Get(44767):
                                modePanel.BringToFront();
                                break;
                            case var _ when menuKey == StringTable.Get(44746):
                                agcPanel.BringToFront();
                                break;
                            case var _ when menuKey == StringTable.Get(44732):
                                panelSetup.BringToFront();
                                break;
                            case var _ when menuKey == StringTable.Get(44739):
                                notchPanel.BringToFront();
                                break;
                            case var _ when menuKey == StringTable.Get(44762):
                                cwPanel.BringToFront();
                                break;
                            case var _ when menuKey == StringTable.Get(44780):
                                gainPanel.BringToFront();
                                break;
                            case var _ when menuKey == StringTable.Get(44753):
                                audioPanel.BringToFront();
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// values must hold at least two entries: values[0] selects one of four antenna codes and
        /// values[1] drives the split button. An unknown values[0] leaves antennaButton and antenna
        /// untouched, but buttonSplit is still restyled. A shorter array throws
        /// IndexOutOfRangeException, which nothing here catches.
        /// </summary>
        void UpdateAntennaButtons(string[] values)
        {
            if (this.InvokeRequired)
            {
                // The object returned by Invoke is discarded, since the delegate returns nothing.
                var result = this.Invoke(new System.Action<string[]>(this.UpdateAntennaButtons), new object[] { values });
            }
            else
            {
                if (values[0] == StringTable.Get(18471))
                {
                    this.antennaButton.Text = StringTable.Get(48518);
                    this.antennaButton.ForeColor = this.activeColor;
                    this.antennaButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    // antenna caches the matched report code, while the button shows a caption
                    // taken from a different table entry.
                    antenna = StringTable.Get(18471);
                    // With the AlwaysUseRxAnt1 setting on, SaveOptions runs on the UI thread for
                    // the selected antenna, so the form waits for that call to return. Its reply
                    // is not examined.
                    if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
                    {
                        // SaveOptions is sent only when this report's values[1] is the off
                        // text; buttonSplit is only restyled further down.
                        if (values[1] == StringTable.Get(18625))
                        {
                            var reply = DeviceCommands.SaveOptions(StringTable.Get(18471), StringTable.Get(18632));
                        }
                    }
                }
                else if (values[0] == StringTable.Get(18448))
                {
                    // Same pattern as the branch above, with a different antenna code, caption and
                    // SaveOptions argument.
                    this.antennaButton.Text = StringTable.Get(48529);
                    this.antennaButton.ForeColor = this.activeColor;
                    this.antennaButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    antenna = StringTable.Get(18448);
                    if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
                    {
                        if (values[1] == StringTable.Get(18625))
                        {
                            var reply = DeviceCommands.SaveOptions(StringTable.Get(18448), StringTable.Get(18632));
                        }
                    }
                }
                else if (values[0] == StringTable.Get(18474))
                {
                    this.antennaButton.Text = StringTable.Get(48540);
                    this.antennaButton.ForeColor = this.activeColor;
                    this.antennaButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    antenna = StringTable.Get(18474);
                    if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
                    {
                        if (values[1] == StringTable.Get(18625))
                        {
                            var reply = DeviceCommands.SaveOptions(StringTable.Get(18474), StringTable.Get(18632));
                        }
                    }
                }
                else if (values[0] == StringTable.Get(37895))
                {
                    this.antennaButton.Text = StringTable.Get(48551);
                    this.antennaButton.ForeColor = this.activeColor;
                    this.antennaButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    antenna = StringTable.Get(37895);
                    if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
                    {
                        if (values[1] == StringTable.Get(18625))
                        {
                            var reply = DeviceCommands.SaveOptions(StringTable.Get(37895), StringTable.Get(18632));
                        }
                    }
                }

                // Split styling depends on values[1] alone, so it is applied on every report,
                // whatever values[0] held.
                if (values[1] == StringTable.Get(18625))
                {
                    buttonSplit.ForeColor = this.inactiveColor;
                    buttonSplit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }
                else
                {
                    buttonSplit.ForeColor = this.activeColor;
                    buttonSplit.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
            }
        }

        /// <summary>
        /// Two VFO codes decide which of vfoBButton and statusButton gets the active look, and the
        /// matched code is recorded in activeVFO.
        /// </summary>
        void SetActiveVfo(string vfo)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Action<string>(this.SetActiveVfo), new object[] { vfo });
            }
            else
            {
                switch (vfo)
                {
                    case var _ when vfo == StringTable.Get(21223):
                        this.vfoBButton.ForeColor = this.activeColor;
                        this.vfoBButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        this.statusButton.ForeColor = this.inactiveColor;
                        this.statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        activeVFO = StringTable.Get(21223);
                        break;
                    case var _ when vfo == StringTable.Get(21226):
                        this.statusButton.ForeColor = this.activeColor;
                        this.statusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        this.vfoBButton.ForeColor = this.inactiveColor;
                        this.vfoBButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        activeVFO = StringTable.Get(21226);
                        break;
                }

                // RefreshLabels receives the raw argument even when it matched neither code. In
                // that case the buttons and activeVFO are left unchanged.
                RefreshLabels(vfo);
            }
        }

        /// <summary>
        /// values is a slider index as text. Convert.ToInt32 throws on non-numeric text, and the
        /// empty catch swallows it, leaving every field unchanged. A null string converts to 0.
        /// </summary>
        void UpdateBandwidth(string values)
        {
            if (this.InvokeRequired)
            {
                var result = this.Invoke(new System.Action<string>(this.UpdateBandwidth), new object[] { values });
            }
            else
            {
                try
                {
                    var bandwidth = Convert.ToInt32(values);
                    // ifBandwidth first holds the raw index text. The last statement of the try
                    // replaces it with the Hz figure, or with the raw index again when Mode
                    // matches no case below.
                    ifBandwidth = values;
                    // ifRawBandwidth keeps the index for the second Mode check, because bandwidth
                    // is overwritten by the conversion.
                    ifRawBandwidth = bandwidth;
                    var currentMode = Mode;
                    switch (currentMode)
                    {
                        case var _ when currentMode == StringTable.Get(7439):
                        case var _ when currentMode == StringTable.Get(7205):
                        case var _ when currentMode == StringTable.Get(7230):
                        case var _ when currentMode == StringTable.Get(11235):
                        case var _ when currentMode == StringTable.Get(7253):
                        case var _ when currentMode == StringTable.Get(11257):
                            // Six mode codes share a 0..40 slider. For example, index 3 gives
                            // 3*50+50 = 200, and index 15 gives (15-10)*100+50+550 = 1100.
                            this.bandwidthSlider.Minimum = 0;
                            this.bandwidthSlider.Maximum = 40;
                            this.bandwidthSlider.Value = bandwidth;
                            if (bandwidth >= 0 && bandwidth <= 9)
                            {
                                bandwidth = (bandwidth * 50) + (50 * 1);
                                bandwidthLabel.Text = StringTable.Get(48562) + Convert.ToString(bandwidth);
                            }
                            else if (bandwidth >= 10 && bandwidth <= 40)
                            {
                                // Upper range starts at 600 (50 + 550) at index 10 and
                                // rises by 100 per index. Indices between 9 and
                                // 10 match neither branch and keep the raw index.
                                bandwidth = ((bandwidth - 10) * 100) + (50 * 1) + (50 * 11);
                                bandwidthLabel.Text = StringTable.Get(48562) + Convert.ToString(bandwidth);
                            }

                            break;
                        case var _ when currentMode == StringTable.Get(7260):
                        case var _ when currentMode == StringTable.Get(11244):
                            // Two more codes use the same two-slope conversion on a 0..31 slider,
                            // so the top index 31 gives 21*100+600 = 2700.
                            this.bandwidthSlider.Minimum = 0;
                            this.bandwidthSlider.Maximum = 31;
                            this.bandwidthSlider.Value = bandwidth;
                            if (bandwidth >= 0 && bandwidth <= 9)
                            {
                                bandwidth = (bandwidth * 50) + (50 * 1);
                                bandwidthLabel.Text = StringTable.Get(48562) + Convert.ToString(bandwidth);
                            }
                            else if (bandwidth >= 10 && bandwidth <= 31)
                            {
                                bandwidth = ((bandwidth - 10) * 100) + (50 * 1) + (50 * 11);
                                bandwidthLabel.Text = StringTable.Get(48562) + Convert.ToString(bandwidth);
                            }

                            break;
                        case var _ when currentMode == StringTable.Get(8365):
                            this.bandwidthSlider.Minimum = 0;
                            this.bandwidthSlider.Maximum = 49;
                            this.bandwidthSlider.Value = bandwidth;
                            // Each index here is 200 wide from a base of 200: index 0 gives 200,
                            // index 10 gives 2200, and the maximum 49 gives 10000.
                            bandwidth = (bandwidth * 200) + (50 * 4);
                            bandwidthLabel.Text = StringTable.Get(48562) + Convert.ToString(bandwidth);
                            break;
                        case var _ when currentMode == StringTable.Get(8370):
                            this.bandwidthSlider.Minimum = 0;
                            this.bandwidthSlider.Maximum = 49;
                            this.bandwidthSlider.Value = bandwidth;
                            bandwidth = (bandwidth * 200) + (50 * 4);
                            bandwidthLabel.Text = StringTable.Get(48562) + Convert.ToString(bandwidth);
                            break;
                        case var _ when currentMode == StringTable.Get(21357):
                            this.bandwidthSlider.Minimum = 0;
                            this.bandwidthSlider.Maximum = 49;
                            this.bandwidthSlider.Value = bandwidth;
                            bandwidth = (bandwidth * 200) + (50 * 4);
                            bandwidthLabel.Text = StringTable.Get(48562) + Convert.ToString(bandwidth);
                            break;
                    }

                    // Mode is read again here. The listed modes reset the slider to 0..49 and
                    // apply the 200 Hz conversion to the raw slider index.
                    var modeAfter = Mode;
                    // Code 42783 appears only here, so for that mode this block alone sets the
                    // slider and label. For the other two codes it repeats the switch result,
                    // computed from ifRawBandwidth.
                    if (modeAfter == StringTable.Get(8370) || modeAfter == StringTable.Get(21357) || modeAfter == StringTable.Get(42783))
                    {
                        this.bandwidthSlider.Minimum = 0;
                        this.bandwidthSlider.Maximum = 49;
                        this.bandwidthSlider.Value = ifRawBandwidth;
                        bandwidth = (ifRawBandwidth * 200) + (50 * 4);
                        bandwidthLabel.Text = StringTable.Get(48562) + Convert.ToString(bandwidth);
                    }

                    // ifBandwidth ends as the Hz figure that UpdatePitch divides by. If an
                    // exception occurs earlier in the try, ifBandwidth keeps the raw index text
                    // assigned at the start.
                    ifBandwidth = Convert.ToString(bandwidth);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// There is no try block, so an unparsable values or ifBandwidth throws out to the caller.
        /// If only ifBandwidth fails to parse, ptInnerValue and pitchSlider already hold the new
        /// reading.
        /// </summary>
        void UpdatePitch(string values)
        {
            if (this.InvokeRequired)
            {
                var result = this.Invoke(new System.Action<string>(this.UpdatePitch), new object[] { values });
            }
            else
            {
                ptInnerValue = Convert.ToInt32(values);
                pitchSlider.Value = ptInnerValue;

                var currentMode = Mode;
                if (currentMode == StringTable.Get(8365))
                {
                    // The pitch reading is centred on 128, and 128 gives a shift of zero. scale is
                    // readings per step, with one step per 400 Hz of bandwidth. For example, with
                    // ifBandwidth 2400 the scale is 128/6 ≈ 21.33, and a reading of 64 gives
                    // 64/21.33 = 3 steps, so the shift is 3*100, stored negated.
                    double scale = 128 / (Convert.ToDouble(ifBandwidth) / 400);
                    // Midpoints round away from zero, so a reading exactly half a step from 128
                    // moves a full step. If ifBandwidth is 0, scale becomes infinite in double
                    // arithmetic, steps rounds to zero and the stored shift is 0.
                    double steps = Math.Round((128 - Convert.ToDouble(values)) / scale, MidpointRounding.AwayFromZero);
                    int shift = (Convert.ToInt32(steps) * 100);
                    dspInnerShift = -shift;
                }
                else if (currentMode == StringTable.Get(7230))
                {
                    double scale, steps;
                    int shift;
                    // Above 500 the reading is centred on 189 with one step per 66 of bandwidth;
                    // otherwise it is centred on 128 with one step per 100. Example: ifBandwidth
                    // 1320 gives scale 189/20 = 9.45, and a reading of 170 gives 19/9.45 ≈ 2.01,
                    // rounded to 2 steps.
                    if (Convert.ToInt32(ifBandwidth) > 500)
                    {
                        scale = 189 / (Convert.ToDouble(ifBandwidth) / 66);
                        steps = Math.Round((189 - Convert.ToDouble(values)) / scale, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        scale = 128 / (Convert.ToDouble(ifBandwidth) / 100);
                        steps = Math.Round((128 - Convert.ToDouble(values)) / scale, MidpointRounding.AwayFromZero);
                    }

                    // Each step is 25 in this branch, so 2 steps store dspInnerShift = -50.
                    shift = (Convert.ToInt32(steps) * 25);
                    dspInnerShift = -shift;
                }
                else
                {
                    // Every other mode uses the 128-centred scale with one step per 100 and 25 per
                    // step. With ifBandwidth 500 the scale is 25.6, and a reading of 77 gives
                    // 51/25.6 ≈ 1.99, rounded to 2, so -50 is stored.
                    double scale = 128 / (Convert.ToDouble(ifBandwidth) / 100);
                    double steps = Math.Round((128 - Convert.ToDouble(values)) / scale, MidpointRounding.AwayFromZero);
                    int shift = (Convert.ToInt32(steps) * 25);
                    dspInnerShift = -shift;
                }
            }
        }
    }
}
