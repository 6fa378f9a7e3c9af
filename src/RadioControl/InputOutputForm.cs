/*
 * Speaks a description of each form control as keyboard focus enters it, whenever speech is
 * enabled in the application settings. A load-style handler sets the loaded flag, subscribes
 * OnControlEntered to the Enter event of the controls in the input, output, model and footer
 * panels, reads the stored model setting, and moves the form to its saved position.
 * OnControlEntered chooses what to say from the control's type: buttons, text boxes, sliders and
 * combo boxes each get their own phrase. The document model passed to the constructor is kept in a
 * field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace RadioControl
{
    public partial class InputOutputForm : Form
    {
        /// <summary>
        /// Designer controls are created first, then the model reference is stored without a null
        /// check.
        /// </summary>
        public InputOutputForm(IDocumentModel documentModel)
        {
            this.InitializeComponent();
            this.controller = documentModel;
        }

        private void OnControlEntered(object sender, EventArgs e)
        {
            // The setting is read on every focus change, so turning speech off silences the
            // handler without unsubscribing anything.
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                // The cast assumes the sender is a Control, which holds for the Enter
                // subscriptions made in RegisterEnterHandlers.
                var accessibleName = ((Control)(sender)).AccessibleName;
                if ((sender is Button))
                {
                    // Speech in progress is stopped even when the button has no accessible name,
                    // so focusing an unnamed button just cuts off the previous announcement.
                    SpeechService.StopSpeaking();
                    if (!(string.IsNullOrEmpty(accessibleName)))
                    {
                        SpeechService.Speak(accessibleName);
                    }

                    return;
                }

                if ((sender is TextBox))
                {
                    // When the name is empty, nothing is stopped or spoken, so any earlier
                    // announcement keeps playing.
                    if (!(string.IsNullOrEmpty(accessibleName)))
                    {
                        var text = (sender as TextBox).Text;
                        SpeechService.StopSpeaking();
                        // The phrase is the name, then a string-table separator, then the current
                        // text; a box named "Frequency" holding "145.5" is read as "Frequency",
                        // the separator, then "145.5".
                        SpeechService.Speak((accessibleName + (StringTable.Get(127564) + text)));
                    }

                    return;
                }

                if ((sender is ColorSlider.ColorSlider))
                {
                    SpeechService.StopSpeaking();
                    if (!(string.IsNullOrEmpty(accessibleName)))
                    {
                        // Once the form is marked loaded, a fixed string-table phrase is spoken
                        // instead of the slider's own name.
                        if (isLoaded)
                        {
                            SpeechService.Speak(StringTable.Get(127569));
                        }
                        else
                        {
                            SpeechService.Speak(accessibleName);
                        }
                    }

                    return;
                }

                // Combo boxes are read as the name joined directly to the displayed text; "Mode"
                // with "USB" selected becomes "ModeUSB". Controls of any other type fall through,
                // and nothing is stopped or spoken for them.
                if ((sender is ComboBox))
                {
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        if (!(string.IsNullOrEmpty(accessibleName)))
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak((accessibleName + (sender as ComboBox).Text));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the direct children of each panel are subscribed, not controls nested deeper, and
        /// settingsPanel is not walked. Running this twice adds a second subscription, so each
        /// Enter would run the handler twice.
        /// </summary>
        private void RegisterEnterHandlers(object sender, EventArgs e)
        {
            this.isLoaded = true;
            var enumerator = this.inputPanel.Controls.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var control = (Control)enumerator.Current;
                control.Enter += this.OnControlEntered;
            }

            var enumerator2 = this.outputPanel.Controls.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                var control2 = (Control)enumerator2.Current;
                control2.Enter += this.OnControlEntered;
            }

            var enumerator3 = this.modelPanel.Controls.GetEnumerator();
            while (enumerator3.MoveNext())
            {
                var control3 = (Control)enumerator3.Current;
                control3.Enter += this.OnControlEntered;
            }

            var enumerator4 = this.footerPanel.Controls.GetEnumerator();
            while (enumerator4.MoveNext())
            {
                var control4 = (Control)enumerator4.Current;
                control4.Enter += this.OnControlEntered;
            }

            // The location is applied only after the handlers are attached, using the two saved
            // integer coordinates.
            this.icomModel = WelveTor.Properties.Settings.Default.IcomModel;
            var x = WelveTor.Properties.Settings.Default.InputOutputFormXPosition;
            var y = WelveTor.Properties.Settings.Default.InputOutputFormYPosition;
            var location = new Point(x, y);
            this.Location = location;
        }

        private string icomModel;

        private IDocumentModel controller = null;

        private Color highlightColor;

        private Color baseColor;
        private ComboBox firstVoiceCombo;
        private ComboBox modeCombo;
        private ComboBox powerCombo;
        private ComboBox filterCombo;
        private ToolTip toolTip;
        private Label frequencyLabel;
        private Label modeLabel;
        private Label powerLabel;
        private Label filterLabel;
        private Button saveButton;
        private Label statusLabel;
        private Button closeButton;
        private Panel footerPanel;
        private Label inputTitleLabel;
        private Label inputValueLabel;
        private Label inputHintLabel;
        private Panel inputPanel;
        private Label outputTitleLabel;
        private Label outputValueLabel;
        private Panel outputPanel;
        private Panel settingsPanel;
        private Label gainTitleLabel;
        private Label gainValueLabel;
        private Label squelchTitleLabel;
        private Label squelchValueLabel;
        private Label volumeTitleLabel;
        private Label volumeValueLabel;
        private ColorSlider.ColorSlider frequencySlider;
        private ColorSlider.ColorSlider gainSlider;
        private ColorSlider.ColorSlider levelSlider3;
        private ColorSlider.ColorSlider levelSlider4;
        private ColorSlider.ColorSlider bassSlider;
        private ColorSlider.ColorSlider levelSlider6;
        private ColorSlider.ColorSlider levelSlider7;
        private ColorSlider.ColorSlider levelSlider8;
        private ColorSlider.ColorSlider redSlider;
        private ColorSlider.ColorSlider balanceSlider;
        private Label modelTitleLabel;
        private Label modelValueLabel;
        private Panel modelPanel;
        private ComboBox channelCombo;
        private Label channelLabel;
        private ComboBox stepCombo;
        private Label stepLabel;
        private ComboBox languageCombo;
        private Label offsetLabel;
        private Label sliderTitleLabel;
        private ColorSlider.ColorSlider blueSlider;
        private Label dimmerLabel;
        private ComboBox dimmerCombo;
        private Label rateLabel;
        private ComboBox ageCombo;
        private Label keyLabel;
        /// <summary>
        /// Starts false and is set to true only at the start of RegisterEnterHandlers.
        /// </summary>
        private bool isLoaded = false;
        private IContainer components = null;
    }
}
