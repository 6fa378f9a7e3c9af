/*
 * Loads the radio's current settings into the form's sliders and combo boxes by issuing
 * DeviceCommands reads one after another. The read sequence is chosen by comparing the icomModel
 * string against StringTable entries. Slider reads pass the reply through Convert.ToInt32, and
 * most of them first skip a sentinel reply. Combo reads map a reply to an index by exact string
 * match, and a reply that matches nothing leaves the combo as it was. Every path runs inside a try
 * with an empty catch, so the first exception ends the load and keeps whatever controls were
 * already set.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace RadioControl
{
	public partial class InputOutputForm : System.Windows.Forms.Form
	{
/// <summary>
/// Takes no arguments and returns nothing; its result is the state of the controls. The reads are
/// synchronous and run in the order written, so reordering lines changes the order of the device
/// queries.
/// </summary>
private void LoadControlValues()
{
// Two models take a fixed read sequence. A level read that fails is skipped; any other failed
// conversion or a value outside a slider's Minimum..Maximum stops that model's remaining reads
// silently, as in the branch below.
string reply;if(icomModel==StringTable.Get(38393))
{try{reply=DeviceCommands.ReadSlotValue();if(reply!=StringTable.Get(5825))gainSlider.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadChannelValue();if(reply!=StringTable.Get(5825))levelSlider6.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadDataOffModInput();if(reply==StringTable.Get(21362))
{isLoaded=true;firstVoiceCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(21367))
{isLoaded=true;firstVoiceCombo.SelectedIndex=1;}
else if(reply==StringTable.Get(37679))
{isLoaded=true;firstVoiceCombo.SelectedIndex=2;}
else if(reply==StringTable.Get(39598))
{isLoaded=true;firstVoiceCombo.SelectedIndex=3;}
else if(reply==StringTable.Get(50679))
{isLoaded=true;firstVoiceCombo.SelectedIndex=4;}
else if(reply==StringTable.Get(50684))
{isLoaded=true;firstVoiceCombo.SelectedIndex=5;}
else if(reply==StringTable.Get(50689))
{isLoaded=true;firstVoiceCombo.SelectedIndex=6;}
// The filter combo uses the same seven-entry reply table as firstVoiceCombo. A reply outside that
// table leaves both the combo index and isLoaded unchanged.
reply=DeviceCommands.ReadStatus5();if(reply==StringTable.Get(21362))
{isLoaded=true;filterCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(21367))
{isLoaded=true;filterCombo.SelectedIndex=1;}
else if(reply==StringTable.Get(37679))
{isLoaded=true;filterCombo.SelectedIndex=2;}
else if(reply==StringTable.Get(39598))
{isLoaded=true;filterCombo.SelectedIndex=3;}
else if(reply==StringTable.Get(50679))
{isLoaded=true;filterCombo.SelectedIndex=4;}
else if(reply==StringTable.Get(50684))
{isLoaded=true;filterCombo.SelectedIndex=5;}
else if(reply==StringTable.Get(50689))
{isLoaded=true;filterCombo.SelectedIndex=6;}
// The step and channel combos map two replies to indexes 0 and 1 and do not touch isLoaded.
reply=DeviceCommands.ReadUsbOutSelect();if(reply==StringTable.Get(75604))
{stepCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(58734))
{stepCombo.SelectedIndex=1;}
reply=DeviceCommands.ReadAccOutSelect();if(reply==StringTable.Get(75604))
{channelCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(58734))
{channelCombo.SelectedIndex=1;}
// On this path bassSlider is filled from ReadPairValue, while the general path below fills it from
// ReadStatus6.
reply=DeviceCommands.ReadPairValue();if(reply!=StringTable.Get(5825))bassSlider.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadVersion();if(reply!=StringTable.Get(5825))frequencySlider.Value=System.Convert.ToInt32(reply);
// These two level reads have no sentinel check, so a non-numeric reply throws here and leaves the
// dimmer and age combos unread.
reply=DeviceCommands.ReadUsbIfOutLevel();redSlider.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadAccIfOutLevel();blueSlider.Value=System.Convert.ToInt32(reply);
reply=DeviceCommands.ReadUsbAfBeepOutSelect();if(reply==StringTable.Get(18625))
{dimmerCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(18632))
{dimmerCombo.SelectedIndex=1;}
// No line on this path clears isLoaded, so once any combo match sets it, it stays true after the
// method returns.
reply=DeviceCommands.ReadKioskState();if(reply==StringTable.Get(18625))
{ageCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(18632))
{ageCombo.SelectedIndex=1;}}catch(System.Exception){}}
else if(icomModel==StringTable.Get(44164))
{try{reply=DeviceCommands.ReadSlotValue();if(reply!=StringTable.Get(5825))gainSlider.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadChannelValue();if(reply!=StringTable.Get(5825))levelSlider6.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadDataOffModInput();if(reply==StringTable.Get(21362))
{isLoaded=true;firstVoiceCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(21367))
{isLoaded=true;firstVoiceCombo.SelectedIndex=1;}
else if(reply==StringTable.Get(37679))
{isLoaded=true;firstVoiceCombo.SelectedIndex=2;}
else if(reply==StringTable.Get(39598))
{isLoaded=true;firstVoiceCombo.SelectedIndex=3;}
else if(reply==StringTable.Get(50679))
{isLoaded=true;firstVoiceCombo.SelectedIndex=4;}
else if(reply==StringTable.Get(50684))
{isLoaded=true;firstVoiceCombo.SelectedIndex=5;}
else if(reply==StringTable.Get(50689))
{isLoaded=true;firstVoiceCombo.SelectedIndex=6;}
reply=DeviceCommands.ReadStatus5();if(reply==StringTable.Get(21362))
{isLoaded=true;filterCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(21367))
{isLoaded=true;filterCombo.SelectedIndex=1;}
else if(reply==StringTable.Get(37679))
{isLoaded=true;filterCombo.SelectedIndex=2;}
else if(reply==StringTable.Get(39598))
{isLoaded=true;filterCombo.SelectedIndex=3;}
else if(reply==StringTable.Get(50679))
{isLoaded=true;filterCombo.SelectedIndex=4;}
else if(reply==StringTable.Get(50684))
{isLoaded=true;filterCombo.SelectedIndex=5;}
else if(reply==StringTable.Get(50689))
{isLoaded=true;filterCombo.SelectedIndex=6;}
reply=DeviceCommands.ReadUsbOutSelect();if(reply==StringTable.Get(75604))
{stepCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(58734))
{stepCombo.SelectedIndex=1;}
reply=DeviceCommands.ReadAccOutSelect();if(reply==StringTable.Get(75604))
{channelCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(58734))
{channelCombo.SelectedIndex=1;}
// This branch repeats the first model's sequence read for read; a change to one branch does not
// carry over to the other.
reply=DeviceCommands.ReadPairValue();if(reply!=StringTable.Get(5825))bassSlider.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadVersion();if(reply!=StringTable.Get(5825))frequencySlider.Value=System.Convert.ToInt32(reply);
reply=DeviceCommands.ReadUsbIfOutLevel();redSlider.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadAccIfOutLevel();blueSlider.Value=System.Convert.ToInt32(reply);
reply=DeviceCommands.ReadUsbAfBeepOutSelect();if(reply==StringTable.Get(18625))
{dimmerCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(18632))
{dimmerCombo.SelectedIndex=1;}
reply=DeviceCommands.ReadKioskState();if(reply==StringTable.Get(18625))
{ageCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(18632))
{ageCombo.SelectedIndex=1;}}catch(System.Exception){}}
else
{try
{
// Model 38069 takes six reads with no sentinel checks, so any non-numeric reply ends the load.
// ReadDetailCode runs twice, and levelSlider7 keeps the second reply. The return skips every combo
// read below and leaves isLoaded untouched.
if(icomModel==StringTable.Get(38069))
{reply=DeviceCommands.ReadVersion();frequencySlider.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadSlotValue();gainSlider.Value=System.Convert.ToInt32(reply);
reply=DeviceCommands.ReadSummaryCode();levelSlider3.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadDetailCode();levelSlider7.Value=System.Convert.ToInt32(reply);
reply=DeviceCommands.ReadQuaternaryCode();levelSlider4.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadDetailCode();levelSlider7.Value=System.Convert.ToInt32(reply);
return;}
// This branch and the ones beside it run inside the try; any failed conversion or
// out-of-range slider value stops the remaining reads silently and keeps the controls set so far.
if(icomModel!=StringTable.Get(42260)&&icomModel!=StringTable.Get(38262))
{if(icomModel!=StringTable.Get(44223))
{reply=DeviceCommands.ReadVersion();if(reply!=StringTable.Get(5825))
{frequencySlider.Value=System.Convert.ToInt32(reply);}
// The two nested tests mean ReadStatus6 runs for every model in this block except 38378 and 38024,
// and those two keep their current bassSlider value.
if(icomModel!=StringTable.Get(38378))
if(icomModel!=StringTable.Get(38024))
{reply=DeviceCommands.ReadStatus6();if(reply!=StringTable.Get(5825))
{bassSlider.Value=System.Convert.ToInt32(reply);}}
reply=DeviceCommands.ReadSlotValue();if(reply!=StringTable.Get(5825))
{gainSlider.Value=System.Convert.ToInt32(reply);}
// Models 38039 and 38054 read these four values without the sentinel check, so a sentinel reply
// throws before any combo is loaded.
if(icomModel==StringTable.Get(38039)||icomModel==StringTable.Get(38054))
{reply=DeviceCommands.ReadSummaryCode();levelSlider3.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadDetailCode();levelSlider7.Value=System.Convert.ToInt32(reply);
reply=DeviceCommands.ReadQuaternaryCode();levelSlider4.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadDetailCode();levelSlider7.Value=System.Convert.ToInt32(reply);}
// Model 38024 reads the detail code twice and skips the sentinel each time. levelSlider7 ends with
// the last non-sentinel reply, or keeps its old value if both replies were the sentinel.
if(icomModel==StringTable.Get(38024))
{reply=DeviceCommands.ReadDetailCode();if(reply!=StringTable.Get(5825))levelSlider7.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadDetailCode();if(reply!=StringTable.Get(5825))levelSlider7.Value=System.Convert.ToInt32(reply);}
// Model 44223 skips this whole block, including this read, so it reaches the combo reads with no
// slider values loaded.
if(icomModel!=StringTable.Get(38024))
{reply=DeviceCommands.ReadChannelValue();if(reply!=StringTable.Get(5825))
{levelSlider6.Value=System.Convert.ToInt32(reply);}}}}
else if(icomModel==StringTable.Get(38262))
{reply=DeviceCommands.ReadChannelValue();if(reply!=StringTable.Get(5825))
{levelSlider6.Value=System.Convert.ToInt32(reply);}
reply=DeviceCommands.ReadStatus6();if(reply!=StringTable.Get(5825))
{bassSlider.Value=System.Convert.ToInt32(reply);}
reply=DeviceCommands.ReadChannelValue();if(reply!=StringTable.Get(5825))
{levelSlider6.Value=System.Convert.ToInt32(reply);}
reply=DeviceCommands.ReadUsbIfOutLevel();if(reply!=StringTable.Get(5825))
{redSlider.Value=System.Convert.ToInt32(reply);}}
else
{reply=DeviceCommands.ReadSlotValue();if(reply!=StringTable.Get(5825))
{gainSlider.Value=System.Convert.ToInt32(reply);}
// Only model 42260 reaches this else, because the outer test sent 38262 to the branch above and
// every other model into the first block.
reply=DeviceCommands.ReadVersion();if(reply!=StringTable.Get(5825))
{frequencySlider.Value=System.Convert.ToInt32(reply);}
reply=DeviceCommands.ReadChannelValue();if(reply!=StringTable.Get(5825))
{levelSlider6.Value=System.Convert.ToInt32(reply);}}
// Here the reply table grows to eleven entries, mapped in order to indexes 0 through 10. For
// example, a reply equal to entry 39598 selects index 3, and entry 18440 selects index 10.
// isLoaded is raised only when a reply matches.
reply=DeviceCommands.ReadDataOffModInput();if(reply==StringTable.Get(21362))
{isLoaded=true;firstVoiceCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(21367))
{isLoaded=true;firstVoiceCombo.SelectedIndex=1;}
else if(reply==StringTable.Get(37679))
{isLoaded=true;firstVoiceCombo.SelectedIndex=2;}
else if(reply==StringTable.Get(39598))
{isLoaded=true;firstVoiceCombo.SelectedIndex=3;}
else if(reply==StringTable.Get(50679))
{isLoaded=true;firstVoiceCombo.SelectedIndex=4;}
else if(reply==StringTable.Get(50684))
{isLoaded=true;firstVoiceCombo.SelectedIndex=5;}
else if(reply==StringTable.Get(50689))
{isLoaded=true;firstVoiceCombo.SelectedIndex=6;}
else if(reply==StringTable.Get(50694))
{isLoaded=true;firstVoiceCombo.SelectedIndex=7;}
else if(reply==StringTable.Get(50699))
{isLoaded=true;firstVoiceCombo.SelectedIndex=8;}
else if(reply==StringTable.Get(75658))
{isLoaded=true;firstVoiceCombo.SelectedIndex=9;}
else if(reply==StringTable.Get(18440))
{isLoaded=true;firstVoiceCombo.SelectedIndex=10;}
// The filter combo shares the eleven-entry table and index order with firstVoiceCombo.
reply=DeviceCommands.ReadStatus5();if(reply==StringTable.Get(21362))
{isLoaded=true;filterCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(21367))
{isLoaded=true;filterCombo.SelectedIndex=1;}
else if(reply==StringTable.Get(37679))
{isLoaded=true;filterCombo.SelectedIndex=2;}
else if(reply==StringTable.Get(39598))
{isLoaded=true;filterCombo.SelectedIndex=3;}
else if(reply==StringTable.Get(50679))
{isLoaded=true;filterCombo.SelectedIndex=4;}
else if(reply==StringTable.Get(50684))
{isLoaded=true;filterCombo.SelectedIndex=5;}
else if(reply==StringTable.Get(50689))
{isLoaded=true;filterCombo.SelectedIndex=6;}
else if(reply==StringTable.Get(50694))
{isLoaded=true;filterCombo.SelectedIndex=7;}
else if(reply==StringTable.Get(50699))
{isLoaded=true;filterCombo.SelectedIndex=8;}
else if(reply==StringTable.Get(75658))
{isLoaded=true;filterCombo.SelectedIndex=9;}
else if(reply==StringTable.Get(18440))
{isLoaded=true;filterCombo.SelectedIndex=10;}
// The power and mode combos are read for every model except 38378, 20791 and 38262, and those
// three keep their current selections.
if(icomModel!=StringTable.Get(38378)&&icomModel!=StringTable.Get(20791)&&icomModel!=StringTable.Get(38262))
{reply=DeviceCommands.ReadSecondaryStatus();if(reply==StringTable.Get(21362))
{isLoaded=true;powerCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(21367))
{isLoaded=true;powerCombo.SelectedIndex=1;}
else if(reply==StringTable.Get(37679))
{isLoaded=true;powerCombo.SelectedIndex=2;}
else if(reply==StringTable.Get(39598))
{isLoaded=true;powerCombo.SelectedIndex=3;}
else if(reply==StringTable.Get(50679))
{isLoaded=true;powerCombo.SelectedIndex=4;}
else if(reply==StringTable.Get(50684))
{isLoaded=true;powerCombo.SelectedIndex=5;}
else if(reply==StringTable.Get(50689))
{isLoaded=true;powerCombo.SelectedIndex=6;}
else if(reply==StringTable.Get(50694))
{isLoaded=true;powerCombo.SelectedIndex=7;}
else if(reply==StringTable.Get(50699))
{isLoaded=true;powerCombo.SelectedIndex=8;}
else if(reply==StringTable.Get(75658))
{isLoaded=true;powerCombo.SelectedIndex=9;}
else if(reply==StringTable.Get(18440))
{isLoaded=true;powerCombo.SelectedIndex=10;}
reply=DeviceCommands.ReadTertiaryStatus();if(reply==StringTable.Get(21362))
{isLoaded=true;modeCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(21367))
{isLoaded=true;modeCombo.SelectedIndex=1;}
else if(reply==StringTable.Get(37679))
{isLoaded=true;modeCombo.SelectedIndex=2;}
else if(reply==StringTable.Get(39598))
{isLoaded=true;modeCombo.SelectedIndex=3;}
else if(reply==StringTable.Get(50679))
{isLoaded=true;modeCombo.SelectedIndex=4;}
else if(reply==StringTable.Get(50684))
{isLoaded=true;modeCombo.SelectedIndex=5;}
else if(reply==StringTable.Get(50689))
{isLoaded=true;modeCombo.SelectedIndex=6;}
else if(reply==StringTable.Get(50694))
{isLoaded=true;modeCombo.SelectedIndex=7;}
else if(reply==StringTable.Get(50699))
{isLoaded=true;modeCombo.SelectedIndex=8;}
else if(reply==StringTable.Get(75658))
{isLoaded=true;modeCombo.SelectedIndex=9;}
else if(reply==StringTable.Get(18440))
{isLoaded=true;modeCombo.SelectedIndex=10;}
// isLoaded is cleared only after all four combo groups. An exception thrown after a match goes to
// the empty catch and leaves isLoaded true.
isLoaded=false;}
// These four models also load the step and channel combos, using the same two-entry table as the
// first two model branches.
if(icomModel==StringTable.Get(38009)||icomModel==StringTable.Get(20791)||icomModel==StringTable.Get(38039)||icomModel==StringTable.Get(38054))
{isLoaded=true;reply=DeviceCommands.ReadUsbOutSelect();if(reply==StringTable.Get(75604))
{stepCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(58734))
{stepCombo.SelectedIndex=1;}
reply=DeviceCommands.ReadAccOutSelect();if(reply==StringTable.Get(75604))
{channelCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(58734))
{channelCombo.SelectedIndex=1;}
// The red and blue levels have no sentinel check here, so a non-numeric reply throws and ends the
// load before the language and dimmer steps.
isLoaded=false;reply=DeviceCommands.ReadUsbIfOutLevel();redSlider.Value=System.Convert.ToInt32(reply);reply=DeviceCommands.ReadAccIfOutLevel();blueSlider.Value=System.Convert.ToInt32(reply);}
// Models 38378 and 42260 map the ACC/USB output reply to languageCombo index 0 or 1, then read
// balanceSlider from ReadId without a sentinel check.
if(icomModel==StringTable.Get(38378)||icomModel==StringTable.Get(42260))
{isLoaded=true;reply=DeviceCommands.ReadAccUsbOutSelect();if(reply==StringTable.Get(75604))
{languageCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(58734))
{languageCombo.SelectedIndex=1;}
isLoaded=false;reply=DeviceCommands.ReadId();balanceSlider.Value=System.Convert.ToInt32(reply);}
// The dimmer combo uses its own two-entry table, separate from the step and channel combos, and is
// read for these six models.
if(icomModel==StringTable.Get(38009)||icomModel==StringTable.Get(20791)||icomModel==StringTable.Get(38039)||icomModel==StringTable.Get(38054)||icomModel==StringTable.Get(38378)||icomModel==StringTable.Get(38262))
{isLoaded=true;reply=DeviceCommands.ReadUsbAfBeepOutSelect();if(reply==StringTable.Get(18625))
{dimmerCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(18632))
{dimmerCombo.SelectedIndex=1;}
isLoaded=false;}
// Model 38262 loads the step combo here, but not channelCombo or the red and blue levels, because
// it is outside the four-model group above.
if(icomModel==StringTable.Get(38262))
{isLoaded=true;reply=DeviceCommands.ReadUsbOutSelect();if(reply==StringTable.Get(75604))
{stepCombo.SelectedIndex=0;}
else if(reply==StringTable.Get(58734))
{stepCombo.SelectedIndex=1;}
// The catch covers the whole general path, including every reply conversion and slider assignment,
// and adds nothing after the failure point.
isLoaded=false;}}
catch(System.Exception)
{
}}}
}}
