using System;


using System.Windows.Forms;
using System.Xml.Serialization;

namespace WelveTor
{
    public partial class MiniIcomControl : Form, ControlRadio
    {

        //      method to toggle antenna button
        private void antBTN_Click ( object sender, EventArgs e )
        {
            //      is it an IC-7300... IC-7100... IC-9700 or IC-705... do nothing, abort
            if ( ( icomModel == "IC-7300" ) || ( icomModel == "IC-7100" ) || ( icomModel == "IC-9700" ) || ( modelOfIcom == "IC-705" ) )
            {

            }

            //      any other model
            else
            {
                //      is it an IC-7700... IC-7850... IC-7851 or a IC-7800
                if ( ( icomModel == "IC-7700" ) || ( icomModel == "IC-7850" ) || ( icomModel == "IC-7851" ) || ( icomModel == "IC-7800" ) )
                {
                    //      reset button back to normal
                    antBTN.FlatStyle = FlatStyle.Standard;

                    //      is it ant 1
                    if ( antBTN.Text == "Ant 1" )
                    {
                        //      is always use rx ant 2 enabled
                        if ( Properties.Settings.Default.AlwaysUseRxAnt2 == true )
                        {
                            //      switch over to always ant 2
                            IcomBackEnd.Set_Antenna ( "2", "ON" );

                            //      change text
                            antBTN.Text = "Ant 2";
                        }

                        //      must be ant 1 without always use rx ant
                        else
                        {
                            //      switch over to ant 2
                            IcomBackEnd.Set_Antenna ( "2", "OFF" );

                            //      change text
                            antBTN.Text = "Ant 2";
                        }                               
                    }//      ant 1 code ends here


                    //      is it ant 2
                    else if ( antBTN.Text == "Ant 2" )
                    {
                        //      is always use rx ant 3 enabled
                        if ( Properties.Settings.Default.AlwaysUseRxAnt3 == true )
                        {
                            //      switch over to ant 3
                            IcomBackEnd.Set_Antenna ( "3", "ON" );

                            //      change text
                            antBTN.Text = "Ant 3";
                        }

                        //      not always use rx ant 3
                        else
                        {
                            //      switch over to ant 3
                            IcomBackEnd.Set_Antenna ( "3", "OFF" );

                            //      change text
                            antBTN.Text = "Ant 3";
                        }
                    }//      ant 2 code ended here


                    //      is it ant 3
                    else if ( antBTN.Text == "Ant 3" )
                    {
                        //      is always use rx ant 4 enabled
                        if ( Properties.Settings.Default.AlwaysUseRxAnt4 == true )
                        {
                            //      switch over to ant 4
                            IcomBackEnd.Set_Antenna ( "4", "ON" );

                            //      change button text
                            antBTN.Text = "Ant 4";                           
                        }

                        //      not always use rx ant 4
                        else
                        {
                            //      switch over to ant 4
                            IcomBackEnd.Set_Antenna ( "4", "OFF" );

                            //      change button text
                            antBTN.Text = "Ant 4";                      
                        }
                    }//      ant 3 code ended here


                    //      any other antenna selected?
                    else
                    {
                        //      is always use rx ant 1 enabled
                        if ( Properties.Settings.Default.AlwaysUseRxAnt1 == true )
                        {
                            //      switch over to ant 1
                            IcomBackEnd.Set_Antenna ( "1", "ON" );

                            //      change button text
                            antBTN.Text = "Ant 1";
                        }

                        //      not always use rx ant 1
                        else
                        {
                            //      switch over to ant 1
                            IcomBackEnd.Set_Antenna ( "1", "OFF" );

                            //      change button text
                            antBTN.Text = "Ant 1";
                        }
                    }//      other ant code ended here
                }

                //      any other model... IC-7600, IC-7610
                else
                {
                    //      reset button back to normal
                    antBTN.FlatStyle = FlatStyle.Standard;

                    //      is it ant 1
                    if ( antBTN.Text == "Ant 1" )
                    {
                        //      is always use rx ant 2 enabled
                        if ( Properties.Settings.Default.AlwaysUseRxAnt2 == true )
                        {
                            //      switch over to always ant 2
                            IcomBackEnd.Set_Antenna ( "2", "ON" );

                            //      change text
                            antBTN.Text = "Ant 2";
                        }

                        //      must be ant 1 without always use rx ant
                        else
                        {
                            //      switch over to ant 2
                            IcomBackEnd.Set_Antenna ( "2", "OFF" );

                            //      change text
                            antBTN.Text = "Ant 2";
                        }
                    }//      ant1 code ends here

                    else
                    {
                        //      is always use rx ant 1 enabled
                        if ( Properties.Settings.Default.AlwaysUseRxAnt1 == true )
                        {
                            //      switch over to ant 1
                            IcomBackEnd.Set_Antenna ( "1", "ON" );

                            //      change button text
                            antBTN.Text = "Ant 1";
                        }

                        //      not always use rx ant 1
                        else
                        {
                            //      switch over to ant 1
                            IcomBackEnd.Set_Antenna ( "1", "OFF" );

                            //      change button text
                            antBTN.Text = "Ant 1";
                        }
                    }//      other ant code ended here
                }
            }//      default ant program
        }//      end of ant button


        //      method to toggle rx antenna button
        private void rxAntBTN_Click ( object sender, EventArgs e )
        {
            //      do this unless it is an IC-7100... IC-9700... or IC-705
            if ( ( icomModel != "IC-7100" ) && ( icomModel != "IC-9700" ) && ( modelOfIcom != "IC-705" ) )
            {
                //      if button is off then turn rx ant on
                if ( rxAntBTN.ForeColor == unselectedButtonColor )
                {
                    //      is it antenna 1 in use
                    if ( antBTN.Text == "Ant 1" )
                    {
                        //      turn rx antenna 1 on
                        IcomBackEnd.Set_Antenna ( "1", "ON" );
                    }

                    //      ant 2 in use
                    else
                    {
                        // Any button text other than "Ant 1" lands here; "Ant 3" and "Ant 4" are
                        // sent as themselves and every other text as antenna 2.
                        IcomBackEnd.Set_Antenna ( antBTN.Text == "Ant 3" ? "3" : antBTN.Text == "Ant 4" ? "4" : "2", "ON" );
                    }
                }//  turning rx ant on

                //      if button is on then turn rx ant off
                else
                {
                    //      is antenna 1 in use
                    if ( antBTN.Text == "Ant 1" )
                    {
                        //      turn rx antenna 1 off
                        IcomBackEnd.Set_Antenna ( "1", "OFF" );
                    }

                    //      ant 2 in use
                    else
                    {
                        // As when turning on, "Ant 3" and "Ant 4" are sent as themselves and any
                        // other text than "Ant 1" as antenna 2.
                        IcomBackEnd.Set_Antenna ( antBTN.Text == "Ant 3" ? "3" : antBTN.Text == "Ant 4" ? "4" : "2", "OFF" );
                    }
                }//      turning rx ant off
            }//      model check code ends here     
        }//      end of rx ant button


