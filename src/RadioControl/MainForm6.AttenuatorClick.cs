/*
 * Steps the attenuator through a mode-dependent sequence each time its button is clicked. The
 * handler first matches currentMode against StringTable entries to pick a chain, then matches
 * attenuatorButton.Text against that chain's labels. The matching branch sets the next label and
 * sends the paired value with DeviceCommands.WriteAttenuator. When the SpeechEnable setting is on,
 * it then calls SpeechService.StopSpeaking and Speak with a paired announcement. Apart from
 * currentMode, the button's own Text is the only record of the current step, so anything that sets
 * that Text moves the position in the cycle. In every chain a final else sets label 48658 and
 * writes value 39394, so the last step or an unrecognised label returns to the start; a
 * currentMode matching no entry changes nothing.
 */
using System;
using System.Net.NetworkInformation;

using System.Windows.Forms;

using System.Media;
using Mitov.SignalLab;
using Mitov;

namespace RadioControl
{
    public partial class MainForm6 : System.Windows.Forms.Form, IDocumentModel
    {

		/// <summary>
		/// Comparisons use C# string ==, which compares content and does not throw on null, so a
		/// null currentMode matches no branch and a null or unexpected label falls into the chain's
		/// final else. The handler keeps no copy of the labels: StringTable.Get is called afresh
		/// for every comparison and assignment on each click.
		/// </summary>
		void OnAttenuatorClick( object sender ,System.EventArgs e )
		{
			
			// Mode 38009 chain: 48658, then 49076 writing 18474, then 49087 writing 18445, then
			// 49101 writing 49098, then back to 48658 writing 39394. For example, a click while
			// the button shows the 49076 label matches the second test, sets 49087 and writes
			// 18445.
			if( currentMode == StringTable.Get( 38009 ) )
			{
				
				// Label 48658 is the one every final else restores, so it is the entry point of
				// each mode's chain.
				if( attenuatorButton.Text == StringTable.Get( 48658 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49076 );
				
					
					// The label changes before the command is written, so the button shows the new
					// setting even if WriteAttenuator fails.
					DeviceCommands.WriteAttenuator( StringTable.Get( 18474 ) );
					// The setting is read on every click, so switching SpeechEnable takes effect
					// at the next press. StopSpeaking comes before Speak in every branch that
					// announces.
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49187 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49076 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49087 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18445 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49236 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49087 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49101 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49098 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49285 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49087 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49101 );
				
					
					DeviceCommands.WriteAttenuator( StringTable.Get( 39394 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 50093 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49101 ) )
				{
				
					// This is the last listed step for mode 38009. The label returns to 48658 and
					// writes value 39394 with announcement 50093, the same result the final else
					// gives.
					attenuatorButton.Text = StringTable.Get( 48658 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 39394 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 50093 ) );
					}
				}
				
