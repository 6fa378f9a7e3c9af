/*
 * Initialises MainForm7 when InitializeForm runs as an event handler: it applies skin colours,
 * restores saved settings and builds a few controls in code. The tuner's current mode decides
 * whether the voice or the digital tuning step and option settings are applied, and that step then
 * selects one step menu item. After restoring the splitter and scope button labels, it may trigger
 * the auto-start button. It then adds a checkbox and two hidden radio buttons to controlPanel,
 * placed relative to titleLabel, maps the saved frame rate string onto retryCount and finally
 * replaces both DataTables with empty ones.
 */
namespace RadioControl
{
    using WelveTor;
    using WelveTor.Properties;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm7 : Form
    {
        /// <summary>
        /// Has the EventHandler signature so it can be wired to a form event; sender and e are not
        /// read. Its steps run top to bottom with no early exit, apart from an exception thrown
        /// outside the single try block.
        /// </summary>
        private void InitializeForm(object sender, EventArgs e)
        {
            Color[] colors = new Color[4];
            // LoadSkin reads the palette against colorSourcePanel. Only entries 0 and 1 are used:
            // the first becomes highlightColor and the second secondaryColor. The four buttons
            // below alternate between Standard style with the highlight colour and Popup style
            // with the secondary colour.
            colors = ColorPalette.LoadSkin(this.colorSourcePanel);
            this.highlightColor = colors[0];
            this.secondaryColor = colors[1];
            this.spectrumSplitter.BackColor = Color.Black;
            this.firstStyleButton.ForeColor = this.highlightColor;
            this.firstStyleButton.FlatStyle = FlatStyle.Standard;
            this.popupButton.ForeColor = this.secondaryColor;
            this.popupButton.FlatStyle = FlatStyle.Popup;
            this.VfoToggleButton.ForeColor = this.highlightColor;
            this.VfoToggleButton.FlatStyle = FlatStyle.Standard;
            this.styleButtonA.ForeColor = this.secondaryColor;
            this.styleButtonA.FlatStyle = FlatStyle.Popup;
            // Both the chart and the waterfall share one wheel handler, so scrolling over either
            // view goes through the same code path.
            this.chart.MouseWheel += new MouseEventHandler(this.OnScopeMouseWheel);
            this.WaterfallPlot.MouseWheel += new MouseEventHandler(this.OnScopeMouseWheel);
            // Blocks the calling thread for 1000 ms (0x3e8) before settings are read and the tuner
            // is queried for its mode.
            Thread.Sleep(0x3e8);
            this.icomModel = Settings.Default.IcomModel;
            // The returned mode string selects the settings branch below. If it equals any of the
            // six table strings, the voice step and voice option settings apply. Any other value,
            // including one the table does not list, falls through to the digital settings.
            string radioMode = this.tuner.GetRadioMode();
            this.qsyDigital = Settings.Default.QSY_Digital;
            this.qsyVoice = Settings.Default.QSY_Voice;
            // Both qsy fields already hold their raw settings at this point. Only the field for
            // the chosen branch is rewritten below.
            if (((radioMode == StringTable.Get(7205)) || (radioMode == StringTable.Get(7439))) || ((radioMode == StringTable.Get(8365)) || (radioMode == StringTable.Get(8370))) || (radioMode == StringTable.Get(42783)) || (radioMode == StringTable.Get(0x535d)))
            {
                this.tuneIncrement = Settings.Default.TuneIncrementVoice;
                // A stored step of 50 is raised to 100 before the menu is updated. For example,
                // TuneIncrementVoice = 50 gives tuneIncrement = 100, and step100MenuItem ends up
                // checked.
                if (this.tuneIncrement == 50)
                {
                    this.tuneIncrement = 100;
                }
                // The stored voice option maps onto two mutually exclusive checkboxes. Any
                // unrecognised value clears both and sets qsyVoice to the fallback string, so
                // qsyVoice only ever holds one of three known values afterwards.
                if (Settings.Default.QSY_Voice == StringTable.Get(50537))
                {
                    this.qsyOptionOne.Checked = false;
                    this.qsyOptionTwo.Checked = true;
                    this.qsyVoice = StringTable.Get(50537);
                }
                else if (Settings.Default.QSY_Voice == StringTable.Get(44179))
                {
                    this.qsyOptionOne.Checked = true;
                    this.qsyOptionTwo.Checked = false;
                    this.qsyVoice = StringTable.Get(44179);
                }
                else
                {
                    this.qsyOptionOne.Checked = false;
                    this.qsyOptionTwo.Checked = false;
                    this.qsyVoice = StringTable.Get(18625);
                }
            }
            else
            {
                this.tuneIncrement = Settings.Default.TuneIncrementDigital;
                // Same 50 to 100 substitution as the voice branch, applied to the digital step
                // setting.
                if (this.tuneIncrement == 50)
                {
                    this.tuneIncrement = 100;
                }
                // Mirrors the voice branch but writes qsyDigital instead of qsyVoice, so
                // only the field for the active mode is normalised. The other field keeps its raw
                // setting from earlier in this method.
                if (Settings.Default.QSY_Digital == StringTable.Get(50537))
                {
                    this.qsyOptionOne.Checked = false;
                    this.qsyOptionTwo.Checked = true;
                    this.qsyDigital = StringTable.Get(50537);
                }
                else if (Settings.Default.QSY_Digital == StringTable.Get(44179))
                {
                    this.qsyOptionOne.Checked = true;
                    this.qsyOptionTwo.Checked = false;
                    this.qsyDigital = StringTable.Get(44179);
                }
                else
                {
                    this.qsyOptionOne.Checked = false;
                    this.qsyOptionTwo.Checked = false;
                    this.qsyDigital = StringTable.Get(18625);
                }
            }
            // Each matching case checks exactly one step menu item and clears the other seven. A
            // value outside the listed cases, such as 25, matches nothing and leaves every item's
            // Checked state as it was before this method.
            switch (this.tuneIncrement)
            {
                case 1:
                    this.step1MenuItem.Checked = true;
                    this.step10MenuItem.Checked = false;
                    this.step500MenuItem.Checked = false;
                    this.step100MenuItem.Checked = false;
                    this.step1000MenuItem.Checked = false;
                    this.step5000MenuItem.Checked = false;
                    this.step9000MenuItem.Checked = false;
                    this.step10000MenuItem.Checked = false;
                    break;

                case 10:
                    this.step1MenuItem.Checked = false;
                    this.step10MenuItem.Checked = true;
                    this.step500MenuItem.Checked = false;
                    this.step100MenuItem.Checked = false;
                    this.step1000MenuItem.Checked = false;
                    this.step5000MenuItem.Checked = false;
                    this.step9000MenuItem.Checked = false;
                    this.step10000MenuItem.Checked = false;
                    break;

                case 50:
                    this.step1MenuItem.Checked = false;
                    this.step10MenuItem.Checked = false;
                    this.step500MenuItem.Checked = false;
                    this.step100MenuItem.Checked = false;
                    this.step1000MenuItem.Checked = false;
                    this.step5000MenuItem.Checked = false;
                    this.step9000MenuItem.Checked = false;
                    this.step10000MenuItem.Checked = false;
                    break;

                case 100:
                    this.step1MenuItem.Checked = false;
                    this.step10MenuItem.Checked = false;
                    this.step500MenuItem.Checked = false;
                    this.step100MenuItem.Checked = true;
                    this.step1000MenuItem.Checked = false;
                    this.step5000MenuItem.Checked = false;
                    this.step9000MenuItem.Checked = false;
                    this.step10000MenuItem.Checked = false;
                    break;

                case 500:
                    this.step1MenuItem.Checked = false;
                    this.step10MenuItem.Checked = false;
                    this.step500MenuItem.Checked = true;
                    this.step100MenuItem.Checked = false;
                    this.step1000MenuItem.Checked = false;
                    this.step5000MenuItem.Checked = false;
                    this.step9000MenuItem.Checked = false;
                    this.step10000MenuItem.Checked = false;
                    break;

                case 1000:
                    this.step1MenuItem.Checked = false;
                    this.step10MenuItem.Checked = false;
                    this.step500MenuItem.Checked = false;
                    this.step100MenuItem.Checked = false;
                    this.step1000MenuItem.Checked = true;
                    this.step5000MenuItem.Checked = false;
                    this.step9000MenuItem.Checked = false;
                    this.step10000MenuItem.Checked = false;
                    break;

                case 5000:
                    this.step1MenuItem.Checked = false;
                    this.step10MenuItem.Checked = false;
                    this.step500MenuItem.Checked = false;
                    this.step100MenuItem.Checked = false;
                    this.step1000MenuItem.Checked = false;
                    this.step5000MenuItem.Checked = true;
                    this.step9000MenuItem.Checked = false;
                    this.step10000MenuItem.Checked = false;
                    break;

                case 9000:
                    this.step1MenuItem.Checked = false;
                    this.step10MenuItem.Checked = false;
                    this.step500MenuItem.Checked = false;
                    this.step100MenuItem.Checked = false;
                    this.step1000MenuItem.Checked = false;
                    this.step5000MenuItem.Checked = false;
                    this.step9000MenuItem.Checked = true;
                    this.step10000MenuItem.Checked = false;
                    break;

                case 10000:
                    this.step1MenuItem.Checked = false;
                    this.step10MenuItem.Checked = false;
                    this.step500MenuItem.Checked = false;
                    this.step100MenuItem.Checked = false;
                    this.step1000MenuItem.Checked = false;
                    this.step5000MenuItem.Checked = false;
                    this.step9000MenuItem.Checked = false;
                    this.step10000MenuItem.Checked = true;
                    break;
            }
            // Restores the saved splitter position between the spectrum panes and the saved text
            // of the ten scope buttons, one setting per button.
            this.spectrumSplitter.SplitterDistance = Settings.Default.spectrumSplitSize;
            this.Scope1Button.Text = Settings.Default.Scope1LBL;
            this.Scope2Button.Text = Settings.Default.Scope2LBL;
            this.Scope3Button.Text = Settings.Default.Scope3LBL;
            this.Scope4Button.Text = Settings.Default.Scope4LBL;
            this.Scope5Button.Text = Settings.Default.Scope5LBL;
            this.Scope6Button.Text = Settings.Default.Scope6LBL;
            this.Scope7Button.Text = Settings.Default.Scope7LBL;
            this.Scope8Button.Text = Settings.Default.Scope8LBL;
            this.Scope9Button.Text = Settings.Default.Scope9LBL;
            this.Scope10Button.Text = Settings.Default.Scope10LBL;
            // The click runs autoStartButton's handlers synchronously. The flag is cleared only if
            // PerformClick returns normally. If it throws, the exception is swallowed,
            // initialisation continues and autoStartPending stays true.
            if (this.autoStartPending)
            {
                try
                {
                    this.autoStartButton.PerformClick();
                    this.autoStartPending = false;
                }
                catch (Exception)
                {
                }
            }
            // One ContextMenu instance is shared by menuButton and ExtraCheckBox, so both offer
            // the same single item, which calls ShowSecondaryWindow. Both controls also get the
            // same tooltip text.
            ContextMenu contextMenu = new ContextMenu();
            System.Windows.Forms.MenuItem showItem = contextMenu.MenuItems.Add(StringTable.Get(148318), new EventHandler(this.ShowSecondaryWindow));
            this.menuButton.ContextMenu = contextMenu;
            this.toolTip.SetToolTip(this.menuButton, StringTable.Get(148373));
            this.ExtraCheckBox = new CheckBox();
            this.ExtraCheckBox.AutoSize = true;
            this.ExtraCheckBox.CheckAlign = ContentAlignment.MiddleRight;
            int x = this.titleLabel.Location.X;
            // Placed 110 px left of titleLabel's X position at Y = 24 (0x18). Because it is
            // computed from the label's position at this moment, the checkbox does not follow
            // later moves of the label.
            this.ExtraCheckBox.Location = new System.Drawing.Point(x - 110, 0x18);
            this.ExtraCheckBox.Anchor = AnchorStyles.Bottom;
            this.ExtraCheckBox.Anchor = AnchorStyles.Right;
            this.ExtraCheckBox.BackColor = Color.Transparent;
            this.ExtraCheckBox.ForeColor = SystemColors.ControlLight;
            this.ExtraCheckBox.Text = StringTable.Get(148466);
            this.ExtraCheckBox.ContextMenu = contextMenu;
            this.toolTip.SetToolTip(this.ExtraCheckBox, StringTable.Get(148373));
            // Created in code rather than in the designer. Clicking it calls
            // OnReferenceLevelToggled.
            this.controlPanel.Controls.Add(this.ExtraCheckBox);
            this.ExtraCheckBox.Click += new EventHandler(this.OnReferenceLevelToggled);
            // The data processor is configured from the saved stream name before the frame rate is
            // interpreted.
            this.dataProcessor.Configure(Settings.Default.UDP_StreamName);
            this.frameRateSetting = Settings.Default.UDP_FrameRate;
            string frameRate = this.frameRateSetting;
            // The frame rate string maps onto retryCount: the first table string gives 0, the
            // second 2, the third 4 and the fourth 8. Any other string leaves retryCount at
            // whatever value it already held.
            if (!(frameRate == StringTable.Get(76042)))
            {
                if (!(frameRate == StringTable.Get(0x9c61)))
                {
                    if (frameRate == StringTable.Get(18474))
                    {
                        this.retryCount = 4;
                    }
                    else if (frameRate == StringTable.Get(18471))
                    {
                        this.retryCount = 8;
                    }
                }
                else
                {
                    this.retryCount = 2;
                }
            }
            else
            {
                this.retryCount = 0;
            }
            // Copies two more settings into fields. MiniInterface is stored in isLoaded as is.
            this.modelSetting = Settings.Default.modelOfIcom;
            this.isLoaded = Settings.Default.MiniInterface;
            // Two radio buttons are created hidden. Because both are added to controlPanel,
            // WinForms auto-check makes checking one uncheck the other.
            this.PrimaryRadio = new RadioButton();
            this.SecondaryRadio = new RadioButton();
            this.PrimaryRadio.Visible = false;
            this.SecondaryRadio.Visible = false;
            this.PrimaryRadio.AutoSize = true;
            this.SecondaryRadio.AutoSize = true;
            x = this.titleLabel.Location.X;
            // X offsets are 168 px (0xa8) and 174 px (0xae) left of titleLabel, at Y = 14 and Y =
            // 34 (0x22), so the second button sits under the first.
            this.PrimaryRadio.Location = new System.Drawing.Point(x - 0xa8, 14);
            this.SecondaryRadio.Location = new System.Drawing.Point(x - 0xae, 0x22);
            this.PrimaryRadio.Anchor = AnchorStyles.Bottom;
            this.PrimaryRadio.Anchor = AnchorStyles.Right;
            this.SecondaryRadio.Anchor = AnchorStyles.Bottom;
            this.SecondaryRadio.Anchor = AnchorStyles.Right;
            this.PrimaryRadio.BackColor = Color.Transparent;
            this.PrimaryRadio.ForeColor = SystemColors.ControlLight;
            this.SecondaryRadio.BackColor = Color.Transparent;
            this.SecondaryRadio.ForeColor = SystemColors.ControlLight;
            this.PrimaryRadio.Text = StringTable.Get(124128);
            this.SecondaryRadio.Text = StringTable.Get(148477);
            this.controlPanel.Controls.Add(this.PrimaryRadio);
            this.controlPanel.Controls.Add(this.SecondaryRadio);
            // PrimaryRadio starts selected. Its Click handler is attached afterwards, and setting
            // Checked does not raise Click, so neither UpdateXAxisRange nor UpdateXAxisRangeAlt
            // runs during initialisation.
            this.PrimaryRadio.Checked = true;
            this.PrimaryRadio.Click += new EventHandler(this.UpdateXAxisRange);
            this.SecondaryRadio.Click += new EventHandler(this.UpdateXAxisRangeAlt);
            // Both tables are replaced with new, empty DataTable instances that have no columns.
            // Any table these fields held before this method is dropped.
            this.firstTable = new DataTable();
            this.secondTable = new DataTable();
        }
    }
}
