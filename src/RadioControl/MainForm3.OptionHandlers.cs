/*
 * Event handlers of MainForm3 that turn user actions into scope commands sent through
 * DeviceCommands, plus two handlers that keep local option state. Each command call passes
 * StringTable.Get(21226) as its first argument and a second table entry chosen by the handler.
 * Only ApplyModeText reads a reply, to decide whether a second command follows. The two
 * span-ladder handlers and ApplyModeText depend on the form's shared isBusy, SelectedItem,
 * Bandwidth and ActionButton state, so those must hold current values when the events fire. The
 * fill handler writes a persisted application setting, while the auto-scale handler only sets the
 * AutoScale field.
 */
using System;
using System.Windows.Forms;
using ColorSlider;
using Mitov.PlotLab;

namespace RadioControl
{
    public partial class MainForm3 : Form
    {

        /// <summary>
        /// Both branches do the same two steps with opposite values: they show or hide the first
        /// channel link of BandScope to match FillCheckBox, then store the same flag in the FillCB
        /// setting. The cast throws InvalidCastException if that link is not an
        /// OptionalDisplayCollectionItem, and in that case the setting is left unchanged.
        /// </summary>
        private void ApplyFillSetting(object sender, MouseEventArgs e)
        {
            if (FillCheckBox.Checked == true)
            {
                ((Mitov.PlotLab.OptionalDisplayCollectionItem)BandScope.ChannelLinks[0]).Visible = true;
                // Save writes the user settings to disk right away, so the fill choice survives a
                // restart; without it the new value lasts only for this session.
                WelveTor.Properties.Settings.Default.FillCB = true;
                WelveTor.Properties.Settings.Default.Save();
            }
            else
            {
                ((Mitov.PlotLab.OptionalDisplayCollectionItem)BandScope.ChannelLinks[0]).Visible = false;
                WelveTor.Properties.Settings.Default.FillCB = false;
                WelveTor.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// The eight fixed handlers from here down to ReadStatusSix each send one distinct entry
        /// with no state check. Together they cover the eight entries that ApplyScaleByValue ranks
        /// by bandwidth: 75690, 40033, 18440, 48380, 48269, 44179, 75683, 75676.
        /// </summary>
        private void HandleSetupAction(object sender, EventArgs e)
        {
            String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(75676));
        }
        
        private void ReadStatusOne(object sender, EventArgs e)
        {
            String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(75683));
        }
        
        private void ApplyPresetOne(object sender, EventArgs e)
        {
            String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(44179));
        }
        
