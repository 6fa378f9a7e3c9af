/*
 * Connects the form to an Icom radio over the LAN and shuts that link down when the form closes.
 * One click handler has two roles, chosen by the connect button's text. Before a link exists, it
 * checks the input, saves host, ports and credentials, sets the stream client's ports and audio
 * format, connects, and picks the radio's command address. After a link exists, the same button
 * asks to quit the application. Both the quit path and the close handler set FirstRun before
 * saving settings, and the close handler ignores errors from the sweep stop and the disconnect.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ConnectionForm : Form
    {
        async void LanConnectClickAsync(object sender, EventArgs e)
        {
            if (HrdButton.Text == (LanSetupText.Text162 + " Icom.."))
            {
                // When speech is enabled, StopSpeaking cuts off any current utterance so the
                // prompt is read at the same time the dialog appears.
                if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak("By clicking the Yes button, you will QUIT the Icom LAN Control application. Do you wish to continue?");
                }
                 DialogResult rd = MessageBox.Show("By clicking the Yes button, you will QUIT the Icom LAN Control application. Do you wish to continue?", (LanSetupText.Text162 + " Icom.."), MessageBoxButtons.YesNo);
                if (rd == DialogResult.Yes)
                {
                    // Both flags are set in memory before the save is started, so the saved copy
                    // includes them.
                    WelveTor.Properties.Settings.Default.FirstRun = true;
                    WelveTor.Properties.Settings.Default.MainPortDisconnect = true;
                    SaveSettingsAsync();
                    // Exit(0) ends the process at once; SaveSettingsAsync is not awaited, so any
                    // work it still has pending is cut off.
                    Environment.Exit(0);
                }
                return;
            }
            // Returns before any setting is written, so an empty selection leaves the stored
            // settings unchanged.
            if (ModelComboBox.Text == "")
            {
                MessageBox.Show("Please enter Username to connect");
                

                return;
            }

            if (!RadioConnection.ValidateServerAddress(LanHostAddressTextBox.Text))
            {
                DialogResult rf = MessageBox.Show("IPv4 Not Valid. Try again and add another address, or a hostname, and up to 4 port numbers.");
                return;
            }
            try
            {
                // The entered text is saved before the ports are parsed, so invalid port text is
                // still kept and will appear next time.
                WelveTor.Properties.Settings.Default.LanHostAddress = LanHostAddressTextBox.Text;
                WelveTor.Properties.Settings.Default.LanControlPort = LanControlPortTextBox.Text;
                WelveTor.Properties.Settings.Default.LanSerialPort = LanSerialPortTextBox.Text;
                WelveTor.Properties.Settings.Default.LanAudioPort = LanAudioPortTextBox.Text;
                
               
                WelveTor.Properties.Settings.Default.LanUserID = LanUserIdTextBox.Text;
                WelveTor.Properties.Settings.Default.LanPassword = LanPasswordTextBox.Text;
                WelveTor.Properties.Settings.Default.Save();

                int controlPort;
                int serialPort;
                int audioPort;
                // The ports are set together or not at all: if any port fails to parse or is not
                // positive (for example "0"), the client keeps all three ports it had before.
                if (int.TryParse(WelveTor.Properties.Settings.Default.LanControlPort, out controlPort) &&
                int.TryParse(WelveTor.Properties.Settings.Default.LanSerialPort, out serialPort) &&
                int.TryParse(WelveTor.Properties.Settings.Default.LanAudioPort, out audioPort) && controlPort > 0 && serialPort > 0 && audioPort > 0)
                {
                    IcomStreamClient.ControlPort = controlPort;
                    IcomStreamClient.CivPort = serialPort;
                    IcomStreamClient.AudioPort = audioPort;

                }

                // The sample rate is the same for every model; only the sample width depends on
                // the model.
                IcomStreamClient.SampleRate = 16000;




                string IcomModel = WelveTor.Properties.Settings.Default.IcomModel;

                // These four models use 8-bit samples; any other value, including an empty model,
                // falls to 4.
                if (IcomModel == "IC-9700" || 
                    IcomModel == "IC-705" || 
                    IcomModel == "IC-7700" ||
                    IcomModel == "IC-7788")
                {
                    IcomStreamClient.SampleBits = 8;
                }
                else
                {
                    IcomStreamClient.SampleBits = 4;
                }





                IPAddress val;
                val = RadioConnection.ResolveFirstAddress(WelveTor.Properties.Settings.Default.LanHostAddress);
                await IcomStreamClient.ConnectAsync(val.ToString(), WelveTor.Properties.Settings.Default.LanUserID, WelveTor.Properties.Settings.Default.LanPassword);
                string CurrentRig = WelveTor.Properties.Settings.Default.IcomModel;

                // An empty or null result means no command address is known for the stored model.
                string CIVAddress = DeviceCommands.ProcessCommand(CurrentRig);
                

               
                   

                if (string.IsNullOrEmpty(CIVAddress))
                {
                    
                    // Execution continues after the dialog, so the lines below still mark the form
                    // as connected.
                    DialogResult re = MessageBox.Show("Whoops.... your current model " + CurrentRig + " Hasn't been selected!!\n\nClick OK to go to LAN Setup and select your model.");
                   
                }
                else
                {
                    // The connection type is stored as the LAN link only when a command address
                    // was found.
                    WelveTor.Properties.Settings.Default.ConnectionType = StringTable.Get(46649);
                    WelveTor.Properties.Settings.Default.Save();

                    // The radio is selected before the queue is cleared, so the queue starts empty
                    // for the new radio.
                    DeviceCommands.SelectRadio(CurrentRig, CIVAddress);
                    DeviceCommands.ClearQueue();

                }
               
                HrdButton.Text = LanSetupText.Text162 + " Icom..";
                // The other connect buttons are disabled so a second link cannot be started while
                // this one is up.
                controller.IsConnected = true;
                MainPortConnectButton.Enabled = false;
                ConnectButton.Enabled = false;
                val = (IPAddress)null;
                CurrentRig = null;
                CIVAddress = null;
               
              
               

            }
            catch (Exception ex)
            {
                Exception MyEx;
                MyEx = ex;



                // The error is shown twice: first with a general lead-in, then as the bare message
                // with an exclamation icon.
                DialogResult rr = MessageBox.Show("An error occurred while attempting to connect.\n\nError: " + MyEx.Message);

                MessageBox.Show(this, MyEx.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;

            }
        }

        /// <summary>
        /// Writes the settings to disk off the UI thread; the quit branch above does not wait for it.
        /// </summary>
        Task SaveSettingsAsync()
        {
            return Task.Run(() => WelveTor.Properties.Settings.Default.Save());
        }

        /// <summary>
        /// Shuts down in a fixed order: a running sweep first, then the controller, then the LAN
        /// stream.
        /// </summary>
        void DisconnectLanOnFormClosed(object sender, FormClosedEventArgs e)
        {
            // A sweep is stopped only in this client state, and any failure is ignored so closing
            // continues.
            if (IcomStreamClient.CurrentState == Importance.Major)
            {
                try
                {
                    SweepParser.StopSweep();
                }
                catch (Exception) { }
            }

            controller.Stop();

            // Disconnects only when the client is not in its default state.
            if (IcomStreamClient.CurrentState != default(Importance))
            {
                try
                {
                    Task BTN_DISCONNECT = Task.Run(() => IcomStreamClient.DisconnectAsync());
                    // Waits at most 3000 ms and does not check whether the disconnect finished, so
                    // a stalled disconnect cannot keep the form from closing.
                    BTN_DISCONNECT.Wait(3000);
                }
                catch (Exception) { }
            }

            // The save here is synchronous, unlike the quit path, so the flag is written before
            // the handler returns.
            WelveTor.Properties.Settings.Default.FirstRun = true;
            WelveTor.Properties.Settings.Default.Save();
        }

        
    }
    
}