				else
				{
				
					// Reached for labels that belong to other modes' chains, for example 49112
					// left on the button after switching from mode 38378. The chain then restarts
					// at 48658 and does not continue from that label.
					attenuatorButton.Text = StringTable.Get( 48658 );
				
					
					DeviceCommands.WriteAttenuator( StringTable.Get( 39394 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 50093 ) );
					}
				}
			} 
			else
			if( currentMode == StringTable.Get( 38378 ) ||
				( currentMode == StringTable.Get( 38393 ) ) )
			{
				
				// Modes 38378 and 38393 share a two-state toggle. Label 48658 goes to 49112 with
				// value 18420 and announcement 227508, and any other label goes back to 48658.
				if( attenuatorButton.Text == StringTable.Get( 48658 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49112 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18420 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 227508 ) );
					}
				}
				
				else
				{
				
					attenuatorButton.Text = StringTable.Get( 48658 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 39394 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 50093 ) );
					}
				}
			} 
			else
			if( currentMode == StringTable.Get( 38039 ) ||
				( currentMode == StringTable.Get( 38054 ) ) )
			{
				
				// Modes 38039 and 38054 run three states: 48658, then 49125 writing 18440, then
				// 49112 writing 18420, then back to 48658. The 49112 step uses the same label,
				// value and announcement as modes 38378 and 38393.
				if( attenuatorButton.Text == StringTable.Get( 48658 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49125 );
				
					
					DeviceCommands.WriteAttenuator( StringTable.Get( 18440 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 227559 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49125 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49112 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18420 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 227508 ) );
					}
				}
				
				else
				{
				
					// A click while the button shows 49112, or any label outside this chain, lands
					// here and resets.
					attenuatorButton.Text = StringTable.Get( 48658 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 39394 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 50093 ) );
					}
				}
			} 
			else
			if( currentMode == StringTable.Get( 44223 ) ||
				( currentMode == StringTable.Get( 38024 ) ) )
			{
				
				// Modes 44223 and 38024 skip 49076 and start at 49087. The sequence is 48658,
				// 49087 writing 18445, 49138 writing 18435, 49151 writing 49164, then 48658 again.
				if( attenuatorButton.Text == StringTable.Get( 48658 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49087 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18445 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49236 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49087 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49138 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18435 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49334 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49138 ) )
				{
				
					// 49151 is this chain's last step. The next click matches no test and takes
					// the final else.
					attenuatorButton.Text = StringTable.Get( 49151 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49164 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49449 ) );
					}
				}
				
				else
				{
				
					attenuatorButton.Text = StringTable.Get( 48658 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 39394 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 50093 ) );
					}
				}
			} 
			else
			if( currentMode == StringTable.Get( 42260 ) )
			{
				
				// Mode 42260 toggles between 48658 and 49138. It writes 18435 on the way in and
				// 39394 on the way out.
				if( attenuatorButton.Text == StringTable.Get( 48658 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49138 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18435 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49334 ) );
					}
				}
				
				else
				{
				
					attenuatorButton.Text = StringTable.Get( 48658 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 39394 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 50093 ) );
					}
				}
			} 
			else
			if( currentMode == StringTable.Get( 38262 ) )
			{
				
				// Mode 38262 repeats the 38378 toggle exactly: label 49112, value 18420,
				// announcement 227508.
				if( attenuatorButton.Text == StringTable.Get( 48658 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49112 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18420 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 227508 ) );
					}
				}
				
				else
				{
				
					attenuatorButton.Text = StringTable.Get( 48658 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 39394 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 50093 ) );
					}
				}
			} 
			else
			if( currentMode == StringTable.Get( 20791 ) )
			{
				
				// Mode 20791 uses only the first step of the 38039 chain. From 49125 the next
				// click returns to 48658 instead of moving on to 49112.
				if( attenuatorButton.Text == StringTable.Get( 48658 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49125 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18440 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 227559 ) );
					}
				}
				
				else
				{
				
					attenuatorButton.Text = StringTable.Get( 48658 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 39394 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 50093 ) );
					}
				}
			} 
			else
			if( currentMode == StringTable.Get( 38069 ) )
			{
				
				// Mode 38069 extends the 38009 chain: 48658, 49076 writing 18474, 49087 writing
				// 18445, 49101 writing 49098, 49138 writing 18435, 49151 writing 49164, 49169
				// writing 49182, then 48658. Unlike mode 38009, the 49101 label advances here
				// rather than wrapping.
				if( attenuatorButton.Text == StringTable.Get( 48658 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49076 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18474 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49187 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49076 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49087 );
				
					
					DeviceCommands.WriteAttenuator( StringTable.Get( 18445 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49236 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49087 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49101 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49098 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49285 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49087 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49101 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49098 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49285 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49101 ) )
				{
				
					// This step is where mode 38069 continues past the point at which mode 38009
					// returns to 48658.
					attenuatorButton.Text = StringTable.Get( 49138 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18435 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49334 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49138 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49151 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49164 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49449 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49151 ) )
				{
				
					// 49169 ends this mode's chain. The following click resets through the final
					// else.
					attenuatorButton.Text = StringTable.Get( 49169 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49182 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49500 ) );
					}
				}
				
				else
				{
				
					attenuatorButton.Text = StringTable.Get( 48658 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 39394 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 50093 ) );
					}
				}
			} 
			else
			if( currentMode == StringTable.Get( 44164 ) )
			{
				
				// Mode 44164 has the longest cycle, with sixteen labels: 48658, 49076, 49087,
				// 49101, 49138, 49385, 49151, 49169, 49551, 49620, 49689, 49753, 49822, 49886,
				// 49955, 50024, then 48658 again. Going from 48658 to 50024 takes fifteen clicks.
				if( attenuatorButton.Text == StringTable.Get( 48658 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49076 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18474 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49187 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49076 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49087 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18445 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49236 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49087 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49101 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49098 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49285 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49101 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49138 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18435 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49334 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49138 ) )
				{
				
					// Step 49385 (value 18430, announcement 49398) is tested only in this mode,
					// where it sits between 49138 and 49151. In the other modes that use 49138,
					// the next click goes straight to 49151 or back to 48658.
					attenuatorButton.Text = StringTable.Get( 49385 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18430 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49398 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49385 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49151 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49164 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49449 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49151 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49169 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49182 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49500 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49169 ) )
				{
				
					// From here to 50024, the labels, values and announcements appear only in this
					// mode. If one of them, such as 49551, is left on the button after switching
					// to another mode, that mode takes its final else and resets.
					attenuatorButton.Text = StringTable.Get( 49551 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49564 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49569 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49551 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49620 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49633 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49638 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49620 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49689 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 18415 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49702 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49689 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49753 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49766 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49771 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49753 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49822 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 44208 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49835 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49822 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49886 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49899 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49904 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49886 ) )
				{
				
					attenuatorButton.Text = StringTable.Get( 49955 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 49968 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 49973 ) );
					}
				}
				
				else
				if( attenuatorButton.Text == StringTable.Get( 49955 ) )
				{
				
					// This is the last listed step. From 50024 the next click finds no matching
					// test and falls through to the reset.
					attenuatorButton.Text = StringTable.Get( 50024 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 50037 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 50042 ) );
					}
				}
				
				else
				{
				
					// Resets the 44164 cycle after 50024 and also catches labels from other modes'
					// chains. Like every chain's reset, it writes 39394 with announcement 50093.
					attenuatorButton.Text = StringTable.Get( 48658 );
				
					
					string reply= DeviceCommands.WriteAttenuator( StringTable.Get( 39394 ) );
					if( WelveTor.Properties.Settings.Default.SpeechEnable ) {
						SpeechService.StopSpeaking();
						SpeechService.Speak( StringTable.Get( 50093 ) );
					}
				}
			}
		}
    }
}