        //      method to toggle preamp button
        private void preampBTN_Click ( object sender, EventArgs e )
        {
            //      if red radio is IC-9700
            if ( modelOfIcom == "IC-9700" )
            {
                //      if button is "Pre" then switch to pre1
                if ( preampBTN.Text == "Pre" )
                {
                    //      switch to pre1
                    preampBTN.Text = "Pre1";

                    //      switch IC-9700 to pre1
                    IcomBackEnd.Set_Preamp ( "1" );
                }

                //      if text is pre1 then switch to pre2
                else if ( preampBTN.Text == "Pre1" )
                {
                    //      switch text to pre2
                    preampBTN.Text = "Pre2";

                    //      switch IC-9700 to pre2
                    IcomBackEnd.Set_Preamp ( "2" );
                }

                //      if button is pre2 then switch to pre3
                else if ( preampBTN.Text == "Pre2" )
                {
                    //      switch text to pre3
                    preampBTN.Text = "Pre3";

                    //      switch IC-9700 to pre3
                    IcomBackEnd.Set_Preamp ( "3" );
                }

                //      otherwise switch to off
                else
                {
                    //      change button text
                    preampBTN.Text = "Pre";

                    //      turn off IC-9700 preamp
                    IcomBackEnd.Set_Preamp ( "OFF" );
                }
            }//      if IC-9700 code ends here

            //      the IC-9700 is not the model, IC-7600, IC-7300, IC-7610, IC-7700, IC-7800, IC-7850 and the IC-7851 support pre2
            else if ( modelOfIcom != "IC-7100" && modelOfIcom != "IC-705" )
            {
                //      if button is off then turn it to preamp 1 on
                if ( preampBTN.Text == "Pre" )
                {
                    //      switch button from off to pre
                    preampBTN.Text = "Pre1";

                    //      switch radio to preamp1
                    IcomBackEnd.Set_Preamp ( "1" );
                }

                //      if button if pre1 then turn on pre2
                else if ( preampBTN.Text == "Pre1" )
                {
                    //      switch from pre1 to pre2
                    preampBTN.Text = "Pre2";

                    //      switch radio to preamp 2
                    IcomBackEnd.Set_Preamp ( "2" );
                }

                //      if button if pre2 then turn off
                else
                {
                    //      switch button text
                    preampBTN.Text = "Pre";

                    //      switch radio off preamp
                    IcomBackEnd.Set_Preamp ( "OFF" );
                }
            }//      code ends here      


            //      any other model... IC-7100, IC-705
            else
            {
                //      if button is pre then switch to pre1, desireable for a passive antenna
                if ( preampBTN.Text == "Pre" )
                {
                    //      switch to pre1
                    preampBTN.Text = "Pre1";

                    //      switch to the preamp
                    IcomBackEnd.Set_Preamp ( "1" );
                }

                //      if the button is on pre1...
                else if ( preampBTN.Text == "Pre1" )
                {
                    //      on these bands pre1 goes back to off
                    if ( ( bnBand == "BN12" ) || ( bnBand == "BN13" ) || ( bnBand == "BN11" ) )
                    {
                        //      switch back to off
                        preampBTN.Text = "Pre";

                        //      switch to no preamp
                        IcomBackEnd.Set_Preamp ( "OFF" );
                    }

                    //      any other band
                    else
                    {
                        //      switch to pre2... desireable for active antennas
                        preampBTN.Text = "Pre2";

                        //      switch radio to preamp2
                        IcomBackEnd.Set_Preamp ( "2" );
                    }
                }

                //      any other state
                else
                {
                    //      switch back to off
                    preampBTN.Text = "Pre";

                    //      switch to no preamp
                    IcomBackEnd.Set_Preamp ( "OFF" );
                }
            }//      IC-7100, IC-705 code ends here      
        }//      end of preamp button  
        

