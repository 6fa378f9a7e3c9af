#pragma warning disable 1591
#pragma warning disable 1634
#pragma warning disable 1635
#pragma warning disable 1570
#pragma warning disable 1587
#pragma warning disable 1574
#pragma warning disable 0108
#pragma warning disable 0219
#pragma warning disable 0168
using System;
using System.Windows.Forms;
using System.Data;
using System.Threading;
namespace RadioControl{public partial class MainForm4:Form,IDocumentModel{public static bool IsScanning=false;public static bool IsTuning=false;public static bool IsLocked=false;public static bool IsMuted=false;private Form kx3ScopeForm=null;private Form clForm=null;private
Form icomSpectrumForm=null;private Form controlForm=null;private Form audioFftForm=null;private Form audioScopeForm=null;private const int DigitCount=10;private string currentMode;private double
lowFrequencyHz=0.0;private double highFrequencyHz=0.0;private TextBox vfoBFrequencyBox;public TextBox VfoAFrequencyBox;public ToolStripMenuItem ScopeMenuEntry;private ToolStripMenuItem
clMenuItem;private ToolStripMenuItem scopeMenuItem;private ToolStripMenuItem controlResetItem;private ToolStripMenuItem icomSpectrumMenuItem;private ToolStripMenuItem
audioFftMenuItem;private ToolStripMenuItem audioScopeMenuItem;private ToolStripMenuItem controlMenuItem;private ToolStripMenuItem auxMenuItem;private ToolStripMenuItem
channelResetItem;private Button upButton;private Button downButton;private ColorSlider.ColorSlider colorSlider;private ToolStripMenuItem
consoleMenuItem;private ToolStripMenuItem muteMenuItem;private Button acceptButton;private Button cancelButton;private int
bandIndex=0;private bool isHolding=false;private bool isDragging=false;private bool buttonsHidden=false;private double
splitOffset=0;private bool splitEnabled=false;public void UncheckDStarMenu(bool value){consoleMenuItem.Checked=false;}public void
UncheckInputOutputMenu(bool value){auxMenuItem.Checked=false;}public void UncheckKeyerMemoryMenu(bool value){controlResetItem.Checked=false;}public
void KeypadClosed(){IsScanning=false;IsLocked=false;IsTuning=false;IsMuted=false;colorSlider.Focus();}public void
UncheckMacroMenu(bool value){ScopeMenuEntry.Checked=false;}public void UncheckPageCacheMenu(bool value){channelResetItem.Checked=false;}public bool
IsOpen(){return isHolding;}public string GetMessage(){return StringTable.Get(51070);}public bool IsTransverterActive(){return
splitEnabled;}public double GetTransverterOffset(){return splitOffset;}public double GetLowerEdge(){return lowFrequencyHz;}public double
GetUpperEdge(){return highFrequencyHz;}public void UncheckScanningMenu(bool value){muteMenuItem.Checked=false;}private void
ToggleScope(object sender,EventArgs e){if(!scopeMenuItem.Checked){if(icomSpectrumMenuItem.Checked||controlMenuItem.Checked){DeviceCommands.SetEnabled(StringTable.Get(18625));System.Threading.Thread.Sleep(500);}WelveTor.Properties.Settings.Default.KX3ScopeSamplingRate=
3.072e6;kx3ScopeForm=new MainForm7(this);kx3ScopeForm.Show();scopeMenuItem.Checked=true;WelveTor.Properties.Settings.Default.KX3ScopeOpen=true;if
(icomSpectrumMenuItem.Checked||controlMenuItem.Checked){DeviceCommands.SetEnabled(StringTable.Get(18632));}}else{if(icomSpectrumMenuItem.Checked||controlMenuItem.Checked){DeviceCommands.SetEnabled(StringTable.Get(18625));System.Threading.Thread.Sleep(500);}kx3ScopeForm.Close();scopeMenuItem.Checked=false;WelveTor.Properties.Settings.Default.KX3ScopeOpen=false;if
(icomSpectrumMenuItem.Checked||controlMenuItem.Checked){DeviceCommands.SetEnabled(StringTable.Get(18632));System.Threading.Thread.Sleep(500);}}}
/// <summary>
/// The wheel handler acts only after a mouse-down in the box has set isDragging. Steps are e.Delta
/// * MouseWheelScrollLines / 360: one notch (Delta 120) with 3 scroll lines gives 360/360 = 1
/// step; with 1 scroll line three notches add up to one step.
/// </summary>
private void ToggleSpectrum(object sender,EventArgs e){if(icomSpectrumMenuItem.Checked){icomSpectrumForm.Close();icomSpectrumMenuItem.Checked=false;WelveTor.Properties.Settings.Default.IcomSpectrumOpen=false;}else{icomSpectrumForm=new
MainForm(this);icomSpectrumForm.Show();icomSpectrumMenuItem.Checked=true;WelveTor.Properties.Settings.Default.IcomSpectrumOpen=true;}}private void
ToggleControl(object sender,EventArgs e){if(controlMenuItem.Checked){controlForm.Close();controlMenuItem.Checked=false;}else{controlForm=new
MainForm3(this);controlForm.Show();controlMenuItem.Checked=true;}}private void ToggleSpotWindow(object sender,EventArgs
e){if(clMenuItem.Checked){clForm.Close();clMenuItem.Checked=false;}else{clForm=new
SpotForm(this);clForm.Show();clMenuItem.Checked=true;}}private void ToggleChannel(object sender,EventArgs
e){if(audioFftMenuItem.Checked){audioFftForm.Close();audioFftMenuItem.Checked=false;}else{audioFftForm=new
ChannelForm(this);audioFftForm.Show();audioFftMenuItem.Checked=true;}}private void ToggleLog(object sender,EventArgs
e){if(audioScopeMenuItem.Checked){audioScopeForm.Close();audioScopeMenuItem.Checked=false;}else{audioScopeForm=new
LogForm2(this);audioScopeForm.Show();audioScopeMenuItem.Checked=true;}}private void UpdateArrowButtons(object
sender,EventArgs e){if(downButton.Focused){VfoAFrequencyBox.Select();}else if(upButton.Focused){VfoAFrequencyBox.Select();}else{downButton.Visible=false;upButton.Visible=false;}}private void
UpdateSideButtons(object sender,EventArgs e){if(acceptButton.Focused){vfoBFrequencyBox.Select();}else if(cancelButton.Focused){vfoBFrequencyBox.Select();}else{acceptButton.Visible=false;cancelButton.Visible=false;}}private
void OnFrequencyMouseDown(object sender,MouseEventArgs e){isDragging=true;bandIndex=VfoAFrequencyBox.SelectionStart;VfoAFrequencyBox.SelectionLength=1;if(VfoAFrequencyBox.SelectedText==StringTable.Get(18390)){VfoAFrequencyBox.SelectionStart=bandIndex+1;bandIndex++;}if(VfoAFrequencyBox.TextLength==VfoAFrequencyBox.SelectionStart){VfoAFrequencyBox.SelectionStart=bandIndex-1;VfoAFrequencyBox.SelectionLength=1;}buttonsHidden=true;downButton.Visible=true;upButton.Visible=true;}private void
OnSpinUp(object sender,EventArgs e){if(buttonsHidden){ApplyStep(1);}else{StepFrequency(1);}}private void OnSpinDown(object sender,EventArgs
e){if(buttonsHidden){ApplyStep(-1);}else{StepFrequency(-1);}}private void OnSpinUpAlt(object
sender,EventArgs e){if(buttonsHidden){ApplyStep(1);}else{StepFrequency(1);}}private void
OnSpinDownAlt(object sender,EventArgs e){if(buttonsHidden){ApplyStep(-1);}else{StepFrequency(-1);}}private void
OnFrequencyKeyDown(object sender,KeyEventArgs e){bool handled=false;try{bandIndex=VfoAFrequencyBox.SelectionStart;if(bandIndex>
VfoAFrequencyBox.Text.Length-1){bandIndex--;}if(VfoAFrequencyBox.Text.Substring(bandIndex,1)==StringTable.Get(18390)){bandIndex++;}int digit=System.Convert.ToInt32(VfoAFrequencyBox.Text.Substring(bandIndex,1));switch(e.KeyCode){case
Keys.Down:e.Handled=true;ApplyStep(-1);handled=true;VfoAFrequencyBox.SelectionStart=bandIndex;VfoAFrequencyBox.SelectionLength=1;break;case Keys.Up:e.Handled=true;ApplyStep(1);handled=true;VfoAFrequencyBox.SelectionStart=bandIndex;VfoAFrequencyBox.SelectionLength=1;break;case
Keys.Left:e.Handled=true;if(bandIndex!=0){bandIndex--;if(VfoAFrequencyBox.Text.Substring(bandIndex,1)==StringTable.Get(18390)){bandIndex--;}VfoAFrequencyBox.SelectionStart=bandIndex;VfoAFrequencyBox.SelectionLength=1;}return;case
Keys.Right:e.Handled=true;if(bandIndex!=VfoAFrequencyBox.Text.Length-1){bandIndex++;if(VfoAFrequencyBox.Text.Substring(bandIndex,1)==StringTable.Get(18390)){bandIndex++;}VfoAFrequencyBox.SelectionStart=bandIndex;VfoAFrequencyBox.SelectionLength=1;}return;case Keys.D1:digit=1;break;case
Keys.D2:digit=2;break;case Keys.D3:digit=3;break;case Keys.D4:digit=4;break;case Keys.D5:digit=5;break;case Keys.D6:digit=6;break;case Keys.D7:digit=7;break;case Keys.D8:digit=8;break;case Keys.D9:digit=9;break;case Keys.D0:digit=0;break;case
Keys.Add:digit++;if(digit==DigitCount){digit=0;}break;case Keys.Subtract:if(digit==0){digit=9;}else{digit--;}break;case Keys.NumPad0:digit=0;break;case Keys.NumPad1:digit=1;break;case Keys.NumPad2:digit=2;break;case
Keys.NumPad3:digit=3;break;case Keys.NumPad4:digit=4;break;case Keys.NumPad5:digit=5;break;case Keys.NumPad6:digit=6;break;case Keys.NumPad7:digit=7;break;case Keys.NumPad8:digit=8;break;case Keys.NumPad9:digit=9;break;case
Keys.Select:case Keys.Print:case Keys.Execute:case Keys.Snapshot:case Keys.Insert:case Keys.Delete:case Keys.Help:case Keys.Multiply:case Keys.Separator:break;}if(!handled){string text=VfoAFrequencyBox.Text;string
newText=text.Substring(0,bandIndex)+digit.ToString()+text.Substring(bandIndex+1,text.Length-bandIndex-1);string digits=newText.Replace(StringTable.Get(18390),"");if(splitEnabled){digits=Convert.ToString(Convert.ToDouble(digits)-splitOffset);}if(currentMode!=StringTable.Get(20791)||splitEnabled){DeviceCommands.WriteCounterValue(digits);}else{DeviceCommands.WriteBasicVfoFrequency(digits);}VfoAFrequencyBox.SelectionStart=bandIndex;VfoAFrequencyBox.SelectionLength=1;}}catch(Exception){}}private void
OnFrequencyMouseWheel(object sender,MouseEventArgs e){if(!isDragging){return;}wheelRemainder+=e.Delta*SystemInformation.MouseWheelScrollLines/360.0;int steps=(int)wheelRemainder;wheelRemainder-=steps;bandIndex=VfoAFrequencyBox.SelectionStart;VfoAFrequencyBox.SelectionLength=1;if(VfoAFrequencyBox.SelectedText==StringTable.Get(18390)){VfoAFrequencyBox.SelectionStart=bandIndex+1;bandIndex++;}if(VfoAFrequencyBox.TextLength==VfoAFrequencyBox.SelectionStart){VfoAFrequencyBox.SelectionStart=bandIndex-1;VfoAFrequencyBox.SelectionLength=1;}ApplyStep(steps);VfoAFrequencyBox.SelectionStart=bandIndex;VfoAFrequencyBox.SelectionLength=1;}}}
