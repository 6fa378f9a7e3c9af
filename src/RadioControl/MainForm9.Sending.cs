/*
 * Sends and manages terminal text. SendText passes a message through ExpandMacros, then handles it
 * one character at a time: in device mode (speech check box on and currentMode equal to one
 * string-table entry) each character is filtered and sent out, otherwise it is echoed to outputBox
 * and added to contactTable. ExpandMacros upper-cases the text and replaces marker strings with
 * field values or the operator callsign, or removes them; some markers also clear the output, log
 * a contact or set isSending. ToggleSending switches queryButton between an idle caption and an
 * active caption along with the isConnected and isScanning flags, and SendText ends by forcing
 * that button to its idle caption and clicking it. The remaining handlers save settings on close,
 * edit or load the function-key messages, filter key presses and open log storage.
 */
using System;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.ServiceProcess;
using System.Data.OleDb;
using System.Media;
using System.Speech.Synthesis;

namespace RadioControl
{
  public partial class MainForm9 : Form
  {
    /// <summary>
    /// A null or empty message does nothing. currentLine grows by the length of the expanded text
    /// before any character is sent.
    /// </summary>
    private void SendText(string message)
    {
      if (message != null && message != "")
      {
        // Expansion runs before the length is taken, so num1 counts the expanded text, and macros
        // that clear the output or click buttons act before the first character goes out.
        message = ExpandMacros(message);
        int num1 = message.Length;
        currentLine += num1;
        for (int index = 0; index < num1; ++index)
        {
          if (speechCheckBox.Checked && currentMode == StringTable.Get(18474))
          {
            outputBox.Focus();
            string s = message.Substring(index, 1);
            short int16 = Convert.ToInt16(Convert.ToChar(s));
            // Only codes 32 to 123 pass, minus '!', '*', '#', '$', '%', '&', '^' and '_'; for
            // example 'A' (65) is sent, '#' (35) is dropped and '|' (124) is dropped for being
            // above 123.
            if (int16 > 31 && int16 <= 123 && (int16 != 33 && int16 != 42 && (int16 != 35 && int16 != 36) && (int16 != 37 && int16 != 38 && int16 != 94)) && int16 != 95)
            {
              if (speechCheckBox.Checked)
              {
                AppendLogText(Convert.ToString(Convert.ToChar(s)));
                // Each accepted character is added to the log text and passed to StrikeOutText
                // before it is sent.
                StrikeOutText(Convert.ToString(Convert.ToChar(s)));
                // With autoScrollCheckBox checked the character goes to
                // DeviceCommands.WriteMessage; otherwise the upper-cased character goes to
                // SendTextToRadio.
                if (autoScrollCheckBox.Checked)
                  DeviceCommands.WriteMessage(Convert.ToString(Convert.ToChar(s)));
                else
                  SendTextToRadio(s.ToUpper());
              }
              else
              {
                outputBox.AppendText(s.ToUpper());
                SendTextToRadio(s.ToUpper());
                StrikeOutText(s.ToUpper());
              }
            }
          }
          else
          {
            outputBox.Focus();
            string text = message.Substring(index, 1);
            outputBox.AppendText(text);
            // Outside device mode every character, spaces included, becomes its own single-value
            // row in contactTable.
            DataRow row = contactTable.Rows.Add(text);
          }
        }
        // Setting the caption to the entry that ToggleSending tests before clicking means a
        // handler reading it, as ToggleSending does, takes its first branch whatever the earlier
        // state.
        queryButton.Text = StringTable.Get(57561);
        queryButton.PerformClick();
      }
    }