        //      method to toggle attenuator button
        private void attenuatorBTN_Click ( object sender, EventArgs e )
        {
            //      if we are an IC-7610
            if ( icomModel == "IC-7610" )
            {
                //      if attenuator is off then turn att on 3db
                if ( attenuatorBTN.Text == "Att" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-3";

                    //      turn attenuator 3db
                    IcomBackEnd.Set_Attenuator ( "3" );
                }

                //      if attenuator is 3 then turn att on 6db
                else if ( attenuatorBTN.Text == "Att-3" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-6";

                    //      turn attenuator 6db
                    IcomBackEnd.Set_Attenuator ( "6" );
                }

                //      if attenuator is 6 then turn att on 9db
                else if ( attenuatorBTN.Text == "Att-6" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-9";

                    //      turn attenuator 9db
                    IcomBackEnd.Set_Attenuator ( "9" );
                }

                //      if attenuator is 9 then turn att off
                else if ( attenuatorBTN.Text == "Att-9" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att";

                    //      turn attenuator off
                    IcomBackEnd.Set_Attenuator ( "0" );
                }

                //      any other state
                else
                {
                    //      change button text
                    attenuatorBTN.Text = "Att";

                    //      shut off attenaution
                    IcomBackEnd.Set_Attenuator ( "0" );
                }
            }//      code for IC-7610 ends here

            //      if we are an IC-7300
            else if ( icomModel == "IC-7300" )
            {
                //      if attenuator is off then turn att on
                if ( attenuatorBTN.Text == "Att" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-20";

                    //      turn attenuator 20db
                    IcomBackEnd.Set_Attenuator ( "20" );
                }

                //      otherwise they are on
                else
                {
                    //      change button text
                    attenuatorBTN.Text = "Att";

                    //      shut off attenaution
                    IcomBackEnd.Set_Attenuator ( "0" );
                }
            }//      code for IC-7300 ends here

            //      or..... an IC-7850/IC-7851
            else if ( ( icomModel == "IC-7850" ) || ( icomModel == "IC-7851" ) )
            {
                //      if attenuator is off then turn att on 10db
                if ( attenuatorBTN.Text == "Att" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-10";

                    //      turn attenuator 10db
                    IcomBackEnd.Set_Attenuator ( "10" );
                }

                //      if attenuator is 10 then turn att on 20db
                else if ( attenuatorBTN.Text == "Att-10" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-20";

                    //      turn attenuator 20db
                    IcomBackEnd.Set_Attenuator ( "20" );
                }

                //      any other state
                else
                {
                    //      change button text
                    attenuatorBTN.Text = "Att";

                    //      shut off attenaution
                    IcomBackEnd.Set_Attenuator ( "0" );
                }
            }//      IC-7850, IC-7851 code ends here

            //      if we are a IC-7600 or IC-7700
            else if ( ( icomModel == "IC-7600" ) || ( icomModel == "IC-7700" ) )
            {
                //      if attenuator is off then turn att on 6db
                if ( attenuatorBTN.Text == "Att" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-6";

                    //      turn attenuator 6db
                    IcomBackEnd.Set_Attenuator ( "6" );
                }

                //      if attenuator is 6 then turn att on 12
                else if ( attenuatorBTN.Text == "Att-6" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-12";

                    //      turn attenuator 12
                    IcomBackEnd.Set_Attenuator ( "12" );
                }

                //      if attenuator is 12 then turn att on 18
                else if ( attenuatorBTN.Text == "Att-12" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-18";

                    //      turn attenuator 18
                    IcomBackEnd.Set_Attenuator ( "18" );
                }

                //      any other state
                else
                {
                    //      change button text
                    attenuatorBTN.Text = "Att";

                    //      shut off attenaution
                    IcomBackEnd.Set_Attenuator ( "0" );
                }
            }//      IC-7600, IC-7700 code ends here

            //      if we are a IC-7100
            else if ( icomModel == "IC-7100" )
            {
                //      if attenuator is off then turn att on
                if ( attenuatorBTN.Text == "Att" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-12";

                    //      turn attenuator 12db
                    IcomBackEnd.Set_Attenuator ( "12" );
                }

                //      otherwise they are on
                else
                {
                    //      change button text
                    attenuatorBTN.Text = "Att";

                    //      shut off attenaution
                    IcomBackEnd.Set_Attenuator ( "0" );
                }
            }//      IC-7100 code ends here           

            //      if we are a IC-705
            else if ( icomModel == "IC-705" )
            {
                //      if attenuator is off then turn att on
                if ( attenuatorBTN.Text == "Att" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-20";

                    //      turn attenuator 20db
                    IcomBackEnd.Set_Attenuator ( "20" );
                }

                //      otherwise they are on
                else
                {
                    //      change button text
                    attenuatorBTN.Text = "Att";

                    //      shut off attenaution
                    IcomBackEnd.Set_Attenuator ( "0" );
                }
            }//      IC-705 code ends here

            //      if we are a IC-9700
            else if ( icomModel == "IC-9700" )
            {
                //      if attenuator is off then turn att on
                if ( attenuatorBTN.Text == "Att" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-10";

                    //      turn attenuator 10db
                    IcomBackEnd.Set_Attenuator ( "10" );
                }

                //      otherwise they are on
                else
                {
                    //      change button text
                    attenuatorBTN.Text = "Att";

                    //      shut off attenaution
                    IcomBackEnd.Set_Attenuator ( "0" );
                }
            }//      IC-9700 code ends here            

            //      if we are a IC-7800
            else if ( icomModel == "IC-7800" )
            {
                //      if attenuator is off then turn att on 3
                if ( attenuatorBTN.Text == "Att" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-3";

                    //      turn attenuator 3db
                    IcomBackEnd.Set_Attenuator ( "3" );
                }

                //      if attenuator is 3 then turn att on 6
                else if ( attenuatorBTN.Text == "Att-3" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-6";

                    //      turn attenuator 6
                    IcomBackEnd.Set_Attenuator ( "6" );
                }

                //      if attenuator is 6 then turn att on 9
                else if ( attenuatorBTN.Text == "Att-6" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-9";

                    //      turn attenuator 9
                    IcomBackEnd.Set_Attenuator ( "9" );
                }

                //      if attenuator is 9 then turn att on 12
                else if ( attenuatorBTN.Text == "Att-9" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-12";

                    //      turn attenuator 12
                    IcomBackEnd.Set_Attenuator ( "12" );
                }

                //      if attenuator is 12 then turn att on 18
                else if ( attenuatorBTN.Text == "Att-12" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-18";

                    //      turn attenuator 18
                    IcomBackEnd.Set_Attenuator ( "18" );
                }

                //      if attenuator is 18 then turn att on 21
                else if ( attenuatorBTN.Text == "Att-18" )
                {
                    //      change button text
                    attenuatorBTN.Text = "Att-21";

                    //      turn attenuator 21
                    IcomBackEnd.Set_Attenuator ( "21" );
                }

                //      any other state
                else
                {
                    //      change button text
                    attenuatorBTN.Text = "Att";

                    //      shut off attenaution
                    IcomBackEnd.Set_Attenuator ( "0" );
                }
            }//      IC-7800 code ends here
        }//      end of attenuator button


        //      method for tuner button on mini UI
        private void tunerBTN_Click ( object sender, EventArgs e )
        {
            //      do this if not talking to a IC-9700
            if ( icomModel != "IC-9700" )
            {
                //      if tuner button is off then turn tuner on
                if ( tunerBTN.ForeColor == unselectedButtonColor )
                {
                    //      change button
                    tunerBTN.ForeColor = selectedButtonColor;

                    //      change buttom to raised
                    tunerBTN.FlatStyle = FlatStyle.Standard;

                    //      Turn AT on
                    IcomBackEnd.Set_Tuner_Status ( "ON" );
                }

                //      when tuner is on turn it off
                else
                {
                    //      change button text color
                    tunerBTN.ForeColor = unselectedButtonColor;

                    //      change buttom to sunken
                    tunerBTN.FlatStyle = FlatStyle.Popup;

                    //      Turn AT off
                    IcomBackEnd.Set_Tuner_Status ( "OFF" );
                }
            }
        }//      end of tunerBTN_Click


        //      doTuneBTN click event
        private void doTuneBTN_Click ( object sender, EventArgs e )
        {
            //      do this if not talking to a IC-9700
            if ( icomModel != "IC-9700" )
            {
                //      only if tuner started
                if ( tunerBTN.ForeColor == selectedButtonColor )
                {
                    //      turn tune button on
                    doTuneBTN.ForeColor = selectedButtonColor;

                    //      change buttom to raised
                    doTuneBTN.FlatStyle = FlatStyle.Standard;

                    //      start tuning
                    IcomBackEnd.Set_Tuner_Status ( "TUNING" );
                }
            }
        }//      end of doTuneBTN_Click


