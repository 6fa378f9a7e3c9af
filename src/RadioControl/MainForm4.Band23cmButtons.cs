/*
 * Handles clicks for two band buttons, a keyer-type control and a menu item that opens or closes
 * an auxiliary window. Each band handler acts only in certain modes. It marks its button, then
 * takes a frequency string from DeviceCommands.WriteBandStack when that band's reset flag is set,
 * or from the band's cached field otherwise. It then calls SaveBandMemory and sends the frequency
 * to the radio. Last, it writes one set of four strings into both the caption labels and the
 * left-panel labels. The reset flags, cached frequencies, mode fields, currentMode, currentMode2
 * and activeVFO are form state shared with the rest of the class.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// Runs when currentMode or currentMode2 matches one of the modes tested below, and does
        /// nothing in any other mode. The first branch writes frequency, mode, data mode and filter
        /// to VFO A or VFO B. The second writes only a frequency, through the single basic VFO
        /// command.
        /// </summary>
        public void OnBand70cmClick(object sender, EventArgs e)
        {
            if (this.currentMode == StringTable.Get(42260) || currentMode2 == StringTable.Get(38262))
            {
                // The style reset comes before the two assignments below, so they are the last
                // style change applied to this button.
                this.ResetBandButtonStyles();
                this.band70cmButton.ForeColor = this.activeColor;
                this.band70cmButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                string s;

                // The radio is read only when a reset is pending, and the flag is cleared so later
                // calls send frequency70cm instead of reading again.
                if (this.resetPending70cm)
                {
                    s = DeviceCommands.WriteBandStack(StringTable.Get(46798), 1);
                    this.resetPending70cm = false;
                }
                else
                {
                    s = this.frequency70cm;
                }

                // Runs after s has been chosen and before it is sent. It takes no arguments, so it
                // works only from form state.
                this.SaveBandMemory();

                // The frequency and the mode and filter settings go to VFO A when activeVFO equals
                // the A key, and to VFO B for any other value.
                if (activeVFO == StringTable.Get(21223))
                {
                    string beamVFO_A = DeviceCommands.WriteCounterValue(s);
                    // The VFO key passed here is the same one compared in the condition above, so
                    // frequency and mode settings reach the same VFO.
                    string resultVFOA = DeviceCommands.WriteModeFilter(StringTable.Get(21223), this.mode70cm, this.dataMode70cm, this.filter70cm);
                }
                else
                {
                    string abeamvVFO_B = DeviceCommands.WriteVfoBFrequency(s);
                    string resultVFOB = DeviceCommands.WriteModeFilter(StringTable.Get(21226), this.mode70cm, this.dataMode70cm, this.filter70cm);
                }

                // The label text depends on currentMode2, not currentMode. Both label sets receive
                // the same four strings, so the two panels stay in step.
                if (currentMode2 == StringTable.Get(42260))
                {
                    this.captionLabel1.Text = StringTable.Get(18440);
                    this.captionLabel2.Text = StringTable.Get(18420);
                    this.captionLabel3.Text = StringTable.Get(48390);
                    this.captionLabel4.Text = StringTable.Get(48269);
                    this.leftHeaderLabel.Text = StringTable.Get(18440);
                    this.leftSubHeaderLabel.Text = StringTable.Get(18420);
                    this.leftDetailLabel.Text = StringTable.Get(48390);
                    this.leftNoteLabel.Text = StringTable.Get(48269);
                }
                else
                {
                    this.captionLabel1.Text = StringTable.Get(18471);
                    this.captionLabel2.Text = StringTable.Get(40033);
                    this.captionLabel3.Text = StringTable.Get(18440);
                    this.captionLabel4.Text = StringTable.Get(18430);
                    this.leftHeaderLabel.Text = StringTable.Get(18471);
                    this.leftSubHeaderLabel.Text = StringTable.Get(40033);
                    this.leftDetailLabel.Text = StringTable.Get(18440);
                    this.leftNoteLabel.Text = StringTable.Get(18430);
                }
            }
            else if (this.currentMode == StringTable.Get(20791))
            {
                this.ResetBandButtonStyles();
                this.band70cmButton.ForeColor = this.activeColor;
                this.band70cmButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                string s = DeviceCommands.WriteBandStack(StringTable.Get(18400), 1);
                // The same pending-reset rule as the first branch applies here. With no reset
                // pending, the value just read is replaced by frequency70cm.
                if (this.resetPending70cm)
                {
                    s = DeviceCommands.WriteBandStack(StringTable.Get(18400), 1);
                    this.resetPending70cm = false;
                }
                else
                {
                    s = this.frequency70cm;
                }

                this.SaveBandMemory();

                string resulta = DeviceCommands.WriteBasicVfoFrequency(s);

                this.captionLabel1.Text = StringTable.Get(44200);
                this.captionLabel2.Text = StringTable.Get(48395);
                this.captionLabel3.Text = StringTable.Get(48385);
                this.captionLabel4.Text = StringTable.Get(48400);
                this.leftHeaderLabel.Text = StringTable.Get(44200);
                this.leftSubHeaderLabel.Text = StringTable.Get(48395);
                this.leftDetailLabel.Text = StringTable.Get(48385);
                this.leftNoteLabel.Text = StringTable.Get(48400);
            }
        }

        /// <summary>
        /// Responds only in the single mode tested here. In the other modes the 70 cm handler
        /// accepts, a click on this button changes nothing.
        /// </summary>
        private void OnBand23cmClick(object sender, EventArgs e)
        {
            if (this.currentMode == StringTable.Get(20791))
            {
                this.ResetBandButtonStyles();
                this.band23cmButton.ForeColor = this.activeColor;
                this.band23cmButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                string s;

                // Uses its own reset flag and cached value, separate from the ones used for the
                // 70 cm button.
                if (this.resetPending23cm)
                {
                    s = DeviceCommands.WriteBandStack(StringTable.Get(18410), 1);
                    this.resetPending23cm = false;
                }
                else
                {
                    s = this.frequency23cm;
                }

                this.SaveBandMemory();

                string resultb = DeviceCommands.WriteBasicVfoFrequency(s);

                // These are the same four strings the 70 cm handler shows when currentMode2 does
                // not match its test.
                this.captionLabel1.Text = StringTable.Get(18471);
                this.captionLabel2.Text = StringTable.Get(40033);
                this.captionLabel3.Text = StringTable.Get(18440);
                this.captionLabel4.Text = StringTable.Get(18430);
                this.leftHeaderLabel.Text = StringTable.Get(18471);
                this.leftSubHeaderLabel.Text = StringTable.Get(40033);
                this.leftDetailLabel.Text = StringTable.Get(18440);
                this.leftNoteLabel.Text = StringTable.Get(18430);
            }
        }

        /// <summary>
        /// Steps the check box text through a fixed ring of three values, writing the next value to
        /// the radio before showing it. For example, text equal to the first tested value leads to
        /// the second value being written and displayed. Text matching none of the three is left
        /// unchanged.
        /// </summary>
        private void CycleKeyerType(object sender, EventArgs e)
        {
            // Checked is set to true on every call, whichever branch runs.
            this.statusCheckBox.Checked = true;

            if (this.statusCheckBox.Text == StringTable.Get(53042))
            {
                DeviceCommands.WriteKeyerType(StringTable.Get(53049));

                this.statusCheckBox.Text = StringTable.Get(53049);
            }
            else if (this.statusCheckBox.Text == StringTable.Get(53049))
            {
                string flagResult = DeviceCommands.WriteKeyerType(StringTable.Get(53056));

                this.statusCheckBox.Text = StringTable.Get(53056);
            }
            else if (this.statusCheckBox.Text == StringTable.Get(53056))
            {
                DeviceCommands.WriteKeyerType(StringTable.Get(53042));

                this.statusCheckBox.Text = StringTable.Get(53042);
            }
        }

        /// <summary>
        /// The menu item's Checked state records whether the auxiliary window is open. Each open
        /// builds a new InputOutputForm that is given this form. A close from the menu calls Close
        /// on the instance stored at the last open.
        /// </summary>
        private void ToggleChildForm(object sender, EventArgs e)
        {
            if (!this.auxMenuItem.Checked)
            {
                this.auxiliaryForm = new InputOutputForm(this);
                this.auxiliaryForm.Show();
                this.auxMenuItem.Checked = true;
            }
            else
            {
                this.auxiliaryForm.Close();
                this.auxMenuItem.Checked = false;
            }
        }
    }
}
