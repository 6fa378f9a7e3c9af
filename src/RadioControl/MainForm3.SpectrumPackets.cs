/*
 * Moves spectrum data from device packets and sweep frames into the band scope chart and its
 * waterfall, and handles two buttons that hide or restore scope cursors. ProcessPackets takes
 * queued packets and hands each copy to DecodePacket. DecodePacket fills powerLine, either whole
 * or in numbered chunks, and calls UpdateChartData once a line is complete. OnTimerTick separately
 * takes SweepFrame objects, updates frequency, mode and axis state, and passes each frame to
 * ApplySweepResult, which smooths its points into the same powerLine. With AutoScale set, both
 * plotting paths finish in RecordSweep, which sends a scaled copy of powerLine through
 * dataProcessor.
 */
using System;
namespace RadioControl{
public partial class MainForm3:System.Windows.Forms.Form{
/// <summary>
/// Button colours change on every call, but cursors 3 to 5 and the selection of cursor link 1 are
/// hidden only when ShowCursors is set and DefaultLabel matches the table string.
/// </summary>
private void HideCursorsForView(System.Object sender,System.EventArgs e){
HideCursorsButton.ForeColor=ActiveColor;
NextButton.ForeColor=InactiveColor;
if(ShowCursors&&DefaultLabel==StringTable.Get(126513))
{
((Mitov.PlotLab.OptionalDisplayCollectionItem)(((Mitov.PlotLab.Scope)(BandScope)).Cursors[3])).Visible=false;
((Mitov.PlotLab.OptionalDisplayCollectionItem)(((Mitov.PlotLab.Scope)(BandScope)).Cursors[4])).Visible=false;
((Mitov.PlotLab.OptionalDisplayCollectionItem)(((Mitov.PlotLab.Scope)(BandScope)).Cursors[5])).Visible=false;
((Mitov.PlotLab.Scope)(BandScope)).CursorLinks[1].Selection.Visible=false;
}
}
/// <summary>
/// Shows the same cursors and link selection without checking ShowCursors.
/// </summary>
private void RestoreCursors(System.Object sender,System.EventArgs e){
NextButton.ForeColor=ActiveColor;
HideCursorsButton.ForeColor=InactiveColor;
((Mitov.PlotLab.OptionalDisplayCollectionItem)(((Mitov.PlotLab.Scope)(BandScope)).Cursors[3])).Visible=true;
((Mitov.PlotLab.OptionalDisplayCollectionItem)(((Mitov.PlotLab.Scope)(BandScope)).Cursors[4])).Visible=true;
((Mitov.PlotLab.OptionalDisplayCollectionItem)(((Mitov.PlotLab.Scope)(BandScope)).Cursors[5])).Visible=true;
((Mitov.PlotLab.Scope)(BandScope)).CursorLinks[1].Selection.Visible=true;
}
private void ProcessPackets(){
while(holdUpdates)
{
// Waits at most 100 ms for a packet, so a close that clears holdUpdates ends the loop within its
// join even when no packet comes.
if(!DeviceCommands.InboundQueue.TryTake(out incomingPacket,100))
continue;
// packetBuffer must be at least as long as the packet or Array.Copy throws; bytes past the
// packet's length keep values from earlier packets.
System.Array.Copy(incomingPacket,packetBuffer,incomingPacket.Length);
DecodePacket(packetBuffer);
}
}
private void DecodePacket(byte[]packet){
// Packets with a zero in byte 6 are dropped.
if(packet[6]==0)return;
// On this path each packet carries a whole line starting at byte 21, and the chart is redrawn for
// every packet.
if(fastPolling&&deviceType!=StringTable.Get(38378))
{
if(packet[7]==1)
{
ParseScopeFrame(packet);
}
if(deviceType==StringTable.Get(38009)||deviceType==StringTable.Get(38039)||deviceType==StringTable.Get(38054)||deviceType==StringTable.Get(44164))
{
// Byte values are widened to doubles in the range 0 to 255; the packet must hold at least 710
// bytes.
System.Array.Copy(packet,21,powerLine,0,689);
}
else if(deviceType==StringTable.Get(38378)||deviceType==StringTable.Get(20791)||deviceType==StringTable.Get(38262))
{
System.Array.Copy(packet,21,powerLine,0,475);
}
UpdateChartData();
}
else
{
// Here a line comes in chunks: byte 7 picks the target offset and the data starts at byte 9. For
// example, chunk 16 lands at offset 400. Chunk 5 copies 55 values, so chunk 6 overwrites indexes
// 200 to 204.
if(deviceType==StringTable.Get(38009)||deviceType==StringTable.Get(38039)||deviceType==StringTable.Get(38054)||deviceType==StringTable.Get(44164))
{
if(packet[7]==1)
{
ParseScopeFrame(packet);
// Only a header frame for this device group clears autoRefresh and sets headerStage.
autoRefresh=false;
headerStage=2;
}
else if(packet[7]==2)
{
System.Array.Copy(packet,9,powerLine,0,50);
}
else if(packet[7]==3)
{
System.Array.Copy(packet,9,powerLine,50,50);
}
else if(packet[7]==4)
{
System.Array.Copy(packet,9,powerLine,100,50);
}
else if(packet[7]==5)
{
System.Array.Copy(packet,9,powerLine,150,55);
}
else if(packet[7]==6)
{
System.Array.Copy(packet,9,powerLine,200,50);
}
else if(packet[7]==7)
{
System.Array.Copy(packet,9,powerLine,250,50);
}
else if(packet[7]==8)
{
System.Array.Copy(packet,9,powerLine,300,50);
}
else if(packet[7]==9)
{
System.Array.Copy(packet,9,powerLine,350,50);
}
else if(packet[7]==16)
{
System.Array.Copy(packet,9,powerLine,400,50);
}
else if(packet[7]==17)
{
System.Array.Copy(packet,9,powerLine,450,50);
}
else if(packet[7]==18)
{
System.Array.Copy(packet,9,powerLine,500,50);
}
else if(packet[7]==19)
{
System.Array.Copy(packet,9,powerLine,550,50);
}
else if(packet[7]==20)
{
System.Array.Copy(packet,9,powerLine,600,50);
}
else if(packet[7]==21)
{
// Chunk 21 fills indexes 650 to 688, completing 689 points, so only this chunk triggers a redraw.
System.Array.Copy(packet,9,powerLine,650,39);
UpdateChartData();
}
}
else if(deviceType==StringTable.Get(38378)||deviceType==StringTable.Get(20791))
{
if(packet[7]==1)
{
ParseScopeFrame(packet);
}
else if(packet[7]==2)
{
System.Array.Copy(packet,9,powerLine,0,50);
}
else if(packet[7]==3)
{
System.Array.Copy(packet,9,powerLine,50,50);
}
else if(packet[7]==4)
{
System.Array.Copy(packet,9,powerLine,100,50);
}
else if(packet[7]==5)
{
System.Array.Copy(packet,9,powerLine,150,55);
}
else if(packet[7]==6)
{
System.Array.Copy(packet,9,powerLine,200,50);
}
else if(packet[7]==7)
{
System.Array.Copy(packet,9,powerLine,250,50);
}
else if(packet[7]==8)
{
System.Array.Copy(packet,9,powerLine,300,50);
}
else if(packet[7]==9)
{
System.Array.Copy(packet,9,powerLine,350,50);
}
else if(packet[7]==16)
{
System.Array.Copy(packet,9,powerLine,400,50);
}
else if(packet[7]==17)
{
// Chunk 17 fills indexes 450 to 474, completing the 475-point line.
System.Array.Copy(packet,9,powerLine,450,25);
UpdateChartData();
}
}
}
}
private void UpdateChartData(){
// While paused, the decoder still overwrites powerLine but nothing is plotted.
if(displayPaused)
return;
// Exceptions from the chart or from RecordSweep are swallowed so that the packet loop keeps
// running.
try
{
if(deviceType==StringTable.Get(38009)||deviceType==StringTable.Get(38039)||deviceType==StringTable.Get(38054)||deviceType==StringTable.Get(44164))
{
BandScope.Channels[0].Data.SetYData(powerLine,0,689);
// baselineData must hold at least as many entries as are plotted.
BandScope.Channels[1].Data.SetYData(baselineData,0,689);
((Mitov.PlotLab.BasicWaterfallData)(waterfall.Data)).AddData(powerLine,0,689);
if(AutoScale)
{
RecordSweep(689);
}
}
else if(deviceType==StringTable.Get(38378)||deviceType==StringTable.Get(20791)||deviceType==StringTable.Get(38262))
{
BandScope.Channels[0].Data.SetYData(powerLine,0,475);
BandScope.Channels[1].Data.SetYData(baselineData,0,475);
((Mitov.PlotLab.BasicWaterfallData)(waterfall.Data)).AddData(powerLine,0,475);
if(AutoScale)
{
RecordSweep(475);
}
}
}
catch{}
}
private void ApplySweepResult(SweepFrame frame){
if(frame==null||frame.Points==null)
return;
if(frame.OutOfRange)
return;
try
{
byte[]points=frame.Points;
int count=points.Length;
// Frames with fewer than two points leave the display unchanged.
if(count<2)
return;
// Both arrays only grow. A shorter frame plots just its first count entries, and a reallocated
// baselineData starts as zeros.
if(powerLine==null||powerLine.Length<count)
{
powerLine=new double[count];
baselineData=new double[count];
}
// A change in point count restarts smoothing from the raw values.
if(smoothedPower==null||smoothedPower.Length!=count)
{
smoothedPower=new double[count];
for(int i=0;i<count;i++)
smoothedPower[i]=points[i];
}
else if(averaging<=1)
{
for(int i=0;i<count;i++)
smoothedPower[i]=points[i];
}
else
{
// Exponential average: with averaging 4 the weight is 0.25, so a previous 100 and a new 120 give
// 105.
double weight=1.0/averaging;
for(int i=0;i<count;i++)
smoothedPower[i]+=weight*(points[i]-smoothedPower[i]);
}
for(int i=0;i<count;i++)
powerLine[i]=smoothedPower[i];
BandScope.Channels[0].Data.SetYData(powerLine,0,(uint)count);
BandScope.Channels[1].Data.SetYData(baselineData,0,(uint)count);
((Mitov.PlotLab.BasicWaterfallData)(waterfall.Data)).AddData(powerLine,0,(uint)count);
if(AutoScale)
RecordSweep((uint)count);
}
catch{}
}
/// <summary>
/// Tracks the longest gap between ticks in maxIntervalMs and counts ticks, taken frames and missed
/// frames.
/// </summary>
private void OnTimerTick(System.Object sender,System.EventArgs e){
System.DateTime now=System.DateTime.UtcNow;
if(lastRefresh!=System.DateTime.MinValue)
{
double intervalMs=(now-lastRefresh).TotalMilliseconds;
if(intervalMs>maxIntervalMs)
maxIntervalMs=intervalMs;
}
lastRefresh=now;
frameCount++;
SweepFrame frame;
if(displayOptions.TryTakeFrame(out frame))
{
frameCount2++;
// Converts Hz to kHz, so a centre of 7,100,000 Hz gives 7100.
centerFrequency=frame.CenterHz/1000.0;
Bandwidth=(frame.UpperEdgeHz-frame.LowerEdgeHz)/1000.0;
// isBusy holds for the default Level or High, zooming is allowed only at High, and panning only at
// Highest.
isBusy=frame.Mode==default(Level)||frame.Mode==Level.High;
allowZoom=frame.Mode==Level.High;
allowPan=frame.Mode==Level.Highest;
if(frame.OutOfRange)
{
SetStatusVisibility(StringTable.Get(18632));
// Returning here also skips the rate update for this tick.
return;
}
SetStatusVisibility(StringTable.Get(18625));
if(frame.HasValidRange)
{
double lowKhz=frame.LowerEdgeHz/1000.0;
double highKhz=frame.UpperEdgeHz/1000.0;
((Mitov.PlotLab.DisplayAxis)(((Mitov.PlotLab.DataChart)(BandScope)).XAxis)).Min.Tick.Value=lowKhz;
((Mitov.PlotLab.AxisValue)(((Mitov.PlotLab.DisplayAxis)(((Mitov.PlotLab.DataChart)(BandScope)).XAxis)).Max)).Tick.Value=highKhz;
((Mitov.PlotLab.DataDisplay)(BandScope)).ZoomTo(lowKhz,highKhz,sampleRate,savedYMax);
}
ApplySweepResult(frame);
}
else
{
// The rate below is still updated on a tick without a frame.
missedFrameCount++;
}
if(lastRateUtc==System.DateTime.MinValue)
lastRateUtc=now;
double elapsedSeconds=(now-lastRateUtc).TotalSeconds;
// Sweeps per second: a SweepCount rising from 200 to 230 over 1.5 seconds stores 20 in
// scrollPosition.
if(elapsedSeconds>=1.0)
{
scrollPosition=(displayOptions.SweepCount-averageCount)/elapsedSeconds;
averageCount=displayOptions.SweepCount;
lastRateUtc=now;
}
}
private void RecordSweep(uint pointCount){
// Axis limits are narrowed to float before being formatted as text in the current culture.
string minText=System.Convert.ToString((float)((Mitov.PlotLab.DisplayAxis)(((Mitov.PlotLab.DataChart)(BandScope)).XAxis)).Min.Tick.Value);
string maxText=System.Convert.ToString((float)((Mitov.PlotLab.AxisValue)(((Mitov.PlotLab.DisplayAxis)(((Mitov.PlotLab.DataChart)(BandScope)).XAxis)).Max)).Tick.Value);
if(averagedSpectrum==null||averagedSpectrum.Length<pointCount)
averagedSpectrum=new double[pointCount];
// Clears entries past pointCount, so the report carries zeros after the data. For example, with
// length 689 and pointCount 475, 214 entries from index 475 are cleared.
System.Array.Clear(averagedSpectrum,(int)pointCount,averagedSpectrum.Length-(int)pointCount);
if(deviceType==StringTable.Get(38009)||deviceType==StringTable.Get(38039)||deviceType==StringTable.Get(38054)||deviceType==StringTable.Get(44164))
{
for(int i=0;i<pointCount;i++)
{
// Dividing by 4 scales the sent spectrum. averagedSpectrum must hold at least pointCount entries.
averagedSpectrum[i]=powerLine[i]/4.0;
}
// The whole averagedSpectrum array is sent, including any cleared tail.
dataProcessor.SendReport(minText,maxText,StringTable.Get(76745),0,averagedSpectrum);
}
else if(deviceType==StringTable.Get(38378)||deviceType==StringTable.Get(20791)||deviceType==StringTable.Get(38262))
{
for(int i=0;i<pointCount;i++)
{
averagedSpectrum[i]=powerLine[i]/4.0;
}
dataProcessor.SendReport(minText,maxText,StringTable.Get(76752),0,averagedSpectrum);
}
}
}
}