        //      IP+ button method
        private void ipBTN_Click ( object sender, EventArgs e )
        {
            //      do this if not talking to a IC-7100 or IC-705
            if ( ( icomModel != "IC-7100" ) && ( icomModel != "IC-705" ) )
            {
                //      if the button is off then...
                if ( ipBTN.ForeColor == unselectedButtonColor )
                {
                    //      flash the button color on
                    ipBTN.ForeColor = selectedButtonColor;

                    //      set button raised
                    ipBTN.FlatStyle = FlatStyle.Standard;

                    //      turn IP+ on
                    IcomBackEnd.Set_IP_Status ( "ON" );
                }

                //      otherwise...
                else
                {
                    //      flash the button color off
                    ipBTN.ForeColor = unselectedButtonColor;

                    //      set button recessed
                    ipBTN.FlatStyle = FlatStyle.Popup;

                    //      turn IP+ off
                    IcomBackEnd.Set_IP_Status ( "OFF" );
                }
            }
        }//      end of IP+ button


        //      method to toggle VFO A button on
        private void vfoABTN_Click ( object sender, EventArgs e )
        {
            //      do this if it's not a IC-9700
            if ( icomModel != "IC-9700" )
            {
                //      do this if we are an IC-7300, IC-7700, IC-7100 or IC-705
                if ( ( icomModel == "IC-7300" ) || ( icomModel == "IC-7700" ) ||
                     ( icomModel == "IC-7100" ) || ( icomModel == "IC-705" ) )
                {
                    //      switch active vfo to A
                    activeVFO = "A";

                    //      select the required VFO on
                    IcomBackEnd.Select_VFO_A ();

                    //      change VFO A button
                    vfoABTN.ForeColor = selectedButtonColor;

                    //      change button to rasied
                    vfoABTN.FlatStyle = FlatStyle.Standard;

                    //      change VFO B button
                    vfoBBTN.ForeColor = unselectedButtonColor;

                    //      change button to sunken
                    vfoBBTN.FlatStyle = FlatStyle.Popup;
                }

                //      all other models do this
                else
                {
                    //      switch active vfo to A
                    activeVFO = "A";

                    //      Turn VFO A on
                    IcomBackEnd.Set_Active_VFO ( "A" );

                    //      change VFO B button
                    vfoBBTN.ForeColor = unselectedButtonColor;

                    //      change button to sunken
                    vfoBBTN.FlatStyle = FlatStyle.Popup;

                    //      change VFO A button
                    vfoABTN.ForeColor = selectedButtonColor;

                    //      change button to raised
                    vfoABTN.FlatStyle = FlatStyle.Standard;
                }
            }

            //      do this if we are to "The Man"
            else
            {
                //      allway select VFO A for "The Man"
                IcomBackEnd.Select_VFO_A ();

                //      change VFO B button
                vfoBBTN.ForeColor = unselectedButtonColor;

                //      change button to sunken
                vfoBBTN.FlatStyle = FlatStyle.Popup;

                //      change VFO A button
                vfoABTN.ForeColor = selectedButtonColor;

                //      change button to raised
                vfoABTN.FlatStyle = FlatStyle.Standard;
            }
        }//      end of vfoABTN_Click


        //      method to toggle VFO B button on
        private void vfoBBTN_Click ( object sender, EventArgs e )
        {
            //      do this it's not "The Man"
            if ( icomModel != "IC-9700" )
            {
                //      do we need to switch to the newer command structure
                if ( ( icomModel != "IC-7300" )    && ( icomModel != "IC-7700" )   &&
                     ( icomModel != "IC-7100" )    && ( icomModel != "IC-705" ) )
                {
                    //      new active VFO is B
                    activeVFO = "B";

                    //      activate VFO B
                    IcomBackEnd.Set_Active_VFO ( "B" );

                    //      change VFO B button
                    vfoBBTN.ForeColor = selectedButtonColor;

                    //      change button to raised
                    vfoBBTN.FlatStyle = FlatStyle.Standard;

                    //      change VFO A button
                    vfoABTN.ForeColor = unselectedButtonColor;

                    //      change button to sunken
                    vfoABTN.FlatStyle = FlatStyle.Popup;
                }

                //      any other case is the IC-7300, IC-7700, IC-7100 or IC-705
                else
                {
                    //      only swap VFOs for IC-7300 and IC-7700
                    if ( ( icomModel != "IC-705" ) && ( icomModel != "IC-7100" ) )
                    {
                        //      is the button in the disabled position
                        if ( vfoBBTN.ForeColor != selectedButtonColor )
                        {
                            //      active VFO stays A after the swap
                            activeVFO = "A";

                            //      swap VFO
                            IcomBackEnd.Set_Swap_VFO ();

                            //      change VFO B button
                            vfoBBTN.ForeColor = selectedButtonColor;

                            //      change button to raised
                            vfoBBTN.FlatStyle = FlatStyle.Standard;

                            //      change VFO A button
                            vfoABTN.ForeColor = unselectedButtonColor;

                            //      change button to sunken
                            vfoABTN.FlatStyle = FlatStyle.Popup;
                        }
                    }

                    //      all other case do the general method
                    else
                    {
                        //      new active VFO is B
                        activeVFO = "B";

                        //      select VFO on
                        IcomBackEnd.Set_Active_VFO ( "B" );

                        //      change VFO B button
                        vfoBBTN.ForeColor = selectedButtonColor;

                        //      change button to raised
                        vfoBBTN.FlatStyle = FlatStyle.Standard;

                        //      change VFO A button
                        vfoABTN.ForeColor = unselectedButtonColor;

                        //      change button to sunken
                        vfoABTN.FlatStyle = FlatStyle.Popup;
                    }//      end of IC-7300, IC-7700, IC-7100, IC-705 code
                }   
            }

            //      otherwise this is "The Man" select VFO on
            else
            {
                //      only do this if the user didn't select satellite mode
                if ( satelliteModeActive == false )
                {
                    //      switch to VFO B
                    IcomBackEnd.Select_VFO_B ();

                    //      change VFO B button
                    vfoBBTN.ForeColor = selectedButtonColor;

                    //      change button to raised
                    vfoBBTN.FlatStyle = FlatStyle.Standard;

                    //      change VFO A button
                    vfoABTN.ForeColor = unselectedButtonColor;

                    //      change button to sunken
                    vfoABTN.FlatStyle = FlatStyle.Popup;
                }

                //      otherwise we are in satellite mode
                else
                {
                }
            }
        }//      end of vfoBBTN_Click


        //      method to toggle dual watch button
        private void dualWatchBTN_Click ( object sender, EventArgs e )
        {
            //      do nothing on IC-7300, IC-7100 or IC-705
            if ( ( icomModel == "IC-7300") || ( icomModel == "IC-7100" ) || ( icomModel == "IC-705" ) )
            {

            }

            //      all other radios
            else
            {
                //      turn dual watch off
                if ( dualWatchBTN.ForeColor == selectedButtonColor )
                {
                    //      disable cmd 07 set 00
                    IcomBackEnd.Set_DualWatch ( "OFF" );
                }

                //      turn dualwatch on
                else
                {
                    //      cmd 07 on 
                    IcomBackEnd.Set_DualWatch ( "ON" );
                }
            }//      client side app code ends here
        }//      end of dual watch button


