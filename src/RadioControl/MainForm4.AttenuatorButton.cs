/*
 * Steps the attenuator setting for the current operating mode each time the button is clicked, and
 * sends the matching value to the device through DeviceCommands.WriteAttenuator. The handler keeps
 * no field of its own: the button's Text is the only record of which step is active, so each
 * branch compares that Text with a StringTable entry to find the next step. Every mode has its own
 * cycle of labels, and every cycle ends by returning to label 48658 with value 39394. In mode
 * 44164, each step also speaks an announcement when speech is enabled.
 */
#pragma warning disable 109

namespace RadioControl {
  public partial class MainForm4 : System.Windows.Forms.Form, IDocumentModel {

    /// <summary>
    /// Runs a two-level lookup: first on currentMode to choose a cycle, then on
    /// attenuatorButton.Text to choose the next label and device value. If currentMode matches none
    /// of the listed entries, nothing is written and the button keeps its text. All comparisons use
    /// the string == operator, which is ordinal, so the button text must equal the StringTable
    /// entry character for character.
    /// </summary>
    void OnAttenuatorClick(object sender, System.EventArgs e) {
      // Cycle for mode 38009: 48658 writes 18474 and shows 49076, then 18445 and 49087, then 49098
      // and 49101, and then back to 39394 and 48658. That is a four-position loop.
      if (currentMode ==
          StringTable.Get(38009)) {
        // In every mode, a label is sent with the same WriteAttenuator argument wherever it
        // appears. For example, 49076 goes with 18474, 49138 with 18435, and 48658 with 39394. A
        // value changed in one mode's branch should therefore change in the others too.
        if (attenuatorButton.Text == StringTable.Get(48658)) {
          attenuatorButton.Text =
            StringTable.Get(49076);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18474));
        } else if (attenuatorButton.Text == StringTable.Get(49076)) {
          attenuatorButton.Text =
            StringTable.Get(49087);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18445));
        } else if (attenuatorButton.Text == StringTable.Get(49087)) {
          attenuatorButton.Text =
            StringTable.Get(49101);
          DeviceCommands.WriteAttenuator(StringTable.Get(49098));
        } else if (attenuatorButton.Text == StringTable.Get(49087)) {
          attenuatorButton.Text =
            StringTable.Get(49101);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(39394));
        } else if (attenuatorButton.Text == StringTable.Get(49101)) {
          attenuatorButton.Text =
            StringTable.Get(48658);
          DeviceCommands.WriteAttenuator(StringTable.Get(39394));
        } else {
          attenuatorButton.Text =
            StringTable.Get(48658);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(39394));
        }
      } else if (
        currentMode ==
          StringTable.Get(38378) ||
        currentMode ==
          StringTable.Get(38393)) {
        // Modes 38378 and 38393 share a two-position toggle: 48658 goes to 49112 and writes 18420.
        // Any other text goes back to 48658/39394.
        if (attenuatorButton.Text == StringTable.Get(48658)) {
          attenuatorButton.Text =
            StringTable.Get(49112);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18420));
        } else {
          attenuatorButton.Text =
            StringTable.Get(48658);
          DeviceCommands.WriteAttenuator(StringTable.Get(39394));
        }
      } else if (currentMode ==
                   StringTable.Get(38039) ||
                 currentMode ==
                   StringTable.Get(38054)) {
        // Modes 38039 and 38054 use a three-position loop: 48658, then 49125 with 18440, then
        // 49112 with 18420, then the else branch back to 48658/39394.
        if (attenuatorButton.Text == StringTable.Get(48658)) {
          attenuatorButton.Text =
            StringTable.Get(49125);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18440));
        } else if (attenuatorButton.Text == StringTable.Get(49125)) {
          attenuatorButton.Text =
            StringTable.Get(49112);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18420));
        } else {
          // This branch also catches labels that belong only to other modes. For example, 49087
          // here resets to 48658 and does not advance.
          attenuatorButton.Text =
            StringTable.Get(48658);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(39394));
        }
      } else if (currentMode ==
                   StringTable.Get(44223) ||
                 currentMode ==
                   StringTable.Get(38024)) {
        // Modes 44223 and 38024 skip 49076 and 49101. The loop runs 48658, then 49087 with 18445,
        // then 49138 with 18435, then 49151 with 49164, then back to 48658.
        if (attenuatorButton.Text == StringTable.Get(48658)) {
          attenuatorButton.Text =
            StringTable.Get(49087);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18445));
        } else if (attenuatorButton.Text == StringTable.Get(49087)) {
          attenuatorButton.Text =
            StringTable.Get(49138);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18435));
        } else if (attenuatorButton.Text == StringTable.Get(49138)) {
          attenuatorButton.Text =
            StringTable.Get(49151);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(49164));
        } else {
          // Reached from 49151 and from any label this mode does not use.
          attenuatorButton.Text =
            StringTable.Get(48658);
          DeviceCommands.WriteAttenuator(StringTable.Get(39394));
        }
      } else if (currentMode ==
                 StringTable.Get(42260)) {
        // Mode 42260 toggles between 48658 and 49138, writing 18435 on the way up and 39394 on the
        // way back.
        if (attenuatorButton.Text == StringTable.Get(48658)) {
          attenuatorButton.Text =
            StringTable.Get(49138);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18435));
        } else {
          attenuatorButton.Text =
            StringTable.Get(48658);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(39394));
        }
      } else if (currentMode ==
                 StringTable.Get(38262)) {
        // Mode 38262 has the same two-position toggle as modes 38378 and 38393: 49112 with 18420,
        // then back to 48658.
        if (attenuatorButton.Text == StringTable.Get(48658)) {
          attenuatorButton.Text =
            StringTable.Get(49112);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18420));
        } else {
          attenuatorButton.Text =
            StringTable.Get(48658);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(39394));
        }
      } else if (currentMode ==
                 StringTable.Get(20791)) {
        // Mode 20791 toggles between 48658 and 49125, writing 18440 and then 39394.
        if (attenuatorButton.Text == StringTable.Get(48658)) {
          attenuatorButton.Text =
            StringTable.Get(49125);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18440));
        } else {
          attenuatorButton.Text =
            StringTable.Get(48658);
          DeviceCommands.WriteAttenuator(StringTable.Get(39394));
        }
      } else if (currentMode ==
                 StringTable.Get(38069)) {
        // Mode 38069 runs a seven-position loop: 48658, 49076, 49087, 49101, 49138, 49151, 49169,
        // and then the else branch returns to 48658/39394. Each step writes the value that goes
        // with the new label.
        if (attenuatorButton.Text == StringTable.Get(48658)) {
          attenuatorButton.Text =
            StringTable.Get(49076);
          DeviceCommands.WriteAttenuator(StringTable.Get(18474));
        } else if (attenuatorButton.Text == StringTable.Get(49076)) {
          attenuatorButton.Text =
            StringTable.Get(49087);
          DeviceCommands.WriteAttenuator(StringTable.Get(18445));
        } else if (attenuatorButton.Text == StringTable.Get(49087)) {
          attenuatorButton.Text =
            StringTable.Get(49101);
          DeviceCommands.WriteAttenuator(StringTable.Get(49098));
        } else if (attenuatorButton.Text == StringTable.Get(49087)) {
          attenuatorButton.Text =
            StringTable.Get(49101);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(49098));
        } else if (attenuatorButton.Text == StringTable.Get(49101)) {
          attenuatorButton.Text =
            StringTable.Get(49138);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18435));
        } else if (attenuatorButton.Text == StringTable.Get(49138)) {
          attenuatorButton.Text =
            StringTable.Get(49151);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(49164));
        } else if (attenuatorButton.Text == StringTable.Get(49151)) {
          attenuatorButton.Text =
            StringTable.Get(49169);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(49182));
        } else {
          // From 49169, or from any text this mode does not use, the loop closes at 48658/39394.
          attenuatorButton.Text =
            StringTable.Get(48658);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(39394));
        }
      } else if (currentMode ==
                 StringTable.Get(44164)) {
        // Mode 44164 has the longest loop, with sixteen positions: 48658, 49076, 49087, 49101,
        // 49138, 49385, 49151, 49169, 49551, 49620, 49689, 49753, 49822, 49886, 49955, 50024, and
        // then back to 48658. Every step also speaks its own StringTable announcement. A step
        // added here needs a new else-if for the new label and a change to the branch before it so
        // that it leads to the new label.
        if (attenuatorButton.Text == StringTable.Get(48658)) {
          attenuatorButton.Text =
            StringTable.Get(49076);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18474));
          // The setting is read again on every click, so turning speech on or off takes effect at
          // the next step without a restart. The device write happens before this check, so the
          // attenuator changes whether or not speech is on.
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            // Stopping the current utterance first means a quick run of clicks announces only the
            // latest step, instead of queuing one announcement after another.
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49187));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49076)) {
          attenuatorButton.Text =
            StringTable.Get(49087);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18445));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49236));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49087)) {
          attenuatorButton.Text =
            StringTable.Get(49101);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(49098));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49285));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49101)) {
          attenuatorButton.Text =
            StringTable.Get(49138);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18435));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49334));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49138)) {
          // Label 49385 appears only in this mode's loop, between 49138 and 49151, with value
          // 18430. In modes 44223, 38024 and 38069, 49138 goes directly to 49151.
          attenuatorButton.Text =
            StringTable.Get(49385);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(18430));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49398));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49385)) {
          attenuatorButton.Text =
            StringTable.Get(49151);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(49164));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49449));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49151)) {
          attenuatorButton.Text =
            StringTable.Get(49169);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(49182));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49500));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49169)) {
          // From 49169 this mode goes on to 49551 with 49564, while mode 38069 returns to 48658 at
          // this point.
          attenuatorButton.Text =
            StringTable.Get(49551);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(49564));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49569));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49551)) {
          attenuatorButton.Text =
            StringTable.Get(49620);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(49633));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49638));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49620)) {
          attenuatorButton.Text =
            StringTable.Get(49689);
          var reply = DeviceCommands.WriteAttenuator(
          StringTable.Get(18415));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49702));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49689)) {
          attenuatorButton.Text =
            StringTable.Get(49753);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(49766));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49771));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49753)) {
          attenuatorButton.Text =
            StringTable.Get(49822);
          var reply = DeviceCommands.WriteAttenuator(
          StringTable.Get(44208));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49835));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49822)) {
          attenuatorButton.Text =
            StringTable.Get(49886);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(49899));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49904));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49886)) {
          attenuatorButton.Text =
            StringTable.Get(49955);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(49968));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(49973));
          }
        } else if (attenuatorButton.Text == StringTable.Get(49955)) {
          attenuatorButton.Text =
            StringTable.Get(50024);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(50037));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(50042));
          }
        } else {
          // This branch is reached from 50024 and from any text not in the loop above. It writes
          // 39394 and announces 50093 as the return to the first position.
          attenuatorButton.Text =
            StringTable.Get(48658);
          var reply = DeviceCommands.WriteAttenuator(StringTable.Get(39394));
          if (WelveTor.Properties.Settings.Default.SpeechEnable) {
            SpeechService.StopSpeaking();
            SpeechService.Speak(StringTable.Get(50093));
          }
        }
      }
    }
  }
}
