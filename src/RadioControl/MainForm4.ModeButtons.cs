/*
 * Handles the mode buttons on the main form. Each handler calls ResetModeButtonStyles, marks its
 * own button with activeColor and FlatStyle.Standard, then sends one mode-and-filter command
 * through DeviceCommands. The shape of that command depends on currentMode. WriteModeFilter names
 * the target VFO, while WriteBasicModeFilter takes only the mode and the filter. The filter comes
 * from a per-VFO, per-mode field that takes a default entry only while it is null, so a non-null
 * value is sent unchanged on every later click. AM, FM and digital then dim the adjust buttons,
 * and depending on currentMode the digital handler can return early or send nothing.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        #region Mode Button Handlers

        private void LsbButtonClick(object sender, EventArgs e)
        {
            // The reset runs before this button's own styling, so the two assignments below win
            // over anything the reset sets on lsbButton.
            ResetModeButtonStyles();

            lsbButton.ForeColor = activeColor;
            lsbButton.FlatStyle = FlatStyle.Standard;

            // Any currentMode other than this one entry takes the four-argument WriteModeFilter
            // path: target VFO, mode, a fixed third argument, and filter. Only a match takes the
            // two-argument WriteBasicModeFilter path, which the description gives to the generic radio type.
            if (currentMode != StringTable.Get(20791))
            {
                // Only an exact match with this entry counts as VFO A. Every other activeVFO
                // value, including null, falls to the VFO B branch. The first WriteModeFilter
                // argument is the same entry used in the comparison.
                if (activeVFO == StringTable.Get(21223))
                {
                    // The field keeps entry 37679 after this line. The next LSB click on VFO A
                    // sends that same value unless the field has changed in the meantime.
                    if (vfoA_LSB_Filter == null) vfoA_LSB_Filter = StringTable.Get(37679);
                    // The arguments are target VFO, mode entry 7205, entry 21362 and the filter.
                    // The VFO B branch differs only in its first argument and its filter field.
                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7205), StringTable.Get(21362), vfoA_LSB_Filter);
                }
                else
                {
                    if (vfoB_LSB_Filter == null) vfoB_LSB_Filter = StringTable.Get(37679);
                    // Entry 21226 is sent as the VFO in every case that is not an exact VFO A
                    // match, so a null or unexpected activeVFO still addresses this target.
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7205), StringTable.Get(21362), vfoB_LSB_Filter);
                }
            }
            else
            {
                if (activeVFO == StringTable.Get(21223))
                {
                    if (vfoA_LSB_Filter == null) vfoA_LSB_Filter = StringTable.Get(37679);
                    // No VFO is passed on this path, so activeVFO only decides which stored filter
                    // field is sent.
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get(7205), vfoA_LSB_Filter);
                }
                else
                {
                    if (vfoB_LSB_Filter == null) vfoB_LSB_Filter = StringTable.Get(37679);
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get(7205), vfoB_LSB_Filter);
                }
            }

        }

        /// <summary>
        /// Same flow as LsbButtonClick, with mode entry 7230 and the CW filter fields. All four of
        /// its paths default an unset filter to entry 37679.
        /// </summary>
        private void CwButtonClick(object sender, EventArgs e)
        {
            ResetModeButtonStyles();

            cwButton.ForeColor = activeColor;
            cwButton.FlatStyle = FlatStyle.Standard;

            if (currentMode != StringTable.Get(20791))
            {
                if (activeVFO == StringTable.Get(21223))
                {
                    if (vfoA_CW_Filter == null) vfoA_CW_Filter = StringTable.Get(37679);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7230), StringTable.Get(21362), vfoA_CW_Filter);
                }
                else
                {
                    if (vfoB_CW_Filter == null) vfoB_CW_Filter = StringTable.Get(37679);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7230), StringTable.Get(21362), vfoB_CW_Filter);
                }
            }
            else
            {
                if (activeVFO == StringTable.Get(21223))
                {
                    if (vfoA_CW_Filter == null) vfoA_CW_Filter = StringTable.Get(37679);
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get(7230), vfoA_CW_Filter);
                }
                else
                {
                    if (vfoB_CW_Filter == null) vfoB_CW_Filter = StringTable.Get(37679);
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get(7230), vfoB_CW_Filter);
                }
            }
        }

        /// <summary>
        /// Same flow again, with mode entry 11235 and the CWR filter fields. These are separate
        /// from the CW fields, so each VFO keeps its own filter for each of the two modes.
        /// </summary>
        private void CwrButtonClick(object sender, EventArgs e)
        {
            ResetModeButtonStyles();

            cwrButton.ForeColor = activeColor;
            cwrButton.FlatStyle = FlatStyle.Standard;

            if (currentMode != StringTable.Get(20791))
            {
                if (activeVFO == StringTable.Get(21223))
                {
                    if (vfoA_CWR_Filter == null) vfoA_CWR_Filter = StringTable.Get(37679);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(11235), StringTable.Get(21362), vfoA_CWR_Filter);
                }
                else
                {
                    if (vfoB_CWR_Filter == null) vfoB_CWR_Filter = StringTable.Get(37679);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(11235), StringTable.Get(21362), vfoB_CWR_Filter);
                }
            }
            else
            {
                if (activeVFO == StringTable.Get(21223))
                {
                    if (vfoA_CWR_Filter == null) vfoA_CWR_Filter = StringTable.Get(37679);
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get(11235), vfoA_CWR_Filter);
                }
                else
                {
                    if (vfoB_CWR_Filter == null) vfoB_CWR_Filter = StringTable.Get(37679);
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get(11235), vfoB_CWR_Filter);
                }
            }
        }

        /// <summary>
        /// Unlike the three handlers above, this one restyles the adjust buttons after the send, so
        /// they end dimmed whichever path ran.
        /// </summary>
        private void AmButtonClick(object sender, EventArgs e)
        {
            ResetModeButtonStyles();

            amButton.ForeColor = activeColor;
            amButton.FlatStyle = FlatStyle.Standard;

            if (currentMode != StringTable.Get(20791))
            {
                if (activeVFO == StringTable.Get(21223))
                {
                    // On the WriteModeFilter path an unset AM filter takes this default entry, while
                    // the WriteBasicModeFilter path below uses a different entry. Whichever path runs first
                    // fixes the stored value for both.
                    if (vfoA_AM_Filter == null) vfoA_AM_Filter = StringTable.Get(21367);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(8365), StringTable.Get(21362), vfoA_AM_Filter);
                }
                else
                {
                    if (vfoB_AM_Filter == null) vfoB_AM_Filter = StringTable.Get(21367);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(8365), StringTable.Get(21362), vfoB_AM_Filter);
                }
            }
            else
            {
                if (activeVFO == StringTable.Get(21223))
                {
                    if (vfoA_AM_Filter == null) vfoA_AM_Filter = StringTable.Get(37679);
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get(8365), vfoA_AM_Filter);
                }
                else
                {
                    // Example: if vfoB_AM_Filter was set to entry 21367 on the WriteModeFilter
                    // path, a later click with currentMode equal to entry 20791 finds it non-null
                    // and sends 21367, not 37679.
                    if (vfoB_AM_Filter == null) vfoB_AM_Filter = StringTable.Get(37679);
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get(8365), vfoB_AM_Filter);
                }
            }

            // Only AM, FM and digital dim the adjust buttons here. LSB, CW and CW reverse leave
            // them in whatever state ResetModeButtonStyles sets.
            buttonAdjustUp.ForeColor = inactiveColor;
            // Popup style together with inactiveColor gives the dimmed look. It is set after
            // ResetModeButtonStyles, so nothing later in this click undoes it.
            buttonAdjustUp.FlatStyle = FlatStyle.Popup;

            buttonAdjustDown.ForeColor = inactiveColor;
            buttonAdjustDown.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Mirrors AmButtonClick with mode entry 8370 and the FM filter fields, including the split
        /// between default entries 21367 and 37679.
        /// </summary>
        private void FmButtonClick(object sender, EventArgs e)
        {
            ResetModeButtonStyles();

            fmButton.ForeColor = activeColor;
            fmButton.FlatStyle = FlatStyle.Standard;

            if (currentMode != StringTable.Get(20791))
            {
                if (activeVFO == StringTable.Get(21223))
                {
                    if (vfoA_FM_Filter == null) vfoA_FM_Filter = StringTable.Get(21367);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(8370), StringTable.Get(21362), vfoA_FM_Filter);
                }
                else
                {
                    if (vfoB_FM_Filter == null) vfoB_FM_Filter = StringTable.Get(21367);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(8370), StringTable.Get(21362), vfoB_FM_Filter);
                }
            }
            else
            {
                if (activeVFO == StringTable.Get(21223))
                {
                    if (vfoA_FM_Filter == null) vfoA_FM_Filter = StringTable.Get(37679);
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get(8370), vfoA_FM_Filter);
                }
                else
                {
                    if (vfoB_FM_Filter == null) vfoB_FM_Filter = StringTable.Get(37679);
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get(8370), vfoB_FM_Filter);
                }
            }

            buttonAdjustUp.ForeColor = inactiveColor;
            buttonAdjustUp.FlatStyle = FlatStyle.Popup;

            buttonAdjustDown.ForeColor = inactiveColor;
            buttonAdjustDown.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Lights pskrButton, then picks the command by currentMode. Entries 42260 and 38262 send
        /// mode entry 21357 and return at once. Entries 38378 and 38393 send nothing. Any other
        /// mode sends entry 11257.
        /// </summary>
        private void DigitalButtonClick(object sender, EventArgs e)
        {
            ResetModeButtonStyles();

            pskrButton.ForeColor = activeColor;
            pskrButton.FlatStyle = FlatStyle.Standard;

            if (currentMode != StringTable.Get(20791))
            {
                // This branch writes to the active VFO with that VFO's PSKR filter field.
                if (currentMode == StringTable.Get(42260))
                {
                    if (activeVFO == StringTable.Get(21223))
                    {
                        if (vfoA_PSKR_Filter == null) vfoA_PSKR_Filter = StringTable.Get(21367);
                        DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(21357), StringTable.Get(21362), vfoA_PSKR_Filter);
                        // This return, like the three below it, leaves the method before the
                        // adjust buttons are dimmed at the end. In these two modes their look is
                        // whatever ResetModeButtonStyles left.
                        return;
                    }
                    if (vfoB_PSKR_Filter == null) vfoB_PSKR_Filter = StringTable.Get(21367);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(21357), StringTable.Get(21362), vfoB_PSKR_Filter);
                    return;
                }
                // Sends the same command as the previous branch, but takes the filter from the
                // separate PSK fields, so the two modes keep independent filters per VFO.
                if (currentMode == StringTable.Get(38262))
                {
                    if (activeVFO == StringTable.Get(21223))
                    {
                        if (vfoA_PSK_Filter == null) vfoA_PSK_Filter = StringTable.Get(21367);
                        DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(21357), StringTable.Get(21362), vfoA_PSK_Filter);
                        return;
                    }
                    if (vfoB_PSK_Filter == null) vfoB_PSK_Filter = StringTable.Get(21367);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(21357), StringTable.Get(21362), vfoB_PSK_Filter);
                    return;
                }
                // When currentMode equals entry 38378 or 38393 this block is skipped. No command
                // is sent, yet the button styling above and the adjust dimming below still happen.
                if (currentMode != StringTable.Get(38378) && currentMode != StringTable.Get(38393))
                {
                    if (activeVFO == StringTable.Get(21223))
                    {
                        if (vfoA_PSKR_Filter == null) vfoA_PSKR_Filter = StringTable.Get(37679);
                        // This fallback sends mode entry 11257 instead of 21357 but still reuses
                        // the PSKR field, with default entry 37679. A field already filled by the
                        // 42260 branch is sent unchanged.
                        DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(11257), StringTable.Get(21362), vfoA_PSKR_Filter);
                    }
                    else
                    {
                        if (vfoB_PSKR_Filter == null) vfoB_PSKR_Filter = StringTable.Get(37679);
                        DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(11257), StringTable.Get(21362), vfoB_PSKR_Filter);
                    }
                }
            }
            else
            {
                // On the WriteBasicModeFilter path the PSKR filter field is sent for either VFO, with the
                // default entry applied when it is unset.
                if (activeVFO == StringTable.Get(21223))
                {
                    // The default here is entry 21367, unlike the 37679 used in the fallback
                    // above, so the stored PSKR value depends on which branch first found the
                    // field null.
                    if (vfoA_PSKR_Filter == null) vfoA_PSKR_Filter = StringTable.Get(21367);
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get(21357), vfoA_PSKR_Filter);
                }
                else
                {
                    if (vfoB_PSKR_Filter == null) vfoB_PSKR_Filter = StringTable.Get(21367);
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get(21357), vfoB_PSKR_Filter);
                }
            }

            // Reached after the WriteBasicModeFilter path, the fallback branch and the two skipped
            // modes, but never after the early returns above.
            buttonAdjustUp.ForeColor = inactiveColor;
            buttonAdjustUp.FlatStyle = FlatStyle.Popup;

            buttonAdjustDown.ForeColor = inactiveColor;
            buttonAdjustDown.FlatStyle = FlatStyle.Popup;

        }

        #endregion //Mode Button Handlers
    }
}