        //      method to toggle vfo swap button
        private void swapVFOBTN_Click ( object sender, EventArgs e )
        {
            //      do this if it's not "The Man": IC-9700
            if ( icomModel != "IC-9700" )
            {
                //      then swap from a to b
                IcomBackEnd.Set_Swap_VFO ();

                //      IC-7300 needs the buttons updated
                if ( icomModel == "IC-7300" )
                {
                    //      is vfo a selected
                    if ( vfoABTN.ForeColor == selectedButtonColor )
                    {
                        //      change VFO A button
                        vfoABTN.ForeColor = unselectedButtonColor;

                        //      change button to sunken
                        vfoABTN.FlatStyle = FlatStyle.Popup;

                        //      change VFO B button
                        vfoBBTN.ForeColor = selectedButtonColor;

                        //      change button to raised
                        vfoBBTN.FlatStyle = FlatStyle.Standard;
                    }

                    //      vfo b is selected
                    else
                    {
                        //      change VFO A button
                        vfoABTN.ForeColor = selectedButtonColor;

                        //      change button to raised
                        vfoABTN.FlatStyle = FlatStyle.Standard;

                        //      change VFO B button
                        vfoBBTN.ForeColor = unselectedButtonColor;

                        //      change button to sunken
                        vfoBBTN.FlatStyle = FlatStyle.Popup;
                    }
                }//      IC-7300 code ends here
            }

            //      otherwise do this..."The Man"
            else
            {
                //      then swap from a to b
                IcomBackEnd.Set_Swap_VFO ();

                //      disable satellite mode if activated
                satelliteModeActive = false;
            }
        }//      end of swap vfo button


        //      method to copy vfo a to vfo b button
        private void aToBVFOButton_Click ( object sender, EventArgs e )
        {
            //      simply copy the two rather than swapping A and B
            IcomBackEnd.Set_Copy_VFO ();

            //      all but the IC-7100
            if ( icomModel != "IC-7100" )
            {
                //      copy once more
                IcomBackEnd.Set_Copy_VFO ();
            }
        }//      end of AToB button


        //      method to toggle split button
        private void splitBTN_Click ( object sender, EventArgs e )
        {
            //      toggle on if off
            if ( splitBTN.ForeColor == unselectedButtonColor )
            {
                //      set button color to selected
                splitBTN.ForeColor = selectedButtonColor;

                //      change buttom to raised
                splitBTN.FlatStyle = FlatStyle.Standard;

                //      enable split
                IcomBackEnd.Set_Split ( "ON" );
            }

            //      otherwise we are off
            else
            {
                //      set button back to default
                splitBTN.ForeColor = unselectedButtonColor;

                //      change button to sunken
                splitBTN.FlatStyle = FlatStyle.Popup;

                //      disable split
                IcomBackEnd.Set_Split ( "OFF" );
            }
        }//      end of split button


        //      Fine Control physical split TriState button
        private void fineVFOButton_Click ( object sender, EventArgs e )
        {
            //      enable the fine tune button
            tuneMultiplier = 1;
            // The fine step is a fixed multiplier of 1, while medium and coarse come from fields.
            // All three step buttons are set in every handler, so exactly one shows as selected
            // after any click.
            fineVFOButton.ForeColor = selectedButtonColor;
            // The raised style marks the selected step. The other two step buttons are sunk with
            // Popup.
            fineVFOButton.FlatStyle = FlatStyle.Standard;

            //      disable medium button
            medVFOButton.ForeColor = unselectedButtonColor;
            // Medium and coarse must both be cleared here. Otherwise two step buttons would look
            // active at once.
            medVFOButton.FlatStyle = FlatStyle.Popup;

            //      disable coarse button
            coarseVFOButton.ForeColor = unselectedButtonColor;
            // This is the third of the three step buttons, reset so that only fine looks selected.
            coarseVFOButton.FlatStyle = FlatStyle.Popup;
        }//      end of fine tuning


        //      Medium Control physical split TriState button
        private void medVFOButton_Click ( object sender, EventArgs e )
        {
            //      use the medium tune step
            tuneMultiplier = medTuneMultiplier;

            //      disable fine button
            fineVFOButton.ForeColor = unselectedButtonColor;
            // Fine is cleared here in the same way the other two step handlers clear their
            // siblings.
            fineVFOButton.FlatStyle = FlatStyle.Popup;

            //      enable medium button
            medVFOButton.ForeColor = selectedButtonColor;
            // Medium becomes the only raised step button.
            medVFOButton.FlatStyle = FlatStyle.Standard;

            //      disable coarse button
            coarseVFOButton.ForeColor = unselectedButtonColor;
            // Coarse is cleared so the three buttons keep showing a single step.
            coarseVFOButton.FlatStyle = FlatStyle.Popup;
        }//      end of medium tuning


        //      Course Control physical split TriState button
        private void coarseVFOButton_Click ( object sender, EventArgs e )
        {
            //      enable the coarse tune button
            tuneMultiplier = courseTuneMultiplier;
            // The coarse step takes its multiplier from courseTuneMultiplier. The multiplier is
            // set before the buttons change, as in the other two step handlers.
            coarseVFOButton.ForeColor = selectedButtonColor;
            // Coarse becomes the only raised step button.
            coarseVFOButton.FlatStyle = FlatStyle.Standard;

            //      disable medium button
            medVFOButton.ForeColor = unselectedButtonColor;
            // Medium is cleared so the three buttons keep showing a single step.
            medVFOButton.FlatStyle = FlatStyle.Popup;

            //      disable fine button
            fineVFOButton.ForeColor = unselectedButtonColor;
            // Fine is cleared last. The order of these assignments does not matter as long as all
            // three buttons are set.
            fineVFOButton.FlatStyle = FlatStyle.Popup;
        }//      end of coarse tuning


        //      method to lock out VFO A from mouse wheel
        private void vfoALockItemCMS_Click ( object sender, EventArgs e )
        {

        }//      end of method to lock out VFO A


        //      method to lock out VFO B from mouse wheel
        private void vfoBLockItemCMS_Click ( object sender, EventArgs e )
        {

        }//      end of method to lock out VFO B


        //      method for noise reduction check box
        private void noiseReductionCB_Click ( object sender, EventArgs e )
        {
            // With AutoCheck, a CheckBox flips Checked before raising Click, so this reads the new
            // state. There is no model check, so the command is sent to every radio.
            if ( noiseReductionCB.Checked == true )
            {
                // The command follows the box that was just checked.
                IcomBackEnd.Set_Noise_Reduction ( "ON" );
            }

            else
            {
                // Unchecking the box sends OFF.
                IcomBackEnd.Set_Noise_Reduction ( "OFF" );
            }
        }


