/*
 * Turns clicks on the radio control form's front-panel buttons and context menus into calls on
 * IcomBackEnd. The voice and CW memory buttons share one playback flag and a static timer, so any
 * memory button either starts playback or stops what is already running, and CW text is fed
 * through sendMessage in slices. The 60 meter channel buttons read a frequency from application
 * settings, scale it, and send the frequency and then the mode and filter to whichever VFO
 * activeVFO names, filling in a default filter code when none is cached. Several controls keep
 * their on/off state only in their own Text or ForeColor. Each context-menu Opening handler reads
 * a value from the backend into a menu box, and that box's change handler writes the box's content
 * back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using WelveTor.Properties;
using ZeroMQ;

namespace WelveTor
{
    public partial class Icom7610Control : Form, ControlRadio
    {
        #region Op Variables

        /// <summary>
        /// Holds the BreakInDelayPopup most recently opened by a right-click on breakInBTN; each
        /// right-click replaces it with a new instance.
        /// </summary>
        Form _breakinDelay;
        /// <summary>
        /// Static, so one timer is shared by every instance of this form; the memory buttons start
        /// it when playback begins and stop it when a press cancels playback.
        /// </summary>
        static System.Timers.Timer messageTimer;

        /// <summary>
        /// Compared against "IC-7100", "IC-9700" and "IC-705" to pick the tone cycle in
        /// fmToneBTN_Click, to skip Digi-Sel, and to choose the branch in btn2m_Click.
        /// </summary>
        private string icomModel;
        /// <summary>
        /// These two colors double as state markers: fmToneBTN and rxtxBTN are read back by
        /// comparing ForeColor to them, and System.Drawing Color equality also compares how a color
        /// was created (known or named), not only its ARGB value, so a visually identical color
        /// built another way fails the test.
        /// </summary>
        private Color selectedButtonColor;
        private Color unselectedButtonColor;

        private Panel cwPanel;
        private Label label23;
        private Label label24;
        private Label label31;
        private Label label36;
        private CheckBox digiSelCB;
        private Button breakInBTN;
        private Panel apfPanel;
        private Button fmToneBTN;
        private ToolStripComboBox agcTcCB;
        private ToolStripComboBox ctssTSMI;
        private ToolStripComboBox attenuatorToolStripCB;
        private Button rxtxBTN;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        /// <summary>
        /// One flag shared by memory buttons 2 through 8 and by both voice and CW playback, so
        /// whichever memory button is pressed while it is true stops the current playback instead
        /// of starting its own.
        /// </summary>
        private bool messageinProgress;
        /// <summary>
        /// Set to "APF" or "CW" by the two swap menu handlers to record which of apfPanel and
        /// cwPanel was left in front.
        /// </summary>
        private string cwApfPanel;
        /// <summary>
        /// While true, the next btn2m_Click reads its frequency through IcomBackEnd.Set_Band_Stack
        /// and then clears this flag; once it is false, that handler reuses band2Frequency instead.
        /// </summary>
        private bool firstBandChange2;
        private string band2Frequency;
        /// <summary>
        /// band2Mode, band2Data and band2Filter are passed unchanged as the mode, data and filter
        /// arguments of Set_Mode_Filter on the IC-7100 and IC-705 path of btn2m_Click.
        /// </summary>
        private string band2Mode;
        private string band2Data;
        private string band2Filter;
        /// <summary>
        /// Static model string which, unlike icomModel, decides the label values btn2m_Click writes
        /// on the IC-7100 and IC-705 path.
        /// </summary>
        public static string modelOfIcom;

        #endregion


        #region Properties

        /// <summary>
        /// Mode as read by the tone, AGC, CTCSS and IF-width handlers; the memory buttons read
        /// modeVFO_A instead.
        /// </summary>
        public static string mode { get; set; }
        /// <summary>
        /// Compared with "01", "02" and "03" in ifBwResetBTN_Click; any other value makes that
        /// reset send nothing.
        /// </summary>
        public static string filter { get; set; }
        /// <summary>
        /// Only the exact value "A" selects VFO A in the handlers below; null or any other string
        /// routes commands to VFO B.
        /// </summary>
        public static string activeVFO { get; set; }
        public static string modeVFO_A { get; set; }
        /// <summary>
        /// The four per-VFO filter codes are filled with "02" by the 60 meter handlers while still
        /// null, and because they are static that default persists for later presses.
        /// </summary>
        public static string vfoA_USB_Filter { get; set; }
        public static string vfoA_CW_Filter { get; set; }
        public static string vfoB_USB_Filter { get; set; }
        public static string vfoB_CW_Filter { get; set; }

        #endregion


        #region Front Panel Event Handlers

        /// <summary>
        /// Chose Memory 2 - Start Playback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void memory2BTN_Click(object sender, EventArgs e)
        {
            // The switch reads modeVFO_A, not mode; for any mode not listed, such as "CW-R" or
            // "RTTY", the press does nothing and messageinProgress stays as it was.
            switch (modeVFO_A)
            {
                case "LSB":
                case "USB":
                case "AM":
                case "FM":
                    // A second press of any memory button while playback is running lands here and
                    // stops it.
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        IcomBackEnd.Send_Voice("00");  // Stop at any time
                        messageTimer.Stop();
                    }
                    else
                    {
                        // The timer is started before the flag is set and before the playback
                        // command goes out.
                        messageTimer.Start();
                        messageinProgress = true;
                        IcomBackEnd.Send_Voice("02");  // Start voice memory playback
                    }
                    break;
                case "CW":
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        // In CW the stop request is passed through sendMessage like ordinary keyer
                        // text, so it takes the same Send_CW_Data path as a message.
                        sendMessage("FF");
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        string newMessage;
                        // The keyer text is fetched through IcomBackEnd.Get_Keyer_Memory on each
                        // press rather than cached in this form.
                        newMessage = IcomBackEnd.Get_Keyer_Memory("02");
                        // TrimEnd strips trailing white space so padding is not counted against
                        // sendMessage's 30-character slices; "CQ CQ DE TEST" followed by three
                        // spaces goes out as 13 characters.
                        string msg = newMessage.TrimEnd();
                        sendMessage(msg);
                    }
                    break;
            }
        }

        /// <summary>
        /// Chose Memory 3 - Start Playback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void memory3BTN_Click(object sender, EventArgs e)
        {
            // Same toggle as memory2BTN_Click; only the memory code "03" passed to Send_Voice and
            // Get_Keyer_Memory differs.
            switch (modeVFO_A)
            {
                case "LSB":
                case "USB":
                case "AM":
                case "FM":
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        IcomBackEnd.Send_Voice("00");  // Stop at any time
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        // The code passed matches this button's memory number.
                        IcomBackEnd.Send_Voice("03");  // Start voice memory playback
                    }
                    break;
                case "CW":
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        sendMessage("FF");
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        string newMessage;
                        // Reads keyer memory "03", matching the voice code used above.
                        newMessage = IcomBackEnd.Get_Keyer_Memory("03");
                        string msg = newMessage.TrimEnd();
                        sendMessage(msg);
                    }
                    break;
            }
        }

        /// <summary>
        /// Chose Memory 4 - Start Playback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void memory4BTN_Click(object sender, EventArgs e)
        {
            // Because messageinProgress is shared, pressing memory 4 while memory 2 is playing
            // sends the stop command and leaves memory 4 unplayed until it is pressed again.
            switch (modeVFO_A)
            {
                case "LSB":
                case "USB":
                case "AM":
                case "FM":
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        IcomBackEnd.Send_Voice("00");  // Stop at any time
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        // Only the code "04" distinguishes this handler from the other memory
                        // buttons.
                        IcomBackEnd.Send_Voice("04");  // Start voice memory playback
                    }
                    break;
                case "CW":
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        sendMessage("FF");
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        string newMessage;
                        newMessage = IcomBackEnd.Get_Keyer_Memory("04");
                        string msg = newMessage.TrimEnd();
                        sendMessage(msg);
                    }
                    break;
            }
        }

        /// <summary>
        /// Chose Memory 5 - Start Playback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void memory5BTN_Click(object sender, EventArgs e)
        {
            // The mode is checked on every press, so a playback started in USB and stopped after
            // switching to CW gets "FF" through sendMessage instead of Send_Voice("00").
            switch (modeVFO_A)
            {
                case "LSB":
                case "USB":
                case "AM":
                case "FM":
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        IcomBackEnd.Send_Voice("00");  // Stop at any time
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        // Same start sequence as the other memory buttons, with code "05".
                        IcomBackEnd.Send_Voice("05");  // Start voice memory playback
                    }
                    break;
                case "CW":
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        sendMessage("FF");
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        string newMessage;
                        newMessage = IcomBackEnd.Get_Keyer_Memory("05");
                        string msg = newMessage.TrimEnd();
                        sendMessage(msg);
                    }
                    break;
            }
        }

        /// <summary>
        /// Chose Memory 6 - Start Playback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void memory6BTN_Click(object sender, EventArgs e)
        {
            // Same toggle pattern, using memory code "06".
            switch (modeVFO_A)
            {
                case "LSB":
                case "USB":
                case "AM":
                case "FM":
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        IcomBackEnd.Send_Voice("00");  // Stop at any time
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        IcomBackEnd.Send_Voice("06");  // Start voice memory playback
                    }
                    break;
                case "CW":
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        sendMessage("FF");
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        string newMessage;
                        newMessage = IcomBackEnd.Get_Keyer_Memory("06");
                        string msg = newMessage.TrimEnd();
                        // Trimmed text longer than 30 characters is split by sendMessage across
                        // several Send_CW_Data calls.
                        sendMessage(msg);
                    }
                    break;
            }
        }

        /// <summary>
        /// Chose Memory 7 - Start Playback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void memory7BTN_Click(object sender, EventArgs e)
        {
            // Same toggle pattern, using memory code "07".
            switch (modeVFO_A)
            {
                case "LSB":
                case "USB":
                case "AM":
                case "FM":
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        IcomBackEnd.Send_Voice("00");  // Stop at any time
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        IcomBackEnd.Send_Voice("07");  // Start voice memory playback
                    }
                    break;
                case "CW":
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        sendMessage("FF");
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        string newMessage;
                        // Keyer memory "07" is read only on the start path; the stop path sends
                        // "FF" without reading memory.
                        newMessage = IcomBackEnd.Get_Keyer_Memory("07");
                        string msg = newMessage.TrimEnd();
                        sendMessage(msg);
                    }
                    break;
            }
        }

        /// <summary>
        /// Chose Memory 8 - Start Playback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void memory8BTN_Click(object sender, EventArgs e)
        {
            // Same toggle pattern, using memory code "08".
            switch (modeVFO_A)
            {
                case "LSB":
                case "USB":
                case "AM":
                case "FM":
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        IcomBackEnd.Send_Voice("00");  // Stop at any time
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        IcomBackEnd.Send_Voice("08");  // Start voice memory playback
                    }
                    break;
                case "CW":
                    if (messageinProgress == true)
                    {
                        messageinProgress = false;
                        sendMessage("FF");
                        messageTimer.Stop();
                    }
                    else
                    {
                        messageTimer.Start();
                        messageinProgress = true;
                        string newMessage;
                        // Keyer memory "08"; the shared flag and timer behave as for the other
                        // buttons.
                        newMessage = IcomBackEnd.Get_Keyer_Memory("08");
                        string msg = newMessage.TrimEnd();
                        sendMessage(msg);
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles Sending CW Message
        /// </summary>
        /// <param name="newMessage"></param>
        private void sendMessage(string newMessage)
        {
            // Splits the text into at most three Send_CW_Data calls: up to two 30-character
            // slices, then whatever remains in one final call. For 75 characters that is 30, 30
            // and 15; for 40 it is 30 and 10; for exactly 60 it is 30 and 30, since the remaining
            // 30 does not exceed the limit; for 95 the last call carries 35.
            if (newMessage.Length > 30)
            {
                IcomBackEnd.Send_CW_Data(newMessage.Substring(0, 30));
                // Substring(30, Length - 30) keeps everything after the first 30 characters; a
                // 61-character message leaves 31 here, which enters the inner branch.
                newMessage = newMessage.Substring(30, newMessage.Length - 30);
                if (newMessage.Length > 30)
                {
                    IcomBackEnd.Send_CW_Data(newMessage.Substring(0, 30));
                    newMessage = newMessage.Substring(30, newMessage.Length - 30);
                }
                // Runs on both inner paths, sending the tail left after one slice or after two.
                IcomBackEnd.Send_CW_Data(newMessage);
            }
            else
            {
                // Text of 30 characters or fewer, including the two-character "FF" stop request,
                // goes out in a single call.
                IcomBackEnd.Send_CW_Data(newMessage);
            }
        }

        /// <summary>
        /// OnClick handler to determine whether Tone or Tone Squelch is enabled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmToneBTN_Click(object sender, EventArgs e)
        {
            // The button's state lives only in its Text and ForeColor; outside FM no branch
            // matches and the click does nothing. Models other than the three named here cycle
            // through Tone unselected, Tone selected, TSQL, then back to Tone unselected.
            if (mode == "FM" && icomModel != "IC-7100" && icomModel != "IC-9700" && icomModel != "IC-705")
            {
                // Tone in the unselected color is the idle state; the click turns the repeater
                // tone on and changes only the color, keeping the text. If ForeColor matches
                // neither stored color, no branch runs.
                if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == unselectedButtonColor)
                {
                    IcomBackEnd.Set_Repeater_Tone_Status("ON");
                    fmToneBTN.Text = "Tone";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                }
                else if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == selectedButtonColor)
                {
                    // The text becomes TSQL, which ctssCMS_Opening and ctssTSMI_TextChanged read
                    // to choose between the tone and the TSQL frequency.
                    IcomBackEnd.Set_TQSL_Status("ON");
                    fmToneBTN.Text = "TSQL";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                }
                else if (fmToneBTN.Text == "TSQL")
                {
                    // Turning TSQL off also restores the idle look, so the next click starts the
                    // cycle again.
                    IcomBackEnd.Set_TQSL_Status("OFF");
                    fmToneBTN.Text = "Tone";
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;
                }
            }
            else if (mode == "FM" && icomModel == "IC-7100")
            {
                if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == unselectedButtonColor)
                {
                    IcomBackEnd.Set_Repeater_Tone_Status("ON");
                    fmToneBTN.Text = "Tone";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                }
                else if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == selectedButtonColor)
                {
                    IcomBackEnd.Set_TQSL_Status("ON");
                    fmToneBTN.Text = "TSQL";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                }
                else if (fmToneBTN.Text == "TSQL")
                {
                    // From TSQL this path turns DTCS on rather than turning TSQL off.
                    IcomBackEnd.Set_DTCS_Status("ON");
                    fmToneBTN.Text = "DTCS";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                }
                else if (fmToneBTN.Text == "DTCS")
                {
                    // Leaving DTCS sends only the DTCS off command before resetting the button to
                    // the idle Tone look.
                    IcomBackEnd.Set_DTCS_Status("OFF");
                    fmToneBTN.Text = "Tone";
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;
                }
            }
            else if (mode == "FM" && icomModel == "IC-9700")
            {
                if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == unselectedButtonColor)
                {
                    IcomBackEnd.Set_Repeater_Tone_Status("ON");
                    fmToneBTN.Text = "Tone";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                }
                else if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == selectedButtonColor)
                {
                    IcomBackEnd.Set_TQSL_Status("ON");
                    fmToneBTN.Text = "TSQL";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                }
                else if (fmToneBTN.Text == "TSQL")
                {
                    IcomBackEnd.Set_DTCS_Status("ON");
                    fmToneBTN.Text = "DTCS";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                }
                else if (fmToneBTN.Text == "DTCS")
                {
                    IcomBackEnd.Set_DTCS_Status("OFF");
                    fmToneBTN.Text = "Tone";
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;
                }
            }
            else if (mode == "FM" && icomModel == "IC-705")
            {
                if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == unselectedButtonColor)
                {
                    IcomBackEnd.Set_Repeater_Tone_Status("ON");
                    fmToneBTN.Text = "Tone";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                }
                else if (fmToneBTN.Text == "Tone" && fmToneBTN.ForeColor == selectedButtonColor)
                {
                    IcomBackEnd.Set_TQSL_Status("ON");
                    fmToneBTN.Text = "TSQL";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                }
                else if (fmToneBTN.Text == "TSQL")
                {
                    IcomBackEnd.Set_DTCS_Status("ON");
                    fmToneBTN.Text = "DTCS";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                }
                else if (fmToneBTN.Text == "DTCS")
                {
                    IcomBackEnd.Set_DTCS_Status("OFF");
                    fmToneBTN.Text = "Tone";
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;
                }
            }
        }

        /// <summary>
        /// OnClick event handler for popup menu's swap CW and APF controls to front.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void swapCWAPFControlsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SendToBack pushes cwPanel below apfPanel in the z-order, which leaves the APF
            // controls in front; the string records which panel now shows.
            cwPanel.SendToBack();
            cwApfPanel = "APF";
        }

        /// <summary>
        /// OnClick event handler for popup menu's swap APF and CW controls to front.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void swapAPFCWToolStripMenu_Click(object sender, EventArgs e)
        {
            // Mirror of the previous handler: apfPanel goes to the back, leaving cwPanel in front.
            apfPanel.SendToBack();
            cwApfPanel = "CW";
        }

        #endregion


        #region 60 Meter Channel Buttons

        /// <summary>
        /// Sets the frequency to 60 meter channel 1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sixtyMeterChannel1_Click(object sender, EventArgs e)
        {
            string sixtyMeterFreq = Settings.Default.Channel1;
            double adjustedSixtyMeterFreq = Convert.ToDouble(sixtyMeterFreq) * 1000;
            sixtyMeterFreq = Convert.ToString(adjustedSixtyMeterFreq);
            // The frequency, the mode and the filter all go to the active VFO.
            if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(sixtyMeterFreq);
            else IcomBackEnd.SetVFOBFrequency(sixtyMeterFreq);
            if (activeVFO == "A")
            {
                // A null cached filter is replaced with "02" and written back to the static
                // property, so later presses and other handlers see "02" as well.
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = "02";
                }
                // Channels 1 through 5 all set USB; the third argument is always "00" in these
                // handlers.
                IcomBackEnd.Set_Mode_Filter("A", "USB", "00", vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("B", "USB", "00", vfoB_USB_Filter);
            }
        }

        /// <summary>
        /// Sets the frequency to 60 meter channel 2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sixtyMeterChannel2_Click(object sender, EventArgs e)
        {
            // Same as channel 1, reading Settings.Default.Channel2 and using USB with the USB
            // filter caches.
            string sixtyMeterFreq = Settings.Default.Channel2;
            double adjustedSixtyMeterFreq = Convert.ToDouble(sixtyMeterFreq) * 1000;
            sixtyMeterFreq = Convert.ToString(adjustedSixtyMeterFreq);
            // The frequency is sent before the mode and filter, as in every channel handler.
            if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(sixtyMeterFreq);
            else IcomBackEnd.SetVFOBFrequency(sixtyMeterFreq);
            if (activeVFO == "A")
            {
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("A", "USB", "00", vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("B", "USB", "00", vfoB_USB_Filter);
            }
        }

        /// <summary>
        /// Sets the frequency to 60 meter channel 3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sixtyMeterChannel3_Click(object sender, EventArgs e)
        {
            // Same as channel 1, reading Settings.Default.Channel3.
            string sixtyMeterFreq = Settings.Default.Channel3;
            double adjustedSixtyMeterFreq = Convert.ToDouble(sixtyMeterFreq) * 1000;
            sixtyMeterFreq = Convert.ToString(adjustedSixtyMeterFreq);
            if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(sixtyMeterFreq);
            else IcomBackEnd.SetVFOBFrequency(sixtyMeterFreq);
            if (activeVFO == "A")
            {
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("A", "USB", "00", vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("B", "USB", "00", vfoB_USB_Filter);
            }
        }

        /// <summary>
        /// Sets the frequency to 60 meter channel 4
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sixtyMeterChannel4_Click(object sender, EventArgs e)
        {
            // Same as channel 1, reading Settings.Default.Channel4.
            string sixtyMeterFreq = Settings.Default.Channel4;
            double adjustedSixtyMeterFreq = Convert.ToDouble(sixtyMeterFreq) * 1000;
            sixtyMeterFreq = Convert.ToString(adjustedSixtyMeterFreq);
            if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(sixtyMeterFreq);
            else IcomBackEnd.SetVFOBFrequency(sixtyMeterFreq);
            if (activeVFO == "A")
            {
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("A", "USB", "00", vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("B", "USB", "00", vfoB_USB_Filter);
            }
        }

        /// <summary>
        /// Sets the frequency to 60 meter channel 5
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sixtyMeterChannel5_Click(object sender, EventArgs e)
        {
            // Same as channel 1, reading Settings.Default.Channel5; this is the last USB channel.
            string sixtyMeterFreq = Settings.Default.Channel5;
            double adjustedSixtyMeterFreq = Convert.ToDouble(sixtyMeterFreq) * 1000;
            sixtyMeterFreq = Convert.ToString(adjustedSixtyMeterFreq);
            if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(sixtyMeterFreq);
            else IcomBackEnd.SetVFOBFrequency(sixtyMeterFreq);
            if (activeVFO == "A")
            {
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("A", "USB", "00", vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("B", "USB", "00", vfoB_USB_Filter);
            }
        }

        /// <summary>
        /// Sets the frequency to 60 meter channel 6
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sixtyMeterChannel6_Click(object sender, EventArgs e)
        {
            // From channel 6 on, the handlers set CW and use vfoA_CW_Filter and vfoB_CW_Filter,
            // which are separate from the USB caches.
            string sixtyMeterFreq = Settings.Default.Channel6;
            double adjustedSixtyMeterFreq = Convert.ToDouble(sixtyMeterFreq) * 1000;
            sixtyMeterFreq = Convert.ToString(adjustedSixtyMeterFreq);
            if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(sixtyMeterFreq);
            else IcomBackEnd.SetVFOBFrequency(sixtyMeterFreq);
            if (activeVFO == "A")
            {
                // The CW cache gets its own "02" default, so a USB filter chosen earlier does not
                // carry over to CW.
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("A", "CW", "00", vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("B", "CW", "00", vfoB_CW_Filter);
            }
        }

        /// <summary>
        /// Sets the frequency to 60 meter channel 7
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sixtyMeterChannel7_Click(object sender, EventArgs e)
        {
            // Same as channel 6, reading Settings.Default.Channel7 and setting CW.
            string sixtyMeterFreq = Settings.Default.Channel7;
            double adjustedSixtyMeterFreq = Convert.ToDouble(sixtyMeterFreq) * 1000;
            sixtyMeterFreq = Convert.ToString(adjustedSixtyMeterFreq);
            if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(sixtyMeterFreq);
            else IcomBackEnd.SetVFOBFrequency(sixtyMeterFreq);
            if (activeVFO == "A")
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("A", "CW", "00", vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("B", "CW", "00", vfoB_CW_Filter);
            }
        }

        /// <summary>
        /// Sets the frequency to 60 meter channel 8
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sixtyMeterChannel8_Click(object sender, EventArgs e)
        {
            // Same as channel 6, reading Settings.Default.Channel8.
            string sixtyMeterFreq = Settings.Default.Channel8;
            double adjustedSixtyMeterFreq = Convert.ToDouble(sixtyMeterFreq) * 1000;
            sixtyMeterFreq = Convert.ToString(adjustedSixtyMeterFreq);
            if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(sixtyMeterFreq);
            else IcomBackEnd.SetVFOBFrequency(sixtyMeterFreq);
            if (activeVFO == "A")
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("A", "CW", "00", vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("B", "CW", "00", vfoB_CW_Filter);
            }
        }

        /// <summary>
        /// Sets the frequency to 60 meter channel 9
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sixtyMeterChannel9_Click(object sender, EventArgs e)
        {
            // Same as channel 6, reading Settings.Default.Channel9.
            string sixtyMeterFreq = Settings.Default.Channel9;
            double adjustedSixtyMeterFreq = Convert.ToDouble(sixtyMeterFreq) * 1000;
            sixtyMeterFreq = Convert.ToString(adjustedSixtyMeterFreq);
            if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(sixtyMeterFreq);
            else IcomBackEnd.SetVFOBFrequency(sixtyMeterFreq);
            if (activeVFO == "A")
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("A", "CW", "00", vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("B", "CW", "00", vfoB_CW_Filter);
            }
        }

        /// <summary>
        /// Sets the frequency to 60 meter channel 10
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sixtyMeterChannel10_Click(object sender, EventArgs e)
        {
            // Same as channel 6, reading Settings.Default.Channel10; channels 6 through 10 share
            // the CW filter caches.
            string sixtyMeterFreq = Settings.Default.Channel10;
            double adjustedSixtyMeterFreq = Convert.ToDouble(sixtyMeterFreq) * 1000;
            sixtyMeterFreq = Convert.ToString(adjustedSixtyMeterFreq);
            if (activeVFO == "A") IcomBackEnd.SetVFOAFrequency(sixtyMeterFreq);
            else IcomBackEnd.SetVFOBFrequency(sixtyMeterFreq);
            if (activeVFO == "A")
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("A", "CW", "00", vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = "02";
                }
                IcomBackEnd.Set_Mode_Filter("B", "CW", "00", vfoB_CW_Filter);
            }
        }

        #endregion


        #region Menu Event Handlers

        /// <summary>
        /// On the IC-9700 the click changes the check mark but sends nothing. Elsewhere, a CheckBox
        /// left at AutoCheck has already toggled Checked before Click is raised, so the command
        /// matches the newly shown state.
        /// </summary>
        private void digiSelCB_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (digiSelCB.Checked == true)
                {
                    IcomBackEnd.Set_Digi_Sel("ON");
                }
                else
                    IcomBackEnd.Set_Digi_Sel("OFF");
            }
        }

        /// <summary>
        /// Rebuilds the AGC time-constant list each time the menu opens, so it follows the current
        /// mode. Get_AGC_TC's result is used as a list position, not as text: both lists hold 14
        /// entries, yet position 1 shows "0.1" in SSB, CW, RTTY and PSK but "0.3" in AM.
        /// </summary>
        private void agcTcCMS_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                int value = IcomBackEnd.Get_AGC_TC();

                // Clearing first keeps the entries of an earlier opening from piling up.
                agcTcCB.Items.Clear();

                // Modes not listed, such as "FM", leave the list empty.
                switch (mode)
                {
                    case "USB":
                    case "LSB":
                    case "CW":
                    case "CW-R":
                    case "RTTY":
                    case "RTTY-R":
                    case "PSK":
                    case "PSK-R":
                        agcTcCB.Items.Add("OFF");
                        agcTcCB.Items.Add("0.1");
                        agcTcCB.Items.Add("0.2");
                        agcTcCB.Items.Add("0.3");
                        agcTcCB.Items.Add("0.5");
                        agcTcCB.Items.Add("0.8");
                        agcTcCB.Items.Add("1.2");
                        agcTcCB.Items.Add("1.6");
                        agcTcCB.Items.Add("2.0");
                        agcTcCB.Items.Add("2.5");
                        agcTcCB.Items.Add("3.0");
                        agcTcCB.Items.Add("4.0");
                        agcTcCB.Items.Add("5.0");
                        agcTcCB.Items.Add("6.0");
                        // A value outside 0 to 13 makes SelectedIndex throw
                        // ArgumentOutOfRangeException, which the empty catch below swallows,
                        // leaving the list filled with nothing selected; a valid value raises the
                        // box's SelectedIndexChanged event.
                        agcTcCB.SelectedIndex = value;
                        break;
                    case "AM":
                        agcTcCB.Items.Add("OFF");
                        agcTcCB.Items.Add("0.3");
                        agcTcCB.Items.Add("0.5");
                        agcTcCB.Items.Add("0.8");
                        agcTcCB.Items.Add("1.2");
                        agcTcCB.Items.Add("1.6");
                        agcTcCB.Items.Add("2.0");
                        agcTcCB.Items.Add("2.5");
                        agcTcCB.Items.Add("3.0");
                        agcTcCB.Items.Add("4.0");
                        agcTcCB.Items.Add("5.0");
                        agcTcCB.Items.Add("6.0");
                        agcTcCB.Items.Add("7.0");
                        agcTcCB.Items.Add("8.0");
                        agcTcCB.SelectedIndex = value;
                        break;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sends the list position straight to Set_AGC_TC, the reverse of how agcTcCMS_Opening uses
        /// Get_AGC_TC, so the positions in both lists must stay aligned with the values the backend
        /// uses.
        /// </summary>
        private void agcTcCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            IcomBackEnd.Set_AGC_TC(agcTcCB.SelectedIndex);
        }

        /// <summary>
        /// Expects text as a number, a space and a unit, the form ctssCMS_Opening writes; "88.5 Hz"
        /// yields "88.5".
        /// </summary>
        private void ctssTSMI_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (mode == "FM")
                {
                    string str = ctssTSMI.Text;
                    // Text with no space makes IndexOf return -1 and Substring throw; the catch
                    // below swallows it, so a value typed without the unit sends nothing.
                    string chosenTone = str.Substring(0, str.IndexOf(' '));
                    // When the tone button shows DTCS neither branch runs and the value is
                    // ignored.
                    if (fmToneBTN.Text == "Tone")
                    {
                        IcomBackEnd.Set_Repeater_Tone_Frequency(chosenTone);
                    }
                    else if (fmToneBTN.Text == "TSQL")
                    {
                        IcomBackEnd.Set_TQSL_Frequency(chosenTone);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shows the frequency for whichever state the tone button is in; setting Text raises the
        /// box's TextChanged event, so the just-read value can flow straight back through
        /// ctssTSMI_TextChanged.
        /// </summary>
        private void ctssCMS_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (fmToneBTN.Text == "Tone")
                {
                    ctssTSMI.Text = IcomBackEnd.Get_Repeater_Tone_Frequency() + " Hz";
                }
                else if (fmToneBTN.Text == "TSQL")
                {
                    ctssTSMI.Text = IcomBackEnd.Get_TQSL_Frequency() + " Hz";
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Appends " dB" so that the attenuator change handler can cut the number off at the first
        /// space; setting Text raises that box's TextChanged event.
        /// </summary>
        private void attenuatorCMS_Opening(object sender, CancelEventArgs e)
        {
            attenuatorToolStripCB.Text = IcomBackEnd.Get_Attenuator() + " dB";
        }

        /// <summary>
        /// "OFF" maps to "0"; any other text is cut at its first space, so "12 dB" sends "12".
        /// </summary>
        private void attenuatorToolStripCB_TextChanged(object sender, EventArgs e)
        {
            if (attenuatorToolStripCB.Text == "OFF")
            {
                IcomBackEnd.Set_Attenuator("0");
            }
            else
            {
                string str = attenuatorToolStripCB.Text;
                // No try block surrounds this, so text without a space lets Substring's
                // ArgumentOutOfRangeException leave the handler.
                str = str.Substring(0, str.IndexOf(' '));
                IcomBackEnd.Set_Attenuator(str);
            }
        }

        /// <summary>
        /// ForeColor is the only record of transmit state here: the unselected color means receive,
        /// so the click switches to TX, and any other color switches back to RX.
        /// </summary>
        private void rxtxBTN_Click(object sender, EventArgs e)
        {
            if (rxtxBTN.ForeColor == unselectedButtonColor)
            {
                rxtxBTN.ForeColor = selectedButtonColor;
                rxtxBTN.FlatStyle = FlatStyle.Standard;
                IcomBackEnd.Set_Transceiver_Status("TX");
            }
            else
            {
                rxtxBTN.ForeColor = unselectedButtonColor;
                rxtxBTN.FlatStyle = FlatStyle.Popup;
                IcomBackEnd.Set_Transceiver_Status("RX");
            }
        }

        /// <summary>
        /// The right button opens the delay dialog; any other button steps the break-in mode.
        /// ShowDialog(this) makes this form the owner, which CenterParent centers on, and blocks
        /// this handler until the popup closes.
        /// </summary>
        private void breakInBTN_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                _breakinDelay = new BreakInDelayPopup();
                _breakinDelay.StartPosition = FormStartPosition.CenterParent;
                _breakinDelay.ShowDialog(this);
            }
            else
            {
                // The cycle is OFF, SEMI, FULL, then OFF again; any text other than OFF or SEMI is
                // treated as FULL and returns to OFF. The label changes before the command is
                // sent.
                if (breakInBTN.Text == "OFF")
                {
                    breakInBTN.Text = "SEMI";
                    IcomBackEnd.Set_Break_In("SEMI");
                }
                else if (breakInBTN.Text == "SEMI")
                {
                    breakInBTN.Text = "FULL";
                    IcomBackEnd.Set_Break_In("FULL");
                }
                else
                {
                    breakInBTN.Text = "OFF";
                    IcomBackEnd.Set_Break_In("OFF");
                }
            }
        }

        /// <summary>
        /// Writes the same value, 128, to both inner and outer settings, so a reset always sets
        /// both.
        /// </summary>
        private void dspResetBTN_Click(object sender, EventArgs e)
        {
            IcomBackEnd.Set_PT_Inner(128);
            IcomBackEnd.Set_PT_Outer(128);
        }

        /// <summary>
        /// Resets the IF Width Controls to the mode and filter recommended bandpass.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ifBwResetBTN_Click(object sender, EventArgs e)
        {
            // Widths come from a fixed table keyed by mode and then by filter code: USB with "02"
            // sends 28, CW-R with "03" sends 4. FM, other unlisted modes, and any filter code
            // other than "01" to "03" send nothing.
            switch (mode)
            {
                case "LSB":
                case "USB":
                    switch (filter)
                    {
                        case "01":
                            IcomBackEnd.Set_IF_Filter_Width(34);
                            break;
                        case "02":
                            IcomBackEnd.Set_IF_Filter_Width(28);
                            break;
                        case "03":
                            IcomBackEnd.Set_IF_Filter_Width(22);
                            break;
                    }
                    break;
                case "CW":
                case "CW-R":
                    switch (filter)
                    {
                        case "01":
                            IcomBackEnd.Set_IF_Filter_Width(16);
                            break;
                        case "02":
                            IcomBackEnd.Set_IF_Filter_Width(9);
                            break;
                        case "03":
                            IcomBackEnd.Set_IF_Filter_Width(4);
                            break;
                    }
                    break;
                // RTTY shares the CW widths for "02" and "03" but uses the SSB value 28 for "01".
                case "RTTY":
                case "RTTY-R":
                    switch (filter)
                    {
                        case "01":
                            IcomBackEnd.Set_IF_Filter_Width(28);
                            break;
                        case "02":
                            IcomBackEnd.Set_IF_Filter_Width(9);
                            break;
                        case "03":
                            IcomBackEnd.Set_IF_Filter_Width(4);
                            break;
                    }
                    break;
                // PSK uses exactly the CW values for all three filter codes.
                case "PSK":
                case "PSK-R":
                    switch (filter)
                    {
                        case "01":
                            IcomBackEnd.Set_IF_Filter_Width(16);
                            break;
                        case "02":
                            IcomBackEnd.Set_IF_Filter_Width(9);
                            break;
                        case "03":
                            IcomBackEnd.Set_IF_Filter_Width(4);
                            break;
                    }
                    break;
                // AM has the widest entries, 44, 29 and 14 for "01" to "03".
                case "AM":
                    switch (filter)
                    {
                        case "01":
                            IcomBackEnd.Set_IF_Filter_Width(44);
                            break;
                        case "02":
                            IcomBackEnd.Set_IF_Filter_Width(29);
                            break;
                        case "03":
                            IcomBackEnd.Set_IF_Filter_Width(14);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Acts only when icomModel is IC-7100, IC-705 or IC-9700; any other model ignores the
        /// click.
        /// </summary>
        private void btn2m_Click(object sender, EventArgs e)
        {
            if (icomModel == "IC-7100" || icomModel == "IC-705")
            {
                string bandFrequency;
                if (firstBandChange2 == true)
                {
                    // Only the first press reads through Set_Band_Stack; clearing the flag means
                    // later presses take band2Frequency.
                    bandFrequency = IcomBackEnd.Set_Band_Stack("2", 1);
                    firstBandChange2 = false;
                }
                else
                {
                    // Reuses the stored frequency without querying the backend.
                    bandFrequency = band2Frequency;
                }
                // bandFrequency already holds its value, so nothing setBandFrequency does can
                // change the frequency sent by this press.
                setBandFrequency();
                // Frequency, mode, data and filter all go to the same VFO, chosen by activeVFO.
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(bandFrequency);
                    IcomBackEnd.Set_Mode_Filter("A", band2Mode, band2Data, band2Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(bandFrequency);
                    IcomBackEnd.Set_Mode_Filter("B", band2Mode, band2Data, band2Filter);
                }
                // The labels are chosen by modelOfIcom, not icomModel; if modelOfIcom holds
                // neither value, frequency and mode are still sent but the labels keep their old
                // text. The eight labels receive the same four values in two matching sets.
                if (modelOfIcom == "IC-7100")
                {
                    label23.Text = "10";
                    label24.Text = "25";
                    label31.Text = "50";
                    label36.Text = "75";
                    label41.Text = "10";
                    label42.Text = "25";
                    label43.Text = "50";
                    label44.Text = "75";
                }
                else if (modelOfIcom == "IC-705")
                {
                    label23.Text = "1";
                    label24.Text = "5";
                    label31.Text = "10";
                    label36.Text = "15";
                    label41.Text = "1";
                    label42.Text = "5";
                    label43.Text = "10";
                    label44.Text = "15";
                }
            }
            else if (icomModel == "IC-9700")
            {
                string bandFrequency;
                if (firstBandChange2 == true)
                {
                    // The IC-9700 passes "160" rather than "2" to Set_Band_Stack, with the same
                    // first-press-only rule.
                    bandFrequency = IcomBackEnd.Set_Band_Stack("160", 1);
                    firstBandChange2 = false;
                }
                else
                {
                    bandFrequency = band2Frequency;
                }
                setBandFrequency();
                // Always tunes through SetBasicVFOAFrequency whatever activeVFO holds, and sends
                // no mode or filter.
                IcomBackEnd.SetBasicVFOAFrequency(bandFrequency);
                // The IC-9700 label values are fixed here, whatever modelOfIcom holds.
                label23.Text = "10";
                label24.Text = "50";
                label31.Text = "100";
                label36.Text = "150";
                label41.Text = "10";
                label42.Text = "50";
                label43.Text = "100";
                label44.Text = "150";
            }
        }
        #endregion
    }
}