        private void ReadStatusTwo(object sender, EventArgs e)
        {
            String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(48269));
        }
        
        private void ReadStatusThree(object sender, EventArgs e)
        {
            String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(48380));
        }
        
        private void ReadStatusFour(object sender, EventArgs e)
        {
            String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(18440));
        }
        
        private void ReadStatusFive(object sender, EventArgs e)
        {
            String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(40033));
        }
        
        private void ReadStatusSix(object sender, EventArgs e)
        {
            String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(75690));
        }
        
        /// <summary>
        /// Picks the span entry from Bandwidth by exact double equality. It uses two ladders: 5000
        /// to 250000, and 2.5 to 500, where each ladder step moves one entry along that order.
        /// Example: 5000.0 sends 18440, and 10.0 sends the same entry. A value that is not listed
        /// exactly, such as 7500.0, sends nothing.
        /// </summary>
        private void ApplyScaleByValue(object sender, EventArgs e)
        {
            // While busy with a SelectedItem other than entry 46649, Bandwidth is ignored and
            // entry 40033 is sent, the same entry ReadStatusFive sends. The ladders below run only
            // otherwise.
            if (isBusy == true && SelectedItem != StringTable.Get(46649))
            {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(40033));
                return;
            }
            
            if (Bandwidth == 5000.0)
            {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(18440));
                return;
            }
            
            if (Bandwidth == 10000.0)
            {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(48380));
                return;
            }
            
            if (Bandwidth == 25000.0)
            {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(48269));
                return;
            }
            
		    if (Bandwidth == 50000.0)
		    {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(44179));
                return;
		    }
		    
		    if (Bandwidth == 100000.0)
		    {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(75683));
                return;
		    }
		    
		    if (Bandwidth == 250000.0)
		    {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(75676));
                return;
		    }
		    
		    // The small ladder starts here. 2.5 and 5.0 reach 75690 and 40033, which the large
		    // ladder does not use, so only this range covers all eight entries.
		    if (Bandwidth == 2.5)
		    {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(75690));
                return;
		    }
		    
		    if (Bandwidth == 5.0)
		    {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(40033));
                return;
		    }
		    
            if (Bandwidth == 10.0)
		    {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(18440));
                return;
		    }
		    
		    if (Bandwidth == 20.0)
		    {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(48380));
                return;
		    }
		    
		    if (Bandwidth == 50.0)
		    {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(48269));
                return;
		    }
		    
            if (Bandwidth == 100.0)
		    {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(44179));
                return;
		    }
		    
		    if (Bandwidth == 200.0)
		    {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(75683));
                return;
		    }
		    
		    if (Bandwidth == 500.0)
		    {
                String reply = DeviceCommands.WriteScopeSpan(
                StringTable.Get(21226),
                StringTable.Get(75676));
                return;
		    }
		}

        /// <summary>
        /// Same idea as ApplyScaleByValue, but the busy test picks which ladder applies, and each
        /// bandwidth lands two steps lower in the entry order. Example: 10000.0 while busy sends
        /// 40033, where ApplyScaleByValue sends 48380. 20.0 when not busy also sends 40033. No
        /// branch here sends 75676.
        /// </summary>
        private void ApplyScaleAlternate(object sender, EventArgs e)
        {
            // Unlike ApplyScaleByValue, the busy branch does not fall back to a fixed entry. It
            // matches only 5000 through 500000, so a small Bandwidth such as 100.0 sends nothing
            // while busy.
            if (isBusy == true && SelectedItem != StringTable.Get(46649))
            {
                if (Bandwidth == 5000.0)
                {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(75690));
                    return;
                }

		        if (Bandwidth == 10000.0)
		        {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(40033));
                    return;
		        }
		        
		        if (Bandwidth == 25000.0)
		        {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(18440));
                    return;
		        }
		        
		        if (Bandwidth == 50000.0)
		        {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(48380));
                    return;
		        }
		        
		        if (Bandwidth == 100000.0)
		        {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(48269));
                    return;
		        }
		        
		        if (Bandwidth == 250000.0)
		        {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(44179));
                    return;
		        }

                if (Bandwidth == 500000.0)
                {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(75683));
                    return;
                }
		    
		    }
            else
            {
                // When not busy, only 10 through 1000 are matched, so 2.5, 5.0 or any large value
                // sends nothing.
                if (Bandwidth == 10.0)
                {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(75690));
                    return;
                }

                if (Bandwidth == 20.0)
                {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(40033));
                    return;
                }

                if (Bandwidth == 50.0)
                {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(18440));
                    return;
                }

                if (Bandwidth == 100.0)
                {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(48380));
                    return;
                }

                if (Bandwidth == 200.0)
                {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(48269));
                    return;
                }

                if (Bandwidth == 500.0)
                {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(44179));
                    return;
                }
		        
		        if (Bandwidth == 1000.0)
		        {
                    String reply = DeviceCommands.WriteScopeSpan(
                    StringTable.Get(21226),
                    StringTable.Get(75683));
		            return;
		        }
		    }
		}

        /// <summary>
        /// Sends entry 50546 through WriteScopeCenterFixedMode on every event, with no state check.
        /// </summary>
        private void ReadCalibration(object sender, EventArgs e)
        {
            String reply = DeviceCommands.WriteScopeCenterFixedMode(
                StringTable.Get(21226),
                StringTable.Get(50546));
        }
        
        /// <summary>
        /// Sends entry 50559 through the same command, but only while isPaused is false. When
        /// paused, the event does nothing.
        /// </summary>
        private void WarnIfNotSilent(object sender, EventArgs e)
        {
            if (isPaused == false)
            {
                String reply = DeviceCommands.WriteScopeCenterFixedMode(
                StringTable.Get(21226),
                StringTable.Get(50559));
            }
        }
        
        /// <summary>
        /// Maps the current ActionButton.Text to a WriteScopeEdge entry by exact, case-sensitive
        /// string comparison. Nothing is sent while isBusy is true, or when the text matches none
        /// of the four entries.
        /// </summary>
        private void ApplyModeText(object sender, EventArgs e)
        {
            if (isBusy == false)
            {
                if (ActionButton.Text == StringTable.Get(76949))
                {
                    String reply = DeviceCommands.WriteScopeEdge(StringTable.Get(21226), StringTable.Get(18448));
                    return;
                }
                
                if (ActionButton.Text == StringTable.Get(76962))
                {
                    String reply = DeviceCommands.WriteScopeEdge(StringTable.Get(21226), StringTable.Get(18474));
                    return;
                }
                
                // The third text sends entry 37895 first. If the reply equals entry 5825, a second
                // command sends entry 18471, the same entry the fourth text sends directly. Any
                // other reply ends the handler after the single command.
                if (ActionButton.Text == StringTable.Get(76975))
                {
                    String reply = DeviceCommands.WriteScopeEdge(StringTable.Get(21226), StringTable.Get(37895));
                    if (reply == StringTable.Get(5825))
                    {
                        reply = DeviceCommands.WriteScopeEdge(StringTable.Get(21226), StringTable.Get(18471));
                    
                    }
                    
                    return;
                }
                
                if (ActionButton.Text == StringTable.Get(76988))
                {
                    String reply = DeviceCommands.WriteScopeEdge(StringTable.Get(21226), StringTable.Get(18471));
                    return;
                }
                
                return;
            }
        }
        
        /// <summary>
        /// Copies the checkbox state into the AutoScale field only. Nothing is sent to the device,
        /// and unlike the fill option, nothing is written to settings.
        /// </summary>
        private void SyncAutoScale(object sender, EventArgs e)
        {
            if (AutoScaleCheck.Checked == true)
            {
                AutoScale = true;
            }
            else
            {
                AutoScale = false;
            }
        }
}
}