        //      method for noise blanker check box
        private void noiseBlankerCB_Click ( object sender, EventArgs e )
        {
            // Checked already holds the state after the click. As with noise reduction, the
            // command goes to every model.
            if ( noiseBlankerCB.Checked == true )
            {
                // The command follows the box that was just checked.
                IcomBackEnd.Set_Noise_Blanker ( "ON" );
            }

            else
            {
                // Unchecking the box sends OFF.
                IcomBackEnd.Set_Noise_Blanker ( "OFF" );
            }
        }

        private void widthCB_Click ( object sender, EventArgs e )
        {

        }

        private void shiftCB_Click ( object sender, EventArgs e )
        {

        }


        //      method to toggle MONI button
        private void moniCB_Click ( object sender, EventArgs e )
        {
            //      turn it on
            if ( moniCB.Checked == true )
            {
                //      enable 14 80 CI-V command
                IcomBackEnd.Set_Monitor_Status ( "ON" );
            }
            
            //      turn it off
            else
            {
                //      disable 14 80 CI-V command
                IcomBackEnd.Set_Monitor_Status ( "OFF" );
            }
        }//      end of monitor button


        //      method to send the compression level
        private void compressionCB_Click ( object sender, EventArgs e )
        {
            //      update the compression level
            IcomBackEnd.Set_Compression_Level ( compressionLevelCS.Value);
        }//      end of compression button


        //      method to trigger memory mode button
        private void memoryModeBTN_Click ( object sender, EventArgs e )
        {
        }//      end of memory button


        //      method used to send memory channel up
        private void mememoryUpBTN_Click ( object sender, EventArgs e )
        {
        }//      end of Memory up


        //      method used to send memory channel down
        private void memoryDownBTN_Click ( object sender, EventArgs e )
        {
        }//      end of Memory down


        //      quick memory store button
        private void quickMemoryStoreBTN_Click ( object sender, EventArgs e )
        {
        }//      end of quick memory


        //      quick memory recall button
        private void quickMemoryRecallBTN_Click ( object sender, EventArgs e )
        {
        }//      end of quick memory recall



        //      method to USB button
        private void usbBTN_Click ( object sender, EventArgs e )
        {
            //      see if we are talking to "The Man", the IC-9700
            if ( icomModel != "IC-9700" )
            {
                //      VFO A button
                if ( activeVFO == "A" )
                {
                    //      check filter has ever been set
                    if ( vfoA_USB_Filter == null )
                    {
                        // Null means this VFO's USB filter was never chosen, so "02" is used the
                        // first time only. After that, the stored value is sent unchanged.
                        vfoA_USB_Filter = "02";
                    }

                    //      update the VFO A
                    IcomBackEnd.Set_Mode_Filter ( "A", "USB", "00", vfoA_USB_Filter );
                }

                //      if active vfo is B
                else
                {
                    //      check filter has ever been set
                    if ( vfoB_USB_Filter == null )
                    {
                        // VFO B keeps its own USB filter field, so A and B can hold different
                        // filters.
                        vfoB_USB_Filter = "02";
                    }

                    //      update the VFO B
                    IcomBackEnd.Set_Mode_Filter ( "B", "USB", "00", vfoB_USB_Filter );
                }
            }

            //      cool kids use the 1A 06 mode for "The Man"
            else
            {
                //      VFO A button
                if ( activeVFO == "A" )
                {
                    //      check filter has ever been set
                    if ( vfoA_USB_Filter == null )
                    {
                        // On the IC-9700 the same fields are reused, so a filter stored for one
                        // command set carries over to the other.
                        vfoA_USB_Filter = "02";
                    }

                    //      update the VFO A
                    IcomBackEnd.Set_Basic_Mode_Filter ( "USB", vfoA_USB_Filter );
                }

                //      if active vfo is B
                else
                {
                    //      check filter has ever been set
                    if ( vfoB_USB_Filter == null )
                    {
                        // The default matches the other USB branches. Here the VFO letter is not
                        // sent, and only the field picked by activeVFO differs.
                        vfoB_USB_Filter = "02";
                    }

                    //      update the VFO B
                    IcomBackEnd.Set_Basic_Mode_Filter ( "USB", vfoB_USB_Filter );
                }
            }
        }//      end of USB button


        //      method to LSB button
        private void lsbBTN_Click ( object sender, EventArgs e )
        {
            //      see if we are talking to "The Man", the IC-9700
            if ( icomModel != "IC-9700" )
            {
                //      VFO A button
                if ( activeVFO == "A" )
                {
                    //      check filter has ever been set
                    if ( vfoA_LSB_Filter == null )
                    {
                        // The first LSB press on VFO A falls back to filter "02". Later presses
                        // send whatever value is stored.
                        vfoA_LSB_Filter = "02";
                    }

                    //     update the VFO A
                    IcomBackEnd.Set_Mode_Filter ( "A", "LSB", "00", vfoA_LSB_Filter );
                }

                //      if active vfo is B
                else
                {
                    //      check filter has ever been set
                    if ( vfoB_LSB_Filter == null )
                    {
                        // VFO B's LSB filter defaults independently of VFO A's.
                        vfoB_LSB_Filter = "02";
                    }

                    //     update the VFO B
                    IcomBackEnd.Set_Mode_Filter ( "B", "LSB", "00", vfoB_LSB_Filter );
                }
            }

            //      otherwise we are The Man, user 1A 06 commands
            else
            {
                //      VFO A button
                if ( activeVFO == "A" )
                {
                    //      check filter has ever been set
                    if ( vfoA_LSB_Filter == null )
                    {
                        // This shares the field with the non-IC-9700 branch, with the same "02"
                        // default.
                        vfoA_LSB_Filter = "02";
                    }

                    //     update the VFO A
                    IcomBackEnd.Set_Basic_Mode_Filter ( "LSB", vfoA_LSB_Filter );
                }

                //      if active vfo is B
                else
                {
                    //      check filter has ever been set
                    if ( vfoB_LSB_Filter == null )
                    {
                        // Set_Basic_Mode_Filter takes no VFO argument. activeVFO only chooses
                        // which stored filter to send.
                        vfoB_LSB_Filter = "02";
                    }

                    //     update the VFO B
                    IcomBackEnd.Set_Basic_Mode_Filter( "LSB", vfoB_LSB_Filter );
                }
            }
        }//      end of LSB button