    /// <summary>
    /// ToUpper runs once at the start, so marker tests see upper-case text while values inserted
    /// afterwards keep their own case. Markers are handled in a fixed order on the growing string,
    /// so inserted text that contains a later marker is acted on as well.
    /// </summary>
    private string ExpandMacros(string message)
    {
      message = message.ToUpper();
      // For the comment and the second field, the string tested for and the string replaced come
      // from different string-table entries.
      if (message.Contains(StringTable.Get(169628)))
      {
        message = message.Replace(StringTable.Get(169645), commentTextBox.Text == "" ? "" : commentTextBox.Text);
      }
      if (message.Contains(StringTable.Get(169666)))
      {
        message = message.Replace(StringTable.Get(169681), fieldTwoTextBox.Text);
      }
      if (message.Contains(StringTable.Get(169700)))
      {
        // This marker is removed and also triggers the same caption-and-click step that SendText
        // performs at its end, so the toggle happens before any character is sent.
        message = message.Replace(StringTable.Get(169700), "");
        queryButton.Text = StringTable.Get(57561);
        queryButton.PerformClick();
      }
      if (message.Contains(StringTable.Get(169713)))
      {
        message = message.Replace(StringTable.Get(169713), "");
        // isSending is only set here, never cleared.
        isSending = true;
      }
      if (message.Contains(StringTable.Get(15044)))
      {
        // In device mode the marker is removed; otherwise it is replaced by another string-table
        // entry.
        message = speechCheckBox.Checked && currentMode == StringTable.Get(18474) ? message.Replace(StringTable.Get(15044), "") : message.Replace(StringTable.Get(15044), StringTable.Get(169115));
      }
      if (message.Contains(StringTable.Get(169728)))
      {
        string operatorCallsign = WelveTor.Properties.Settings.Default.OperatorCallsign;
        // With no callsign saved the marker is removed and a blocking message box is shown, once
        // per expanded message.
        if (operatorCallsign != "")
        {
          message = message.Replace(StringTable.Get(169728), operatorCallsign);
        }
        else
        {
          message = message.Replace(StringTable.Get(169728), "");
          MessageBox.Show(StringTable.Get(169747));
        }
      }
      if (message.Contains(StringTable.Get(169885)))
      {
        // The output, contact table and selectedRow are reset together; an exception here is
        // caught so expansion continues.
        try
        {
          message = message.Replace(StringTable.Get(169885), "");
          outputBox.Clear();
          contactTable.Rows.Clear();
          selectedRow = 0;
        }
        catch (Exception ex)
        {
        }
      }
      if (message.Contains(StringTable.Get(169904)))
      {
        // Handled last, so the contact is logged after any clear requested earlier in the same
        // message.
        logContactMenuItem.PerformClick();
        message = message.Replace(StringTable.Get(169904), "");
      }
      return message;
    }

