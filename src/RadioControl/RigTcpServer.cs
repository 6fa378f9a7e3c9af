/*
 * Runs a TCP server that answers text commands carried in binary frames, reading and changing
 * radio state for any client that connects. The constructor reads settings to choose the radio
 * model and the port. Start runs ListenLoop on its own thread, and each accepted connection gets a
 * background thread running ServeClientFramed or ServeClientPlain, chosen by the HRDVersion69
 * setting. Each handler loops: it reads a 16-byte header and a UTF-16 payload, matches the
 * uppercased text against StringTable entries, reads or updates RadioStatusMonitor or calls
 * DeviceCommands, and answers with SendUnicodeFrame or SendFrame. radioStatus, radioModel and
 * resolutionRequested are shared by all connections, while the VFO and AGC labels are locals kept
 * per connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
	/// <summary>
	/// One instance owns one listening socket and one accept thread. Every client thread it starts
	/// works against the same radioStatus object and the same radioModel and resolutionRequested
	/// fields.
	/// </summary>
	internal class RigTcpServer
	{
		/// <summary>
		/// Bound to all local interfaces on the HRDServerPort setting. It is created in the
		/// constructor, started inside ListenLoop and stopped by Stop.
		/// </summary>
		private System.Net.Sockets.TcpListener listener;

		/// <summary>
		/// Runs ListenLoop. It is created in the constructor but only started by Start, so Start
		/// must not be called more than once.
		/// </summary>
		private System.Threading.Thread listenerThread;

		/// <summary>
		/// Source of the cached radio state that replies report and that set commands update; every
		/// client thread calls into this one object.
		/// </summary>
		private RadioStatusMonitor radioStatus;

		/// <summary>
		/// Chosen once from settings in the constructor. Any client thread replaces it with the
		/// StringTable 37712 entry when it is null or empty, and many branches compare it against
		/// fixed table entries to shape replies.
		/// </summary>
		private string radioModel;

		public int ClientCount = 0;

		/// <summary>
		/// Shared by all connections and set only by ServeClientPlain when a request contains the
		/// StringTable 37814 entry. Nothing in this class clears it, so once any client sets it,
		/// Acknowledge and the 37872 reply use SendUnicodeFrame for every later connection served
		/// by this instance.
		/// </summary>
		private bool resolutionRequested = false;

		public RigTcpServer(RadioStatusMonitor radioStatus)
		{
			this.radioStatus = radioStatus;

			// HRDVersion6 decides which setting supplies the model string. The same flag is
			// checked again later to pick reply formats.
			if (WelveTor.Properties.Settings.Default.HRDVersion6)
			{
				radioModel = WelveTor.Properties.Settings.Default.IcomModel;
			}
			else
			{
				radioModel = WelveTor.Properties.Settings.Default.HRD5RadioModel;
			}

			// Creating the listener or thread can throw, for example on a bad port value. The
			// exception is swallowed, so both fields stay null and a later Start or Stop call will
			// not find a working server.
			try
			{
				listener = new System.Net.Sockets.TcpListener(IPAddress.Any, WelveTor.Properties.Settings.Default.HRDServerPort);
				listenerThread = new Thread(new ThreadStart(ListenLoop));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Start runs ListenLoop. Calling it a second time on the same Thread object throws
		/// ThreadStateException.
		/// </summary>
		public void Start()
		{
			listenerThread.Start();
		}

		/// <summary>
		/// Stopping the listener makes the blocked AcceptTcpClient call in ListenLoop throw, which
		/// ends that loop. Client threads are background threads and are not stopped here, so open
		/// sessions keep running until their peer closes. Exceptions from either call are
		/// swallowed.
		/// </summary>
		public void Stop()
		{
			try
			{
				listener.Stop();
				listenerThread.Abort();
			}
			catch (Exception) { }
			finally { }


		}

		/// <summary>
		/// Accepts connections one at a time until an exception, such as the one raised when Stop
		/// closes the listener, ends the loop without any trace.
		/// </summary>
		private void ListenLoop()
		{
			try
			{
				listener.Start();
				while (true)
				{
					TcpClient tcpClient = listener.AcceptTcpClient();
					// The setting is read again for each connection, so changing it affects only
					// connections accepted after the change. When it is false the client gets the
					// framed handler; when true, the plain one.
					if (!WelveTor.Properties.Settings.Default.HRDVersion69)
					{
						Thread clientThread = new Thread(new ParameterizedThreadStart(ServeClientFramed));
						// Background threads do not keep the process alive, so an open client
						// session never blocks application exit.
						clientThread.IsBackground = true;
						clientThread.Start(tcpClient);
					}
					else
					{
						Thread clientThread = new Thread(new ParameterizedThreadStart(ServeClientPlain));
						clientThread.IsBackground = true;
						clientThread.Start(tcpClient);
					}
				}
			}
			catch (Exception) { }
			finally { }
		}


		/// <summary>
		/// Interprets commands from an HRD client.
		/// </summary>
		public void ServeClientFramed(object client)
		{
			// Each call serves one connection until the peer closes or any read, parse or write
			// fails; the catch at the bottom turns every such exception into a quiet return.
			TcpClient tcpClient = (TcpClient)client;
			System.IO.BinaryReader reader = new BinaryReader(tcpClient.GetStream());

			System.IO.BinaryWriter writer = new BinaryWriter(tcpClient.GetStream());

			// radioId is refreshed from the squelch state at the start of every frame, so values
			// assigned to it inside a branch last only for that frame.
			string radioId;
			// vfoLabel, vfoName and agcLabel start from fixed entries and are changed by status
			// queries and set commands. They persist across frames of this connection only, and
			// later mode writes send whatever values they hold.
			string vfoLabel = StringTable.Get(37672);
			string vfoName = StringTable.Get(37679);
			string agcLabel = StringTable.Get(21362);
			FileLogger.Log(StringTable.Get(37684));
			while (true)
			{
				try
				{
					RigTcpServer.CommandFrame frame = new RigTcpServer.CommandFrame();

					// The four header words are read in this order, each as a 4-byte little-endian
					// value. Length counts the whole frame including these 16 bytes.
					frame.Length = reader.ReadUInt32();
					frame.Type = reader.ReadUInt32();
					frame.SessionId = reader.ReadUInt32();
					frame.Flags = reader.ReadUInt32();
					// For example, Length 48 reads 32 payload bytes, which is 16 UTF-16
					// characters. Any Length below 16 gives a negative count, so ReadPayload
					// throws and the catch ends the session.
					frame.Payload = ReadPayload(reader, (int)frame.Length - 16);

					radioId = radioStatus.GetSquelchState();

					// A squelch state equal to the 21357 entry is reported as the 37701 entry. The
					// same substitution is repeated in the status branch and in ServeClientPlain.
					if (radioId == StringTable.Get(21357))
					{
						radioId = StringTable.Get(37701);
					}

					// Close
					if (frame.Length == 0)
					{
						return;
					}

					// Convert to string
					string message = System.Text.Encoding.Unicode.GetString(frame.Payload, 0, System.Convert.ToInt32(frame.Length) - 16);

					// Uppercased once here, so every later Contains test compares table entries
					// against the uppercased request.
					message = message.ToUpper();

					if (string.IsNullOrEmpty(radioModel))
					{
						radioModel = StringTable.Get(37712);
					}

					if (message != null)
					{
						FileLogger.Log(message);

						// Branches are tested in order and the first match wins. Because the tests
						// are substring matches, a request that contains two command tokens goes
						// to whichever branch comes first, so reordering the branches changes
						// behaviour.
						if (message.Contains(StringTable.Get(37729)))
						{
							if (message.Contains(StringTable.Get(37736)))
							{
								SendUnicodeFrame(StringTable.Get(37749), writer);
							}
							else if (message.Contains(StringTable.Get(37782)))
							{
								SendUnicodeFrame(StringTable.Get(37805), writer);
							}
							else if (message.Contains(StringTable.Get(37814)))
							{
								// Leading zeros are stripped from the VFO B frequency before it is
								// sent, so a cached "0014070000" goes out as "14070000".
								string frequency = radioStatus.GetVfoBFrequency().TrimStart(new char[] { '0' });
								SendUnicodeFrame(frequency, writer);
							}
							else if (message.Contains(StringTable.Get(37841)))
							{
								if (WelveTor.Properties.Settings.Default.HRDVersion6)
								{
									SendUnicodeFrame(StringTable.Get(37862) + radioModel, writer);
								}
								else
								{
									SendUnicodeFrame(StringTable.Get(37867) + radioModel, writer);
								}
							}
							else if (message.Contains(StringTable.Get(37872)))
							{
								SendUnicodeFrame(StringTable.Get(37895), writer);
							}
							else if (message.Contains(StringTable.Get(37898)))
							{
								SendUnicodeFrame(radioModel, writer);
							}

							else if (message.Contains(StringTable.Get(37917)))
							{
								// Frequency and mode code are joined with the 37948 entry between
								// them, and nothing is appended after the mode code.
								SendUnicodeFrame(radioStatus.GetVfoBFrequency() + StringTable.Get(37948) + radioStatus.GetModeCode(), writer);
							}
							else if (message.Contains(StringTable.Get(37951)))
							{
								// This branch rebuilds the status reply from fresh values. It also
								// overwrites the connection's vfoLabel and agcLabel, so later mode
								// writes on this connection use what the radio last reported.
								radioId = radioStatus.GetSquelchState();

								if (radioId == StringTable.Get(21357))
								{
									radioId = StringTable.Get(37701);
								}
								vfoLabel = radioStatus.GetNoiseBlankLabel();
								agcLabel = radioStatus.GetAgcLabel();

								string noiseBlankState = radioStatus.GetNoiseBlankState();
								if (noiseBlankState == null)
								{
									noiseBlankState = StringTable.Get(37986);
								}

								string agcState = radioStatus.GetAgcState();


								// pttLabel is normalised to exactly two values: null or the 18625
								// entry becomes the 18625 entry, and anything else becomes the
								// 18632 entry.
								string pttLabel = radioStatus.GetPttLabel();
								if (pttLabel == null)
								{
									pttLabel = StringTable.Get(18625);
								}
								string squelchLevel = radioStatus.GetSquelchLevel();
								if (pttLabel != StringTable.Get(18625))
								{
									pttLabel = StringTable.Get(18632);
								}
								// When the full-status token 37995 is present without the 37998
								// token, the fields included depend on HRDVersion6 and on which
								// group radioModel falls in. Otherwise the single-field tests
								// below run.
								if (message.Contains(StringTable.Get(37995)))
								{
									if (!message.Contains(StringTable.Get(37998)))
									{
										if (WelveTor.Properties.Settings.Default.HRDVersion6)
										{
											if (radioModel == StringTable.Get(38009)
												|| radioModel == StringTable.Get(38024)
												|| radioModel == StringTable.Get(38039)
												|| radioModel == StringTable.Get(38054)
												|| radioModel == StringTable.Get(38069))
											{
												string noiseLevel = radioStatus.GetNoiseLevel();
												// Assigning null and then concatenating works
												// because C# treats a null string as empty in +, so
												// the first line starts the reply from scratch. Each
												// field is a prefix entry, a value and the 37995
												// separator.
												message = null;
												message = message + StringTable.Get(38084) + radioId + StringTable.Get(37995);
												message = message + StringTable.Get(38097) + agcLabel + StringTable.Get(37995);
												message = message + StringTable.Get(38110) + vfoLabel + StringTable.Get(37995);
												message = message + StringTable.Get(38127) + noiseBlankState + StringTable.Get(37995);
												message = message + StringTable.Get(38138) + pttLabel + StringTable.Get(37995);
												message = message + StringTable.Get(38149) + agcState + StringTable.Get(37995);

												// The last field is picked by comparing the noise
												// level with the 18840 entry: a match appends 38168,
												// and anything else, including null, appends 38215.
												if (noiseLevel == StringTable.Get(18840))
												{
													message += StringTable.Get(38168);
												}
												else
												{
													message += StringTable.Get(38215);
												}
											}
											else if (radioModel == StringTable.Get(38262))
											{
												string noiseLevel = radioStatus.GetNoiseLevel();
												message = null;
												message = message + StringTable.Get(38084) + radioId + StringTable.Get(37995);
												message = message + StringTable.Get(38097) + agcLabel + StringTable.Get(37995);
												message = message + StringTable.Get(38127) + noiseBlankState + StringTable.Get(37995);
												message = message + StringTable.Get(38138) + pttLabel + StringTable.Get(37995);
												message = message + StringTable.Get(38149) + agcState + StringTable.Get(37995);
												// In this model's reply the pttLabel value is sent a
												// second time, under the 38275 prefix, and the 38110
												// VFO field is left out.
												message = message + StringTable.Get(38275) + pttLabel + StringTable.Get(37995);

												if (noiseLevel == StringTable.Get(18840))
												{
													message += StringTable.Get(38168);
												}
												else
												{
													message += StringTable.Get(38215);
												}
											}
											else if (radioModel == StringTable.Get(37712))
											{
												string noiseLevel = radioStatus.GetNoiseLevel();
												message = null;
												message = message + StringTable.Get(38084) + radioId + StringTable.Get(37995);
												if (noiseLevel == StringTable.Get(18840))
												{
													message += StringTable.Get(38168);
												}
												else
												{
													message += StringTable.Get(38215);
												}
											}
											else
											{
												message = null;
												message = message + StringTable.Get(38084) + radioId + StringTable.Get(37995);
												message = message + StringTable.Get(38097) + agcLabel + StringTable.Get(37995);
												message = message + StringTable.Get(38110) + vfoLabel + StringTable.Get(37995);
												message = message + StringTable.Get(38127) + noiseBlankState + StringTable.Get(37995);
												message = message + StringTable.Get(38138) + pttLabel + StringTable.Get(37995);
												// In this layout the last field has no trailing
												// separator, unlike the per-model layouts above,
												// which end with the noise-level entry.
												message = message + StringTable.Get(38149) + agcState;
											}
										}
										else
										{
											message = null;
											message = message + StringTable.Get(38084) + radioId + StringTable.Get(37995);
											message = message + StringTable.Get(38097) + agcLabel + StringTable.Get(37995);
											message = message + StringTable.Get(38110) + vfoLabel + StringTable.Get(37995);
											message = message + StringTable.Get(38127) + noiseBlankState + StringTable.Get(37995);
											message = message + StringTable.Get(38138) + pttLabel + StringTable.Get(37995);
											// Outside HRDVersion6 the reply ends with the squelch
											// level under the 38300 prefix instead of the AGC
											// state.
											message = message + StringTable.Get(38300) + squelchLevel;
										}
									}
									else
									{
										if (WelveTor.Properties.Settings.Default.HRDVersion6)
										{
											message = null;
											message = message + StringTable.Get(38084) + radioId + StringTable.Get(37995);
											message = message + StringTable.Get(38097) + agcLabel + StringTable.Get(37995);
											message = message + StringTable.Get(38110) + vfoLabel + StringTable.Get(37995);
											message = message + StringTable.Get(38127) + noiseBlankState + StringTable.Get(37995);
											message = message + StringTable.Get(38138) + pttLabel + StringTable.Get(37995);
											message = message + StringTable.Get(38300) + squelchLevel;
										}
										else
										{
											message = null;
											message = message + StringTable.Get(38084) + radioId + StringTable.Get(37995);
											message = message + StringTable.Get(38097) + agcLabel + StringTable.Get(37995);
											message = message + StringTable.Get(38110) + vfoLabel + StringTable.Get(37995);
											message = message + StringTable.Get(38127) + noiseBlankState + StringTable.Get(37995);
											message = message + StringTable.Get(38138) + pttLabel + StringTable.Get(37995);
											message = message + StringTable.Get(38300) + squelchLevel;
										}
									}
								}
								else if (message.Contains(StringTable.Get(38315)))
								{
									// Each single-field branch below replaces the request with one
									// prefix, value and separator. If none of them matches,
									// message still holds the uppercased request, and that text is
									// what gets sent back.
									message = null;
									message = message + StringTable.Get(38084) + radioId + StringTable.Get(37995);
								}
								else if (message.Contains(StringTable.Get(8375)))
								{
									message = null;
									message = message + StringTable.Get(38097) + agcLabel + StringTable.Get(37995);
								}
								else if (message.Contains(StringTable.Get(38324)))
								{
									message = null;
									message = message + StringTable.Get(38110) + vfoLabel + StringTable.Get(37995);
								}
								else if (message.Contains(StringTable.Get(38337)))
								{
									message = null;
									message = message + StringTable.Get(38127) + noiseBlankState + StringTable.Get(37995);
								}
								else if (message.Contains(StringTable.Get(38344)))
								{
									message = null;
									message = message + StringTable.Get(38138) + pttLabel + StringTable.Get(37995);
								}
								else if (message.Contains(StringTable.Get(37998)))
								{
									message = null;
									message = message + StringTable.Get(38300) + squelchLevel + StringTable.Get(37995);
								}
								// After the reply is built, agcLabel is converted from the
								// reported form to the form the set commands use: 18625 to 21362,
								// 39677 to 21367, 39682 to 37679, 39687 to 39598. Any other value
								// is kept. This matches the mapping in the 39642 branch, so later
								// WriteModeFilter calls receive consistent values.
								agcLabel = agcLabel == StringTable.Get(18625) ? StringTable.Get(21362) : agcLabel == StringTable.Get(39677) ? StringTable.Get(21367) : agcLabel == StringTable.Get(39682) ? StringTable.Get(37679) : agcLabel == StringTable.Get(39687) ? StringTable.Get(39598) : agcLabel;
								SendUnicodeFrame(message, writer);
							}
							else if (message.Contains(StringTable.Get(38351)))
							{
								// message is reset to null so the += below yields just the chosen
								// capability entry. The entry depends on HRDVersion6 and on
								// radioModel belonging to the listed group.
								message = null;
								if (WelveTor.Properties.Settings.Default.HRDVersion6)
								{
									if (radioModel == StringTable.Get(38009)
										|| radioModel == StringTable.Get(38378)
										|| radioModel == StringTable.Get(38393)
										|| radioModel == StringTable.Get(38039)
										|| radioModel == StringTable.Get(38054)
										|| radioModel == StringTable.Get(38069))
									{
										message += StringTable.Get(38414);
									}
									else
									{
										message += StringTable.Get(38479);
									}
								}
								else
								{
									message += StringTable.Get(38540);
								}
								SendUnicodeFrame(message, writer);
							}
							else if (message.Contains(StringTable.Get(38603)))
							{
								SendUnicodeFrame(StringTable.Get(38652), writer);
							}
							else if (message.Contains(StringTable.Get(38751)))
							{
								SendUnicodeFrame(StringTable.Get(38810), writer);
							}
							else if (message.Contains(StringTable.Get(38909)))
							{
								SendUnicodeFrame(StringTable.Get(38962), writer);
							}
							else if (message.Contains(StringTable.Get(38985)))
							{
								SendUnicodeFrame(StringTable.Get(39034), writer);
							}
							else if (message.Contains(StringTable.Get(39059)))
							{
								SendUnicodeFrame(StringTable.Get(39114), writer);
							}
							else if (message.Contains(StringTable.Get(39141)))
							{
								SendUnicodeFrame(StringTable.Get(39188), writer);
							}
							else if (message.Contains(StringTable.Get(39215)))
							{
								// Two different request tokens, 39215 and 39275, get the same
								// 39262 reply.
								SendUnicodeFrame(StringTable.Get(39262), writer);
							}
							else if (message.Contains(StringTable.Get(39275)))
							{
								SendUnicodeFrame(StringTable.Get(39262), writer);
							}
							else if (message.Contains(StringTable.Get(39326)))
							{
								SendUnicodeFrame(StringTable.Get(18471), writer);
							}
							else if (message.Contains(StringTable.Get(39357)))
							{
								SendUnicodeFrame(StringTable.Get(39394), writer);
							}
							else if (message.Contains(StringTable.Get(39397)))
							{
								SendUnicodeFrame(StringTable.Get(39418), writer);
							}
							else if (message.Contains(StringTable.Get(39425)))
							{
								// Only two noise-level values produce a reply. Any other value,
								// including null, sends nothing, and the client's request goes
								// unanswered.
								string radioHRD = radioStatus.GetNoiseLevel();
								if (radioHRD == StringTable.Get(18922))
								{
									SendUnicodeFrame(StringTable.Get(39394), writer);
								}
								else if (radioHRD == StringTable.Get(18840))
								{
									SendUnicodeFrame(StringTable.Get(18471), writer);
								}
							}
							else
							{
								SendUnicodeFrame(StringTable.Get(39394), writer);
							}
						}
						else if (message.Contains(StringTable.Get(39466)))
						{
							// The first 21 characters form a fixed-length prefix and the last 3
							// are trailing characters, so a 30-character request yields the 6
							// characters at positions 21 to 26. A request shorter than 24
							// characters makes Remove or Substring throw, which ends the session.
							string message1 = message.Remove(0, 21);
							int length = message1.Length - 3;
							message1 = message1.Substring(0, length);
							// The model matching the 20791 entry gets a single basic VFO write.
							// All other models also update the cached VFO A frequency before
							// writing the counter value.
							if (radioModel == StringTable.Get(20791))
							{
								DeviceCommands.WriteBasicVfoFrequency(message1);
							}
							else
							{
								radioStatus.SetVfoAFrequency(message1);
								DeviceCommands.WriteCounterValue(message1);
							}
							SendUnicodeFrame(StringTable.Get(5820), writer);
						}
						else if (message.Contains(StringTable.Get(39493)))
						{
							try
							{
								string remainder;
								string frequencyA;
								// The text after 'Z' starts two characters on: 'Z' itself and one
								// separator are skipped. For a remainder of "7074000 7076000",
								// spaceIndex is 7, frequencyA is "7074000", and words[1] "7076000"
								// becomes VFO B unless the character after the space equals the
								// 39394 entry.
								int zIndex = message.IndexOf('Z');
								remainder = message.Remove(0, zIndex + 2);
								// A remainder with no space gives spaceIndex -1, so Substring
								// throws. The inner catch still acknowledges, which keeps the
								// session open, but VFO A is left unchanged.
								int spaceIndex = remainder.IndexOf(' ');
								frequencyA = remainder.Substring(0, spaceIndex);
								radioStatus.SetVfoAFrequency(frequencyA);
								if (remainder.Substring(spaceIndex + 1, 1) != StringTable.Get(39394))
								{
									string[] words = remainder.Split(' ');
									String frequencyB = words[1].TrimEnd('\0');
									radioStatus.SetVfoBFrequency(frequencyB);
								}
								SendUnicodeFrame(StringTable.Get(5820), writer);
							}
							catch (Exception) { SendUnicodeFrame(StringTable.Get(5820), writer); }
						}
						else if (message.Contains(StringTable.Get(39524)))
						{
							SendUnicodeFrame(StringTable.Get(5820), writer);
						}
						else if (message.Contains(StringTable.Get(39549)))
						{
							// vfoName is derived from the current vfoLabel: 39584 gives 21367,
							// 37672 gives 37679, 39591 gives 39598. An unmatched label leaves the
							// previous vfoName in place.
							if (vfoLabel == StringTable.Get(39584))
							{
								vfoName = StringTable.Get(21367);
							}
							else if (vfoLabel == StringTable.Get(37672))
							{
								vfoName = StringTable.Get(37679);
							}
							else if (vfoLabel == StringTable.Get(39591))
							{
								vfoName = StringTable.Get(39598);
							}
							// Mode tokens are tested in this fixed order and only the first match
							// is written. The nested tests pick the more specific entry, such as
							// 11235 under 7230, only after the broader token has matched.
							if (message.Contains(StringTable.Get(8365)))
							{
								radioId = StringTable.Get(8365);
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(8365), agcLabel, vfoName);
								SendUnicodeFrame(StringTable.Get(5820), writer);
							}
							else if (message.Contains(StringTable.Get(7439)))
							{
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7439), agcLabel, vfoName);
								SendUnicodeFrame(StringTable.Get(5820), writer);
							}
							else if (message.Contains(StringTable.Get(7205)))
							{
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7205), agcLabel, vfoName);
								SendUnicodeFrame(StringTable.Get(5820), writer);
							}
							else if (message.Contains(StringTable.Get(7230)))
							{
								if (message.Contains(StringTable.Get(11235)))
								{
									// These modes force agcLabel back to the 21362 entry before
									// the write, and the new value stays for later writes on this
									// connection.
									agcLabel = StringTable.Get(21362);
									DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(11235), agcLabel, vfoName);
									SendUnicodeFrame(StringTable.Get(5820), writer);
								}
								else
								{
									agcLabel = StringTable.Get(21362);
									DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7230), agcLabel, vfoName);
									SendUnicodeFrame(StringTable.Get(5820), writer);
								}
							}
							else if (message.Contains(StringTable.Get(8370)))
							{
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(8370), agcLabel, vfoName);
								SendUnicodeFrame(StringTable.Get(5820), writer);
							}
							else if (message.Contains(StringTable.Get(7260)))
							{
								agcLabel = StringTable.Get(21362);
								if (message.Contains(StringTable.Get(11244)))
								{
									DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(11244), agcLabel, vfoName);
									SendUnicodeFrame(StringTable.Get(5820), writer);
								}
								else
								{
									DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7260), agcLabel, vfoName);
									SendUnicodeFrame(StringTable.Get(5820), writer);
								}
							}
							else if (message.Contains(StringTable.Get(7253)))
							{
								agcLabel = StringTable.Get(21362);
								if (message.Contains(StringTable.Get(11257)))
								{
									DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(11257), agcLabel, vfoName);
									SendUnicodeFrame(StringTable.Get(5820), writer);
								}
								else
								{
									DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7253), agcLabel, vfoName);
									SendUnicodeFrame(StringTable.Get(5820), writer);
								}
							}
							else if (message.Contains(StringTable.Get(37701)))
							{
								agcLabel = StringTable.Get(21362);
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(21357), agcLabel, vfoName);
								SendUnicodeFrame(StringTable.Get(5820), writer);
							}
							else
							{
								SendUnicodeFrame(StringTable.Get(5820), writer);
							}
						}
						else if (message.Contains(StringTable.Get(39603)))
						{
							// These three tests are independent ifs rather than an else-if chain,
							// so a request containing several tokens writes the mode filter once
							// per match, and the last match decides vfoLabel and vfoName.
							if (message.Contains(StringTable.Get(39584)))
							{
								vfoLabel = StringTable.Get(39584);
								vfoName = StringTable.Get(21367);
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), radioId, agcLabel, vfoName);
							}
							if (message.Contains(StringTable.Get(37672)))
							{
								vfoLabel = StringTable.Get(37672);
								vfoName = StringTable.Get(37679);
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), radioId, agcLabel, vfoName);
							}
							if (message.Contains(StringTable.Get(39591)))
							{
								vfoLabel = StringTable.Get(39591);
								vfoName = StringTable.Get(39598);
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), radioId, agcLabel, vfoName);
							}

							SendUnicodeFrame(StringTable.Get(5820), writer);
						}
						else if (message.Contains(StringTable.Get(39642)))
						{
							// Each AGC token sets agcLabel to its converted form and rewrites the
							// mode filter with the current radioId and vfoName. A request with no
							// known token changes nothing but is still acknowledged.
							if (message.Contains(StringTable.Get(18625)))
							{
								agcLabel = StringTable.Get(21362);
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), radioId, agcLabel, vfoName);
							}
							else if (message.Contains(StringTable.Get(39677)))
							{
								agcLabel = StringTable.Get(21367);
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), radioId, agcLabel, vfoName);
							}
							else if (message.Contains(StringTable.Get(39682)))
							{

								agcLabel = StringTable.Get(37679);
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), radioId, agcLabel, vfoName);
							}
							else if (message.Contains(StringTable.Get(39687)))
							{
								agcLabel = StringTable.Get(39598);
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), radioId, agcLabel, vfoName);
							}
							SendUnicodeFrame(StringTable.Get(5820), writer);
						}

						else if (message.Contains(StringTable.Get(39692)))
						{
							// Preamp setting: the 39733 token writes 18471, the 39742 token writes
							// 18448, and anything else writes 18625.
							if (message.Contains(StringTable.Get(39733)))
							{
								DeviceCommands.WritePreamp(StringTable.Get(18471));
							}
							else if (message.Contains(StringTable.Get(39742)))
							{
								DeviceCommands.WritePreamp(StringTable.Get(18448));
							}
							else
							{
								DeviceCommands.WritePreamp(StringTable.Get(18625));
							}
							SendUnicodeFrame(StringTable.Get(5820), writer);
						}
						else if (message.Contains(StringTable.Get(39751)))
						{
							// Only a recognised AGC token causes a write. An unrecognised value
							// writes nothing but is still acknowledged.
							if (message.Contains(StringTable.Get(37986)))
							{
								DeviceCommands.WriteAgc(StringTable.Get(37986));
							}
							else if (message.Contains(StringTable.Get(39784)))
							{
								DeviceCommands.WriteAgc(StringTable.Get(39784));
							}
							else if (message.Contains(StringTable.Get(39791)))
							{
								DeviceCommands.WriteAgc(StringTable.Get(39791));
							}
							SendUnicodeFrame(StringTable.Get(5820), writer);
						}
						else if (message.Contains(StringTable.Get(39800)))
						{
							SendUnicodeFrame(StringTable.Get(5820), writer);
						}
						else if (message.Contains(StringTable.Get(39833)))
						{
							if (message.Contains(StringTable.Get(18625)))
							{
								DeviceCommands.WriteSplit(StringTable.Get(18625));
							}
							else if (message.Contains(StringTable.Get(18632)))
							{
								DeviceCommands.WriteSplit(StringTable.Get(18632));
							}
							SendUnicodeFrame(StringTable.Get(5820), writer);
						}
						else if (message.Contains(StringTable.Get(39870)))
						{
							SendUnicodeFrame(StringTable.Get(5820), writer);
						}
						else if (message.Contains(StringTable.Get(39909)))
						{
							SendUnicodeFrame(StringTable.Get(5820), writer);
						}
						else if (message.Contains(StringTable.Get(39928)))
						{
							SendUnicodeFrame(StringTable.Get(5820), writer);
						}
						else if (message.Contains(StringTable.Get(39951)))
						{
							// Toggle: if the noise level currently equals the 18840 entry, the
							// 18922 entry is written, and otherwise 18840 is written. The current
							// state is read from the cache, not from the device.
							if (radioStatus.GetNoiseLevel() == StringTable.Get(18840))
							{
								DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
								SendUnicodeFrame(StringTable.Get(5820), writer);
							}
							else
							{
								DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
								SendUnicodeFrame(StringTable.Get(5820), writer);
							}
						}
						else if (message.Contains(StringTable.Get(39974)))
						{
							// Unlike the toggle above, this always writes the 18922 entry.
							DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
							SendUnicodeFrame(StringTable.Get(5820), writer);
						}
						else
						{
							SendUnicodeFrame(StringTable.Get(5820), writer);
						}
					}
				}
				catch (Exception)
				{
					// If anything fails to end loop
					// if remote closes this function throws and the thread exits to default catch.
					return;
				}
			}
		}




		/// <summary>
		/// Builds one reply frame of a 16-byte header followed by the UTF-16 text plus a suffix
		/// entry, and writes it in a single call without flushing. BitConverter writes each header
		/// word in machine byte order.
		/// </summary>
		public void SendUnicodeFrame(string message, System.IO.BinaryWriter writer)
		{
			FileLogger.Log(message);
			UInt32 size = 0;	//< buff_size
			UInt32 detail = 0;
			UInt32 commandIn = 305441741;//0x1234ABCD
			UInt32 magic = 2882343476;//0xABCD1234
			byte[] commandOut = System.Text.Encoding.Unicode.GetBytes(message + StringTable.Get(39997));
			// The size field is the UTF-16 byte count of the message with the 40004 suffix plus 16
			// header bytes. A text totalling 6 characters becomes 12 bytes, so size is 28.
			size = (UInt32)System.Text.Encoding.Unicode.GetByteCount(message + StringTable.Get(40004)) + 16; //< buff_size
			int packetLength = (int)(size);
			byte[] packet = new byte[packetLength];
			// Header layout: total size at offset 0, two fixed constants at 4 and 8, and a zero
			// detail word at 12. The payload starts at offset 16.
			System.Array.Copy(System.BitConverter.GetBytes(size), 0, packet, 0, 4); // Packet size
			System.Array.Copy(System.BitConverter.GetBytes(commandIn), 0, packet, 4, 4);  // command in
			System.Array.Copy(System.BitConverter.GetBytes(magic), 0, packet, 8, 4); // magic
			System.Array.Copy(System.BitConverter.GetBytes(detail), 0, packet, 12, 4); // detail
			System.Array.Copy(commandOut, 0, packet, 16, commandOut.Length);
			writer.Write(packet);
		}


		/// <summary>
		/// For HRD 6.9
		/// </summary>
		public void ServeClientPlain(object client)
		{
			// This handler serves one connection with its own per-connection labels, like
			// ServeClientFramed, but reads frames and chooses reply formats differently.
			TcpClient tcpClient = (TcpClient)client;
			System.IO.BinaryReader reader = new BinaryReader(tcpClient.GetStream());
			System.IO.BinaryWriter writer = new BinaryWriter(tcpClient.GetStream());

			string radioId;
			string vfoLabel = StringTable.Get(37672);
			string vfoName = StringTable.Get(37679);
			string agcLabel = StringTable.Get(21362);
			FileLogger.Log(StringTable.Get(40011));

			// The acknowledgement format depends on the shared resolutionRequested flag:
			// SendUnicodeFrame once any client has sent the 37814 query, and SendFrame before
			// that.
			void Acknowledge(string reply)
			{
				if (resolutionRequested)
				{
					SendUnicodeFrame(reply, writer);
				}
				else
				{
					SendFrame(reply, writer);
				}
			}

			while (true)
			{
				try
				{
					RigTcpServer.CommandFrame frame = new RigTcpServer.CommandFrame();

					frame.Length = reader.ReadUInt32();
					// A zero Length closes the session before any further header reads, so a peer
					// can end the session cleanly with a single zero word.
					if (frame.Length == 0)
					{
						return;
					}
					frame.Type = reader.ReadUInt32();
					frame.SessionId = reader.ReadUInt32();
					frame.Flags = reader.ReadUInt32();

					// The payload size is Length minus 16, the same as in the framed handler. For
					// example, Length 48 gives remaining 36 and a 32-byte read. A Length from 1 to
					// 12 gives an empty payload, and 13 to 15 makes ReadPayload throw and ends the
					// session.
					int remaining = (int)frame.Length - 12;
					if (remaining > 0)
					{
						frame.Payload = ReadPayload(reader, remaining - 4);
					}
					else
					{
						frame.Payload = new byte[0];
					}

					radioId = radioStatus.GetSquelchState();
					if (radioId == StringTable.Get(21357))
					{
						radioId = StringTable.Get(37701);
					}

					string message = "";
					if (frame.Payload.Length != 0)
					{
						// Trailing NUL characters are trimmed at decode time, so commands parsed
						// below need no trailing trim of their own. An empty payload leaves
						// message as "" and falls to the default reply.
						message = System.Text.Encoding.Unicode.GetString(frame.Payload).TrimEnd('\0');
						message = message.ToUpper();
					}

					if (string.IsNullOrEmpty(radioModel))
					{
						radioModel = StringTable.Get(37712);
					}

					FileLogger.Log(message + StringTable.Get(40028));

					if (message.Contains(StringTable.Get(37729)))
					{
						if (message.Contains(StringTable.Get(37736)))
						{
							SendFrame(StringTable.Get(37749), writer);
						}
						else if (message.Contains(StringTable.Get(37782)))
						{
							SendFrame(StringTable.Get(37805), writer);
						}
						else if (message.Contains(StringTable.Get(37841)))
						{
							if (WelveTor.Properties.Settings.Default.HRDVersion6)
							{
								SendFrame(StringTable.Get(37862) + radioModel, writer);
							}
							else
							{
								SendFrame(StringTable.Get(37867) + radioModel, writer);
							}
						}
						else if (message.Contains(StringTable.Get(37872)))
						{
							// Before the shared flag is set this query gets a SendFrame reply of
							// the 40033 entry, and after it is set it gets the framed reply used
							// by ServeClientFramed.
							if (resolutionRequested)
							{
								SendUnicodeFrame(StringTable.Get(37895), writer);
							}
							else
							{
								SendFrame(StringTable.Get(40033), writer);
							}
						}
						else if (message.Contains(StringTable.Get(40036)))
						{
							SendFrame(StringTable.Get(40135), writer);
						}
						else if (message.Contains(StringTable.Get(40152)))
						{
							// Status line: VFO B frequency, mode code and radioId (twice), joined
							// by fixed entries and ended with the 40568 entry.
							SendFrame(radioStatus.GetVfoBFrequency() + StringTable.Get(40346) + radioStatus.GetModeCode() + StringTable.Get(40349) + radioId + StringTable.Get(40368) + radioId + StringTable.Get(40568), writer);
						}
						else if (message.Contains(StringTable.Get(40573)))
						{
							SendFrame(radioStatus.GetVfoBFrequency() + StringTable.Get(40346) + radioStatus.GetModeCode() + StringTable.Get(40592), writer);
						}
						else if (message.Contains(StringTable.Get(37814)))
						{
							// Setting the flag here switches later acknowledgements on every
							// connection of this server to SendUnicodeFrame.
							resolutionRequested = true;
							string frequency = radioStatus.GetVfoBFrequency().TrimStart(new char[] { '0' });
							SendUnicodeFrame(frequency, writer);
						}
						else if (message.Contains(StringTable.Get(37898)))
						{
							SendUnicodeFrame(radioModel, writer);
						}
						else if (message.Contains(StringTable.Get(40595)))
						{
							SendUnicodeFrame(StringTable.Get(39394), writer);
						}
						else if (message.Contains(StringTable.Get(39357)))
						{
							SendUnicodeFrame(StringTable.Get(39394), writer);
						}
						else if (message.Contains(StringTable.Get(38603)))
						{
							SendUnicodeFrame(StringTable.Get(38652), writer);
						}
						else if (message.Contains(StringTable.Get(40612)))
						{
							SendUnicodeFrame(StringTable.Get(38084) + radioId, writer);
						}
						else if (message.Contains(StringTable.Get(39397)))
						{
							SendUnicodeFrame(StringTable.Get(40661), writer);
						}
						else if (message.Contains(StringTable.Get(39425)))
						{
							// Only two noise-level values produce a reply. Any other value sends
							// nothing.
							string noiseLevel = radioStatus.GetNoiseLevel();
							if (noiseLevel == StringTable.Get(18922))
							{
								SendUnicodeFrame(StringTable.Get(39394), writer);
							}
							else if (noiseLevel == StringTable.Get(18840))
							{
								SendUnicodeFrame(StringTable.Get(18471), writer);
							}
						}
						else
						{
							SendUnicodeFrame(StringTable.Get(39394), writer);
						}
					}
					else if (message.Contains(StringTable.Get(39909)))
					{
						SendUnicodeFrame(StringTable.Get(5820), writer);
					}
					else if (message.Contains(StringTable.Get(39928)))
					{
						SendUnicodeFrame(StringTable.Get(5820), writer);
					}
					else if (message.Contains(StringTable.Get(39466)))
					{
						// Only the 21-character prefix is removed here, because trailing NULs were
						// already trimmed at decode. A request shorter than 21 characters throws
						// and ends the session.
						string message1 = message.Remove(0, 21);
						if (radioModel == StringTable.Get(20791))
						{
							DeviceCommands.WriteBasicVfoFrequency(message1);
						}
						else
						{
							radioStatus.SetVfoAFrequency(message1);
							DeviceCommands.WriteCounterValue(message1);
						}
						Acknowledge(StringTable.Get(5820));
					}
					else if (message.Contains(StringTable.Get(40672)))
					{
						string text = message;
						// Everything up to and including the first ']' is dropped, then the rest
						// is split on spaces with empty entries removed. For " P Q 0014074000 R
						// S", words[2] parses to 14074000, which is stored without its leading
						// zeros, and words[4] "S" becomes radioId.
						int bracketIndex = text.IndexOf(']');
						if (bracketIndex >= 0)
						{
							text = text.Substring(bracketIndex + 1);
						}
						string[] words = text.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						long frequency;
						// If the third word is missing or not a whole number, no state changes,
						// but the request is still acknowledged.
						if (words.Length >= 3 && long.TryParse(words[2], out frequency))
						{
							radioId = words.Length >= 5 ? words[4] : "";
							radioStatus.SetVfoAFrequency(System.Convert.ToString(frequency));
							// The mode filter is written only when a fifth word was present. It
							// uses the connection's current agcLabel and vfoName.
							if (radioId.Length > 0)
							{
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), radioId, agcLabel, vfoName);
							}
						}
						// This branch and the default branch reply with SendFrame directly, so
						// they ignore the resolutionRequested flag.
						SendFrame(StringTable.Get(5820), writer);
					}
					else if (message.Contains(StringTable.Get(39493)))
					{
						try
						{
							// The same 'Z'-based parse as in ServeClientFramed: VFO A is the word
							// after the skipped separator, and VFO B is the next word unless the
							// character after the space equals the 39394 entry. A parse failure is
							// still acknowledged.
							int zIndex = message.IndexOf('Z');
							string remainder = message.Remove(0, zIndex + 2);
							int spaceIndex = remainder.IndexOf(' ');
							string frequencyA = remainder.Substring(0, spaceIndex);
							radioStatus.SetVfoAFrequency(frequencyA);
							if (remainder.Substring(spaceIndex + 1, 1) != StringTable.Get(39394))
							{
								string[] words = remainder.Split(' ');
								string frequencyB = words[1].TrimEnd('\0');
								radioStatus.SetVfoBFrequency(frequencyB);
							}
							SendFrame(StringTable.Get(5820), writer);
						}
						catch (Exception) { SendFrame(StringTable.Get(5820), writer); }
					}
					else if (message.Contains(StringTable.Get(39549)))
					{
						// vfoLabel is never updated in this handler, so vfoName stays at its
						// initial value unless vfoLabel happens to match one of these entries.
						if (vfoLabel == StringTable.Get(39584))
						{
							vfoName = StringTable.Get(21367);
						}
						else if (vfoLabel == StringTable.Get(37672))
						{
							vfoName = StringTable.Get(37679);
						}
						else if (vfoLabel == StringTable.Get(39591))
						{
							vfoName = StringTable.Get(39598);
						}
						if (message.Contains(StringTable.Get(8365)))
						{
							radioId = StringTable.Get(8365);
							DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(8365), agcLabel, vfoName);
							Acknowledge(StringTable.Get(5820));
						}
						else if (message.Contains(StringTable.Get(7439)))
						{
							DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7439), agcLabel, vfoName);
							Acknowledge(StringTable.Get(5820));
						}
						else if (message.Contains(StringTable.Get(7205)))
						{
							DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7205), agcLabel, vfoName);
							Acknowledge(StringTable.Get(5820));
						}
						else if (message.Contains(StringTable.Get(7230)))
						{
							agcLabel = StringTable.Get(21362);
							if (message.Contains(StringTable.Get(11235)))
							{
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(11235), agcLabel, vfoName);
							}
							else
							{
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7230), agcLabel, vfoName);
							}
							Acknowledge(StringTable.Get(5820));
						}
						else if (message.Contains(StringTable.Get(8370)))
						{
							DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(8370), agcLabel, vfoName);
							Acknowledge(StringTable.Get(5820));
						}
						else if (message.Contains(StringTable.Get(7260)))
						{
							agcLabel = StringTable.Get(21362);
							if (message.Contains(StringTable.Get(11244)))
							{
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(11244), agcLabel, vfoName);
							}
							else
							{
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7260), agcLabel, vfoName);
							}
							Acknowledge(StringTable.Get(5820));
						}
						else if (message.Contains(StringTable.Get(7253)))
						{
							agcLabel = StringTable.Get(21362);
							if (message.Contains(StringTable.Get(11257)))
							{
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(11257), agcLabel, vfoName);
							}
							else
							{
								DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7253), agcLabel, vfoName);
							}
							Acknowledge(StringTable.Get(5820));
						}
						else if (message.Contains(StringTable.Get(37701)))
						{
							agcLabel = StringTable.Get(21362);
							DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(21357), agcLabel, vfoName);
							Acknowledge(StringTable.Get(5820));
						}
						else
						{
							Acknowledge(StringTable.Get(5820));
						}
					}
					else if (message.Contains(StringTable.Get(39951)))
					{
						// Toggles using the cached noise level, as in ServeClientFramed, but
						// acknowledges through Acknowledge.
						if (radioStatus.GetNoiseLevel() == StringTable.Get(18840))
						{
							DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
						}
						else
						{
							DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
						}
						Acknowledge(StringTable.Get(5820));
					}
					else if (message.Contains(StringTable.Get(39974)))
					{
						DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
						Acknowledge(StringTable.Get(5820));
					}
					else
					{
						SendFrame(StringTable.Get(5820), writer);
					}
				}
				catch (Exception)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Reads up to count bytes in chunks of at most 4096. For count 10000, reads are capped at
		/// 4096, 4096 and then 1808. If the stream ends early it returns the shorter array instead
		/// of throwing. A count of 0 returns an empty array, and a negative count throws.
		/// </summary>
		private static byte[] ReadPayload(BinaryReader reader, int count)
		{
			if (count < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(count));
			}
			using (MemoryStream buffer = new MemoryStream())
			{
				byte[] chunk = new byte[Math.Min(count, 4096)];
				while (buffer.Length < count)
				{
					// Each read asks for no more than the bytes still missing, so the buffer never
					// grows past count.
					int read = reader.Read(chunk, 0, (int)Math.Min(chunk.Length, count - buffer.Length));
					if (read == 0)
					{
						break;
					}
					buffer.Write(chunk, 0, read);
				}
				return buffer.ToArray();
			}
		}

		/// <summary>
		/// Same header layout as SendUnicodeFrame, but the size is taken from the actual payload
		/// bytes with the 40592 suffix, and the writer is flushed after each frame.
		/// </summary>
		public void SendFrame(string message, System.IO.BinaryWriter writer)
		{
			byte[] payload = System.Text.Encoding.Unicode.GetBytes(message + StringTable.Get(40592));
			// For example, a text that totals 4 characters after the suffix gives 8 payload bytes
			// and a size of 24.
			UInt32 size = 16 + (UInt32)payload.Length;
			byte[] packet = new byte[size];
			System.Array.Copy(System.BitConverter.GetBytes(size), 0, packet, 0, 4);
			System.Array.Copy(System.BitConverter.GetBytes((UInt32)305441741), 0, packet, 4, 4);
			System.Array.Copy(System.BitConverter.GetBytes((UInt32)2882343476), 0, packet, 8, 4);
			System.Array.Copy(System.BitConverter.GetBytes((UInt32)0), 0, packet, 12, 4);
			System.Array.Copy(payload, 0, packet, 16, payload.Length);
			writer.Write(packet);
			writer.Flush();
		}

		/// <summary>
		/// One inbound frame: four 32-bit header words read in declaration order, then Length minus
		/// 16 bytes of UTF-16 payload.
		/// </summary>
		public struct CommandFrame
		{
			public UInt32 Length;
			public UInt32 Type;
			public UInt32 SessionId;
			public UInt32 Flags;
			public byte[] Payload;
		};

		public delegate void LogMessageHandler(string message);
	}
}