        //      method to CW button
        private void cwBTN_Click ( object sender, EventArgs e )
        {
            //      capture all other radios
            if ( icomModel != "IC-9700" )
            {
                //      VFO A button
                if ( activeVFO == "A" )
                {
                    //      check filter has ever been set
                    if ( vfoA_CW_Filter == null )
                    {
                        // CW defaults to filter "02" on first use, per VFO.
                        vfoA_CW_Filter = "02";
                    }

                    //     update the VFO A
                    IcomBackEnd.Set_Mode_Filter ( "A", "CW", "00", vfoA_CW_Filter );
                }

                //      if active vfo is B
                else
                {
                    //      check filter has ever been set
                    if ( vfoB_CW_Filter == null )
                    {
                        // VFO B has its own CW filter field, defaulted separately.
                        vfoB_CW_Filter = "02";
                    }

                    //     update the VFO B
                    IcomBackEnd.Set_Mode_Filter ( "B", "CW", "00", vfoB_CW_Filter );
                }
            }

            //      otherwise we are The Man, user 1A 06
            else
            {
                //      VFO A button
                if ( activeVFO == "A" )
                {
                    //      check filter has ever been set
                    if ( vfoA_CW_Filter == null )
                    {
                        // The IC-9700 branch uses the same CW fields and default as the other
                        // branch.
                        vfoA_CW_Filter = "02";
                    }

                    //     update the VFO A
                    IcomBackEnd.Set_Basic_Mode_Filter ( "CW", vfoA_CW_Filter );
                }

                //      if active vfo is B
                else
                {
                    //      check filter has ever been set
                    if ( vfoB_CW_Filter == null )
                    {
                        // The VFO letter is not sent here. activeVFO only selects the stored
                        // filter.
                        vfoB_CW_Filter = "02";
                    }

                    //     update the VFO B
                    IcomBackEnd.Set_Basic_Mode_Filter ( "CW", vfoB_CW_Filter );
                }
            }
        }//      end of CW button


        //      method to CWR button
        private void cwRButton_Click ( object sender, EventArgs e )
        {
            //      do this for all other models
            if ( icomModel != "IC-9700" )
            {
                //      VFO A button
                if ( activeVFO == "A" )
                {
                    //      check filter has ever been set
                    if ( vfoA_CWR_Filter == null )
                    {
                        // CW-R keeps fields separate from CW, so the two modes remember filters
                        // independently.
                        vfoA_CWR_Filter = "02";
                    }

                    //     update the VFO A
                    IcomBackEnd.Set_Mode_Filter ( "A", "CW-R", "00", vfoA_CWR_Filter );
                }

                //      if active vfo is B
                else
                {
                    //      check filter has ever been set
                    if ( vfoB_CWR_Filter == null )
                    {
                        // VFO B's CW-R filter defaults to "02" on first use.
                        vfoB_CWR_Filter = "02";
                    }

                    //     update the VFO B
                    IcomBackEnd.Set_Mode_Filter ( "B", "CW-R", "00", vfoB_CWR_Filter );
                }
            }

            //      otherwise use The Man, model 1A 06
            else
            {
                //      VFO A button
                if ( activeVFO == "A" )
                {
                    //      check filter has ever been set
                    if ( vfoA_CWR_Filter == null )
                    {
                        // The IC-9700 path shares the CW-R fields with the standard path.
                        vfoA_CWR_Filter = "02";
                    }

                    //     update the VFO A
                    IcomBackEnd.Set_Basic_Mode_Filter ( "CW-R", vfoA_CWR_Filter );
                }

                //      if active vfo is B
                else
                {
                    //      check filter has ever been set
                    if ( vfoB_CWR_Filter == null )
                    {
                        // activeVFO picks the field only, since the basic command carries no VFO
                        // letter.
                        vfoB_CWR_Filter = "02";
                    }

                    //     update the VFO B
                    IcomBackEnd.Set_Basic_Mode_Filter ( "CW-R", vfoB_CWR_Filter );
                }
            }
        }//      end of CW-R button


        //      method to AM button
        private void amBTN_Click ( object sender, EventArgs e )
        {

            //   capture all other icom
            if ( icomModel != "IC-9700" )
            {
                //      VFO A button
                if ( activeVFO == "A" )
                {
                    //      check filter has ever been set
                    if ( vfoA_AM_Filter == null )
                    {
                        // AM defaults to "01" on the standard command path, unlike the "02" used
                        // by most other modes.
                        vfoA_AM_Filter = "01";
                    }

                    //      update the VFO A
                    IcomBackEnd.Set_Mode_Filter ( "A", "AM", "00", vfoA_AM_Filter );
                }

                //      otherwise...
                else
                {
                    //      check filter has ever been set
                    if ( vfoB_AM_Filter == null )
                    {
                        //      load the AM 01 filter
                        vfoB_AM_Filter = "01";
                    }

                    //      update the VFO B
                    IcomBackEnd.Set_Mode_Filter ( "B", "AM", "00", vfoB_AM_Filter );
                }
            }

            //      talking to The Man, use 1A 06 command            
            else
            {
                //      VFO A button
                if ( activeVFO == "A" )
                {
                    //      check filter has ever been set
                    if ( vfoA_AM_Filter == null )
                    {
                        // On the IC-9700 path, AM defaults to "02" instead. Whichever path first
                        // fills the field fixes the value both paths send afterwards.
                        vfoA_AM_Filter = "02";
                    }

                    //      update the VFO A
                    IcomBackEnd.Set_Basic_Mode_Filter ( "AM", vfoA_AM_Filter );
                }

                //      otherwise...
                else
                {
                    //      check filter has ever been set
                    if ( vfoB_AM_Filter == null )
                    {
                        //      load the AM 02 filter
                        vfoB_AM_Filter = "02";
                    }

                    //      update the VFO B
                    IcomBackEnd.Set_Basic_Mode_Filter ( "AM", vfoB_AM_Filter );
                }
            }

            //      turn off af filter buttons
            sharpIFBTN.ForeColor    = unselectedButtonColor;
            // After AM, both IF filter buttons are shown unselected for every model, whichever
            // command path ran.
            sharpIFBTN.FlatStyle    = FlatStyle.Popup;
            // Soft is cleared together with sharp, so neither reads as active.
            softIFBTN.ForeColor     = unselectedButtonColor;
            // The sunken style matches the unselected colour.
            softIFBTN.FlatStyle     = FlatStyle.Popup;

        }//      end of am button


