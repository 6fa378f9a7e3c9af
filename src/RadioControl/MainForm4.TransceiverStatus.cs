/*
 * Takes radio status strings, shows them in the form's controls and stores them in fields. Each
 * handler first checks InvokeRequired and, off the UI thread, calls itself again through Invoke,
 * so its body always runs on the control's own thread. Transmit/receive status sets the busy
 * indicator and lock button and picks a mode panel by activeMeterName. Antenna status sets the
 * antenna buttons and may save an option through DeviceCommands.SaveOptions. ApplyIfBandwidth
 * leaves a derived width in ifBandwidth, and ApplyPtInnerValue divides by that field, so bandwidth
 * must be applied first for the inner shift to use the current width.
 */
using System;
using System.Speech.Synthesis;
using System.Windows.Forms;
namespace RadioControl {
  using System.IO.Ports;
  using WelveTor;

  public partial class MainForm4:Form,IDocumentModel {
    /// <summary>
    /// Only "Receiving" and "Sending" are handled. Any other string changes nothing, including
    /// transceiverStatus.
    /// </summary>
    private void UpdateTransceiverStatus(string status) {
      if (this.InvokeRequired)
      {
        // Invoke is synchronous, so the calling thread waits until the UI-thread call returns.
        this.Invoke(new Action<string>(UpdateTransceiverStatus),new object[] { status });
      }
      else
      {
        switch(status) {
        case "Receiving": {
            transceiverStatus="Receiving";
            this.busyIndicator.Visible=false;
            this.lockButton.ForeColor = inactiveColor;
            this.lockButton.FlatStyle=FlatStyle.Popup;
            // On receive, modePanel1 comes to the front whatever meter is active.
            if(panelsEnabled)
              this.modePanel1.BringToFront();
          break;
        }
        case "Sending": {
            transceiverStatus="Sending";
            this.busyIndicator.Visible=true;
            this.lockButton.ForeColor = activeColor;
            this.lockButton.FlatStyle=FlatStyle.Standard;
            if(panelsEnabled) {
              // This break leaves the outer status switch, so in FM or FM-N without includeCw the
              // panel that was in front stays there.
              if(!includeCw&&(Mode=="FM"||Mode=="FM-N")) {
                break;
              }
              // Meter names not listed here leave the panel order as it is.
              switch(activeMeterName) {
              case "ICF-TS590SG": {
                  this.modePanel1.BringToFront();
                break;
              }
              case "IC-705": {
                  this.modePanel4.BringToFront();
                break;
              }
              case "ICF-IC7851": {
                  this.modePanel7.BringToFront();
                break;
              }
              case "IC-7610": {
                  this.modePanel3.BringToFront();
                break;
              }
              case "IC-R8600": {
                  this.modePanel5.BringToFront();
                break;
              }
              case "IC-7851": {
                  this.modePanel2.BringToFront();
                break;
              }
              case "IC-7300": {
                  this.modePanel6.BringToFront();
                break;
              }
              }
            }
          break;
        }
        }
      }
    }

    /// <summary>
    /// values[0] picks the antenna and values[1] sets the RX antenna toggle, so the array needs at
    /// least two items. An unknown values[0] leaves antennaButton and antenna unchanged, but
    /// values[1] is still applied.
    /// </summary>
    private void UpdateAntennaStatus(string[] values)
    {
        if (this.InvokeRequired)
      {
           this.Invoke(new Action<string[]>(UpdateAntennaStatus), new object[] { values });
      }
        else
       {

          #region Rx Antenna
          if (values[0]=="Ant1") {
            this.antennaButton.Text="RX1";
              this.antennaButton.ForeColor = activeColor;
                this.antennaButton.FlatStyle=FlatStyle.Standard;
            antenna="Ant1";
            if(WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1) {
              // rxAnt1Button's ForeColor stands for its state. It is read here before the
              // values[1] block below repaints it, so the save depends on the state from the
              // previous call.
              if(this.rxAnt1Button.ForeColor!=activeColor) {
                DeviceCommands.SaveOptions("Ant1","Yes");
              }
            }
          }
          else if (values[0] == "Ant2")
          {
            this.antennaButton.Text = "RX2";
            this.antennaButton.ForeColor = activeColor;
            this.antennaButton.FlatStyle = FlatStyle.Standard;
            antenna = "Ant2";
            if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
            {
              if (this.rxAnt1Button.ForeColor != activeColor)
              {
                DeviceCommands.SaveOptions("Ant2", "Yes");
              }
            }
          }
          else if (values[0] == "Tx1")
          {
            this.antennaButton.Text = "TX1";
            this.antennaButton.ForeColor = activeColor;
            this.antennaButton.FlatStyle = FlatStyle.Standard;
            antenna = "Tx1";
            if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
            {
              if (this.rxAnt1Button.ForeColor != activeColor)
              {
                DeviceCommands.SaveOptions("Tx1", "Yes");
              }
            }
          }
          else if (values[0] == "Sub")
          {
            this.antennaButton.Text = "SUB";
            this.antennaButton.ForeColor = activeColor;
            this.antennaButton.FlatStyle = FlatStyle.Standard;
            antenna = "Sub";
            if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
            {
              if (this.rxAnt1Button.ForeColor != activeColor)
              {
                DeviceCommands.SaveOptions("Sub", "Yes");
              }
            }
          }
         
          #endregion

          // "On" paints the button inactive, and any other value paints it active.
          if (values[1]=="On") {
            this.rxAnt1Button.ForeColor=inactiveColor;
            this.rxAnt1Button.FlatStyle=FlatStyle.Popup;
          }
          else {
            this.rxAnt1Button.ForeColor=activeColor;
            this.rxAnt1Button.FlatStyle=FlatStyle.Standard;
          }
      }
    }

