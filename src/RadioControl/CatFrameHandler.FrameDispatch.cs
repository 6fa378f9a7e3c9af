/*
 * Answers incoming radio control frames using the radio state held in MainForm6. HandleFrame first
 * branches on the frame length: 6 through 12 bytes each have their own block, and any other length
 * goes to a catch-all. Within a block it branches on byte 4 and, for most tests, byte 5 or the
 * pair in bytes 6 and 7. Some branches fill a reply template (from address, statusFrame or a
 * literal array) with a value read from MainForm6, often through ToPackedBcd, and pass it to
 * SendFrame. Others give the frame to DecodeResponse and send ackFrame only when its result equals
 * StringTable.Get(5820), nakFrame otherwise. Frames matching no branch are appended as hex to a
 * per-length log file in the Personal folder, capped by one counter field per length.
 */
using System;
using System.IO;
using System.Threading;

namespace RadioControl
{
	public partial class CatFrameHandler
	{
		/// <summary>
		/// frame is the receive buffer and length the count of bytes that make up the frame; length
		/// alone picks the block. The hex-dump fallbacks render the whole buffer through
		/// BitConverter, so their Substring limits depend on frame.Length, not on length. Every
		/// reply is sent synchronously inside this call, and two seven-byte branches also block the
		/// calling thread with Thread.Sleep. Within each block the tests form ordered if and
		/// else-if chains, so when two tests could match the same bytes, the one earlier in source
		/// order is the only one run.
		/// </summary>
		private void HandleFrame(byte[] frame, int length)
		{
			// Six-byte frames: byte 4 alone selects the handler, and only the VFO-frequency branch
			// further down also reads byte 5. The first two branches end in return, and the rest
			// are one else-if chain, so exactly one branch or the logging fallback runs.
			if (length == 6)
			{
				// Frequency branch: bytes 2 and 3 get the header values, bytes 5 through 9 the
				// active VFO's frequency, and an explicit length of 11 is passed to SendFrame
				// rather than the array's own length.
				if (frame[4] == 3)
				{
					// All writes below go into the array that address.FrequencyReply returns. Any
					// byte outside indexes 2, 3 and 5 to 9 is sent exactly as the template holds
					// it, so the template must already carry the rest of the frame.
					byte[] reply = address.FrequencyReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// VFO A is chosen only when activeVFO equals StringTable.Get(21223); any other
					// value, null included, selects VFO B. Convert.ToInt32 returns 0 for a null
					// string and throws FormatException for an empty or non-numeric one. An
					// exception leaves HandleFrame before SendFrame, so no reply goes out.
					int frequency = ((!(MainForm6.activeVFO == StringTable.Get(21223))) ? Convert.ToInt32(MainForm6.vfoBFrequency) : Convert.ToInt32(MainForm6.vfoAFrequency));
					// The indexes used below reach bcd[4], so ToPackedBcd must return at least
					// five bytes for this branch not to throw IndexOutOfRangeException.
					byte[] bcd = ToPackedBcd(frequency);
					// The five BCD bytes are copied in reverse index order. If ToPackedBcd returns
					// {a, b, c, d, e}, reply bytes 5 to 9 read e, d, c, b, a, so bcd[4] is the
					// first value byte on the wire and bcd[0] the last.
					reply[5] = bcd[4];
					reply[6] = bcd[3];
					reply[7] = bcd[2];
					reply[8] = bcd[1];
					reply[9] = bcd[0];
					// Sends bytes 0 to 10 of the template. The return keeps control from reaching
					// the byte-4 tests that follow.
					SendFrame(reply, 0, 11);
					return;
				}
				// Mode branch: byte 5 of the reply carries a mode index and byte 6 a filter index.
				// Both are chosen by comparing MainForm6 strings with StringTable entries, and
				// eight bytes are sent.
				if (frame[4] == 4)
				{
					byte[] reply = address.ModeReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					string mode = MainForm6.Mode;
					// The nested negated tests act as an ordered lookup table. The first
					// StringTable entry equal to mode sets byte 5, giving in order 0, 1, 2, 3, 4,
					// 5, 6, 7, 8, 17, 18, 19 and 23. For example, a mode equal to
					// StringTable.Get(7230), the fourth entry, fails the first three tests and
					// writes 3. A mode equal to none of the thirteen entries writes nothing, so
					// byte 5 keeps the template's value.
					if (!(mode == StringTable.Get(7205)))
					{
						if (!(mode == StringTable.Get(7439)))
						{
							if (!(mode == StringTable.Get(8365)))
							{
								if (!(mode == StringTable.Get(7230)))
								{
									if (!(mode == StringTable.Get(7260)))
									{
										if (!(mode == StringTable.Get(8370)))
										{
											if (!(mode == StringTable.Get(42783)))
											{
												if (!(mode == StringTable.Get(11235)))
												{
													if (!(mode == StringTable.Get(11244)))
													{
														if (!(mode == StringTable.Get(42790)))
														{
															if (!(mode == StringTable.Get(7253)))
															{
																if (!(mode == StringTable.Get(11257)))
																{
																	if (mode == StringTable.Get(21357))
																	{
																		// This is the last entry and has no else. An
																		// unmatched mode, null included, leaves reply[5]
																		// untouched, because string == compares by value and
																		// treats null as unequal without throwing.
																		reply[5] = 23;
																	}
																}
																else
																{
																	reply[5] = 19;
																}
															}
															else
															{
																reply[5] = 18;
															}
														}
														else
														{
															reply[5] = 17;
														}
													}
													else
													{
														reply[5] = 8;
													}
												}
												else
												{
													reply[5] = 7;
												}
											}
											else
											{
												reply[5] = 6;
											}
										}
										else
										{
											reply[5] = 5;
										}
									}
									else
									{
										reply[5] = 4;
									}
								}
								else
								{
									reply[5] = 3;
								}
							}
							else
							{
								reply[5] = 2;
							}
						}
						else
						{
							reply[5] = 1;
						}
					}
					else
					{
						reply[5] = 0;
					}
					// Filter index: StringTable.Get(21367) gives 1, 37679 gives 2 and 39598 gives
					// 3. Any other filter string leaves byte 6 as the template held it, and no
					// value here writes 0.
					string filter = MainForm6.filter;
					if (!(filter == StringTable.Get(21367)))
					{
						if (filter == StringTable.Get(37679))
						{
							reply[6] = 2;
						}
						else if (filter == StringTable.Get(39598))
						{
							reply[6] = 3;
						}
					}
					else
					{
						reply[6] = 1;
					}
					// Only the first eight bytes are sent, whatever the template's length, so
					// bytes 5 and 6 written above are the only variable content of this reply.
					SendFrame(reply, 0, 8);
					return;
				}
				// From here the six-byte tests are one else-if chain, so no return is needed. For
				// byte 4 equal to 7, the reply depends only on whether DecodeResponse accepts the
				// frame.
				if (frame[4] == 7)
				{
					int size = 6;
					// Only an exact string match with StringTable.Get(5820) counts as success. Any
					// other result from DecodeResponse, null included, sends nakFrame. The size
					// passed is the fixed length of this block, matching length.
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						// ackFrame and nakFrame are sent whole from offset 0, so each array's own
						// length decides how many bytes go out. The same ack/nak pair is used by
						// every DecodeResponse branch in this method.
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 15)
				{
					// Split status maps StringTable.Get(18625) to 0 and 18632 to 1. Any other
					// status leaves byte 5 at the template value, since there is no else.
					byte[] reply = address.SplitReply;
					string status = MainForm6.splitStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18625))
					{
						reply[5] = 0;
					}
					else if (status == StringTable.Get(18632))
					{
						reply[5] = 1;
					}
					// From this branch on, most replies pass reply.Length instead of a fixed
					// count, so the template's size decides how many bytes are sent.
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 18)
				{
					// Antenna: four StringTable entries map in order to 0, 1, 2 and 3 in byte 5.
					// An unmatched antenna string leaves that byte unchanged.
					byte[] reply = address.AntennaReply;
					string antenna = MainForm6.antenna;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (antenna == StringTable.Get(18471))
					{
						reply[5] = 0;
					}
					else if (antenna == StringTable.Get(18448))
					{
						reply[5] = 1;
					}
					else if (antenna == StringTable.Get(18474))
					{
						reply[5] = 2;
					}
					else if (antenna == StringTable.Get(37895))
					{
						reply[5] = 3;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 17)
				{
					// Attenuator reply: byte 5 is cleared first and then replaced by bcd[4], so
					// only the one BCD byte at index 4 of the converted level is sent.
					byte[] reply = address.AttenuatorReply;
					string attenuator = MainForm6.attenuator;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					reply[5] = 0;
					// Convert.ToInt32 returns 0 for null and throws FormatException for text that
					// is not an integer. A throw skips SendFrame, so the cleared byte 5 is written
					// into the template but nothing is sent.
					int level = Convert.ToInt32(attenuator);
					byte[] bcd = ToPackedBcd(level);
					reply[5] = bcd[4];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 37)
				{
					// Byte 5 of the incoming six-byte frame picks the VFO: 0 selects A and every
					// other value selects B. The choice is echoed in reply byte 5. The five-byte
					// array allocated here is replaced by ToPackedBcd's result before it is read.
					byte[] bcd = new byte[5];
					byte[] reply = address.VfoFrequencyReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// Unlike the frequency branch above, the choice here comes from the frame, not
					// from activeVFO. So a request can read either VFO whichever one is active.
					int frequency = ((frame[5] == 0) ? Convert.ToInt32(MainForm6.vfoAFrequency) : Convert.ToInt32(MainForm6.vfoBFrequency));
					if (frame[5] == 0)
					{
						reply[5] = 0;
					}
					else
					{
						reply[5] = 1;
					}
					// Same reversed copy as the frequency reply, shifted one place to bytes 6 to
					// 10 because byte 5 now holds the VFO selector. For {a, b, c, d, e}, bytes 6
					// to 10 read e, d, c, b, a.
					bcd = ToPackedBcd(frequency);
					reply[6] = bcd[4];
					reply[7] = bcd[3];
					reply[8] = bcd[2];
					reply[9] = bcd[1];
					reply[10] = bcd[0];
					SendFrame(reply, 0, reply.Length);
				}
				else if (pollCounter < 10)
				{
					// Logging fallback for six-byte frames matching no branch. pollCounter is
					// incremented only after an entry is written and is never reset in this
					// method, so at most ten entries are added from here.
					string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					// The path is the Personal folder concatenated directly with
					// StringTable.Get(42799), with no Path.Combine, so that entry must supply its
					// own separator. FileMode.Append creates the file if it does not exist and
					// writes at its end.
					using (FileStream stream = File.Open(folderPath + StringTable.Get(42799), FileMode.Append))
					{
						StreamWriter writer = new StreamWriter(stream);
						// Each entry is a header line: StringTable.Get(12461), then DateTime.Now
						// formatted by the current culture, then a second lookup. The hex dump
						// follows on the next line.
						writer.WriteLine(StringTable.Get(12461) + Convert.ToString(DateTime.Now) + StringTable.Get(42836));
						// BitConverter.ToString writes two hex digits per byte joined by hyphens,
						// so n bytes give 3n − 1 characters. Keeping 17 characters is exactly six
						// bytes (3 × 6 − 1 = 17). Substring throws ArgumentOutOfRangeException if
						// the buffer holds fewer than six bytes.
						string hex = BitConverter.ToString(frame);
						hex = hex.Substring(0, 17);
						writer.WriteLine(hex);
						// Close flushes the writer's buffered text into the file before the
						// counter advances. If any step above throws, pollCounter is not
						// incremented and the exception leaves HandleFrame.
						writer.Close();
						pollCounter++;
					}
				}
			}
			else if (length == 7)
			{
				// Seven-byte frames: most tests pair byte 4 with byte 5, and a few test byte 4
				// alone. The first seven branches end in return and the rest are one else-if
				// chain, so the first match in source order is the only one run. These seven (byte
				// 4 equal to 7, byte 5 equal to 208, 176, 0, 1, 177, 209 or 160) reply only with
				// ack or nak.
				if (frame[4] == 7 && frame[5] == 208)
				{
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
					return;
				}
				// For byte 5 equal to 176, DecodeResponse runs first, then the two VFO frequency
				// strings are exchanged. The swap does not depend on the decode result, so a nak
				// still leaves A and B swapped.
				if (frame[4] == 7 && frame[5] == 176)
				{
					int size = 7;
					string result = DecodeResponse(frame, size);
					string vfoA = MainForm6.vfoAFrequency;
					string vfoB = MainForm6.vfoBFrequency;
					// Swapping through the two locals keeps the old values, e.g. A = 7000000 and B
					// = 14000000 become A = 14000000 and B = 7000000. Assigning one field straight
					// into the other would lose the original A.
					MainForm6.vfoAFrequency = vfoB;
					MainForm6.vfoBFrequency = vfoA;
					if (result == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
					return;
				}
				if (frame[4] == 7 && frame[5] == 0)
				{
					int size = 7;
					string result = DecodeResponse(frame, size);
					// Thread.Sleep blocks the thread running HandleFrame for 300 ms between
					// decoding and answering. Nothing else this thread handles is processed during
					// that wait, and the ack or nak leaves 300 ms later.
					Thread.Sleep(300);
					if (result == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
					return;
				}
				if (frame[4] == 7 && frame[5] == 1)
				{
					int size = 7;
					string result = DecodeResponse(frame, size);
					// Same decode, 300 ms block and ack/nak as the byte-5 value 0 branch just
					// above. Only the byte-5 selector differs.
					Thread.Sleep(300);
					if (result == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
					return;
				}
				if (frame[4] == 7 && frame[5] == 177)
				{
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
					return;
				}
				if (frame[4] == 7 && frame[5] == 209)
				{
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
					return;
				}
				if (frame[4] == 7 && frame[5] == 160)
				{
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
					return;
				}
				// Two-byte level reply: the integer goes through ToPackedBcd, and bcd[3] goes to
				// byte 6 and bcd[4] to byte 7, keeping their relative order. The many level
				// replies below (PBT outer, meters, gains, levels) repeat this layout with another
				// MainForm6 field.
				if (frame[4] == 20 && frame[5] == 7)
				{
					byte[] reply = address.PbtInnerReply;
					int level = MainForm6.ptInnerValue;
					byte[] bcd = new byte[2];
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// The two-element array allocated above is discarded here. ToPackedBcd's
					// result must still have at least five elements, since index 4 is read.
					bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 8)
				{
					byte[] reply = address.PbtOuterReply;
					int level = MainForm6.ptOuterValue;
					byte[] bcd = new byte[2];
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 21 && frame[5] == 2)
				{
					byte[] reply = address.SMeterReply;
					// s_Meter is a string parsed with Convert.ToInt32. Null becomes 0, and
					// non-numeric text throws before anything is sent.
					int level = Convert.ToInt32(MainForm6.s_Meter);
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 37)
				{
					// Seven-byte VFO frequency reply: same selector and layout as the six-byte
					// version. Byte 5 of 0 picks A, and any other value picks B and echoes 1.
					byte[] bcd = new byte[5];
					byte[] reply = address.VfoFrequencyReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int frequency;
					if (frame[5] == 0)
					{
						frequency = Convert.ToInt32(MainForm6.vfoAFrequency);
						reply[5] = 0;
					}
					else
					{
						frequency = Convert.ToInt32(MainForm6.vfoBFrequency);
						reply[5] = 1;
					}
					bcd = ToPackedBcd(frequency);
					reply[6] = bcd[4];
					reply[7] = bcd[3];
					reply[8] = bcd[2];
					reply[9] = bcd[1];
					reply[10] = bcd[0];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 38)
				{
					// Byte 5 echoes the VFO selector (0, or 1 for any other value), byte 6 the
					// mode index, byte 7 the data-mode index and byte 8 the filter index. Ten
					// bytes are sent.
					byte[] reply = address.VfoModeReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (frame[5] == 0)
					{
						reply[5] = 0;
					}
					else
					{
						reply[5] = 1;
					}
					string mode = MainForm6.Mode;
					// This chain has eleven entries and lacks the StringTable.Get(42783) and 21357
					// entries of the six-byte mode reply. So mode values here are 0 to 5, 7, 8,
					// 17, 18 and 19, and 6 and 23 are never produced. An unmatched mode leaves
					// byte 6 unchanged.
					if (!(mode == StringTable.Get(7205)))
					{
						if (!(mode == StringTable.Get(7439)))
						{
							if (!(mode == StringTable.Get(8365)))
							{
								if (!(mode == StringTable.Get(7230)))
								{
									if (!(mode == StringTable.Get(7260)))
									{
										if (!(mode == StringTable.Get(8370)))
										{
											if (!(mode == StringTable.Get(11235)))
											{
												if (!(mode == StringTable.Get(11244)))
												{
													if (!(mode == StringTable.Get(42790)))
													{
														if (!(mode == StringTable.Get(7253)))
														{
															if (mode == StringTable.Get(11257))
															{
																reply[6] = 19;
															}
														}
														else
														{
															reply[6] = 18;
														}
													}
													else
													{
														reply[6] = 17;
													}
												}
												else
												{
													reply[6] = 8;
												}
											}
											else
											{
												reply[6] = 7;
											}
										}
										else
										{
											reply[6] = 5;
										}
									}
									else
									{
										reply[6] = 4;
									}
								}
								else
								{
									reply[6] = 3;
								}
							}
							else
							{
								reply[6] = 2;
							}
						}
						else
						{
							reply[6] = 1;
						}
					}
					else
					{
						reply[6] = 0;
					}
					// Data-mode index: StringTable.Get(21362) gives 0, 21367 gives 1, 37679 gives
					// 2 and 39598 gives 3. Anything else leaves byte 7 as the template had it. The
					// last three keys are the same ones used for the filter index below.
					string dataMode = MainForm6.dataModeMode;
					if (!(dataMode == StringTable.Get(21362)))
					{
						if (!(dataMode == StringTable.Get(21367)))
						{
							if (!(dataMode == StringTable.Get(37679)))
							{
								if (dataMode == StringTable.Get(39598))
								{
									reply[7] = 3;
								}
							}
							else
							{
								reply[7] = 2;
							}
						}
						else
						{
							reply[7] = 1;
						}
					}
					else
					{
						reply[7] = 0;
					}
					string filter = MainForm6.filter;
					if (!(filter == StringTable.Get(21367)))
					{
						if (filter == StringTable.Get(37679))
						{
							reply[8] = 2;
						}
						else if (filter == StringTable.Get(39598))
						{
							reply[8] = 3;
						}
					}
					else
					{
						reply[8] = 1;
					}
					// A fixed count of ten bytes is sent from offset 0, covering every byte
					// written above.
					SendFrame(reply, 0, 10);
				}
				else if (frame[4] == 26 && frame[5] == 6)
				{
					// Data-mode reply from both data-mode fields. Unlike the chains above, each
					// mapping ends in else, so any unmatched value, null included, is reported as
					// 3 and both bytes are always written.
					byte[] reply = address.DataModeReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (MainForm6.dataModeMode == StringTable.Get(21362))
					{
						reply[6] = 0;
					}
					else if (MainForm6.dataModeMode == StringTable.Get(21367))
					{
						reply[6] = 1;
					}
					else if (MainForm6.dataModeMode == StringTable.Get(37679))
					{
						reply[6] = 2;
					}
					else
					{
						reply[6] = 3;
					}
					// The filter mapping starts from StringTable.Get(18625) for 0, not 21362 as
					// the mode mapping does. The values 1 and 2 reuse keys 21367 and 37679.
					if (MainForm6.dataModeFilter == StringTable.Get(18625))
					{
						reply[7] = 0;
					}
					else if (MainForm6.dataModeFilter == StringTable.Get(21367))
					{
						reply[7] = 1;
					}
					else if (MainForm6.dataModeFilter == StringTable.Get(37679))
					{
						reply[7] = 2;
					}
					else
					{
						reply[7] = 3;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 28 && frame[5] == 0)
				{
					byte[] reply = address.TransceiveReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					string status = MainForm6.transceiverStatus;
					// Byte 6 is 1 only when transceiverStatus equals StringTable.Get(18840), and 0
					// otherwise. The eight-byte branch with the same selector stores 18840 or
					// 18922 in this field, so a query after a set reports 1 exactly when the set
					// carried 1.
					if (status == StringTable.Get(18840))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 7 && frame[5] == 192)
				{
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 7 && frame[5] == 193)
				{
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 33 && frame[5] == 0)
				{
					byte[] reply = address.RitFrequencyReply;
					string offset = MainForm6.itFrequency;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// If the offset string contains StringTable.Get(37948) anywhere, byte 8
					// becomes 1 and otherwise 0. A null itFrequency throws NullReferenceException
					// here, before anything is sent.
					if (offset.Contains(StringTable.Get(37948)))
					{
						reply[8] = 1;
						// Remove(0, 1) drops the first character whatever it is. So the marker
						// found by Contains is removed only when it is the leading character, and
						// a marker elsewhere stays in the string and makes the parse below throw.
						offset = offset.Remove(0, 1);
					}
					else
					{
						reply[8] = 0;
					}
					// Every occurrence of StringTable.Get(18390) is removed before parsing, so
					// that text may appear any number of times in the offset.
					offset = offset.Replace(StringTable.Get(18390), "");
					byte[] bcd = new byte[5];
					// Convert.ToInt32 throws FormatException if anything non-numeric is left after
					// the two removals. A throw ends the branch with no reply.
					int hz = Convert.ToInt32(offset);
					bcd = ToPackedBcd(hz);
					// Here the two BCD bytes are reversed compared with the level replies: bcd[4]
					// goes to byte 6 and bcd[3] to byte 7. Ten bytes are sent, including the sign
					// byte at 8.
					reply[6] = bcd[4];
					reply[7] = bcd[3];
					SendFrame(reply, 0, 10);
				}
				else if (frame[4] == 33 && frame[5] == 1)
				{
					byte[] reply = address.RitStatusReply;
					string status = MainForm6.ritStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// On/off replies in this block compare with StringTable.Get(18632). An exact
					// match gives 1, and anything else, null included, gives 0, so byte 6 is
					// always written. XIT, dual watch, tone, monitor, compressor, noise controls,
					// notches, IP, overflow, VOX and dial lock follow this same test.
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, 8);
				}
				else if (frame[4] == 33 && frame[5] == 2)
				{
					byte[] reply = address.XitStatusReply;
					string status = MainForm6.xitStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, 8);
				}
				else if (frame[4] == 28 && frame[5] == 1)
				{
					byte[] reply = address.TunerReply;
					string status = MainForm6.tunerStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					// The TunerReply template serves both byte-5 selectors 1 and 4. Byte 5 is
					// overwritten with the selector, so the answer echoes whichever one was asked
					// for.
					reply[5] = 1;
					SendFrame(reply, 0, 8);
				}
				else if (frame[4] == 28 && frame[5] == 4)
				{
					byte[] reply = address.TunerReply;
					string status = MainForm6.tunerStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					// Same status test as the selector-1 branch; only the echoed byte 5 differs.
					reply[5] = 4;
					SendFrame(reply, 0, 8);
				}
				else if (frame[4] == 7 && frame[5] == 194)
				{
					byte[] reply = address.DualWatchReply;
					string status = MainForm6.dualWatchStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 7 && frame[5] == 210)
				{
					byte[] reply = address.MainSubReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// Byte 6 is 0 when activeVFO equals StringTable.Get(21223), the same test the
					// six-byte frequency branch uses to choose VFO A, and 1 otherwise.
					if (MainForm6.activeVFO == StringTable.Get(21223))
					{
						reply[6] = 0;
					}
					else
					{
						reply[6] = 1;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 1)
				{
					byte[] reply = address.AfGainReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// Any exception from ToPackedBcd, the array writes or SendFrame is caught and
					// discarded. On failure no reply at all goes out for this frame, and
					// HandleFrame returns normally.
					try
					{
						byte[] bcd = ToPackedBcd(MainForm6.volume);
						reply[7] = bcd[4];
						reply[6] = bcd[3];
						SendFrame(reply, 0, reply.Length);
					}
					catch (Exception)
					{
					}
				}
				else if (frame[4] == 15 && (frame[5] == 0 || frame[5] == 1))
				{
					// Byte 5 values 0 and 1 with byte 4 equal to 15 are answered only by ack or
					// nak from DecodeResponse; reply is fetched here but not written to or sent.
					byte[] reply = address.SplitReply;
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 3)
				{
					// Only bcd[4] of ifRawBandwidth is written, into byte 6.
					byte[] reply = address.IfFilterWidthReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					byte[] bcd = ToPackedBcd(MainForm6.ifRawBandwidth);
					reply[6] = bcd[4];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 12)
				{
					byte[] reply = address.KeySpeedReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					byte[] bcd = ToPackedBcd(MainForm6.cwSpeed);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 9)
				{
					byte[] reply = address.CwPitchReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					byte[] bcd = ToPackedBcd(Convert.ToInt32(MainForm6.cwPitch));
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 6)
				{
					// Any seven-byte frame with byte 4 equal to 6 reaches this branch whatever
					// byte 5 holds, because no earlier test in the chain checks byte-4 value 6.
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 23 && frame[5] == 255)
				{
					// Byte 4 equal to 23 is handled only with byte 5 equal to 255; other byte-5
					// values fall through to the logging fallback.
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 14 && frame[5] == 0)
				{
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 66)
				{
					byte[] reply = address.RepeaterToneReply;
					string status = MainForm6.repeaterToneStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 67)
				{
					byte[] reply = address.ToneSquelchReply;
					string status = MainForm6.tqslStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 27 && frame[5] == 0)
				{
					byte[] reply = address.RepeaterToneFrequencyReply;
					string status = MainForm6.tqslStatus;
					// The tone value does not come from MainForm6. It is the fixed lookup
					// StringTable.Get(42883) with the 18390 text removed and the rest parsed as an
					// integer, so this reply is the same on every call.
					string tone = StringTable.Get(42883);
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					tone = tone.Replace(StringTable.Get(18390), "");
					byte[] bcd = new byte[5];
					int toneValue = Convert.ToInt32(tone);
					bcd = ToPackedBcd(toneValue);
					// Three BCD bytes are copied in reverse: bcd[4] to byte 8, bcd[3] to byte 7,
					// bcd[2] to byte 6.
					reply[8] = bcd[4];
					reply[7] = bcd[3];
					reply[6] = bcd[2];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 27 && frame[5] == 1)
				{
					byte[] reply = address.ToneSquelchFrequencyReply;
					string status = MainForm6.tqslStatus;
					// Same fixed tone computation and three-byte layout as the repeater-tone
					// branch, written into the ToneSquelchFrequencyReply template.
					string tone = StringTable.Get(42883);
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					tone = tone.Replace(StringTable.Get(18390), "");
					byte[] bcd = new byte[5];
					int toneValue = Convert.ToInt32(tone);
					bcd = ToPackedBcd(toneValue);
					reply[8] = bcd[4];
					reply[7] = bcd[3];
					reply[6] = bcd[2];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 21 && frame[5] == 1)
				{
					// A new literal eight-byte array is built on each call, so nothing written
					// here carries over to later calls. Bytes 2 and 3 are overwritten to match the
					// header every other reply uses.
					byte[] reply = new byte[8] { 254, 254, 224, 244, 21, 1, 0, 253 };
					string status = MainForm6.tqslStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 86)
				{
					byte[] reply = address.IfFilterShapeReply;
					string status = MainForm6.tqslStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// This flag compares tqslStatus with StringTable.Get(42892), not the 18632
					// entry the other on/off replies use.
					if (status == StringTable.Get(42892))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 83)
				{
					// No state is read: the VscReply template is sent with only bytes 2 and 3
					// rewritten.
					byte[] reply = address.VscReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 69)
				{
					byte[] reply = address.MonitorReply;
					string status = MainForm6.monitorStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 68)
				{
					byte[] reply = address.CompressorReply;
					string status = MainForm6.compressionStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 34)
				{
					byte[] reply = address.NoiseBlankerReply;
					string status = MainForm6.noiseBlankerStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 64)
				{
					byte[] reply = address.NoiseReductionReply;
					string status = MainForm6.noiseReductionStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 50)
				{
					byte[] reply = address.AudioPeakFilterReply;
					string status = MainForm6.apfStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// APF state: StringTable.Get(18625) gives 0, 42901 gives 1, 39784 gives 2 and
					// 42910 gives 3. An unmatched apfStatus leaves byte 6 unchanged.
					if (status == StringTable.Get(18625))
					{
						reply[6] = 0;
					}
					else if (status == StringTable.Get(42901))
					{
						reply[6] = 1;
					}
					else if (status == StringTable.Get(39784))
					{
						reply[6] = 2;
					}
					else if (status == StringTable.Get(42910))
					{
						reply[6] = 3;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 24 && frame[5] == 1)
				{
					// result is the same lookup it is compared with, so the outcome does not
					// depend on the frame. The ack path is taken whenever StringTable.Get returns
					// equal text for the same key.
					string result = StringTable.Get(5820);
					if (result == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 24 && frame[5] == 0)
				{
					// result comes from key 5825 and is compared with key 5820. Ack or nak depends
					// only on whether those two entries hold the same text, never on the frame
					// contents.
					string result = StringTable.Get(5825);
					if (result == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 79)
				{
					byte[] reply = address.TwinPeakReply;
					string status = MainForm6.twinPeakStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 78)
				{
					byte[] reply = address.DigiSelReply;
					string status = MainForm6.digiSelStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 71)
				{
					byte[] reply = address.BreakInReply;
					string status = MainForm6.breakInStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// Break-in: StringTable.Get(18625) gives 0, 42917 gives 1 and 42926 gives 2.
					// Any other breakInStatus leaves byte 6 as it was.
					if (status == StringTable.Get(18625))
					{
						reply[6] = 0;
					}
					else if (status == StringTable.Get(42917))
					{
						reply[6] = 1;
					}
					else if (status == StringTable.Get(42926))
					{
						reply[6] = 2;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 88)
				{
					byte[] reply = new byte[8] { 254, 254, address.RadioAddress, 244, 22, 88, 0, 253 };
					// The literal's byte 2 starts as RadioAddress and is then overwritten with
					// 224, and byte 3 set to RadioAddress, giving the same header as every
					// template reply.
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					string bandwidth = MainForm6.txBandwidth;
					if (bandwidth == StringTable.Get(42935))
					{
						reply[6] = 0;
					}
					else if (bandwidth == StringTable.Get(42946))
					{
						reply[6] = 1;
					}
					else
					{
						// The final else makes 2 the answer for any txBandwidth that matches
						// neither lookup, null included, so byte 6 is always written.
						reply[6] = 2;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 65)
				{
					byte[] reply = address.AutoNotchReply;
					string status = MainForm6.autoNotchStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 72)
				{
					byte[] reply = address.ManualNotchReply;
					string status = MainForm6.manualNotchStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 87)
				{
					byte[] reply = address.ManualNotchWidthReply;
					string width = MainForm6.manualNotchWidth;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// Manual notch width: 42901 gives 0, 39784 gives 1 and 42910 gives 2. The same
					// three keys give 1, 2 and 3 in the APF branch. An unmatched width leaves byte
					// 6 unchanged.
					if (width == StringTable.Get(42901))
					{
						reply[6] = 0;
					}
					else if (width == StringTable.Get(39784))
					{
						reply[6] = 1;
					}
					else if (width == StringTable.Get(42910))
					{
						reply[6] = 2;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 18)
				{
					byte[] reply = address.AgcReply;
					string agc = MainForm6.agc;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// AGC: 37986 gives 1, 39784 gives 2 and 39791 gives 3. No case writes 0, so an
					// unmatched agc keeps the template's byte 6.
					if (agc == StringTable.Get(37986))
					{
						reply[6] = 1;
					}
					else if (agc == StringTable.Get(39784))
					{
						reply[6] = 2;
					}
					else if (agc == StringTable.Get(39791))
					{
						reply[6] = 3;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 4)
				{
					// Fixed reply built per call: byte 6 is always 16, and no MainForm6 value is
					// read.
					byte[] reply = new byte[8] { 254, 254, address.RadioAddress, 244, 26, 4, 16, 253 };
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 2)
				{
					byte[] reply = address.PreampReply;
					string status = MainForm6.preAmpStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// Preamp: 18625 gives 0, 18471 gives 1 and 18448 gives 2, reusing the first
					// two antenna keys. Anything else leaves byte 6 unchanged.
					if (status == StringTable.Get(18625))
					{
						reply[6] = 0;
					}
					else if (status == StringTable.Get(18471))
					{
						reply[6] = 1;
					}
					else if (status == StringTable.Get(18448))
					{
						reply[6] = 2;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 101)
				{
					// The selectors 22/101 and 26/7 are answered identically from ipStatus, both
					// through the IpPlusReply template.
					byte[] reply = address.IpPlusReply;
					string status = MainForm6.ipStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 7)
				{
					byte[] reply = address.IpPlusReply;
					string status = MainForm6.ipStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 10)
				{
					// RF power, squelch, RF gain and notch position below all use the two-byte
					// level layout: bcd[3] to byte 6 and bcd[4] to byte 7, each from one integer
					// MainForm6 field.
					byte[] reply = address.RfPowerReply;
					int level = MainForm6.rfPower;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 3)
				{
					byte[] reply = address.SquelchReply;
					int level = MainForm6.squelchLevel;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 2)
				{
					byte[] reply = address.RfGainReply;
					int level = MainForm6.rfGain;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 13)
				{
					byte[] reply = address.NotchPositionReply;
					int level = MainForm6.manualNotchLevel;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 15)
				{
					byte[] reply = new byte[8]
					{
						254,
						254,
						address.RadioAddress,
						244,
						20,
						15,
						0,
						253
					};
					// Fixed literal with 0 in byte 6; only the header bytes are rewritten before
					// sending.
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 6)
				{
					byte[] reply = address.NoiseReductionLevelReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.noiseReductionLevel;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 18)
				{
					byte[] reply = address.NoiseBlankerLevelReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.noiseBlankerLevel;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 21)
				{
					byte[] reply = address.MonitorGainReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.monitorLevel;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 14)
				{
					byte[] reply = address.CompressionLevelReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.compressionLevel;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 21 && frame[5] == 17)
				{
					// This reply uses the statusFrame field as its template instead of an address
					// property, and writes powerMeter into bytes 6 and 7 in the level layout.
					byte[] reply = statusFrame;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.powerMeter;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 21 && frame[5] == 21)
				{
					byte[] reply = address.VddMeterReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.vddMeter;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 21 && frame[5] == 22)
				{
					byte[] reply = address.IdMeterReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.idMeter;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 21 && frame[5] == 7)
				{
					byte[] reply = address.OverflowReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					string status = MainForm6.overflowStatus;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 70)
				{
					byte[] reply = address.VoxReply;
					string status = MainForm6.voxStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 20)
				{
					byte[] reply = address.DriveGainReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.driveGain;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 39 && frame[5] == 20)
				{
					// The three selectors with byte 4 equal to 39 send fixed values. 39/20 sends 0
					// and 0 in bytes 6 and 7, while 39/22 and 39/23 send 0 and 1. voxStatus is
					// read but does not affect the reply.
					byte[] reply = address.ScopeModeReply;
					string status = MainForm6.voxStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					reply[6] = 0;
					reply[7] = 0;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 39 && frame[5] == 22)
				{
					byte[] reply = address.ScopeSpanReply;
					string status = MainForm6.voxStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					reply[6] = 0;
					reply[7] = 1;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 39 && frame[5] == 23)
				{
					byte[] reply = address.ScopeEdgeReply;
					string status = MainForm6.voxStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					reply[6] = 0;
					reply[7] = 1;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 80)
				{
					byte[] reply = address.DialLockReply;
					string dialLock = MainForm6.dialLock;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (dialLock == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					else
					{
						reply[6] = 0;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 5)
				{
					byte[] reply = address.ApfPositionReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.apfPosition;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 22)
				{
					byte[] reply = address.VoxGainReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.voxGain;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 23)
				{
					byte[] reply = address.AntiVoxGainReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.antivoxGain;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 11)
				{
					byte[] reply = address.MicGainReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.micGain;
					byte[] bcd = ToPackedBcd(level);
					reply[7] = bcd[4];
					reply[6] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 17)
				{
					// Any seven-byte frame with byte 4 equal to 17 lands here whatever byte 5
					// holds, after all the specific pairs above.
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 25 && frame[5] == 0)
				{
					// Ack only when radioModel equals StringTable.Get(42260). Otherwise nothing is
					// sent, and because this branch matched, the frame is not logged either.
					if (radioModel == StringTable.Get(42260))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
				}
				else if (frame[4] == 28 && frame[5] == 3)
				{
					byte[] bcd = new byte[5];
					// Transmit frequency: transmitFrequency is parsed and its five BCD bytes
					// copied reversed into bytes 6 to 10, the same layout as the VFO frequency
					// reply.
					byte[] reply = address.TransmitFrequencyReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int frequency = Convert.ToInt32(MainForm6.transmitFrequency);
					bcd = ToPackedBcd(frequency);
					reply[6] = bcd[4];
					reply[7] = bcd[3];
					reply[8] = bcd[2];
					reply[9] = bcd[1];
					reply[10] = bcd[0];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 90)
				{
					byte[] reply = address.SatelliteReply;
					string status = MainForm6.satStatus;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// SatelliteReply serves both byte-5 values 90 and 76, so bytes 4 and 5 are
					// rewritten on each use to echo the selector that was asked for.
					reply[4] = 22;
					reply[5] = 90;
					// satStatus maps 18625 to 0 and 18632 to 1. Any other value leaves byte 6
					// unchanged.
					if (status == StringTable.Get(18625))
					{
						reply[6] = 0;
					}
					else if (status == StringTable.Get(18632))
					{
						reply[6] = 1;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 22 && frame[5] == 76)
				{
					byte[] reply = address.SatelliteReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					reply[4] = 22;
					reply[5] = 76;
					// For 22/76 byte 6 is always 0, and no MainForm6 value is read.
					reply[6] = 0;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 18 && frame[5] == 0)
				{
					// Byte 4 equal to 18 with byte 5 from 0 to 3 is answered only by ack or nak;
					// byte-5 values above 3 fall through to logging.
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 18 && frame[5] == 1)
				{
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 18 && frame[5] == 2)
				{
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 18 && frame[5] == 3)
				{
					int size = 7;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (sendCounter < 10)
				{
					// Logging fallback for unmatched seven-byte frames, capped at ten entries by
					// sendCounter, which only this block increments.
					string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					// Same Append-mode log as the six-byte fallback, but to a file named by
					// StringTable.Get(126976).
					using (FileStream stream = File.Open(folderPath + StringTable.Get(126976), FileMode.Append))
					{
						StreamWriter writer = new StreamWriter(stream);
						writer.WriteLine(StringTable.Get(12461) + Convert.ToString(DateTime.Now) + StringTable.Get(42994));
						string hex = BitConverter.ToString(frame);
						// 21 characters are seven bytes plus the hyphen after the seventh (3 × 7 =
						// 21). The buffer must therefore hold at least eight bytes, or Substring
						// throws.
						hex = hex.Substring(0, 21);
						writer.WriteLine(hex);
						writer.Close();
						sendCounter++;
					}
				}
			}
			else if (length == 8)
			{
				// Eight-byte frames: apart from the transceive and two ack-only branches, every
				// test answers by ack or nak from DecodeResponse. Byte-4 values 6, 4, 18, 40 and
				// 38 match whatever byte 5 holds.
				if (frame[4] == 6)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 66)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 4)
				{
					// Any eight-byte frame with byte 4 equal to 4 reaches here, because no earlier
					// test in this block checks byte-4 value 4.
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 3)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 28 && frame[5] == 0)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						// Only after a successful decode, byte 6 equal to 1 selects
						// StringTable.Get(18840) and any other value 18922. This is the string the
						// seven-byte 28/0 reply compares against 18840.
						string transceiverStatus = ((frame[6] == 1) ? StringTable.Get(18840) : StringTable.Get(18922));
						// When DeviceCommands.ConnectionMode equals StringTable.Get(46649),
						// IcomStreamClient.PreferFreshAudio follows byte 6: true for 1, false
						// otherwise. In other connection modes it is left alone.
						if (DeviceCommands.ConnectionMode == StringTable.Get(46649))
						{
							IcomStreamClient.PreferFreshAudio = frame[6] == 1;
						}
						// The status field is updated before the ack is sent. On nak none of the
						// assignments in this branch happen.
						MainForm6.transceiverStatus = transceiverStatus;
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 28 && frame[5] == 2)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 39 && frame[5] == 17)
				{
					// 39/17 is acknowledged without calling DecodeResponse, so it never gets a
					// nak.
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 7 && frame[5] == 194)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 94)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 70)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 33 && frame[5] == 1)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 33 && frame[5] == 2)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 7 && frame[5] == 210)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 64)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 1)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 10)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 2)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 3)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 6)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 18)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 34)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 7)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 8)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 21)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 13)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 65)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 22)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 23)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 11)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 68)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 78)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 69)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 2)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 72)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 80)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 18)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 28 && frame[5] == 1)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 6)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 79)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 4)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 39 && frame[5] == 16)
				{
					// Like 39/17, 39/16 is acknowledged without DecodeResponse.
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 20 && frame[5] == 14)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 18)
				{
					// Byte 4 equal to 18 matches every byte-5 value here, unlike the seven-byte
					// block, which lists only 0 to 3.
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 22 && frame[5] == 90)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 40)
				{
					// Byte-4 values 40 and 38 are handled with any byte 5 and only through
					// DecodeResponse's ack or nak.
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 38)
				{
					int size = 8;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (errorCount < 10)
				{
					// Logging fallback for eight-byte frames, capped at ten entries by errorCount,
					// to the file named by StringTable.Get(127041).
					string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					using (FileStream stream = File.Open(folderPath + StringTable.Get(127041), FileMode.Append))
					{
						StreamWriter writer = new StreamWriter(stream);
						writer.WriteLine(StringTable.Get(12461) + Convert.ToString(DateTime.Now) + StringTable.Get(43078));
						string hex = BitConverter.ToString(frame);
						// 24 characters are eight bytes plus a trailing hyphen (3 × 8), so the
						// buffer needs at least nine bytes for Substring to succeed.
						hex = hex.Substring(0, 24);
						writer.WriteLine(hex);
						writer.Close();
						errorCount++;
					}
				}
			}
			else if (length == 9)
			{
				// Nine-byte frames: byte 4 equal to 26 with byte 5 equal to 5 is refined by the
				// pair in bytes 6 and 7. Several pairs share one handler: ApfTypeReply answers
				// (2,148) and (1,65), the depth reply six pairs, the width reply five, and
				// VoxDelayReply three.
				if (frame[4] == 38)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 27 && frame[5] == 0)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 14)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 12)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 7)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 8)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 6)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 2 && frame[7] == 148)
				{
					byte[] reply = address.ApfTypeReply;
					string apfType = MainForm6.apfType;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					// APF type: StringTable.Get(43125) gives 0 and 42892 gives 1 in byte 8. Any
					// other apfType leaves byte 8 unchanged.
					if (apfType == StringTable.Get(43125))
					{
						reply[8] = 0;
					}
					else if (apfType == StringTable.Get(42892))
					{
						reply[8] = 1;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 65)
				{
					// Same APF type reply as the (2,148) pair above, for the pair (1,65).
					byte[] reply = address.ApfTypeReply;
					string apfType = MainForm6.apfType;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					if (apfType == StringTable.Get(43125))
					{
						reply[8] = 0;
					}
					else if (apfType == StringTable.Get(42892))
					{
						reply[8] = 1;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 145)
				{
					// Fixed ten-byte literal with 4 in byte 8, built per call. The pairs (0,65),
					// (0,66) and (0,68) below send the same shape with 0.
					byte[] reply = new byte[10]
					{
						254,
						254,
						address.RadioAddress,
						224,
						26,
						5,
						0,
						145,
						4,
						253
					};
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 65)
				{
					byte[] reply = new byte[10]
					{
						254,
						254,
						address.RadioAddress,
						224,
						26,
						5,
						0,
						65,
						0,
						253
					};
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 66)
				{
					byte[] reply = new byte[10]
					{
						254,
						254,
						address.RadioAddress,
						224,
						26,
						5,
						0,
						66,
						0,
						253
					};
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 68)
				{
					byte[] reply = new byte[10]
					{
						254,
						254,
						address.RadioAddress,
						224,
						26,
						5,
						0,
						68,
						0,
						253
					};
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 2 && frame[7] == 144)
				{
					byte[] reply = address.NoiseBlankerDepthReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.noiseBlankerDepthLevel;
					byte[] bcd = ToPackedBcd(level);
					// Noise blanker depth uses only bcd[4], written to byte 8. The pairs (3,17)
					// and (1,137) repeat this reply exactly.
					reply[8] = bcd[4];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 3 && frame[7] == 17)
				{
					byte[] reply = address.NoiseBlankerDepthReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.noiseBlankerDepthLevel;
					byte[] bcd = ToPackedBcd(level);
					reply[8] = bcd[4];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 137)
				{
					byte[] reply = address.NoiseBlankerDepthReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.noiseBlankerDepthLevel;
					byte[] bcd = ToPackedBcd(level);
					reply[8] = bcd[4];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 2 && frame[7] == 145)
				{
					byte[] reply = address.NoiseBlankerWidthReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.noiseBlankerWidthLevel;
					byte[] bcd = ToPackedBcd(level);
					// Noise blanker width uses two BCD bytes: bcd[3] to byte 8 and bcd[4] to byte
					// 9. The pairs (3,18) and (1,144) repeat it.
					reply[9] = bcd[4];
					reply[8] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 3 && frame[7] == 18)
				{
					byte[] reply = address.NoiseBlankerWidthReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.noiseBlankerWidthLevel;
					byte[] bcd = ToPackedBcd(level);
					reply[9] = bcd[4];
					reply[8] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 144)
				{
					byte[] reply = address.NoiseBlankerWidthReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.noiseBlankerWidthLevel;
					byte[] bcd = ToPackedBcd(level);
					reply[9] = bcd[4];
					reply[8] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 83)
				{
					// The pairs (1,83) and (1,113) each send a fixed literal with 0 in byte 8.
					byte[] reply = new byte[10]
					{
						254,
						254,
						address.RadioAddress,
						224,
						26,
						5,
						1,
						83,
						0,
						253
					};
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 113)
				{
					byte[] reply = new byte[10]
					{
						254,
						254,
						address.RadioAddress,
						224,
						26,
						5,
						1,
						113,
						0,
						253
					};
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 20 && frame[5] == 2)
				{
					// Byte 4 equal to 20 in nine-byte frames is answered by ack or nak for the
					// listed byte-5 values. Byte 5 equal to 12 and 14 appears earlier in this
					// chain and is matched there first.
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 3)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 10)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 13)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 1)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 6)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 18)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 21)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 22)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 23)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 20 && frame[5] == 11)
				{
					int size = 9;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 2 && frame[7] == 147)
				{
					// VOX delay: 18625 gives 0, 43136 gives 1, 39784 gives 2 and 43147 gives 3 in
					// byte 8, unchanged otherwise. The pairs (3,16) and (1,145) repeat this
					// mapping verbatim.
					byte[] reply = address.VoxDelayReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					string delay = MainForm6.voxVoiceDelay;
					if (delay == StringTable.Get(18625))
					{
						reply[8] = 0;
					}
					else if (delay == StringTable.Get(43136))
					{
						reply[8] = 1;
					}
					else if (delay == StringTable.Get(39784))
					{
						reply[8] = 2;
					}
					else if (delay == StringTable.Get(43147))
					{
						reply[8] = 3;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 3 && frame[7] == 16)
				{
					byte[] reply = address.VoxDelayReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					string delay = MainForm6.voxVoiceDelay;
					if (delay == StringTable.Get(18625))
					{
						reply[8] = 0;
					}
					else if (delay == StringTable.Get(43136))
					{
						reply[8] = 1;
					}
					else if (delay == StringTable.Get(39784))
					{
						reply[8] = 2;
					}
					else if (delay == StringTable.Get(43147))
					{
						reply[8] = 3;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 145)
				{
					byte[] reply = address.VoxDelayReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					string delay = MainForm6.voxVoiceDelay;
					if (delay == StringTable.Get(18625))
					{
						reply[8] = 0;
					}
					else if (delay == StringTable.Get(43136))
					{
						reply[8] = 1;
					}
					else if (delay == StringTable.Get(39784))
					{
						reply[8] = 2;
					}
					else if (delay == StringTable.Get(43147))
					{
						reply[8] = 3;
					}
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 112)
				{
					byte[] reply = address.NoiseBlankerDepthReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					string delay = MainForm6.voxVoiceDelay;
					// Pairs (1,112) and (1,89) answer with the noise blanker depth, indexing
					// ToPackedBcd's result directly at 4 for byte 8.
					reply[8] = ToPackedBcd(MainForm6.noiseBlankerDepthLevel)[4];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 89)
				{
					byte[] reply = address.NoiseBlankerDepthReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					string delay = MainForm6.voxVoiceDelay;
					reply[8] = ToPackedBcd(MainForm6.noiseBlankerDepthLevel)[4];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 96)
				{
					byte[] reply = address.NoiseBlankerWidthReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					string delay = MainForm6.voxVoiceDelay;
					// Pairs (1,96) and (1,134) answer with the noise blanker width in the two-byte
					// layout: bcd[4] to byte 9, bcd[3] to byte 8.
					byte[] bcd = ToPackedBcd(MainForm6.noiseBlankerWidthLevel);
					reply[9] = bcd[4];
					reply[8] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 133)
				{
					byte[] reply = address.NoiseBlankerDepthReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.noiseBlankerDepthLevel;
					reply[8] = ToPackedBcd(MainForm6.noiseBlankerDepthLevel)[4];
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 134)
				{
					byte[] reply = address.NoiseBlankerWidthReply;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					int level = MainForm6.noiseBlankerWidthLevel;
					byte[] bcd = ToPackedBcd(MainForm6.noiseBlankerWidthLevel);
					reply[9] = bcd[4];
					reply[8] = bcd[3];
					SendFrame(reply, 0, reply.Length);
				}
				else if (readCounter < 10)
				{
					// Logging fallback for nine-byte frames, capped at ten by readCounter, to the
					// file named by StringTable.Get(127106).
					string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					using (FileStream stream = File.Open(folderPath + StringTable.Get(127106), FileMode.Append))
					{
						StreamWriter writer = new StreamWriter(stream);
						writer.WriteLine(StringTable.Get(12461) + Convert.ToString(DateTime.Now) + StringTable.Get(43193));
						string hex = BitConverter.ToString(frame);
						// 27 characters are nine bytes plus a trailing hyphen (3 × 9), so at least
						// ten bytes must be in the buffer.
						hex = hex.Substring(0, 27);
						writer.WriteLine(hex);
						writer.Close();
						readCounter++;
					}
				}
			}
			else if (length == 10)
			{
				// Ten-byte frames: byte-4 values 38 and 33 match any byte 5. The 26/5 pairs in
				// bytes 6 and 7 either go through DecodeResponse, get a bare ack, or get an APF
				// level reply.
				if (frame[4] == 38)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 33)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 18)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 112)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 113)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 2)
				{
					// Pairs (1,2), (0,146) and (0,151), and later ten more pairs, are acknowledged
					// without calling DecodeResponse, so they can never get a nak.
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 146)
				{
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 151)
				{
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 98)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 97)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 105)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 145)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 2 && frame[7] == 144)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 2 && frame[7] == 145)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 2 && frame[7] == 147)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 3 && frame[7] == 9)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 2 && frame[7] == 149)
				{
					byte[] reply = address.ApfLevelReply;
					// Convert.ToByte throws OverflowException for a value outside 0 to 255. The
					// byte is written raw, not through ToPackedBcd, so a level of 12 goes out as
					// the byte value 12.
					byte level = Convert.ToByte(MainForm6.apfLevel);
					reply[8] = level;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 37)
				{
					byte[] reply = address.ApfLevelReply;
					byte level = Convert.ToByte(MainForm6.apfLevel);
					reply[8] = level;
					reply[2] = 224;
					reply[3] = address.RadioAddress;
					SendFrame(reply, 0, reply.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 113)
				{
					// Ack-only pairs continue here; none of them reads or changes MainForm6 state.
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 83)
				{
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 22)
				{
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 117)
				{
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 88)
				{
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 48)
				{
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 85)
				{
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 1 && frame[7] == 64)
				{
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 152)
				{
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 137)
				{
					SendFrame(ackFrame, 0, ackFrame.Length);
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 149)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 150)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 3 && frame[7] == 87)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 0 && frame[7] == 50)
				{
					int size = 10;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (writeCounter < 10)
				{
					// Logging fallback for ten-byte frames, capped at ten by writeCounter, to the
					// file named by StringTable.Get(127171).
					string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					using (FileStream stream = File.Open(folderPath + StringTable.Get(127171), FileMode.Append))
					{
						StreamWriter writer = new StreamWriter(stream);
						writer.WriteLine(StringTable.Get(12461) + Convert.ToString(DateTime.Now) + StringTable.Get(43279));
						string hex = BitConverter.ToString(frame);
						// 30 characters are ten bytes plus a trailing hyphen, so the buffer needs
						// at least eleven bytes.
						hex = hex.Substring(0, 30);
						writer.WriteLine(hex);
						writer.Close();
						writeCounter++;
					}
				}
			}
			else if (length == 11)
			{
				// Eleven-byte frames: byte-4 values 0 and 5 match any byte 5, and three 26/5 pairs
				// go through DecodeResponse.
				if (frame[4] == 0)
				{
					int size = 11;
					// The result is compared, but the if body is empty and there is no else, so an
					// eleven-byte frame with byte 4 equal to 0 gets neither ack nor nak.
					if (DecodeResponse(frame, size) != StringTable.Get(5820))
					{
					}
				}
				else if (frame[4] == 5)
				{
					int size = 11;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 2 && frame[7] == 145)
				{
					int size = 11;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 3 && frame[7] == 88)
				{
					int size = 11;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (frame[4] == 26 && frame[5] == 5 && frame[6] == 3 && frame[7] == 86)
				{
					int size = 11;
					if (DecodeResponse(frame, size) == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (lastVfoAHz < 10)
				{
					// lastVfoAHz serves as the cap counter for unmatched eleven-byte frames and is
					// incremented once per logged entry. Entries go to the file named by
					// StringTable.Get(127238).
					string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					using (FileStream stream = File.Open(folderPath + StringTable.Get(127238), FileMode.Append))
					{
						StreamWriter writer = new StreamWriter(stream);
						writer.WriteLine(StringTable.Get(12461) + Convert.ToString(DateTime.Now) + StringTable.Get(43367));
						string hex = BitConverter.ToString(frame);
						// 33 characters are eleven bytes plus a trailing hyphen, so the buffer
						// needs at least twelve bytes.
						hex = hex.Substring(0, 33);
						writer.WriteLine(hex);
						writer.Close();
						lastVfoAHz++;
					}
				}
			}
			else if (length == 12)
			{
				// Twelve-byte frames: only byte 4 equal to 37 is handled, whatever byte 5 holds,
				// and everything else is logged.
				if (frame[4] == 37)
				{
					int size = 12;
					// When pendingCommand equals StringTable.Get(18632), byte 5 of the caller's
					// buffer is forced to 1 before decoding. DecodeResponse then sees the frame as
					// if byte 5 had been 1, and the change stays in the array after HandleFrame
					// returns.
					if (pendingCommand == StringTable.Get(18632))
					{
						frame[5] = 1;
					}
					// The decode result is kept in a local and compared after the possible
					// rewrite, so ack or nak reflects the rewritten frame.
					string result = DecodeResponse(frame, size);
					if (result == StringTable.Get(5820))
					{
						SendFrame(ackFrame, 0, ackFrame.Length);
					}
					else
					{
						SendFrame(nakFrame, 0, nakFrame.Length);
					}
				}
				else if (lastVfoBHz < 10)
				{
					// Logging fallback for twelve-byte frames, capped at ten by lastVfoBHz, to the
					// file named by StringTable.Get(127305).
					string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					using (FileStream stream = File.Open(folderPath + StringTable.Get(127305), FileMode.Append))
					{
						StreamWriter writer = new StreamWriter(stream);
						writer.WriteLine(StringTable.Get(12461) + Convert.ToString(DateTime.Now) + StringTable.Get(43455));
						string hex = BitConverter.ToString(frame);
						// 36 characters are twelve bytes plus a trailing hyphen (3 × 12), so the
						// buffer needs at least thirteen bytes.
						hex = hex.Substring(0, 36);
						writer.WriteLine(hex);
						writer.Close();
						lastVfoBHz++;
					}
				}
			}
			else
			{
				// Every other length, including those below 6 or above 12, is acknowledged first,
				// before any inspection. So the sender gets an ack even for frames this method
				// does not understand.
				SendFrame(ackFrame, 0, ackFrame.Length);
				// frame[4] is read only when the counter is under ten, because && stops at a false
				// left side. Logging is skipped when byte 4 equals 254, and lastModeIndex caps
				// these entries at ten.
				if (lastModeIndex < 10 && frame[4] != 254)
				{
					string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					using (FileStream stream = File.Open(folderPath + StringTable.Get(127372), FileMode.Append))
					{
						StreamWriter writer = new StreamWriter(stream);
						writer.WriteLine(StringTable.Get(12461) + Convert.ToString(DateTime.Now) + StringTable.Get(43553));
						string hex = BitConverter.ToString(frame);
						// This dump also keeps 36 characters, so the buffer must hold at least
						// thirteen bytes here whatever length was passed.
						hex = hex.Substring(0, 36);
						writer.WriteLine(hex);
						writer.Close();
						lastModeIndex++;
					}
				}
			}
		}
	}
}
