/*
 * Runs the radio polling loop for the control form. It first puts the rig into a known starting
 * state, then queries it repeatedly through IcomBackEnd and hands each reply to a matching Update
 * method on the form. Every query returns either a value string or the text FAILED. Most failures
 * add to the shared IcomBackEnd.networkError counter, which triggers NetworkErrorDisplay once it
 * passes 8 and is reset at the end of a pass. One model value, tested through modelOfIcom, gets
 * its own loop body built around Update9700VFOs, while all other models share a body whose extra
 * reads are gated by icomModel. The loop also starts up to six auxiliary CAT port handlers on
 * demand, runs while continuePolling is true, and closes the form after more than 20 logged
 * exceptions.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WelveTor.Properties;

namespace WelveTor
{
	public partial class Icom7610Control : Form, ControlRadio
	{
		/// <summary>
		/// Blocks until continuePolling becomes false, so the caller has to run it away from the UI
		/// thread. Between queries it sleeps 5 ms after most reads, and it has no other delay.
		/// continuePolling is checked only at the top of each pass, so clearing it elsewhere stops
		/// the loop after the current sweep finishes or after an exception ends that sweep.
		/// </summary>
		public void RadioPollingThread()
		{
			// Both pending-command slots start at the sentinel "0". The loop treats that value as
			// meaning nothing is pending and writes it back whenever it consumes a slot.
			k3WriteCommand = "0";
			k3WriteModeCommand = "0";
			// modeFilter is reused for every array-returning query, both mode/filter and antenna.
			// Only element 0 is ever tested for FAILED before the whole array is passed on. The
			// initial three-element array is replaced by a query result before any read of it in
			// the polling body.
			string[] modeFilter = new string[3];
			string responseString;
			// Split is forced to OFF and the buttons are repainted before any rig traffic. The
			// form shows that state until a later UpdateSplit reply in the loop changes it.
			splitStatus = "OFF";
			updateButtonColors();
			// The saved startup macro is sent before any VFO selection or priming read, so
			// whatever it changes on the rig is what the priming reads below see. A null or empty
			// setting sends nothing.
			if (!string.IsNullOrEmpty(Settings.Default.StartupMacro))
			{
				sendMacro(Settings.Default.StartupMacro);
			}
			// Startup branch. Every model except the one tested here selects VFO A and primes
			// mode, filter and passband state. That one model takes the else branch, which selects
			// VFO A and sets up the satellite timer instead.
			if (icomModel != "IC-9700")
			{
				// These five models switch VFO with Set_Active_VFO("A"). The other models in this
				// branch use Select_VFO_A and also push the selection to the form through
				// UpdateVFOSelection.
				if (icomModel == "IC-7600" || icomModel == "IC-7610" || icomModel == "IC-7850" || icomModel == "IC-7851" ||
				    icomModel == "IC-7800")
				{
					activeVFO = "A";
					IcomBackEnd.Set_Active_VFO("A");
					modeFilter = IcomBackEnd.Get_Mode_Filter(activeVFO);
					// Startup reads skip the form update on FAILED and never touch
					// IcomBackEnd.networkError, so a slow first contact cannot trip the network
					// error display before polling begins.
					if (modeFilter[0] != "FAILED")
					{
						UpdateModeFilter(modeFilter);

					}

					// The mode test runs after UpdateModeFilter, so it sees whatever value mode
					// holds after that call. PT inner, PT outer and IF width are read only outside
					// FM, DV and WFM. In those three modes updateFM_Filter is called with an empty
					// string instead.
					if (mode != "FM" && mode != "DV" && mode != "WFM")
					{
						responseString = IcomBackEnd.Get_PT_Inner();
						if (responseString != "FAILED")
						{
							UpdatePTInner(responseString);

						}

						responseString = IcomBackEnd.Get_PT_Outer();
						if (responseString != "FAILED")
						{
							UpdatePTOuter(responseString);

						}

						responseString = IcomBackEnd.Get_IF_Filter_Width();
						if (responseString != "FAILED")
						{
							UpdateIFFilterWidth(responseString);

						}
					}
					else
					{
						updateFM_Filter("");
					}
				}
				else
				{
					activeVFO = "A";
					// For models routed here, the rig's VFO A selection and the form's VFO
					// indicator are both set before the mode/filter read for activeVFO "A".
					IcomBackEnd.Select_VFO_A();
					UpdateVFOSelection("A");
					modeFilter = IcomBackEnd.Get_Mode_Filter(activeVFO);
					if (modeFilter[0] != "FAILED")
					{
						UpdateModeFilter(modeFilter);

					}

					if (mode != "FM" && mode != "DV" && mode != "WFM")
					{
						responseString = IcomBackEnd.Get_PT_Inner();
						if (responseString != "FAILED")
						{
							UpdatePTInner(responseString);

						}

						responseString = IcomBackEnd.Get_PT_Outer();
						if (responseString != "FAILED")
						{
							UpdatePTOuter(responseString);

						}

						responseString = IcomBackEnd.Get_IF_Filter_Width();
						if (responseString != "FAILED")
						{
							UpdateIFFilterWidth(responseString);

						}
					}
					else
					{
						updateFM_Filter("");
					}

					// These two models also prime VFO B at startup. In this block IF width is read
					// before the mode test, unlike the VFO A block, so it is fetched even when B
					// is in FM, DV or WFM.
					if (icomModel == "IC-705" || icomModel == "IC-7100")
					{
						activeVFO = "B";
						IcomBackEnd.Set_Active_VFO("B");
						modeFilter = IcomBackEnd.Get_Mode_Filter(activeVFO);
						if (modeFilter[0] != "FAILED")
						{
							UpdateModeFilter(modeFilter);

						}

						responseString = IcomBackEnd.Get_IF_Filter_Width();
						if (responseString != "FAILED")
						{
							UpdateIFFilterWidth(responseString);

						}

						if (mode != "FM" && mode != "DV" && mode != "WFM")
						{
							responseString = IcomBackEnd.Get_PT_Inner();
							if (responseString != "FAILED")
							{
								UpdatePTInner(responseString);

							}

							responseString = IcomBackEnd.Get_PT_Outer();
							if (responseString != "FAILED")
							{
								UpdatePTOuter(responseString);

							}
						}
						else
						{
							updateFM_Filter("");
						}
					}
				}

				// When the back end reports dual_receive, VFO B is primed for any model in this
				// branch. For the two models handled just above, this means B is read a second
				// time.
				if (IcomBackEnd.dual_receive)
				{
					activeVFO = "B";
					IcomBackEnd.Set_Active_VFO("B");
					modeFilter = IcomBackEnd.Get_Mode_Filter(activeVFO);
					if (modeFilter[0] != "FAILED")
					{
						UpdateModeFilter(modeFilter);

					}

					responseString = IcomBackEnd.Get_IF_Filter_Width();
					if (responseString != "FAILED")
					{
						UpdateIFFilterWidth(responseString);

					}

					if (mode != "FM" && mode != "DV" && mode != "WFM")
					{
						responseString = IcomBackEnd.Get_PT_Inner();
						if (responseString != "FAILED")
						{
							UpdatePTInner(responseString);

						}

						responseString = IcomBackEnd.Get_PT_Outer();
						if (responseString != "FAILED")
						{
							UpdatePTOuter(responseString);

						}
					}
					else
					{
						updateFM_Filter("");
					}
				}

				// After the B reads, VFO A is made active again and its button is highlighted.
				// Polling therefore starts on A whatever was selected during priming.
				vfoABTN.ForeColor = selectedButtonColor;
				vfoABTN.FlatStyle = FlatStyle.Standard;
				activeVFO = "A";
				IcomBackEnd.Set_Active_VFO("A");

				// This assignment has no FAILED check, so vfoAFrequency can hold that text until
				// the first successful VFO A read in the loop replaces it.
				vfoAFrequency = IcomBackEnd.GetVfoFrequency("A");

				firstFrequency = false;
			}

			else
			{
				// Startup for the model excluded above: VFO A is selected and highlighted, its
				// frequency is read with GetBasicVfoFrequency, and setBandFrequency runs before
				// satellite handling.
				vfoABTN.ForeColor = selectedButtonColor;
				vfoABTN.FlatStyle = FlatStyle.Standard;
				activeVFO = "A";
				IcomBackEnd.Select_VFO_A();
				vfoAFrequency = IcomBackEnd.GetBasicVfoFrequency();
				setBandFrequency();
				firstFrequency = false;
				// Satellite mode is switched OFF and then read back. The set call's reply is
				// overwritten at once, so only the read-back decides the timer state.
				responseString = IcomBackEnd.Set_Satellite_Mode("OFF");
				responseString = IcomBackEnd.Get_Satellite_Mode_Status();
				// The timer interval is set to vfoBUpdateSpeedValue in every branch. The timer is
				// started only when the read-back is exactly ON and autoVFOBCB is checked. Any
				// other reply, FAILED included, stops it.
				if (responseString == "ON")
				{
					if (autoVFOBCB.Checked)
					{
						satellite_update_timer.Interval = vfoBUpdateSpeedValue;
						satellite_update_timer.Start();
					}
					else
					{
						satellite_update_timer.Interval = vfoBUpdateSpeedValue;
						satellite_update_timer.Stop();
					}
				}
				else
				{
					satellite_update_timer.Interval = vfoBUpdateSpeedValue;
					satellite_update_timer.Stop();
				}
			}

			// errorCounter counts logged exceptions over the whole run of this method. Nothing in
			// the loop resets it, so the 21st logged exception, across any number of passes, ends
			// polling.
			int errorCounter = 0;
			// Each pass starts any newly connected aux ports, syncs their echo flags, consumes the
			// pending command slots, and then runs one full query sweep for the current model
			// family.
			while (continuePolling)
			{
				// An aux handler is built once per connection. The running flag set here stops it
				// from being rebuilt on later passes. Each handler receives its port, the saved
				// echo setting, the model from settings and civAddress.
				if (AuxCatSerialPorts.auxPort1Connected && auxControlThreadRunning == false)
				{
					aux1 = new Icom_AUX_CAT_Control();
					aux1.Set_Com_Port(AuxCatSerialPorts.auxPort1);
					aux1.Set_Echo(Settings.Default.AuxCat1Echo);
					aux1.InitializeAuxCat_1(Settings.Default.IcomModel, civAddress);
					auxControlThreadRunning = true;
				}

				// Ports 2 to 6 repeat the port 1 pattern, each with its own connected flag,
				// running flag, handler field and saved echo setting. All six call
				// InitializeAuxCat_1.
				if (AuxCatSerialPorts.auxPort2Connected && aux2ControlThreadRunning == false)
				{
					aux2 = new Icom_AUX_CAT_Control();
					aux2.Set_Com_Port(AuxCatSerialPorts.auxPort2);
					aux2.Set_Echo(Settings.Default.AuxCat2Echo);
					aux2.InitializeAuxCat_1(Settings.Default.IcomModel, civAddress);
					aux2ControlThreadRunning = true;
				}

				if (AuxCatSerialPorts.auxPort3Connected && aux3ControlThreadRunning == false)
				{
					aux3 = new Icom_AUX_CAT_Control();
					aux3.Set_Com_Port(AuxCatSerialPorts.auxPort3);
					aux3.Set_Echo(Settings.Default.AuxCat3Echo);
					aux3.InitializeAuxCat_1(Settings.Default.IcomModel, civAddress);
					aux3ControlThreadRunning = true;
				}

				if (AuxCatSerialPorts.auxPort4Connected && aux4ControlThreadRunning == false)
				{
					aux4 = new Icom_AUX_CAT_Control();
					aux4.Set_Com_Port(AuxCatSerialPorts.auxPort4);
					aux4.Set_Echo(Settings.Default.AuxCat4Echo);
					aux4.InitializeAuxCat_1(Settings.Default.IcomModel, civAddress);
					aux4ControlThreadRunning = true;
				}

				if (AuxCatSerialPorts.auxPort5Connected && aux5ControlThreadRunning == false)
				{
					aux5 = new Icom_AUX_CAT_Control();
					aux5.Set_Com_Port(AuxCatSerialPorts.auxPort5);
					aux5.Set_Echo(Settings.Default.AuxCat5Echo);
					aux5.InitializeAuxCat_1(Settings.Default.IcomModel, civAddress);
					aux5ControlThreadRunning = true;
				}

				if (AuxCatSerialPorts.auxPort6Connected && aux6ControlThreadRunning == false)
				{
					aux6 = new Icom_AUX_CAT_Control();
					aux6.Set_Com_Port(AuxCatSerialPorts.auxPort6);
					aux6.Set_Echo(Settings.Default.AuxCat6Echo);
					aux6.InitializeAuxCat_1(Settings.Default.IcomModel, civAddress);
					aux6ControlThreadRunning = true;
				}

				// Echo flags are re-applied from _P3Class on every pass for each running handler.
				// A handler created earlier in this same pass has its settings echo value replaced
				// here by the _P3Class value.
				if (auxControlThreadRunning)
				{
					aux1.Set_Echo(_P3Class.auxEcho);
				}

				if (aux2ControlThreadRunning)
				{
					aux2.Set_Echo(_P3Class.aux2Echo);
				}

				if (aux3ControlThreadRunning)
				{
					aux3.Set_Echo(_P3Class.aux3Echo);
				}

				if (aux4ControlThreadRunning)
				{
					aux4.Set_Echo(_P3Class.aux4Echo);
				}

				if (aux5ControlThreadRunning)
				{
					aux5.Set_Echo(_P3Class.aux5Echo);
				}

				if (aux6ControlThreadRunning)
				{
					aux6.Set_Echo(_P3Class.aux6Echo);
				}

				// Each pending slot is consumed by resetting it to "0". p3ReturnedData takes
				// k3WriteCommand first and is then overwritten with k3WriteModeCommand. The debug
				// and error logs below therefore record the mode command text, or "0" when none
				// was pending.
				string p3ReturnedData = k3WriteCommand;

				if (p3ReturnedData != "0")
				{
					k3WriteCommand = "0";
				}

				p3ReturnedData = k3WriteModeCommand;

				if (p3ReturnedData != "0")
				{
					k3WriteModeCommand = "0";
				}

				// Branch for every model except the one handled further down. The whole sweep sits
				// in one try block, so any exception skips the rest of the pass and the next pass
				// starts again at the aux port checks.
				if (modelOfIcom != "IC-9700")
				{
					try
					{
						// This is the pattern most reads in the sweep follow: query, sleep 5 ms,
						// and hand a non-FAILED reply to its Update method. On FAILED it adds one
						// to networkError and calls NetworkErrorDisplay("") once the count exceeds
						// 8. Starting from 0, the ninth counted failure makes the count 9 and
						// triggers the call. Every later failure in the pass calls it again.
						responseString = IcomBackEnd.Get_Transceiver_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateTransceiverStatus(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// This first VFO A read only stores the text in frequencyVFO_A and
						// vfoAFrequency. The form's VFO A display is refreshed by the later reads
						// that call UpdateVFOA.
						responseString = IcomBackEnd.GetVfoFrequency("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							frequencyVFO_A = responseString;
							vfoAFrequency = responseString;
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// In this sweep, only this VFO B read stores frequencyVFO_B and
						// vfoBFrequency. The second VFO B read near the end only calls UpdateVFOB.
						responseString = IcomBackEnd.GetVfoFrequency("B");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateVFOB(responseString);
							frequencyVFO_B = responseString;
							vfoBFrequency = responseString;
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// The S meter is read seven times per pass in this branch, and eight times
						// for the models that enter the group block. The reads are spread through
						// the sweep, so the meter gets several refreshes during one pass.
						responseString = IcomBackEnd.GetSMeter("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// The transmit frequency is kept only in transmitFrequency. No form update
						// follows the read.
						responseString = IcomBackEnd.Get_Transmit_Frequency();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							transmitFrequency = responseString;

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// While muteAudio is set, a volume reply other than "0" clears the mute:
						// the flag, the checkbox and the saved AudioMute setting are all reset.
						// The volume display then waits for the next pass. A reply of "0" while
						// muted changes nothing.
						responseString = IcomBackEnd.Get_VFO_Volume("A", 0);
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							if (muteAudio)
							{
								if (responseString != "0")
								{
									// rig is maybe set from front panel so turn off mute and update mute checkbox
									muteAudio = false;
									// The checkbox change goes through BeginInvoke, which queues
									// the assignment onto the control's own thread instead of
									// running it on this polling thread.
									muteCB.BeginInvoke((MethodInvoker)(() => muteCB.Checked = false));
									Settings.Default.AudioMute = false;
								}
							}
							else
							{
								UpdateVolume(responseString);
							}
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Mode and filter are read for whatever activeVFO holds at this point in
						// the sweep. The later mode-dependent reads test the mode field that
						// follows.
						modeFilter = IcomBackEnd.Get_Mode_Filter(activeVFO);
						Thread.Sleep(5);
						if (modeFilter[0] != "FAILED")
						{
							UpdateModeFilter(modeFilter);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Outside FM, DV and WFM, IF width is read, and IF filter type is also
						// read unless the mode is AM, RTTY or RTTY-R. Failures of these IF reads
						// are not counted. The three FM-family branches each call updateFM_Filter
						// with an empty string.
						if (mode != "FM" && mode != "DV" && mode != "WFM")
						{
							responseString = IcomBackEnd.Get_IF_Filter_Width();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								UpdateIFFilterWidth(responseString);

							}

							if (mode != "AM" && mode != "RTTY" && mode != "RTTY-R")
							{
								responseString = IcomBackEnd.Get_IF_Filter_Type();
								Thread.Sleep(5);
								if (responseString != "FAILED")
								{
									UpdateIFFilterType(responseString);

								}

							}
						}
						else if (mode == "FM")
						{
							updateFM_Filter("");
						}
						else if (mode == "DV")
						{
							updateFM_Filter("");
						}
						else if (mode == "WFM")
						{
							updateFM_Filter("");
						}

						// A failure of this S meter read is counted only when
						// IcomBackEnd.networkIO is true. The other S meter reads in the sweep
						// count every failure.
						responseString = IcomBackEnd.GetSMeter("A");
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							if (IcomBackEnd.networkIO)
							{
								IcomBackEnd.networkError += 1;
								if (IcomBackEnd.networkError > 8)
								{
									NetworkErrorDisplay("");
								}
							}
						}


						// Only the meter named by activeMeter is read. A value outside po, alc,
						// swr, comp, vdd and id reads no meter in this pass.
						switch (activeMeter)
						{
							case "po":
								responseString = IcomBackEnd.Get_PO_Meter_Reading();
								if (responseString != "FAILED")
								{
									UpdatePOMeter(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								break;
							case "alc":
								responseString = IcomBackEnd.Get_ALC_Meter_Reading();
								if (responseString != "FAILED")
								{
									UpdateALCMeter(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								break;
							case "swr":
								responseString = IcomBackEnd.Get_SWR_Meter_Reading();
								if (responseString != "FAILED")
								{
									UpdateSWRMeter(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								break;
							case "comp":
								responseString = IcomBackEnd.Get_Comp_Meter_Reading();
								if (responseString != "FAILED")
								{
									UpdateCOMPMeter(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								break;
							case "vdd":
								responseString = IcomBackEnd.Get_VDD_Meter_Reading();
								if (responseString != "FAILED")
								{
									UpdateVDDMeter(responseString);

									// The vdd reply is also parsed with Convert.ToInt32. A reply
									// that is not an integer throws, which drops into the general
									// catch, counts as a logged exception and abandons the rest of
									// the pass.
									vddMeter = Convert.ToInt32(responseString);
								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								break;
							case "id":
								responseString = IcomBackEnd.Get_ID_Meter_Reading();
								if (responseString != "FAILED")
								{
									UpdateIDMeter(responseString);

									// The same parse applies to the id reading. A non-integer
									// reply ends the pass through the general catch.
									idMeter = Convert.ToInt32(responseString);
								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								break;
						}

						// GetActiveMainMeter is called only while transceiverStatus is TX. This
						// check appears at three points in the sweep, each after a group of reads.
						if (transceiverStatus == "TX")
						{
							GetActiveMainMeter();
						}

						// Transceiver status is read four times per pass, and five times for the
						// group models. This read and the later ones ignore FAILED without
						// counting it. Only the first read in the sweep counts a failure.
						responseString = IcomBackEnd.Get_Transceiver_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateTransceiverStatus(responseString);
						}

						// This VFO A read refreshes the form through UpdateVFOA and also stores
						// the frequency in both fields.
						responseString = IcomBackEnd.GetVfoFrequency("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateVFOA(responseString);
							frequencyVFO_A = responseString;
							vfoAFrequency = responseString;
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Active VFO is polled for models outside this five-name list. Group
						// models below that also pass this test query it a second time inside the
						// group block.
						if (icomModel != "IC-7300" && icomModel != "IC-7700" && icomModel != "IC-7100" &&
						    icomModel != "IC-9700" && icomModel != "IC-705")
						{
							responseString = IcomBackEnd.Get_Active_VFO();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								UpdateVFOSelection(responseString);

							}
							else
							{
								IcomBackEnd.networkError += 1;
								if (IcomBackEnd.networkError > 8)
								{
									NetworkErrorDisplay("");
								}
							}
						}

						// For this one model, overflow status is polled here and again after RF
						// gain, so it is read twice per pass.
						if (icomModel == "IC-705")
						{
							responseString = IcomBackEnd.Get_Overflow_Status();
							if (responseString != "FAILED")
							{
								UpdateOverflowStatus(responseString);

							}
							else
							{
								IcomBackEnd.networkError += 1;
								if (IcomBackEnd.networkError > 8)
								{
									NetworkErrorDisplay("");
								}
							}
						}

						// Group block for six larger models: antenna, active VFO, dual watch, an
						// extra S meter read, drive gain, Digi-Sel, an extra status read and, in
						// CW, the APF settings.
						if (icomModel == "IC-7600" || icomModel == "IC-7610" || icomModel == "IC-7850" ||
						    icomModel == "IC-7851" || icomModel == "IC-7700" || icomModel == "IC-7800")
						{
							// Of the six models admitted by the enclosing test, only the one
							// missing from this list polls overflow status here.
							if (icomModel != "IC-7850" && icomModel != "IC-7851" && icomModel != "IC-7600" &&
							    icomModel != "IC-7700" && icomModel != "IC-7800")
							{
								responseString = IcomBackEnd.Get_Overflow_Status();
								if (responseString != "FAILED")
								{
									UpdateOverflowStatus(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}
							}
							// antenna 1 and 2
							modeFilter = IcomBackEnd.Get_Antenna();
							Thread.Sleep(5);
							// The antenna reply is an array like the mode/filter reply. Only
							// element 0 is tested for FAILED before UpdateAntenna receives the
							// whole array.
							if (modeFilter[0] != "FAILED")
							{
								UpdateAntenna(modeFilter);

							}
							else
							{
								IcomBackEnd.networkError += 1;
								if (IcomBackEnd.networkError > 8)
								{
									NetworkErrorDisplay("");
								}
							}

							// Active VFO and dual watch are skipped for one group model. The
							// second name in this test cannot reach this block, because the
							// enclosing test does not list it.
							if (icomModel != "IC-7700" && icomModel != "IC-705")
							{
								responseString = IcomBackEnd.Get_Active_VFO();
								Thread.Sleep(5);
								if (responseString != "FAILED")
								{
									UpdateVFOSelection(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								responseString = IcomBackEnd.Get_Dual_Watch();
								Thread.Sleep(5);
								if (responseString != "FAILED")
								{
									UpdateDualWatch(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}
							}

							responseString = IcomBackEnd.GetSMeter("A");
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								UpdateSMeter(responseString);

							}
							else
							{
								IcomBackEnd.networkError += 1;
								if (IcomBackEnd.networkError > 8)
								{
									NetworkErrorDisplay("");
								}
							}
							// Drive Gain
							responseString = IcomBackEnd.Get_Drive_Gain();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								// Drive gain counts failures like the other group reads.
								UpdateDriveGain(responseString);
							}
							else
							{
								IcomBackEnd.networkError += 1;
								if (IcomBackEnd.networkError > 8)
								{
									NetworkErrorDisplay("");
								}
							}

							// Of the six group models, only one matches this list. The other five
							// read Digi-Sel on/off and level, and failures of those two reads are
							// not counted.
							if (icomModel == "IC-7100" || icomModel == "IC-9700" || icomModel == "IC-7300" ||
							    icomModel == "IC-7600" || icomModel == "IC-705")
							{
								// no Digi-Sel
							}
							else
							{
								responseString = IcomBackEnd.Get_Digi_Sel();
								Thread.Sleep(5);
								if (responseString != "FAILED")
								{
									UpdateDigiSel(responseString);

								}

								responseString = IcomBackEnd.Get_Digi_Sel_Level();
								Thread.Sleep(5);
								if (responseString != "FAILED")
								{
									UpdateDigiSelLevel(responseString);

								}
							}

							responseString = IcomBackEnd.Get_Transceiver_Status();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								UpdateTransceiverStatus(responseString);
							}

							// The APF reads test modeVFO_A rather than the mode field used
							// elsewhere in the sweep. They run only for CW and CW-R.
							if (modeVFO_A == "CW" || modeVFO_A == "CW-R")
							{
								responseString = IcomBackEnd.Get_APF_Status();
								Thread.Sleep(5);
								if (responseString != "FAILED")
								{
									UpdateAPFStatus(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								responseString = IcomBackEnd.Get_APF_Type();
								Thread.Sleep(5);
								if (responseString != "FAILED")
								{
									UpdateAPFType(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								responseString = IcomBackEnd.Get_APF_Level();
								Thread.Sleep(5);
								if (responseString != "FAILED")
								{
									UpdateAPFLevel(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								// APF position is skipped for two of the group models. The other
								// APF reads run for all six in CW.
								if (icomModel != "IC-7600" && icomModel != "IC-7700")
								{
									responseString = IcomBackEnd.Get_APF_Position();
									Thread.Sleep(5);
									if (responseString != "FAILED")
									{
										UpdateAPFPosition(responseString);

									}
									else
									{
										IcomBackEnd.networkError += 1;
										if (IcomBackEnd.networkError > 8)
										{
											NetworkErrorDisplay("");
										}
									}
								}
							}
						}

						// From here the sweep returns to reads made for every model in this
						// branch, starting with dial lock, preamp and RF gain.
						responseString = IcomBackEnd.Get_Dial_Lock();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateDialLock(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Preamp();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdatePreamp(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_RFGain();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateRFGain(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// This is the second overflow read for the single model named here.
						if (icomModel == "IC-705")
						{
							responseString = IcomBackEnd.Get_Overflow_Status();
							if (responseString != "FAILED")
							{
								UpdateOverflowStatus(responseString);

							}
							else
							{
								IcomBackEnd.networkError += 1;
								if (IcomBackEnd.networkError > 8)
								{
									NetworkErrorDisplay("");
								}
							}
						}

						// Squelch counts failures like the other reads.
						responseString = IcomBackEnd.Get_Squelch();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSquelch(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// agcTimeConstant takes the raw reply, FAILED included, and only outside
						// FM, DV and WFM. No form update or error count follows this read.
						if (mode != "FM" && mode != "DV" && mode != "WFM")
						{
							agcTimeConstant = IcomBackEnd.Get_AGC_TC();
							Thread.Sleep(5);
						}

						responseString = IcomBackEnd.Get_AGC();
						if (responseString != "FAILED")
						{
							UpdateAGC(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Noise_Reduction();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateNR(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Noise_Blanker();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateNB(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.GetSMeter("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_RF_Power();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateRFPower(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// In CW and CW-R the side tone level is read instead of mic gain. Either
						// reply is passed to UpdateMicGain, and a failure is counted the same way
						// in both cases.
						if (mode == "CW" || mode == "CW-R")
						{
							responseString = IcomBackEnd.Get_Side_Tone_Level();
						}
						else
						{
							responseString = IcomBackEnd.Get_Mic_Gain();
						}

						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateMicGain(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Monitor_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateMonitorLevel(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Compression_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateCompressionLevel(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// This VFO A read stores the frequency without calling UpdateVFOA.
						responseString = IcomBackEnd.GetVfoFrequency("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							frequencyVFO_A = responseString;
							vfoAFrequency = responseString;
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_VOX_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateVOXLevel(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// This transceiver status read ignores FAILED without counting it.
						responseString = IcomBackEnd.Get_Transceiver_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateTransceiverStatus(responseString);
						}

						responseString = IcomBackEnd.Get_Anti_VOX_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateAntiVOXLevel(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// VOX voice delay failures are not counted in this branch, although the
						// other branch counts them.
						responseString = IcomBackEnd.Get_VOX_Voice_Delay();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateVOXVoiceDelay(responseString);

						}

						responseString = IcomBackEnd.Get_VOX_Delay();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateVOXDelay(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.GetSMeter("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// This is the second transmit-meter check in the pass.
						if (transceiverStatus == "TX")
						{
							GetActiveMainMeter();
						}

						// CW speed is read without the 5 ms sleep that follows most other queries.
						responseString = IcomBackEnd.Get_CW_Speed();
						if (responseString != "FAILED")
						{
							UpdateCWSpeed(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_CW_Pitch();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateCWPitch(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Break_In();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateBreakIn(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Monitor_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateMonitorStatus(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Compression_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateCompressionStatus(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_VOX_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateVOXStatus(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_TX_BW();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateTXBW(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Tuner status is skipped for one model, and its failures are not counted.
						if (icomModel != "IC-705")
						{
							responseString = IcomBackEnd.Get_Tuner_Status();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								UpdateTunerStatus(responseString);
							}
						}

						// This VFO A read has no 5 ms sleep after it and refreshes the form
						// through UpdateVFOA.
						responseString = IcomBackEnd.GetVfoFrequency("A");
						if (responseString != "FAILED")
						{
							UpdateVFOA(responseString);
							frequencyVFO_A = responseString;
							vfoAFrequency = responseString;
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}


						// This VFO B read only refreshes the form. frequencyVFO_B and
						// vfoBFrequency keep the value from the first read in the pass.
						responseString = IcomBackEnd.GetVfoFrequency("B");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateVFOB(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.GetSMeter("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Noise reduction level and noise blanker level, width and depth are read
						// in sequence for every model in this branch. Each failure is counted.
						responseString = IcomBackEnd.Get_Noise_Reduction_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateNoiseReductionLevel(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Noise_Blanker_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateNoiseBlankerLevel(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Noise_Width_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateNoiseBlankerWidth(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Noise_Depth_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateNoiseBlankerDepth(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// IP status is read only for models outside this seven-name list.
						if (icomModel != "IC-7850" && icomModel != "IC-7851" && icomModel != "IC-7600" &&
						    icomModel != "IC-7100" && icomModel != "IC-7700" && icomModel != "IC-7800" &&
						    icomModel != "IC-705")
						{
							responseString = IcomBackEnd.Get_IP_Status();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								UpdateIPStatus(responseString);

							}
							else
							{
								IcomBackEnd.networkError += 1;
								if (IcomBackEnd.networkError > 8)
								{
									NetworkErrorDisplay("");
								}
							}
						}

						// This transceiver status read ignores FAILED without counting it.
						responseString = IcomBackEnd.Get_Transceiver_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateTransceiverStatus(responseString);
						}

						responseString = IcomBackEnd.Get_Split();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSplit(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Auto notch failures are not counted. This method never assigns
						// autoNotch, so the test that follows sees the field's current value.
						responseString = IcomBackEnd.Get_Auto_Notch();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateAutoNotch(responseString);

						}

						if (autoNotch == "OFF")
						{
							// manualNotchStatus stores the raw reply before the FAILED check, so
							// it can hold FAILED. When the manual notch is ON, its width and level
							// are read with failures ignored. Any other valid reply sets both
							// notch displays to OFF.
							responseString = IcomBackEnd.Get_Manual_Notch();
							manualNotchStatus = responseString;
							if (responseString != "FAILED")
							{
								if (responseString == "ON")
								{
									responseString = IcomBackEnd.Get_Manual_Notch_Width();
									Thread.Sleep(5);
									if (responseString != "FAILED")
									{
										UpdateManualNotch(responseString);

									}

									responseString = IcomBackEnd.Get_Manual_Notch_Level();
									Thread.Sleep(5);
									if (responseString != "FAILED")
									{
										UpdateManualNotchLevel(responseString);

									}
								}
								else
								{
									UpdateAutoNotch("OFF");
									UpdateManualNotch("OFF");
								}
							}
							else
							{
								IcomBackEnd.networkError += 1;
								if (IcomBackEnd.networkError > 8)
								{
									NetworkErrorDisplay("");
								}
							}
						}

						responseString = IcomBackEnd.Get_Attenuator();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateAttenuator(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_RIT_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateRITStatus(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// VFO A is read and shown again here, the third UI refresh of it in the
						// pass.
						responseString = IcomBackEnd.GetVfoFrequency("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateVFOA(responseString);
							frequencyVFO_A = responseString;
							vfoAFrequency = responseString;
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}
						responseString = IcomBackEnd.GetSMeter("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// This is the third transmit-meter check in the pass.
						if (transceiverStatus == "TX")
						{
							GetActiveMainMeter();
						}

						// XIT is gated on modelOfIcom, while the neighbouring model checks use
						// icomModel. It is skipped for three models.
						if (modelOfIcom != "IC-7100" && modelOfIcom != "IC-9700" && modelOfIcom != "IC-705")
						{
							responseString = IcomBackEnd.Get_XIT_Status();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								UpdateXITStatus(responseString);

							}
							else
							{
								IcomBackEnd.networkError += 1;
								if (IcomBackEnd.networkError > 8)
								{
									NetworkErrorDisplay("");
								}
							}
						}

						// IT frequency and keyer type are read for every model in this branch, and
						// failures are counted.
						responseString = IcomBackEnd.Get_IT_Frequency();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateITFrequency(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Keyer_Type();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateKeyerType(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Duplex is polled for three models. One of them is polled only while
						// satelliteModeActive is false. Duplex failures here are not counted.
						if (icomModel == "IC-7100" || (icomModel == "IC-9700" && !satelliteModeActive) || icomModel == "IC-705")
						{
							responseString = IcomBackEnd.Get_Duplex_Status();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								UpdateDuplexStatus(responseString);

							}
						}

						// FM tone chain. The repeater tone frequency is stored, then tone, TQSL
						// and DTCS are checked in that order, stopping at the first that reports
						// ON. For example, with tone OFF and TQSL ON, UpdateTQSLStatus runs and
						// duplex is read again, and DTCS is never queried.
						if (mode == "FM")
						{
							responseString = IcomBackEnd.Get_Repeater_Tone_Frequency();
							if (responseString != "FAILED")
							{
								repeaterToneFrequency = responseString;
							}

							responseString = IcomBackEnd.Get_Repeater_Tone_Status();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								// Only an ON reply updates the tone display. An OFF reply moves on
								// to the TQSL check without calling UpdateRepeaterToneStatus.
								if (responseString == "ON")
								{
									UpdateRepeaterToneStatus(responseString);

									if (icomModel == "IC-7100" || (icomModel == "IC-9700" && !satelliteModeActive) ||
									    icomModel == "IC-705")
									{
										responseString = IcomBackEnd.Get_Duplex_Status();
										Thread.Sleep(5);
										if (responseString != "FAILED")
										{
											UpdateDuplexStatus(responseString);

										}
									}
								}
								else
								{
									// Is TSQL ON?
									responseString = IcomBackEnd.Get_TQSL_Status();
									Thread.Sleep(5);
									if (responseString != "FAILED")
									{
										if (responseString == "ON")
										{
											UpdateTQSLStatus(responseString);

											if (icomModel == "IC-7100" || (icomModel == "IC-9700" && !satelliteModeActive) ||
											    icomModel == "IC-705")
											{
												responseString = IcomBackEnd.Get_Duplex_Status();
												Thread.Sleep(5);
												if (responseString != "FAILED")
												{
													UpdateDuplexStatus(responseString);

												}
											}
										}
										else
										{
											// The model test for the DTCS step leaves out the
											// satellite condition, but the duplex read inside it
											// keeps that condition. Only in this step does a
											// FAILED duplex reply set the display to OFF.
											if (icomModel == "IC-7100" || icomModel == "IC-9700" || icomModel == "IC-705")
											{
												responseString = IcomBackEnd.Get_DTCS_Status();
												Thread.Sleep(5);
												if (responseString != "FAILED")
												{
													UpdateDTCSStatus(responseString);

												}

												if (icomModel == "IC-7100" || (icomModel == "IC-9700" && !satelliteModeActive) ||
												    icomModel == "IC-705")
												{
													responseString = IcomBackEnd.Get_Duplex_Status();
													Thread.Sleep(5);
													if (responseString != "FAILED")
													{
														UpdateDuplexStatus(responseString);

													}
													else
													{
														UpdateDuplexStatus("OFF");
													}
												}
											}
										}
									}
								}
							}
						}

						// PT inner and outer are read outside FM, DV and WFM, with failures
						// ignored. Otherwise the FM filter display is refreshed with an empty
						// string.
						if (mode != "FM" && mode != "DV" && mode != "WFM")
						{
							responseString = IcomBackEnd.Get_PT_Inner();
							if (responseString != "FAILED")
							{
								UpdatePTInner(responseString);

							}

							responseString = IcomBackEnd.Get_PT_Outer();
							if (responseString != "FAILED")
							{
								UpdatePTOuter(responseString);

							}
						}
						else
						{
							updateFM_Filter("");
						}

						responseString = IcomBackEnd.GetSMeter("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Twin peak tests modeVFO_A, like the APF reads, and runs only in RTTY and
						// RTTY-R.
						if (modeVFO_A == "RTTY" || modeVFO_A == "RTTY-R")
						{
							responseString = IcomBackEnd.Get_Twin_Peak();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								UpdateTwinPeak(responseString);

							}
						}
						// With capture on, each completed pass appends one timestamped line with
						// p3ReturnedData to WelveTor-Debug.log in the common application data
						// folder.
						if (captureEnabled)
						{
							string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
							using (FileStream fs = File.Open(folder + "\\WelveTor-Debug.log", FileMode.Append))
							{
								// file.Close flushes the line and also closes fs. The using
								// block's later dispose of fs then has nothing left to do.
								StreamWriter file = new StreamWriter(fs);
								file.WriteLine(Convert.ToString(DateTime.Now) + " Radio data = " + p3ReturnedData);
								file.Close();
							}
						}

						// updateStatusInTitle runs once per pass that reaches the end of the try
						// block.
						updateStatusInTitle("");

						// End-of-pass check: a count above 8 triggers the OOPS variant and resets
						// networkError to 0. Successful reads never lower the count in this
						// method, so failures spread over several passes add up until this reset.
						if (IcomBackEnd.networkError > 8)
						{
							NetworkErrorDisplay("OOPS");
							IcomBackEnd.networkError = 0;
						}
					}
					catch (TimeoutException)
					{
					}
					catch (ThreadAbortException)
					{
					}
					catch (Exception ex)
					{
						// Timeouts and thread aborts are swallowed above with nothing logged. Any
						// other exception is skipped when its stack trace contains the substring
						// time, which is an ordinal, case-sensitive test. Otherwise it is appended
						// to WelveTor-Errors.log and counted, but only while continuePolling is
						// still true.
						if (!ex.StackTrace.Contains("time"))
						{
							if (continuePolling)
							{
								string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
								using (FileStream fs = File.Open(folder + "\\WelveTor-Errors.log", FileMode.Append))
								{
									StreamWriter file = new StreamWriter(fs);
									file.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Error: " + ex.Message +
									               "\r\n" + ex.StackTrace + "\r\n returned data = " + p3ReturnedData + "\r\nModel = " +
									               modelOfIcom);
									file.Close();
								}

								errorCounter += 1;
							}

							// This check runs even when continuePolling is already false, but the
							// count rises only while polling continues. After the 21st counted
							// exception, debugMessage("1") is called, the loop flag is cleared,
							// and Close is called from this thread.
							if (errorCounter > 20)
							{
								debugMessage("1");
								continuePolling = false;
								Close();
							}
						}
					}
				}
				else if (modelOfIcom == "IC-9700")
				{
					// Branch for the one model excluded above. Update9700VFOs runs six times per
					// pass. This first call sits before the try, so an exception it throws is not
					// caught by the handlers below.
					Update9700VFOs();
					try
					{
						// This branch uses the same query, sleep and count pattern as the other
						// branch, but with its own order of reads.
						responseString = IcomBackEnd.Get_Transceiver_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateTransceiverStatus(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						Update9700VFOs();

						responseString = IcomBackEnd.Get_Dual_Watch();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateDualWatch(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Overflow_Status();
						if (responseString != "FAILED")
						{
							UpdateOverflowStatus(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Transmit_Frequency();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							transmitFrequency = responseString;

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Unlike the other branch, the volume reply goes straight to UpdateVolume
						// with no mute handling.
						responseString = IcomBackEnd.Get_VFO_Volume("A", 0);
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateVolume(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// This branch excludes only FM and DV here. WFM therefore gets IF width
						// and, since it is not AM or RTTY, IF filter type as well. The AGC time
						// constant is also read in this block, with FAILED stored as is.
						if (mode != "FM" && mode != "DV")
						{
							responseString = IcomBackEnd.Get_IF_Filter_Width();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								UpdateIFFilterWidth(responseString);

							}

							if (mode != "AM" && mode != "RTTY" && mode != "RTTY-R")
							{
								responseString = IcomBackEnd.Get_IF_Filter_Type();
								Thread.Sleep(5);
								if (responseString != "FAILED")
								{
									UpdateIFFilterType(responseString);

								}
							}

							agcTimeConstant = IcomBackEnd.Get_AGC_TC();
							Thread.Sleep(5);
						}
						else if (mode == "FM")
						{
							updateFM_Filter("");
						}
						else if (mode == "DV")
						{
							updateFM_Filter("");
						}


						// As in the other branch, a failure of this first S meter read is counted
						// only when networkIO is true.
						responseString = IcomBackEnd.GetSMeter("A");
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							if (IcomBackEnd.networkIO)
							{
								IcomBackEnd.networkError += 1;
								if (IcomBackEnd.networkError > 8)
								{
									NetworkErrorDisplay("");
								}
							}
						}


						// Same single-meter selection as the other branch, including the integer
						// parse for vdd and id that can end the pass through the catch.
						switch (activeMeter)
						{
							case "po":
								responseString = IcomBackEnd.Get_PO_Meter_Reading();
								if (responseString != "FAILED")
								{
									UpdatePOMeter(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								break;
							case "alc":
								responseString = IcomBackEnd.Get_ALC_Meter_Reading();
								if (responseString != "FAILED")
								{
									UpdateALCMeter(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								break;
							case "swr":
								responseString = IcomBackEnd.Get_SWR_Meter_Reading();
								if (responseString != "FAILED")
								{
									UpdateSWRMeter(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								break;
							case "comp":
								responseString = IcomBackEnd.Get_Comp_Meter_Reading();
								if (responseString != "FAILED")
								{
									UpdateCOMPMeter(responseString);

								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								break;
							case "vdd":
								responseString = IcomBackEnd.Get_VDD_Meter_Reading();
								if (responseString != "FAILED")
								{
									UpdateVDDMeter(responseString);

									vddMeter = Convert.ToInt32(responseString);
								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								break;
							case "id":
								responseString = IcomBackEnd.Get_ID_Meter_Reading();
								if (responseString != "FAILED")
								{
									UpdateIDMeter(responseString);

									idMeter = Convert.ToInt32(responseString);
								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}

								break;
						}

						if (transceiverStatus == "TX")
						{
							GetActiveMainMeter();
						}

						// The VFOs are refreshed again between groups of reads. Together with the
						// other calls, this keeps the VFO displays updated several times per
						// sweep.
						Update9700VFOs();

						responseString = IcomBackEnd.Get_Dial_Lock();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateDialLock(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.GetSMeter("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Overflow status is read twice per pass in this branch.
						responseString = IcomBackEnd.Get_Overflow_Status();
						if (responseString != "FAILED")
						{
							UpdateOverflowStatus(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Preamp();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdatePreamp(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_RFGain();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateRFGain(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Squelch();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSquelch(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// AGC is read without a following sleep. In this branch the time constant
						// was read earlier, inside the mode block.
						responseString = IcomBackEnd.Get_AGC();
						if (responseString != "FAILED")
						{
							UpdateAGC(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Noise_Reduction();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateNR(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Noise_Blanker();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateNB(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_RF_Power();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateRFPower(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// The same CW side tone or mic gain choice applies here, feeding
						// UpdateMicGain.
						if (mode == "CW" || mode == "CW-R")
						{
							responseString = IcomBackEnd.Get_Side_Tone_Level();
						}
						else
						{
							responseString = IcomBackEnd.Get_Mic_Gain();
						}

						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateMicGain(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.GetSMeter("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Monitor_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateMonitorLevel(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Compression_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateCompressionLevel(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						Update9700VFOs();

						responseString = IcomBackEnd.Get_VOX_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateVOXLevel(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Anti_VOX_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateAntiVOXLevel(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Unlike the other branch, VOX voice delay failures are counted here.
						responseString = IcomBackEnd.Get_VOX_Voice_Delay();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateVOXVoiceDelay(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_VOX_Delay();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateVOXDelay(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.GetSMeter("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// This is the second of three transmit-meter checks in this branch.
						if (transceiverStatus == "TX")
						{
							GetActiveMainMeter();
						}

						responseString = IcomBackEnd.Get_CW_Speed();
						if (responseString != "FAILED")
						{
							UpdateCWSpeed(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_CW_Pitch();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateCWPitch(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Break_In();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateBreakIn(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Monitor_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateMonitorStatus(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Compression_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateCompressionStatus(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_VOX_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateVOXStatus(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_TX_BW();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateTXBW(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.GetSMeter("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						Update9700VFOs();

						responseString = IcomBackEnd.Get_Noise_Reduction_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateNoiseReductionLevel(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Noise_Blanker_Level();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateNoiseBlankerLevel(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Noise blanker depth and width are read per band: bnBand values BN12,
						// BN13 and BN14 pass "2", "70" and "23" respectively, and any other value
						// reads neither. The replies reach the Update methods without a FAILED
						// check. Exceptions inside each block are swallowed, so the sweep
						// continues.
						if (bnBand == "BN12")
						{
							try
							{
								responseString = IcomBackEnd.Get_9700_Noise_Depth_Level("2");
								UpdateNoiseBlankerDepth(responseString);
								Thread.Sleep(5);
								responseString = IcomBackEnd.Get_9700_Noise_Width_Level("2");
								UpdateNoiseBlankerWidth(responseString);
							}
							catch (Exception)
							{
							}
						}
						else if (bnBand == "BN13")
						{
							try
							{
								responseString = IcomBackEnd.Get_9700_Noise_Depth_Level("70");
								UpdateNoiseBlankerDepth(responseString);
								Thread.Sleep(5);
								responseString = IcomBackEnd.Get_9700_Noise_Width_Level("70");
								UpdateNoiseBlankerWidth(responseString);
							}
							catch (Exception)
							{
							}
						}
						else if (bnBand == "BN14")
						{
							try
							{
								responseString = IcomBackEnd.Get_9700_Noise_Depth_Level("23");
								UpdateNoiseBlankerDepth(responseString);
								Thread.Sleep(5);
								responseString = IcomBackEnd.Get_9700_Noise_Width_Level("23");
								UpdateNoiseBlankerWidth(responseString);
							}
							catch (Exception)
							{
							}
						}


						// IP status is polled on every pass in this branch, with no model test.
						responseString = IcomBackEnd.Get_IP_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateIPStatus(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_Split();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSplit(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Notch handling is skipped in FM and DV. Otherwise it matches the other
						// branch, including storing a raw FAILED in manualNotchStatus.
						if (mode != "FM" && mode != "DV")
						{
							responseString = IcomBackEnd.Get_Auto_Notch();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								UpdateAutoNotch(responseString);

							}

							if (autoNotch == "OFF")
							{
								responseString = IcomBackEnd.Get_Manual_Notch();
								manualNotchStatus = responseString;
								if (responseString != "FAILED")
								{
									if (responseString == "ON")
									{
										responseString = IcomBackEnd.Get_Manual_Notch_Width();
										Thread.Sleep(5);
										if (responseString != "FAILED")
										{
											UpdateManualNotch(responseString);

										}

										responseString = IcomBackEnd.Get_Manual_Notch_Level();
										Thread.Sleep(5);
										if (responseString != "FAILED")
										{
											UpdateManualNotchLevel(responseString);

										}
									}
									else
									{
										UpdateAutoNotch("OFF");
										UpdateManualNotch("OFF");
									}
								}
								else
								{
									IcomBackEnd.networkError += 1;
									if (IcomBackEnd.networkError > 8)
									{
										NetworkErrorDisplay("");
									}
								}
							}
						}

						responseString = IcomBackEnd.Get_Attenuator();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateAttenuator(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						responseString = IcomBackEnd.Get_RIT_Status();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateRITStatus(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// This is the sixth and last VFO refresh of the pass, followed directly by
						// an S meter read.
						Update9700VFOs();
						responseString = IcomBackEnd.GetSMeter("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						if (transceiverStatus == "TX")
						{
							GetActiveMainMeter();
						}

						responseString = IcomBackEnd.Get_IT_Frequency();
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateITFrequency(responseString);

						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// Duplex is read here only while satelliteModeActive is false, since this
						// branch runs only for the model named in the middle of this test.
						if (icomModel == "IC-7100" || (icomModel == "IC-9700" && !satelliteModeActive) || icomModel == "IC-705")
						{
							responseString = IcomBackEnd.Get_Duplex_Status();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								UpdateDuplexStatus(responseString);

							}
						}

						// AFC is read only in FM and DV, and its failures are not counted.
						if (mode == "FM" || mode == "DV")
						{
							responseString = IcomBackEnd.Get_AFC();
							if (responseString != "FAILED")
							{
								UpdateAFC(responseString);

							}
						}

						// This FM tone chain matches the other branch: tone, then TQSL, then DTCS,
						// with a duplex reread after whichever reports ON.
						if (mode == "FM")
						{
							responseString = IcomBackEnd.Get_Repeater_Tone_Frequency();
							if (responseString != "FAILED")
							{
								repeaterToneFrequency = responseString;
							}

							responseString = IcomBackEnd.Get_Repeater_Tone_Status();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								if (responseString == "ON")
								{
									UpdateRepeaterToneStatus(responseString);

									if (icomModel == "IC-7100" || (icomModel == "IC-9700" && !satelliteModeActive) ||
									    icomModel == "IC-705")
									{
										responseString = IcomBackEnd.Get_Duplex_Status();
										Thread.Sleep(5);
										if (responseString != "FAILED")
										{
											UpdateDuplexStatus(responseString);

										}
									}
								}
								else
								{
									// Is TSQL ON?
									responseString = IcomBackEnd.Get_TQSL_Status();
									Thread.Sleep(5);
									if (responseString != "FAILED")
									{
										if (responseString == "ON")
										{
											UpdateTQSLStatus(responseString);

											if (icomModel == "IC-7100" || (icomModel == "IC-9700" && !satelliteModeActive) ||
											    icomModel == "IC-705")
											{
												responseString = IcomBackEnd.Get_Duplex_Status();
												Thread.Sleep(5);
												if (responseString != "FAILED")
												{
													UpdateDuplexStatus(responseString);

												}
											}
										}
										else
										{
											if (icomModel == "IC-7100" || icomModel == "IC-9700" || icomModel == "IC-705")
											{
												responseString = IcomBackEnd.Get_DTCS_Status();
												Thread.Sleep(5);
												if (responseString != "FAILED")
												{
													UpdateDTCSStatus(responseString);

												}

												if (icomModel == "IC-7100" || (icomModel == "IC-9700" && !satelliteModeActive) ||
												    icomModel == "IC-705")
												{
													responseString = IcomBackEnd.Get_Duplex_Status();
													Thread.Sleep(5);
													if (responseString != "FAILED")
													{
														UpdateDuplexStatus(responseString);

													}
													else
													{
														UpdateDuplexStatus("OFF");
													}
												}
											}
										}
									}
								}
							}
						}

						responseString = IcomBackEnd.GetSMeter("A");
						Thread.Sleep(5);
						if (responseString != "FAILED")
						{
							UpdateSMeter(responseString);
						}
						else
						{
							IcomBackEnd.networkError += 1;
							if (IcomBackEnd.networkError > 8)
							{
								NetworkErrorDisplay("");
							}
						}

						// This PT test excludes WFM as well, unlike the IF block earlier in this
						// branch.
						if (mode != "FM" && mode != "DV" && mode != "WFM")
						{
							responseString = IcomBackEnd.Get_PT_Inner();
							if (responseString != "FAILED")
							{
								UpdatePTInner(responseString);

							}

							responseString = IcomBackEnd.Get_PT_Outer();
							if (responseString != "FAILED")
							{
								UpdatePTOuter(responseString);

							}
						}
						else
						{
							updateFM_Filter("");
						}

						if (modeVFO_A == "RTTY" || modeVFO_A == "RTTY-R")
						{
							responseString = IcomBackEnd.Get_Twin_Peak();
							Thread.Sleep(5);
							if (responseString != "FAILED")
							{
								UpdateTwinPeak(responseString);

							}
						}

						// This branch has no debug capture. The title update and the end-of-pass
						// network error reset work as in the other branch.
						updateStatusInTitle("");

						if (IcomBackEnd.networkError > 8)
						{
							NetworkErrorDisplay("OOPS");
							IcomBackEnd.networkError = 0;
						}
					}
					catch (TimeoutException)
					{
					}
					catch (ThreadAbortException)
					{
					}
					catch (Exception ex)
					{
						// Same exception handling as the other branch. errorCounter is the same
						// local variable, so exceptions logged by either branch count toward the
						// same limit of 20.
						if (!ex.StackTrace.Contains("time"))
						{
							if (continuePolling)
							{
								string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
								using (FileStream fs = File.Open(folder + "\\WelveTor-Errors.log", FileMode.Append))
								{
									StreamWriter file = new StreamWriter(fs);
									file.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Error: " + ex.Message +
									               "\r\n" + ex.StackTrace + "\r\n returned data = " + p3ReturnedData + "\r\nModel = " +
									               modelOfIcom);
									file.Close();
								}

								errorCounter += 1;
							}

							if (errorCounter > 20)
							{
								debugMessage("1");
								continuePolling = false;
								Close();
							}
						}
					}
				}
			}
		}
	}
}
