/*
 * Five event handlers each announce their own prompt through SpeechService when speech is enabled,
 * then switch a repeating send on the radio on or off depending on the VFO A mode. They share one
 * flag, isInitialized, and one repeatTimer. On each call the handler either starts the timer and
 * sends its own message key, or stops the timer and sends a shared key. For four mode strings the
 * message goes through DeviceCommands.SendVoice. For a fifth mode the text is read with
 * ReadKeyerMemory and passed to SpeakInChunks, which writes it to the device in pieces of at most
 * 30 characters.
 */
using System;
using System.Windows.Forms;
using WelveTor.Properties;


namespace RadioControl
{

	public partial class MainForm6 : Form, IDocumentModel
	{

        #region functions




        /// <summary>
        /// Handler with prompt key 231090 and message key 50679; the four handlers below repeat
        /// this logic with only these two keys changed.
        /// </summary>
        private void AnnounceMode1 ( Object sender, EventArgs e )
        {
            // Only the spoken prompt depends on this setting; the device toggle below runs whether
            // or not speech is enabled.
            if (Settings.Default.SpeechEnable)
            {
                // Stopping first cuts off whatever is still being spoken before the new prompt
                // starts.
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(231090));
            }


            String VFOs, VFOsTrimmed;
            // Only modeVFO_A is checked; a mode matching none of the five table strings leaves the
            // flag and timer unchanged, so only the prompt above is heard.
            String mode = modeVFO_A;
            if (mode == StringTable.Get(7205) || mode == StringTable.Get(7439) || mode == StringTable.Get(8365) || mode == StringTable.Get(8370))
            {
                // isInitialized is shared by all five handlers, so once any handler has started
                // the repeat, the next call to any of them takes this branch and stops it,
                // whichever mode group started it.
                if (isInitialized == true)
                {
                    isInitialized = false;
                    // The stop branch clears the flag first, sends the shared key 21362 and only
                    // then stops repeatTimer.
                    String BeepIcom = DeviceCommands.SendVoice(StringTable.Get(21362));
                    repeatTimer.Stop();
                }
                else
                {
                    // The start branch starts repeatTimer before sending, and the flag set here
                    // sends the next call to any of these handlers down the stop branch.
                    repeatTimer.Start();
                    isInitialized = true;
                    String BeepIcom = DeviceCommands.SendVoice(StringTable.Get(50679));
                }
            }
            else if (mode == StringTable.Get(7230))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    SpeakInChunks(StringTable.Get(50714));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    // On start, ReadKeyerMemory is called with this handler's key 50679, the same
                    // key SendVoice gets in the other branch, and trailing whitespace is trimmed
                    // so it does not count toward the 30-character pieces.
                    VFOs = DeviceCommands.ReadKeyerMemory(StringTable.Get(50679)); VFOsTrimmed = VFOs.TrimEnd();
                    SpeakInChunks(VFOsTrimmed);
                }
            }
        }

        /// <summary>
        /// Same toggle as AnnounceMode1, with prompt key 231135 and message key 50684.
        /// </summary>
        private void AnnounceMode2 ( Object sender, EventArgs e )
        {
            if (Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(231135));
            }


            String VFOs, VFOsTrimmed;
            String mode = modeVFO_A;
            if (mode == StringTable.Get(7205) || mode == StringTable.Get(7439) || mode == StringTable.Get(8365) || mode == StringTable.Get(8370))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    DeviceCommands.SendVoice(StringTable.Get(21362));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    String BeepIcom = DeviceCommands.SendVoice(StringTable.Get(50684));
                }
            }
            else if (mode == StringTable.Get(7230))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    SpeakInChunks(StringTable.Get(50714));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    // Example: a 40-character result ending in 5 spaces is trimmed to 35
                    // characters, which SpeakInChunks sends as 30 then 5.
                    VFOs = DeviceCommands.ReadKeyerMemory(StringTable.Get(50684)); VFOsTrimmed = VFOs.TrimEnd();
                    SpeakInChunks(VFOsTrimmed);
                }
            }
        }

        /// <summary>
        /// Third copy of the toggle, with prompt key 231180 and message key 50689.
        /// </summary>
        private void AnnounceMode3 ( Object sender, EventArgs e )
        {
            if (Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(231180));
            }


            String VFOs, VFOsTrimmed;
            String mode = modeVFO_A;
            if (mode == StringTable.Get(7205) || mode == StringTable.Get(7439) || mode == StringTable.Get(8365) || mode == StringTable.Get(8370))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    String BeepIcom = DeviceCommands.SendVoice(StringTable.Get(21362));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    String BeepIcom = DeviceCommands.SendVoice(StringTable.Get(50689));
                }
            }
            else if (mode == StringTable.Get(7230))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    SpeakInChunks(StringTable.Get(50714));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    VFOs = DeviceCommands.ReadKeyerMemory(StringTable.Get(50689)); VFOsTrimmed = VFOs.TrimEnd();
                    SpeakInChunks(VFOsTrimmed);
                }
            }
        }

        /// <summary>
        /// Fourth copy, with prompt key 231225 and message key 50694.
        /// </summary>
        private void AnnounceMode4 ( Object sender, EventArgs e )
        {
            if (Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(231225));
            }


            String VFOs, VFOsTrimmed;
            String mode = modeVFO_A;
            if (mode == StringTable.Get(7205) || mode == StringTable.Get(7439) || mode == StringTable.Get(8365) || mode == StringTable.Get(8370))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    String BeepIcom = DeviceCommands.SendVoice(StringTable.Get(21362));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    String BeepIcom = DeviceCommands.SendVoice(StringTable.Get(50694));
                }
            }
            else if (mode == StringTable.Get(7230))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    SpeakInChunks(StringTable.Get(50714));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    VFOs = DeviceCommands.ReadKeyerMemory(StringTable.Get(50694)); VFOsTrimmed = VFOs.TrimEnd();
                    SpeakInChunks(VFOsTrimmed);
                }
            }
        }

        /// <summary>
        /// Fifth copy, with prompt key 231270 and message key 50699.
        /// </summary>
        private void AnnounceMode5 ( Object sender, EventArgs e )
        {
            if (Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(231270));
            }


            String VFOs, VFOsTrimmed;
            String mode = modeVFO_A;
            if (mode == StringTable.Get(7205) || mode == StringTable.Get(7439) || mode == StringTable.Get(8365) || mode == StringTable.Get(8370))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    DeviceCommands.SendVoice(StringTable.Get(21362));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    DeviceCommands.SendVoice(StringTable.Get(50699));
                }
            }
            else if (mode == StringTable.Get(7230))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    SpeakInChunks(StringTable.Get(50714));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    VFOs = DeviceCommands.ReadKeyerMemory(StringTable.Get(50699)); VFOsTrimmed = VFOs.TrimEnd();
                    SpeakInChunks(VFOsTrimmed);
                }
            }
        }

        /// <summary>
        /// Writes text to the device with DeviceCommands.WriteMessage in consecutive pieces of at
        /// most 30 characters, in their original order.
        /// </summary>
        private void SpeakInChunks ( String text )
        {
            // Splitting happens only when the length exceeds 30, so exactly 30 characters go out
            // in one piece; an empty string is still sent once, and a null text throws on Length.
            if (text.Length > 30)
            {
                String Text1 = DeviceCommands.WriteMessage(text.Substring(0, 30));
                // The first 30 characters are dropped from text, so each later step works only on
                // what is left.
                text = text.Substring(30, text.Length - 30);
                if (text.Length > 30)
                {
                    String Text2 = DeviceCommands.WriteMessage(text.Substring(0, 30));
                    text = text.Substring(30, text.Length - 30);
                    // Everything left after the first 60 characters goes out in further pieces of
                    // at most 30, so a 100-character text goes out as 30, 30, 30 and 10.
                    while (text.Length > 30)
                    {
                        DeviceCommands.WriteMessage(text.Substring(0, 30));
                        text = text.Substring(30);
                    }
                    // The final remainder is always 1 to 30 characters long and is sent by itself
                    // after the loop.
                    String Text3 = DeviceCommands.WriteMessage(text);
                }
                else
                {
                    // Texts of 31 to 60 characters end here, so a 45-character text goes out as 30
                    // then 15.
                    String Text2 = DeviceCommands.WriteMessage(text);
                }
            }
            else
            {
                // Texts of 30 characters or fewer go out in a single write.
                String Text = DeviceCommands.WriteMessage(text);
            }
        }
        #endregion
	}
}
