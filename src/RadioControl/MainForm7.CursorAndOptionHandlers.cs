/*
 * Event handlers for the QSY option buttons, the secondary chart cursors, the band editor window
 * and the fill and peak-hold check boxes. The cursor handlers swap the highlight colour and flat
 * style between the two buttons and share SetSecondaryCursorsVisible. The peak-hold handler sets
 * bufferLocked and may clear traceBufferB, which UpdatePeakHold reads as spectrum frames arrive.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm7
    {
        /// <summary>
        /// Sets the two QSY radio buttons from the stored choice; modes in the list use qsyVoice
        /// instead of qsyDigital.
        /// </summary>
        private void UpdateRadioButtons(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool useVoiceMode = currentMode == StringTable.Get(7205)
                || currentMode == StringTable.Get(7439)
                || currentMode == StringTable.Get(8365)
                || currentMode == StringTable.Get(8370)
                || currentMode == StringTable.Get(42783)
                || currentMode == StringTable.Get(21357);

            string selection = useVoiceMode ? qsyVoice : qsyDigital;

            // Only two stored values check a button; any other value, including null, leaves both
            // unchecked.
            if (selection == StringTable.Get(50537))
            {
                qsyOptionOne.Checked = false;
                qsyOptionTwo.Checked = true;
            }
            else if (selection == StringTable.Get(44179))
            {
                qsyOptionOne.Checked = true;
                qsyOptionTwo.Checked = false;
            }
            else
            {
                qsyOptionOne.Checked = false;
                qsyOptionTwo.Checked = false;
            }
        }

        private void HideSecondaryCursors(object sender, EventArgs e)
        {
            VfoToggleButton.ForeColor = highlightColor;
            VfoToggleButton.FlatStyle = FlatStyle.Standard;
            styleButtonA.ForeColor = secondaryColor;
            styleButtonA.FlatStyle = FlatStyle.Popup;

            // Hiding depends on isVerbose and on connectionLabel matching the same table entry
            // used at the start of closing; showing has no such condition.
            if (isVerbose && connectionLabel == StringTable.Get(18625))
            {
                SetSecondaryCursorsVisible(false);
            }
        }

        private void ShowSecondaryCursors(object sender, EventArgs e)
        {
            styleButtonA.ForeColor = highlightColor;
            styleButtonA.FlatStyle = FlatStyle.Standard;
            VfoToggleButton.ForeColor = secondaryColor;
            VfoToggleButton.FlatStyle = FlatStyle.Popup;

            SetSecondaryCursorsVisible(true);
        }

        private void SetSecondaryCursorsVisible(bool visible)
        {
            // Cursors 3 to 5 inclusive, together with cursor link 1, make up the secondary set.
            for (int index = 3; index <= 5; index++)
            {
                ((Mitov.PlotLab.OptionalDisplayCollectionItem)chart.Cursors[index]).Visible = visible;
            }
            chart.CursorLinks[1].Selection.Visible = visible;
        }

        private void OpenSettingsForm(object sender, EventArgs e)
        {
            // trackingEnabled keeps to a single band editor instance; it is not reset here, and
            // OnFormClosing closes the editor when it is set.
            if (!trackingEnabled)
            {
                bandEditorForm = new BandEditorForm(this);
                trackingEnabled = true;
                bandEditorForm.Show();
            }
        }

        private void ToggleChannelLinkVisibility(object sender, MouseEventArgs e)
        {
            ((Mitov.PlotLab.OptionalDisplayCollectionItem)chart.ChannelLinks[0]).Visible = fillCheckBox.Checked;
        }

        private void ResetFillBuffer(object sender, MouseEventArgs e)
        {
            bufferLocked = peakHoldCheckBox.Checked;

            // Zeroing traceBufferB also zeroes the element at index 100, which UpdatePeakHold
            // checks, so the next locked frame reseeds the hold from a plain copy.
            if (!bufferLocked)
            {
                Array.Clear(traceBufferB, 0, Convert.ToInt32(bufferLength));
                chart.Channels[2].Data.Clear();
            }
        }
    }
}
