/*
 * Applies saved user settings and skin colors to the scope form when its handler runs, and builds
 * a few controls in code. The single handler reads values from the application settings object and
 * picks a voice or digital profile from the mode string that the data source returns. It shows the
 * chosen step size and QSY choice as menu check marks. It then restores the splitter size and
 * button captions, optionally fires a pending reset click, and adds a "UDP Server" check box and
 * two hidden radio buttons to controlPanel, placed relative to anchorLabel. Values such as
 * qsyVoice, qsyDigital, DefaultStepSize and frameRateFlags are kept in form fields, so they
 * outlast this call.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace RadioControl {
    public partial class ScopeForm : Form {



















































        /// <summary>
        /// The signature matches EventHandler, so the method can be attached to a form event;
        /// neither argument is read. The work runs in a fixed order: skin colors, event hooks, a
        /// one-second pause, settings, and then the controls built in code.
        /// </summary>
        private void LoadSettings(object sender, EventArgs e2) {
            System.Drawing.Color[] e = new System.Drawing.Color[4];
            // Only elements 0 and 1 of the returned array are read, as the active and inactive
            // colors, so LoadSkin must return at least two entries; the four-element array
            // allocated above is replaced.
            e = ColorPalette.LoadSkin(this.sliderPanel);
            this.activeColor = e[0];
            this.inactiveColor = e[1];
            this.mainSplitter.BackColor = System.Drawing.Color.Black;
            // The buttons alternate between the active color with Standard style and the inactive
            // color with Popup style.
            this.closeButton.ForeColor = this.activeColor;
            this.closeButton.FlatStyle = FlatStyle.Standard;
            this.panModeButton.ForeColor = this.inactiveColor;
            this.panModeButton.FlatStyle = FlatStyle.Popup;
            this.ModeButton.ForeColor = this.activeColor;
            this.ModeButton.FlatStyle = FlatStyle.Standard;
            this.ExitButton.ForeColor = this.inactiveColor;
            this.ExitButton.FlatStyle = FlatStyle.Popup;
            // Each run of LoadSettings adds another subscription, so running it twice would make
            // one wheel notch call ChartMouseWheel twice on each chart.
            this.spectrumScope.MouseWheel += new MouseEventHandler(this.ChartMouseWheel);
            this.waterfallView.MouseWheel += new MouseEventHandler(this.ChartMouseWheel);
            // Blocks the calling thread for one second before the radio mode is queried; for a
            // form event this is the UI thread.
            System.Threading.Thread.Sleep(1000);
            this.icomModel = WelveTor.Properties.Settings.Default.IcomModel;
            // The value of m decides the profile below: the voice settings for the listed model
            // strings, the digital settings for anything else, including null.
            string m = this.dataSource.GetRadioMode();
            this.qsyDigital = WelveTor.Properties.Settings.Default.QSY_Digital;
            this.qsyVoice = WelveTor.Properties.Settings.Default.QSY_Voice;
            bool bq;
            // String == compares by value, so null or an unlisted string makes bq false. For
            // example, "IC-7300" takes the else branch and sets bq to true, while "IC-R8600" sets
            // it through the inner comparison.
            if(!(m == "IC-705") && !(m == "IC-7300") && !(m == "IC-7300MK2") && !(m == "IC-7610") && !(m == "IC-9100"))
                bq = m == "IC-R8600";
            else
                bq = true;

            if(bq) {
                // A stored step of 50 is raised to 100 before the menu is updated, so a saved 50
                // ends up checking the 100 item.
                this.DefaultStepSize = WelveTor.Properties.Settings.Default.TuneIncrementVoice;
                if(this.DefaultStepSize == 50)
                    this.DefaultStepSize = 100;

                // The two menu items act as a three-way choice: "Change" checks fileMenuItem,
                // "Clear" checks menuQsyLowItem, and any other value, including null, clears both
                // and sets qsyVoice to "VFO-A".
                if(WelveTor.Properties.Settings.Default.QSY_Voice == "Change") {
                    this.menuQsyLowItem.Checked = false;
                    this.fileMenuItem.Checked = true;
                    this.qsyVoice = "Change";
                } else if(WelveTor.Properties.Settings.Default.QSY_Voice == "Clear") {
                    this.menuQsyLowItem.Checked = true;
                    this.fileMenuItem.Checked = false;
                    this.qsyVoice = "Clear";
                } else {
                    this.menuQsyLowItem.Checked = false;
                    this.fileMenuItem.Checked = false;
                    this.qsyVoice = "VFO-A";
                }
            } else {
                // Uses the same mapping as the voice branch, but reads the digital settings and
                // writes qsyDigital, leaving qsyVoice as it was read from settings above.
                this.DefaultStepSize = WelveTor.Properties.Settings.Default.TuneIncrementDigital;
                if(this.DefaultStepSize == 50)
                    this.DefaultStepSize = 100;

                if(WelveTor.Properties.Settings.Default.QSY_Digital == "Change") {
                    this.menuQsyLowItem.Checked = false;
                    this.fileMenuItem.Checked = true;
                    this.qsyDigital = "Change";
                } else if(WelveTor.Properties.Settings.Default.QSY_Digital == "Clear") {
                    this.menuQsyLowItem.Checked = true;
                    this.fileMenuItem.Checked = false;
                    this.qsyDigital = "Clear";
                } else {
                    this.menuQsyLowItem.Checked = false;
                    this.fileMenuItem.Checked = false;
                    this.qsyDigital = "VFO-A";
                }
            }
            // A matching value checks exactly one step item and unchecks the rest; a value not
            // listed in the cases leaves every item as it was.
            switch(this.DefaultStepSize) {
                case 1:
                    this.Step1MenuItem.Checked = true;
                    this.Step10MenuItem.Checked = false;
                    this.Step500MenuItem.Checked = false;
                    this.Step100MenuItem.Checked = false;
                    this.Step1000MenuItem.Checked = false;
                    this.Step5000MenuItem.Checked = false;
                    this.Step9000MenuItem.Checked = false;
                    this.Step10000MenuItem.Checked = false;
                    break;
                case 10:
                    this.Step1MenuItem.Checked = false;
                    this.Step10MenuItem.Checked = true;
                    this.Step500MenuItem.Checked = false;
                    this.Step100MenuItem.Checked = false;
                    this.Step1000MenuItem.Checked = false;
                    this.Step5000MenuItem.Checked = false;
                    this.Step9000MenuItem.Checked = false;
                    this.Step10000MenuItem.Checked = false;
                    break;
                case 50:
                    this.Step1MenuItem.Checked = false;
                    this.Step10MenuItem.Checked = false;
                    this.Step500MenuItem.Checked = false;
                    this.Step100MenuItem.Checked = false;
                    this.Step1000MenuItem.Checked = false;
                    this.Step5000MenuItem.Checked = false;
                    this.Step9000MenuItem.Checked = false;
                    this.Step10000MenuItem.Checked = false;
                    break;
                case 100:
                    this.Step1MenuItem.Checked = false;
                    this.Step10MenuItem.Checked = false;
                    this.Step500MenuItem.Checked = false;
                    this.Step100MenuItem.Checked = true;
                    this.Step1000MenuItem.Checked = false;
                    this.Step5000MenuItem.Checked = false;
                    this.Step9000MenuItem.Checked = false;
                    this.Step10000MenuItem.Checked = false;
                    break;
                case 500:
                    this.Step1MenuItem.Checked = false;
                    this.Step10MenuItem.Checked = false;
                    this.Step500MenuItem.Checked = true;
                    this.Step100MenuItem.Checked = false;
                    this.Step1000MenuItem.Checked = false;
                    this.Step5000MenuItem.Checked = false;
                    this.Step9000MenuItem.Checked = false;
                    this.Step10000MenuItem.Checked = false;
                    break;
                case 1000:
                    this.Step1MenuItem.Checked = false;
                    this.Step10MenuItem.Checked = false;
                    this.Step500MenuItem.Checked = false;
                    this.Step100MenuItem.Checked = false;
                    this.Step1000MenuItem.Checked = true;
                    this.Step5000MenuItem.Checked = false;
                    this.Step9000MenuItem.Checked = false;
                    this.Step10000MenuItem.Checked = false;
                    break;
                case 5000:
                    this.Step1MenuItem.Checked = false;
                    this.Step10MenuItem.Checked = false;
                    this.Step500MenuItem.Checked = false;
                    this.Step100MenuItem.Checked = false;
                    this.Step1000MenuItem.Checked = false;
                    this.Step5000MenuItem.Checked = true;
                    this.Step9000MenuItem.Checked = false;
                    this.Step10000MenuItem.Checked = false;
                    break;
                case 9000:
                    this.Step1MenuItem.Checked = false;
                    this.Step10MenuItem.Checked = false;
                    this.Step500MenuItem.Checked = false;
                    this.Step100MenuItem.Checked = false;
                    this.Step1000MenuItem.Checked = false;
                    this.Step5000MenuItem.Checked = false;
                    this.Step9000MenuItem.Checked = true;
                    this.Step10000MenuItem.Checked = false;
                    break;
                case 10000:
                    this.Step1MenuItem.Checked = false;
                    this.Step10MenuItem.Checked = false;
                    this.Step500MenuItem.Checked = false;
                    this.Step100MenuItem.Checked = false;
                    this.Step1000MenuItem.Checked = false;
                    this.Step5000MenuItem.Checked = false;
                    this.Step9000MenuItem.Checked = false;
                    this.Step10000MenuItem.Checked = true;
                    break;
            }
            this.mainSplitter.SplitterDistance = WelveTor.Properties.Settings.Default.spectrumSplitSize;
            // Ten settings, Scope1LBL through Scope10LBL, give the captions of the ten buttons
            // below, in order.
            this.ConnectButton.Text = WelveTor.Properties.Settings.Default.Scope1LBL;
            this.RecordButton.Text = WelveTor.Properties.Settings.Default.Scope2LBL;
            this.AboutButton.Text = WelveTor.Properties.Settings.Default.Scope3LBL;
            this.HelpLinkButton.Text = WelveTor.Properties.Settings.Default.Scope4LBL;
            this.ResetButton.Text = WelveTor.Properties.Settings.Default.Scope5LBL;
            this.HelpButton.Text = WelveTor.Properties.Settings.Default.Scope6LBL;
            this.CalibrateButton.Text = WelveTor.Properties.Settings.Default.Scope7LBL;
            this.SaveButton.Text = WelveTor.Properties.Settings.Default.Scope8LBL;
            this.ApplyButton.Text = WelveTor.Properties.Settings.Default.Scope9LBL;
            this.OptionsButton.Text = WelveTor.Properties.Settings.Default.Scope10LBL;
            // If PerformClick throws, the exception is discarded and autoStartPending stays true;
            // the flag is cleared only after the click returns normally.
            if(this.autoStartPending) {
                try {
                    this.resetViewButton.PerformClick();
                    this.autoStartPending = false;
                } catch(Exception) {
                }
            }
            // One context menu instance is shared by menuButton and the check box created below,
            // so both show the same "More Options" entry, which is handled by
            // OnShowDetachedWindow.
            ContextMenu contextMenu1 = new ContextMenu();
            contextMenu1.MenuItems.Add("More Options", new System.EventHandler(this.OnShowDetachedWindow));
            this.menuButton.ContextMenu = contextMenu1;
            this.toolTip.SetToolTip(this.menuButton, "Right-click for more options");
            this.ReferenceLevelCheckBox = new System.Windows.Forms.CheckBox();
            this.ReferenceLevelCheckBox.AutoSize = true;
            this.ReferenceLevelCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            int checkBoxAnchorX = this.anchorLabel.Location.X;
            // The box is placed 110 pixels left of anchorLabel's current X, at y 24; the position
            // is computed once, from the layout at the moment this runs.
            this.ReferenceLevelCheckBox.Location = new System.Drawing.Point(checkBoxAnchorX - 110, 24);
            this.ReferenceLevelCheckBox.Anchor = AnchorStyles.Bottom;
            this.ReferenceLevelCheckBox.Anchor = AnchorStyles.Right;
            this.ReferenceLevelCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ReferenceLevelCheckBox.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.ReferenceLevelCheckBox.Text = "UDP Server";
            this.ReferenceLevelCheckBox.ContextMenu = contextMenu1;
            this.toolTip.SetToolTip(this.ReferenceLevelCheckBox, "Right-click for more options");
            this.controlPanel.Controls.Add(this.ReferenceLevelCheckBox);
            // OnReferenceLevelToggled is attached to Click, not CheckedChanged, so it runs on user
            // clicks.
            this.ReferenceLevelCheckBox.Click += new EventHandler(this.OnReferenceLevelToggled);
            // The saved stream name is passed to ftdiLinkInstance before the frame rate is read.
            this.ftdiLinkInstance.Configure(WelveTor.Properties.Settings.Default.UDP_StreamName);
            this.frameRate = WelveTor.Properties.Settings.Default.UDP_FrameRate;
            // Maps the saved text to a flag value; for example, "40 msec" gives 2 and "10 msec"
            // gives 8. Any other string leaves frameRateFlags at its previous value.
            string at = this.frameRate;
            if(at == "250 msec")
                this.frameRateFlags = 0;
            else if(at == "40 msec")
                this.frameRateFlags = 2;
            else if(at == "20 msec")
                this.frameRateFlags = 4;
            else if(at == "10 msec")
                this.frameRateFlags = 8;

            this.modelName = WelveTor.Properties.Settings.Default.modelOfIcom;
            // The MiniInterface setting is stored in miniInterface.
            this.miniInterface = WelveTor.Properties.Settings.Default.MiniInterface;
            // Both radio buttons are created hidden, so they are not shown until Visible is set to
            // true.
            this.ModeCwRadio = new System.Windows.Forms.RadioButton();
            this.ModeSsbRadio = new System.Windows.Forms.RadioButton();
            this.ModeCwRadio.Visible = false;
            this.ModeSsbRadio.Visible = false;
            this.ModeCwRadio.AutoSize = true;
            this.ModeSsbRadio.AutoSize = true;
            int radioAnchorX = this.anchorLabel.Location.X;
            // The offsets from anchorLabel stack the buttons vertically: ModeCwRadio, captioned
            // "USB", at y 14, and ModeSsbRadio, captioned "AUDIO", at y 34.
            this.ModeCwRadio.Location = new System.Drawing.Point(radioAnchorX - 168, 14);
            this.ModeSsbRadio.Location = new System.Drawing.Point(radioAnchorX - 174, 34);
            this.ModeCwRadio.Anchor = AnchorStyles.Bottom;
            this.ModeCwRadio.Anchor = AnchorStyles.Right;
            this.ModeSsbRadio.Anchor = AnchorStyles.Bottom;
            this.ModeSsbRadio.Anchor = AnchorStyles.Right;
            this.ModeCwRadio.BackColor = System.Drawing.Color.Transparent;
            this.ModeCwRadio.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.ModeSsbRadio.BackColor = System.Drawing.Color.Transparent;
            this.ModeSsbRadio.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.ModeCwRadio.Text = "USB";
            this.ModeSsbRadio.Text = "AUDIO";
            this.controlPanel.Controls.Add(this.ModeCwRadio);
            this.controlPanel.Controls.Add(this.ModeSsbRadio);
            // Both buttons share controlPanel as parent, so they act as one group; checking
            // ModeCwRadio leaves ModeSsbRadio unchecked.
            this.ModeCwRadio.Checked = true;
            // Each radio button has its own handler: UpdateFrequencyAxis for the "USB" button and
            // RefreshFrequencyAxis for the "AUDIO" button.
            this.ModeCwRadio.Click += new EventHandler(this.UpdateFrequencyAxis);
            this.ModeSsbRadio.Click += new EventHandler(this.RefreshFrequencyAxis);
            // Both tables start with no columns or rows, and any earlier instances held by these
            // fields are replaced.
            this.channelTable = new DataTable();
            this.memoryTable = new DataTable();
        }
    }

}