    /// <summary>
    /// Branches on the caption alone: the idle caption switches to active, sets isConnected and
    /// isScanning and optionally speaks; any other caption returns to idle, clears both flags and
    /// sets isAutoConnect.
    /// </summary>
    private void ToggleSending(object sender, EventArgs e)
    {
      try
      {
        if (queryButton.Text == StringTable.Get(57561))
        {
          queryButton.Text = StringTable.Get(166716);
          queryButton.ForeColor = activeColor;
          queryButton.FlatStyle = FlatStyle.Standard;
          isConnected = true;
          isScanning = true;
          outputBox.Focus();
          if (WelveTor.Properties.Settings.Default.SpeechEnable)
          {
            // Any speech in progress is stopped before the new announcement.
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(169919));
          }
        }
        else
        {
          queryButton.Text = StringTable.Get(57561);
          queryButton.ForeColor = accentTextColor;
          queryButton.FlatStyle = FlatStyle.Popup;
          isConnected = false;
          isScanning = false;
          isAutoConnect = true;
          outputBox.Focus();
          if (WelveTor.Properties.Settings.Default.SpeechEnable)
          {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(169942));
          }
          if (speechCheckBox.Checked && currentMode == StringTable.Get(18474))
          {
            currentLine = 0;
            currentColumn = 0;
            // In device mode the counters are zeroed, command 10 is written, and ClearInput
            // follows after a 500 ms pause.
            SharedServiceHolder.Instance.WriteCommand(10, 0, 0, 0, 1);
            Thread.Sleep(500);
            SharedServiceHolder.Instance.ClearInput();
            int textLength = outputBox.TextLength;
            // Finds the first character not in strikeout style and deletes everything from it to
            // the end; struck-out text before it stays. For "ABCD" with A and B struck, index 2
            // selects "CD" and removes it. Setting index past textLength ends the loop after that
            // one deletion.
            for (int index = 0; index < textLength; ++index)
            {
              outputBox.Select(index, 1);
              if (outputBox.SelectionFont.Style != FontStyle.Strikeout)
              {
                outputBox.Select(index, textLength);
                outputBox.SelectedText = "";
                index = textLength + 1;
              }
            }
            // FontStyle.Regular is zero, so the OR keeps the box's own style; the caret moves to
            // the end with that font so new text is not struck out.
            outputBox.SelectionStart = outputBox.TextLength;
            outputBox.SelectionFont = new Font(outputBox.Font, outputBox.Font.Style | FontStyle.Regular);
            // The status value is bufferCount minus 128 plus WKSpeedMin; for example bufferCount
            // 138 and WKSpeedMin 10 give 20.
            string str = StringTable.Get(169023) + Convert.ToString(bufferCount - 128 + WelveTor.Properties.Settings.Default.WKSpeedMin);
            this.SetStatusText(str);
          }
        }
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Does the same reset as the clear macro, and in device mode also writes command 10 and calls
    /// ClearInput after 250 ms; ResetCallButton runs only while isConnected is true.
    /// </summary>
    private void ClearOutput(object sender, EventArgs e)
    {
      try
      {
        outputBox.Clear();
        contactTable.Rows.Clear();
        selectedRow = 0;
        if (speechCheckBox.Checked && currentMode == StringTable.Get(18474))
        {
          SharedServiceHolder.Instance.WriteCommand(10, 0, 0, 0, 1);
          Thread.Sleep(250);
          SharedServiceHolder.Instance.ClearInput();
        }
        if (!isConnected)
          return;
        this.ResetCallButton(null);
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Clearing helpOpen lets ShowHelp open a new help window again.
    /// </summary>
    public void OnHelpClosed()
    {
      this.helpOpen = false;
    }

    public void OnQrzClosed()
    {
      this.qrzOpen = false;
    }

    /// <summary>
    /// Runs while the form closes; Save at the end persists every setting written above it. Device
    /// state is stored before Disconnect, and the form is returned to idle before the workers are
    /// cancelled.
    /// </summary>
    private void SaveSettingsOnClose(object sender, FormClosingEventArgs e)
    {
      if (WelveTor.Properties.Settings.Default.SpeechEnable)
      {
        SpeechService.StopSpeaking();
        SpeechService.Speak(StringTable.Get(169967));
      }
      if (this.hardwareEnabled)
      {
        WelveTor.Properties.Settings.Default.WKConnected = true;
        WelveTor.Properties.Settings.Default.RemotePaddle = autoScrollCheckBox.Checked;
        SharedServiceHolder.Instance.Disconnect();
      }
      else
        WelveTor.Properties.Settings.Default.WKConnected = false;
      if (isConnected)
      {
        // Setting the active caption before clicking makes ToggleSending, if it handles this
        // click, take its idle branch; DoEvents lets that click be processed before polling
        // resumes.
        queryButton.Text = StringTable.Get(166716);
        queryButton.PerformClick();
        Application.DoEvents();
        this.channelSelector.ResumePollingLoop();
      }
      this.isLoaded = true;
      // CancelAsync only requests cancellation; each worker stops once it checks its pending flag.
      if (this.receiveWorker.WorkerSupportsCancellation)
        this.receiveWorker.CancelAsync();
      if (this.scanWorker.WorkerSupportsCancellation)
        this.scanWorker.CancelAsync();
      this.channelSelector.UncheckTerminalMenu();
      Application.DoEvents();
      // Restoring a minimised window first means the saved position and size are those of the
      // normal window.
      if (this.WindowState == FormWindowState.Minimized)
        this.WindowState = FormWindowState.Normal;
      WelveTor.Properties.Settings.Default.TerminalFormXPosition = this.Location.X;
      WelveTor.Properties.Settings.Default.TerminalFormYPosition = this.Location.Y;
      WelveTor.Properties.Settings.Default.TerminalFormHeight = this.Height;
      WelveTor.Properties.Settings.Default.TerminalFormWidth = this.Width;
      // LogOpen records whether reportBuilder was open because isDirty was set.
      if (this.isDirty)
      {
        this.reportBuilder.Close();
        WelveTor.Properties.Settings.Default.LogOpen = true;
      }
      else
        WelveTor.Properties.Settings.Default.LogOpen = false;
      if (this.qrzOpen)
        this.logWriter.Close();
      if (this.logSettingsMenuItem.Checked)
        this.optionsDialog.Close();
      WelveTor.Properties.Settings.Default.TerminalKeyerSpeed = Convert.ToInt32(this.brightnessSlider.Value);
      WelveTor.Properties.Settings.Default.Save();
    }

    private void ShowHelp(object sender, EventArgs e)
    {
      // helpOpen limits help to one window until OnHelpClosed clears it.
      if (this.helpOpen)
        return;
      Form helpForm = (Form) new DocumentViewerForm(this);
      helpForm.Show();
      this.helpOpen = true;
    }

    private void ExitClick(object sender, EventArgs e)
    {
      this.Close();
    }

    private void ChooseAppearance(object sender, EventArgs e)
    {
      AppearanceDialog formatDialog = new AppearanceDialog();
      formatDialog.ShowDialog();
      // Changes apply only when the dialog's save flag is set; sendFont and the two colour fields
      // then mirror outputBox.
      if (!formatDialog.save)
        return;
      this.outputBox.Font = formatDialog.sendFont;
      this.sendFont = this.outputBox.Font;
      this.outputBox.ForeColor = formatDialog.sendForeColor;
      this.sendForeColor = this.outputBox.ForeColor;
      this.outputBox.BackColor = formatDialog.sendBackColor;
      this.sendBackColor = this.outputBox.BackColor;
    }

    private void EditMessages()
    {
      MessageEditorForm inputFieldsDialog = new MessageEditorForm();
      try
      {
        inputFieldsDialog.ShowDialog();
        // Each of the ten rows holds two strings: column 0 becomes the matching F-key caption and
        // column 1 is kept beside it in buttonTips. Values are copied whatever ShowDialog
        // returned.
        this.buttonTips[0, 0] = inputFieldsDialog._messageArray[0, 0];
        this.buttonTips[0, 1] = inputFieldsDialog._messageArray[0, 1];
        this.f1Button.Text = this.buttonTips[0, 0];
        this.buttonTips[1, 0] = inputFieldsDialog._messageArray[1, 0];
        this.buttonTips[1, 1] = inputFieldsDialog._messageArray[1, 1];
        this.f2Button.Text = this.buttonTips[1, 0];
        this.buttonTips[2, 0] = inputFieldsDialog._messageArray[2, 0];
        this.buttonTips[2, 1] = inputFieldsDialog._messageArray[2, 1];
        this.f3Button.Text = this.buttonTips[2, 0];
        this.buttonTips[3, 0] = inputFieldsDialog._messageArray[3, 0];
        this.buttonTips[3, 1] = inputFieldsDialog._messageArray[3, 1];
        this.f4Button.Text = this.buttonTips[3, 0];
        this.buttonTips[4, 0] = inputFieldsDialog._messageArray[4, 0];
        this.buttonTips[4, 1] = inputFieldsDialog._messageArray[4, 1];
        this.f5Button.Text = this.buttonTips[4, 0];
        this.buttonTips[5, 0] = inputFieldsDialog._messageArray[5, 0];
        this.buttonTips[5, 1] = inputFieldsDialog._messageArray[5, 1];
        this.f6Button.Text = this.buttonTips[5, 0];
        this.buttonTips[6, 0] = inputFieldsDialog._messageArray[6, 0];
        this.buttonTips[6, 1] = inputFieldsDialog._messageArray[6, 1];
        this.f7Button.Text = this.buttonTips[6, 0];
        this.buttonTips[7, 0] = inputFieldsDialog._messageArray[7, 0];
        this.buttonTips[7, 1] = inputFieldsDialog._messageArray[7, 1];
        this.f8Button.Text = this.buttonTips[7, 0];
        this.buttonTips[8, 0] = inputFieldsDialog._messageArray[8, 0];
        this.buttonTips[8, 1] = inputFieldsDialog._messageArray[8, 1];
        this.f9Button.Text = this.buttonTips[8, 0];
        this.buttonTips[9, 0] = inputFieldsDialog._messageArray[9, 0];
        this.buttonTips[9, 1] = inputFieldsDialog._messageArray[9, 1];
        this.f10Button.Text = this.buttonTips[9, 0];
      }
      finally
      {
        // The dialog is disposed even if copying throws.
        if (inputFieldsDialog != null)
          inputFieldsDialog.Dispose();
      }
    }

    private void LoadMessageFile(object sender, EventArgs e)
    {
      using (OpenFileDialog openFileDialog = new OpenFileDialog())
      {
        openFileDialog.Filter = "Text file|*.txt|All files (*.*)|*.*";
        // The folder is created under the user's documents if it is missing, so the dialog opens
        // inside it.
        string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Win-Test16");
        if (!Directory.Exists(folderPath))
          Directory.CreateDirectory(folderPath);
        openFileDialog.InitialDirectory = folderPath;
        if (openFileDialog.ShowDialog() != DialogResult.OK || openFileDialog.FileName.Length == 0)
          return;
        string fileName = openFileDialog.FileName;
        // The path is saved to settings before the pages are loaded, and tooltips are refreshed
        // afterwards to match the loaded pages.
        WelveTor.Properties.Settings.Default.TerminalMessageFileName = fileName;
        WelveTor.Properties.Settings.Default.Save();
        this.LoadPagesFromFile(fileName);
        this.SetButtonToolTips();
      }
    }

    /// <summary>
    /// Lets through digits, backspace, 'N', 'n' and 'T'; any other key is marked handled so the box
    /// ignores it. char.IsDigit also accepts non-ASCII decimal digits.
    /// </summary>
    private void RestrictToDigits(object sender, KeyPressEventArgs e)
    {
      if (char.IsDigit(e.KeyChar))
        return;
      if (e.KeyChar == '\b' || e.KeyChar == 'N' || (e.KeyChar == 'n' || e.KeyChar == 'T'))
        return;
      e.Handled = true;
    }

    /// <summary>
    /// Same filter as RestrictToDigits except that '0' is rejected: "5" passes, "0" does not.
    /// </summary>
    private void BlockZeroKey(object sender, KeyPressEventArgs e)
    {
      if (char.IsDigit(e.KeyChar))
      {
        if (e.KeyChar != '0')
          return;
        e.Handled = true;
      }
      else
      {
        if (e.KeyChar == '\b' || e.KeyChar == 'N' || (e.KeyChar == 'n' || e.KeyChar == 'T'))
          return;
        e.Handled = true;
      }
    }

    private bool OpenLogDatabase()
    {
      string hrdPath = WelveTor.Properties.Settings.Default.HRDPath;
      // When HRDVersion69 is set, true is returned without opening anything.
      if (!WelveTor.Properties.Settings.Default.HRDVersion69)
      {
        if (!AceProviderInstalled())
          return false;
        try
        {
          // Opens hrdlog.mdb in the configured folder; a failure shows a message and returns
          // false.
          this.databaseConnection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + hrdPath + "\\hrdlog.mdb");
          this.databaseConnection.Open();
        }
        catch (Exception ex)
        {
          MessageBox.Show(StringTable.Get(170014));
          return false;
        }
      }
      return true;
    }

    private bool CreateLogFile()
    {
      this.saveFileDialog.DefaultExt = "txt";
      this.saveFileDialog.Filter = "Text file (*.txt)|*.txt";
      // Cancelling returns false and leaves LogFilePath as it was.
      if (this.saveFileDialog.ShowDialog() != DialogResult.OK)
        return false;
      this.LogFilePath = this.saveFileDialog.FileName;
      // Creates or overwrites the chosen file, leaving it holding a single line terminator.
      StreamWriter writer = new StreamWriter(this.LogFilePath, false);
      writer.WriteLine("");
      writer.Dispose();
      return true;
    }
  }
}