        //      method to FM button
        private void fmBTN_Click ( object sender, EventArgs e )
        {
            //      all other CI-V command sets
            if ( icomModel != "IC-9700" )
            {
                //      VFO A button
                if ( activeVFO == "A" )
                {
                    //      check filter has ever been set
                    if ( vfoA_FM_Filter == null )
                    {
                        // FM defaults to "01" on the standard command path.
                        vfoA_FM_Filter = "01";
                    }

                    //      update the VFO A
                    IcomBackEnd.Set_Mode_Filter ( "A", "FM", "00", vfoA_FM_Filter );
                }

                //      otherwise...
                else
                {
                    //      check filter has ever been set
                    if ( vfoB_FM_Filter == null )
                    {
                        // VFO B's FM filter also defaults to "01" here.
                        vfoB_FM_Filter = "01";
                    }

                    //      update the VFO B
                    IcomBackEnd.Set_Mode_Filter ( "B", "FM", "00", vfoB_FM_Filter );
                }
            }

            //      using the CI-V 1A 06 command set
            else
            {
                //      VFO A button
                if ( activeVFO == "A" )
                {
                    //      check filter has ever been set
                    if ( vfoA_FM_Filter == null )
                    {
                        // On the IC-9700 path, FM defaults to "02" instead. The field is shared,
                        // so the first path to fill it decides later values.
                        vfoA_FM_Filter = "02";
                    }

                    //      update the VFO A
                    IcomBackEnd.Set_Basic_Mode_Filter ( "FM", vfoA_FM_Filter );
                }

                //      otherwise...
                else
                {
                    //      check filter has ever been set
                    if ( vfoB_FM_Filter == null )
                    {
                        // activeVFO only chooses the stored filter, since the basic command sends
                        // no VFO letter.
                        vfoB_FM_Filter = "02";
                    }

                    //      update the VFO B
                    IcomBackEnd.Set_Basic_Mode_Filter ( "FM", vfoB_FM_Filter );
                }
            }

            //      turn off af filter buttons
            sharpIFBTN.ForeColor    = unselectedButtonColor;
            // As with AM, FM always leaves both IF filter buttons unselected.
            sharpIFBTN.FlatStyle    = FlatStyle.Popup;
            // Soft is cleared together with sharp.
            softIFBTN.ForeColor     = unselectedButtonColor;
            // The sunken style matches the unselected colour.
            softIFBTN.FlatStyle     = FlatStyle.Popup;
        }//      end of fm button


        //      method to pskR button
        private void pskRBTN_Click ( object sender, EventArgs e )
        {
            //      use standard command set
            if ( icomModel != "IC-9700" )
            {
                //      the IC-7100 always uses VFO A
                if ( icomModel == "IC-7100" )
                {
                    //      check filter has ever been set
                    if ( vfoA_PSKR_Filter == null )
                    {
                        // The IC-7100 always sends VFO "A" in DV mode and uses vfoA_PSKR_Filter,
                        // whatever activeVFO holds.
                        vfoA_PSKR_Filter = "01";
                    }

                    //      update the VFO A
                    IcomBackEnd.Set_Mode_Filter ( "A", "DV", "00", vfoA_PSKR_Filter );

                    // Returning here skips the IF filter button reset at the end of the method, so
                    // those buttons keep their look on the IC-7100.
                    return;
                }

                //      use this for the IC-705
                if ( icomModel == "IC-705" )
                {
                    //      VFO A button
                    if ( activeVFO == "A" )
                    {
                        //      check filter has ever been set
                        if ( vfoA_PSK_Filter == null )
                        {
                            // The IC-705 uses the PSK fields rather than the PSKR ones, defaulting
                            // to "01".
                            vfoA_PSK_Filter = "01";
                        }

                        //      update the VFO A
                        IcomBackEnd.Set_Mode_Filter ( "A", "DV", "00", vfoA_PSK_Filter );
                    }

                    //      otherwise...
                    else
                    {
                        //      check filter has ever been set
                        if ( vfoB_PSK_Filter == null )
                        {
                            // VFO B's PSK filter defaults to "01" on first use.
                            vfoB_PSK_Filter = "01";
                        }

                        //      update the VFO B
                        IcomBackEnd.Set_Mode_Filter ( "B", "DV", "00", vfoB_PSK_Filter );
                    }

                    // This return also skips the IF filter button reset, as for the IC-7100.
                    return;
                }

                //      using this code for all other radios
                if ( icomModel != "IC-7300" )
                {
                    //      VFO A button
                    if ( activeVFO == "A" )
                    {
                        //      check filter has ever been set
                        if ( vfoA_PSKR_Filter == null )
                        {
                            // For the remaining models other than the IC-7300, PSK-R defaults to
                            // "02". The IC-7100 path defaults the same field to "01", so the first
                            // path to set it wins.
                            vfoA_PSKR_Filter = "02";
                        }

                        //      update the VFO A
                        IcomBackEnd.Set_Mode_Filter ( "A", "PSK-R", "00", vfoA_PSKR_Filter );
                    }

                    //      otherwise...
                    else
                    {
                        //      check filter has ever been set
                        if ( vfoB_PSKR_Filter == null )
                        {
                            // VFO B's PSK-R filter defaults to "02" on this path.
                            vfoB_PSKR_Filter = "02";
                        }

                        //      update the VFO B
                        IcomBackEnd.Set_Mode_Filter ( "B", "PSK-R", "00", vfoB_PSKR_Filter );
                    }
                }//      non-IC-7300 code ends here
            }

            //      use the 1A 06 command set for "The Man"
            else
            {
                //      VFO A button
                if ( activeVFO == "A" )
                {
                    //      check filter has ever been set
                    if ( vfoA_PSKR_Filter == null )
                    {
                        // The IC-9700 sends DV mode through the basic command, with PSKR fields
                        // defaulting to "01".
                        vfoA_PSKR_Filter = "01";
                    }

                    //      update the VFO A
                    IcomBackEnd.Set_Basic_Mode_Filter ( "DV", vfoA_PSKR_Filter );
                }

                //      otherwise...
                else
                {
                    //      check filter has ever been set
                    if ( vfoB_PSKR_Filter == null )
                    {
                        // VFO B's field defaults to "01" here. Only the stored value differs from
                        // VFO A, since no VFO letter is sent.
                        vfoB_PSKR_Filter = "01";
                    }

                    //      update the VFO B
                    IcomBackEnd.Set_Basic_Mode_Filter ( "DV", vfoB_PSKR_Filter );
                }
            }

            //      turn off af filter buttons
            sharpIFBTN.ForeColor    = unselectedButtonColor;
            // This is reached on the IC-7300 even though no mode command was sent for it. It is
            // not reached on the IC-7100 or the IC-705.
            sharpIFBTN.FlatStyle    = FlatStyle.Popup;
            // Soft is cleared together with sharp.
            softIFBTN.ForeColor     = unselectedButtonColor;
            // The sunken style matches the unselected colour.
            softIFBTN.FlatStyle     = FlatStyle.Popup;
        }//      end of pskR button
    }
}