    /// <summary>
    /// Each known VFO makes one of the two buttons active and the other inactive. UpdateVfoLabels
    /// runs for any string, even one that matches no case.
    /// </summary>
    private void SetActiveVfo(string vfo) {
      if (this.InvokeRequired)
      {
        this.Invoke(new Action<string>(SetActiveVfo),new object[] { vfo });
      }
      else
      {
        switch(vfo) {
        case "A": {
            this.vfoBButton.ForeColor=activeColor;
            this.vfoBButton.FlatStyle=FlatStyle.Standard;
            this.connectButton.ForeColor=inactiveColor;
            this.connectButton.FlatStyle=FlatStyle.Popup;
            activeVFO="A";
          break;
        }
        case "B": {
            this.connectButton.ForeColor=activeColor;
            this.connectButton.FlatStyle=FlatStyle.Standard;
            this.vfoBButton.ForeColor=inactiveColor;
            this.vfoBButton.FlatStyle=FlatStyle.Popup;
            activeVFO="B";
          break;
        }
        }
        UpdateVfoLabels(vfo);
      }
    }

    /// <summary>
    /// Turns a raw slider index into a displayed width. In USB, "5" gives 5*50+50 = 300, and "20"
    /// gives (20-10)*HundredStep+600. Any exception is swallowed, so fields already set stay set.
    /// </summary>
    private void ApplyIfBandwidth(string value)
    {
        if (this.InvokeRequired)
      {
           this.Invoke(new Action<string>(ApplyIfBandwidth), new object[] { value });
      }
        else
      {
          try
          {
            // A non-numeric value throws FormatException here, before any field is touched.
            int bandwidth = Convert.ToInt32(value);
            // These two fields are stored before the slider is set, so they keep the new value
            // even if the slider throws below.
            ifBandwidth = value;
            ifRawBandwidth=bandwidth;
            switch(Mode) {
              case "FM":
              case "FM-N":
              case "LSB":
              case "USB":
              case "CW":
              case "CW-R": {

                  this.bandwidthSlider.Minimum=0;
                  this.bandwidthSlider.Maximum=40;
                  // A Value outside Minimum..Maximum throws ArgumentOutOfRangeException, which the
                  // empty catch takes. For example, 45 in USB leaves the label stale.
                  this.bandwidthSlider.Value=bandwidth;
                if (bandwidth >= 0 && bandwidth<=9) {
                    bandwidth=bandwidth * 50 + 50;
                  this.ifBandwidthLabel.Text="Bandwidth: "+Convert.ToString(bandwidth);
                }
                else if (bandwidth >= 10 && bandwidth<=40) {
                    bandwidth=(bandwidth - 10) * HundredStep + 600;
                  this.ifBandwidthLabel.Text="Bandwidth: "+Convert.ToString(bandwidth);
                }
                break;
              }
             case "WFM-N":
             case "DV-N": {
                this.bandwidthSlider.Minimum=0;
                this.bandwidthSlider.Maximum=31;
                this.bandwidthSlider.Value=bandwidth;
                if (bandwidth >= 0 && bandwidth<=9) {
                    bandwidth=bandwidth * 50 + 50;
                  this.ifBandwidthLabel.Text="Bandwidth: "+Convert.ToString(bandwidth);
                }
                else if (bandwidth >= 10 && bandwidth<=31) {
                    bandwidth=(bandwidth - 10) * HundredStep + 600;
                  this.ifBandwidthLabel.Text="Bandwidth: "+Convert.ToString(bandwidth);
                }
                break;
              }
              
              case "P25": {
                this.bandwidthSlider.Minimum=0;
                this.bandwidthSlider.Maximum=49;
                this.bandwidthSlider.Value=bandwidth;
               // P25 index 10 gives 10*200+200 = 2200.
               bandwidth=bandwidth * 200 + 200;
                this.ifBandwidthLabel.Text="Bandwidth: "+Convert.ToString(bandwidth);
               break;
              }
              case "DSTAR (DR)": {
                this.bandwidthSlider.Minimum=0;
                this.bandwidthSlider.Maximum=49;
                this.bandwidthSlider.Value=bandwidth;
               bandwidth=bandwidth * 200 + 200;
                this.ifBandwidthLabel.Text="Bandwidth: "+Convert.ToString(bandwidth);
                break;
              }
              case "NXDN-VN": {
                this.bandwidthSlider.Minimum=0;
                this.bandwidthSlider.Maximum=49;
                this.bandwidthSlider.Value=bandwidth;
               bandwidth=bandwidth * 200 + 200;
                this.ifBandwidthLabel.Text="Bandwidth: "+Convert.ToString(bandwidth);
                break;

              }

            }
           
            bool isWideShiftMode;
            // DSTAR (DR) and NXDN-VN are excluded again at the next test, so only "NXDNDV" reaches
            // that block.
            if ((Mode=="DSTAR (DR)")||(Mode=="NXDN-VN")||(Mode=="NXDNDV")) {
              isWideShiftMode=true;
            }
            else
            {
              isWideShiftMode = false;
            }
           
            if (isWideShiftMode && Mode!="DSTAR (DR)" && Mode!="NXDN-VN") {
             this.bandwidthSlider.Minimum=0;
                this.bandwidthSlider.Maximum=49;
                this.bandwidthSlider.Value=bandwidth;
               bandwidth=bandwidth * 200 + 200;
                this.ifBandwidthLabel.Text="Bandwidth: "+Convert.ToString(bandwidth);
            }
            // In modes that match no case above, this writes back the raw index string unchanged.
            ifBandwidth=Convert.ToString(bandwidth);
          }
          catch (Exception) {
          
          }
         
      }
    }

