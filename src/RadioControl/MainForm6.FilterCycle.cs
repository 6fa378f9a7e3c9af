/*
 * Handles two click handlers on the radio control form that push mode and filter settings to the
 * radio through DeviceCommands. DigitalButtonClick highlights buttonAux and then uses currentMode
 * and activeVFO to pick which per-VFO filter field to send. If that field is null, it fills in a
 * default first. CycleDataMode moves the dataModeButton label one step through a cycle whose
 * length depends on currentMode, and each step writes the matching setting. Both handlers stop any
 * speech in progress before announcing, when the speech setting is on.
 */
using System;
using System.Media;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using WelveTor;
using System.Speech.Synthesis;
using AudioSwitcher.AudioApi.CoreAudio;
namespace RadioControl {
public partial class MainForm6:Form
,IDocumentModel{
/// <summary>
/// The announcement is made before any mode check, so it plays even in modes where nothing is sent
/// to the radio.
/// </summary>
private void DigitalButtonClick(object sender,System.EventArgs e){if(WelveTor.Properties.Settings.Default.SpeechEnable){SpeechService.StopSpeaking();SpeechService.Speak(StringTable.Get(228279));
}
ResetButtonStyles();
buttonAux.ForeColor=
activeColor;
buttonAux.FlatStyle=FlatStyle.Standard;
string mode;
// Only the mode compared here goes to the radio through WriteBasicModeFilter. Every other mode uses
// WriteModeFilter, which takes a VFO selector.
if((mode=currentMode)!=StringTable.Get(20791)){
// This branch and the next one return early, so buttonSideA and buttonLock keep their current
// styles. Every other path reaches the restyling at the end of the method.
if(mode==StringTable.Get(42260)){
// Any activeVFO other than the value compared here, null included, selects the second VFO
// selector.
if(activeVFO==StringTable.Get(21223)){
// The default is written back into the field, so it stays stored and is reused on later clicks.
if(vfoA_PSKR_Filter==null){vfoA_PSKR_Filter=StringTable.Get(21367);}
string response=DeviceCommands.WriteModeFilter(StringTable.Get(21223),StringTable.Get(21357),
StringTable.Get(21362),vfoA_PSKR_Filter);
}else{
if(vfoB_PSKR_Filter==null){vfoB_PSKR_Filter=StringTable.Get(21367);}
string response=DeviceCommands.WriteModeFilter(StringTable.Get(21226),StringTable.Get(21357),
StringTable.Get(21362),vfoB_PSKR_Filter);
}
return;
}else if(mode==StringTable.Get(38262)){
if(activeVFO==StringTable.Get(21223)){
// This mode keeps its own PSK filter fields, separate from the PSKR fields that the other branches
// share.
if(vfoA_PSK_Filter==null){vfoA_PSK_Filter=StringTable.Get(21367);}
string response=DeviceCommands.WriteModeFilter(StringTable.Get(21223),StringTable.Get(21357),
StringTable.Get(21362),vfoA_PSK_Filter);
return;
}else{if(vfoB_PSK_Filter==null){vfoB_PSK_Filter=
StringTable.Get(21367);
}
string response=DeviceCommands.WriteModeFilter(StringTable.Get(21226),StringTable.Get(21357),
StringTable.Get(21362),vfoB_PSK_Filter);
return;
}}else if(mode!=StringTable.Get(38378)&&
mode!=StringTable.Get(38393)){
// The remaining modes share the PSKR fields but use a different default and mode argument from the
// first branch. The two modes excluded above send nothing and only get restyled.
if(activeVFO==StringTable.Get(21223)){
if(vfoA_PSKR_Filter==null){vfoA_PSKR_Filter=StringTable.Get(37679);}
string response=DeviceCommands.WriteModeFilter(StringTable.Get(21223),StringTable.Get(11257),
StringTable.Get(21362),vfoA_PSKR_Filter);
}else{
if(vfoB_PSKR_Filter==null){vfoB_PSKR_Filter=
StringTable.Get(37679);
}
string response=DeviceCommands.WriteModeFilter(StringTable.Get(21226),StringTable.Get(11257),
StringTable.Get(21362),vfoB_PSKR_Filter);
}}
}else{
if(activeVFO==StringTable.Get(21223)){
if(vfoA_PSKR_Filter==null){vfoA_PSKR_Filter=StringTable.Get(21367);}
// No VFO selector is passed here, but activeVFO still decides which stored filter field is sent.
string response=DeviceCommands.WriteBasicModeFilter(StringTable.Get(21357),
vfoA_PSKR_Filter);
}else{if(vfoB_PSKR_Filter==null){vfoB_PSKR_Filter=
StringTable.Get(21367);
}
string response=DeviceCommands.WriteBasicModeFilter(StringTable.Get(21357),
vfoB_PSKR_Filter);
}
}
buttonSideA.ForeColor=inactiveColor;
buttonSideA.FlatStyle=FlatStyle.Popup;
buttonLock.ForeColor=
inactiveColor;
buttonLock.FlatStyle=FlatStyle.Popup;}
/// <summary>
/// dataModeButton.Text is the only record of the data-mode state. Each branch checks the current label, sets
/// the next one and sends the matching setting to the active VFO. Any label change must keep these
/// comparisons in step.
/// </summary>
private void CycleDataMode(object sender,System.EventArgs e){
if(
currentMode!=StringTable.Get(20791)){
string mode=currentMode;if((mode==StringTable.Get(38009))||(mode==StringTable.Get(38039))||(mode==StringTable.Get(38054))||(mode==StringTable.Get(44164))||(mode==StringTable.Get(44223))||(mode==
StringTable.Get(42260))||(mode==StringTable.Get(38024))||(mode==StringTable.Get(38069))||(mode==StringTable.Get(38262))){
// The label sequence is base, then three further labels, then back to base. Only the third
// WriteModeFilter argument changes between steps, while the stored mode and filter for the VFO are
// reused. A label outside these four matches no branch and the click does nothing.
if(dataModeButton.Text==StringTable.Get(8375))
{
dataModeButton.Text=StringTable.Get(48479);
dataModeButton.ForeColor=
activeColor;
if(activeVFO==StringTable.Get(21223)){
string response=DeviceCommands.WriteModeFilter(StringTable.Get(21223),modeVFO_A,
StringTable.Get(21367),filter);}else{string response=DeviceCommands.WriteModeFilter(
StringTable.Get(21226),modeVFO_B,
StringTable.Get(21367),filter);}
if(WelveTor.Properties.Settings.Default.SpeechEnable){SpeechService.StopSpeaking();
SpeechService.Speak(StringTable.Get(228320));}
}else if(dataModeButton.Text==
StringTable.Get(48479))
{
dataModeButton.Text=StringTable.Get(48492);
dataModeButton.ForeColor=
activeColor;
if(activeVFO==StringTable.Get(21223)){
string response=DeviceCommands.WriteModeFilter(StringTable.Get(21223),modeVFO_A,
StringTable.Get(37679),filter);}else{string response=DeviceCommands.WriteModeFilter(
StringTable.Get(21226),modeVFO_B,
StringTable.Get(37679),filter);}
if(WelveTor.Properties.Settings.Default.SpeechEnable){SpeechService.StopSpeaking();
SpeechService.Speak(StringTable.Get(228361));}
}else if(dataModeButton.Text==
StringTable.Get(48492))
{
dataModeButton.Text=StringTable.Get(48505);
dataModeButton.ForeColor=
activeColor;
if(activeVFO==StringTable.Get(21223)){
string response=DeviceCommands.WriteModeFilter(StringTable.Get(21223),modeVFO_A,
StringTable.Get(39598),filter);}else{DeviceCommands.WriteModeFilter(
StringTable.Get(21226),modeVFO_B,
StringTable.Get(39598),filter);}
if(WelveTor.Properties.Settings.Default.SpeechEnable){SpeechService.StopSpeaking();
SpeechService.Speak(StringTable.Get(228402));}
}else if(
dataModeButton.Text==
StringTable.Get(48505))
{
// Returning to the base label sends the same third argument that DigitalButtonClick uses and sets
// inactiveColor again.
dataModeButton.Text=StringTable.Get(8375);
dataModeButton.ForeColor=
inactiveColor;
if(activeVFO==StringTable.Get(21223)){
string response=DeviceCommands.WriteModeFilter(StringTable.Get(21223),modeVFO_A,
StringTable.Get(21362),filter);
}else{DeviceCommands.WriteModeFilter(
StringTable.Get(21226),modeVFO_B,
StringTable.Get(21362),filter);}
if(WelveTor.Properties.Settings.Default.SpeechEnable){SpeechService.StopSpeaking();
SpeechService.Speak(StringTable.Get(228443));}
}
}else if(
currentMode==
StringTable.Get(38378)||
currentMode==
StringTable.Get(38393))
{
// For these two modes the cycle is just a toggle between the base label and the first step. Any
// other label, such as one left over from the four-step cycle, matches neither branch and the
// click changes nothing.
if(
dataModeButton.Text==
StringTable.Get(8375))
{
dataModeButton.Text=StringTable.Get(48479);
dataModeButton.ForeColor=
activeColor;
if(activeVFO==
StringTable.Get(21223)){
string response=DeviceCommands.WriteModeFilter(StringTable.Get(21223),
modeVFO_A,
StringTable.Get(21367),filter);
}else{DeviceCommands.WriteModeFilter(
StringTable.Get(21226),
modeVFO_B,
StringTable.Get(21367),filter);
}
if(WelveTor.Properties.Settings.Default.SpeechEnable){SpeechService.StopSpeaking();
SpeechService.Speak(StringTable.Get(228320));}
}else if(dataModeButton.Text==
StringTable.Get(48479))
{
dataModeButton.Text=
StringTable.Get(8375);
dataModeButton.ForeColor=
inactiveColor;
if(activeVFO==StringTable.Get(21223)){
string response=DeviceCommands.WriteModeFilter(
StringTable.Get(21223),
modeVFO_A,
StringTable.Get(21362),filter);}else{DeviceCommands.WriteModeFilter(
StringTable.Get(21226),modeVFO_B,
StringTable.Get(21362),filter);}
if(WelveTor.Properties.Settings.Default.SpeechEnable){SpeechService.StopSpeaking();
SpeechService.Speak(StringTable.Get(228484));}
}
}
}else if(currentMode==
StringTable.Get(20791))
{
// This mode uses WriteDataModeFilter without a VFO selector. It is also the only path that changes
// the button's FlatStyle.
if(dataModeButton.Text==
StringTable.Get(8375))
{
dataModeButton.Text=
StringTable.Get(48479);
dataModeButton.ForeColor=
activeColor;
dataModeButton.FlatStyle=FlatStyle.Standard;
DeviceCommands.WriteDataModeFilter(StringTable.Get(21367),
StringTable.Get(21367));
if(WelveTor.Properties.Settings.Default.SpeechEnable){SpeechService.StopSpeaking();
SpeechService.Speak(StringTable.Get(228320));}
}
else{
// The else catches every label except base, so a label left from another mode's cycle also resets
// to base here. The two arguments sent differ from the ones used on the way in.
string response=DeviceCommands.WriteDataModeFilter(
StringTable.Get(21362),
StringTable.Get(18625));
dataModeButton.Text=
StringTable.Get(8375);
dataModeButton.ForeColor=
inactiveColor;
dataModeButton.FlatStyle=FlatStyle.Popup;
if(WelveTor.Properties.Settings.Default.SpeechEnable){SpeechService.StopSpeaking();
SpeechService.Speak(StringTable.Get(228484));}
}}
}
}
}