    /// <summary>
    /// Stores the inner position, then sets dspInnerShift from how far it sits below a centre of
    /// 128 (or 189), counted in steps that scale with ifBandwidth. For P25 with ifBandwidth "2200"
    /// and value 80, stepSize = 128/5.5 ≈ 23.27. Then 48/23.27 ≈ 2.06 rounds to 2, giving -200.
    /// </summary>
    private void ApplyPtInnerValue(string value) {
      if (this.InvokeRequired)
      {
        this.Invoke(new Action<string>(ApplyPtInnerValue),new object[] { value });
      }
      else
      {
         ptInnerValue=Convert.ToInt32(value);
        // An out-of-range Value throws here, with no catch, after ptInnerValue is already stored.
        this.innerShiftSlider.Value=ptInnerValue;
         if(Mode=="P25") {
            int shift;
            double stepSize=128.0 / (Convert.ToDouble(ifBandwidth) / 400);
            double steps=Math.Round((128 - (Convert.ToDouble(value))) / stepSize,MidpointRounding.AwayFromZero);
             shift=Convert.ToInt32(steps) * 100;
            dspInnerShift=-shift;
          }
         else if(Mode=="FM") {
            int shift;
            double stepSize;
            double steps;
            // Wide FM uses centre 189 and divisor 66. With ifBandwidth 1000 and value 150,
            // stepSize ≈ 12.47 and 39/12.47 ≈ 3.13 rounds to 3, giving -75.
            if (Convert.ToInt32(ifBandwidth) > 500)
              {
                stepSize=189.0 / (Convert.ToDouble(ifBandwidth) / 66);
                steps=Math.Round((189 - (Convert.ToDouble(value))) / stepSize,MidpointRounding.AwayFromZero);
            }
            else
            {
              stepSize=128.0 / (Convert.ToDouble(ifBandwidth) / 100);
                steps=Math.Round((128 - (Convert.ToDouble(value))) / stepSize,MidpointRounding.AwayFromZero);
            }
             shift=Convert.ToInt32(steps) * 25;
            dspInnerShift=-shift;
         }
         else {
            int shift;
            // With ifBandwidth 300 and value 100, stepSize ≈ 42.67 and 28/42.67 ≈ 0.66 rounds to
            // 1, giving -25.
            double stepSize=128.0 / (Convert.ToDouble(ifBandwidth) / 100);
            double steps=Math.Round((128 - (Convert.ToDouble(value))) / stepSize,MidpointRounding.AwayFromZero);
            shift=Convert.ToInt32(steps) * 25;
            dspInnerShift=-shift;
         }
      }
    }
  }
}
