/*
 * Reads and writes the microphone, monitor, compression and VOX settings by exchanging fixed
 * command frames over a shared link. Each method takes syncLock, sends one DataBlock frame, then
 * calls ReadResponse with that frame and a length constant, storing the reply in the shared
 * lastResponse field. A reply whose first byte is nonzero counts as success. Levels are
 * BCD-decoded from reply bytes 6 and 7, and on/off states map reply byte 6 to texts 18625 or
 * 18632. Writers patch bytes of the shared static frames in place before sending, so the lock also
 * keeps two writers from mixing bytes in one frame.
 */
using System;
using System.Threading;

namespace RadioControl
{
	public static partial class DeviceCommands
	{
		/// <summary>
		/// Returns the BCD-decoded reply bytes 6 and 7 as decimal text. A device reply with first
		/// byte zero and a thrown exception both return text 5825, so the return value does not
		/// tell a device refusal from a transport failure.
		/// </summary>
		public static string ReadMicGain()
		{
			string text = "";
			byte[] array = new byte[2];
			// Send and ReadResponse both run inside the lock, so another call in this file cannot
			// slip its own frame in between or overwrite lastResponse before it is read here.
			lock (syncLock)
			{
				Send(DataBlock085, 0, DataBlock085.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock085, DataBlockLength076);
					// A zero first byte skips the decode and falls through to the 5825 return
					// after the try block.
					if (lastResponse[0] != 0)
					{
						array[0] = lastResponse[6];
						array[1] = lastResponse[7];
						text = Convert.ToString(DecodeBcd(array));
						return text;
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// EncodeBcd's bytes 3 and 4 go into frame bytes 6 and 7 of the static DataBlock086. The
		/// frame therefore keeps the last written value between calls.
		/// </summary>
		public static string WriteMicGain(int value)
		{
			lock (syncLock)
			{
				string result = "";
				byte[] array = EncodeBcd(value);
				DataBlock086[7] = array[4];
				DataBlock086[6] = array[3];
				// Only the first nine bytes of the frame are sent, a span that includes the
				// patched bytes 6 and 7.
				Send(DataBlock086, 0, 9);
				try
				{
					lastResponse = ReadResponse(DataBlock086, DataBlockLength077);
					if (lastResponse[0] != 0)
					{
						// On success this write returns an empty string, unlike WriteVoxLevel and
						// WriteAntiVoxLevel, which return status text 5820.
						return result;
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		public static string ReadMonitorLevel()
		{
			string text = "";
			byte[] array = new byte[2];
			lock (syncLock)
			{
				Send(DataBlock087, 0, DataBlock087.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock087, DataBlockLength078);
					if (lastResponse[0] != 0)
					{
						array[0] = lastResponse[6];
						array[1] = lastResponse[7];
						text = Convert.ToString(DecodeBcd(array));
						return text;
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Works like the other level writes, but takes the lock through Monitor.Enter with a
		/// lockTaken flag. The finally block releases the lock only if it was actually acquired,
		/// matching what a lock statement does.
		/// </summary>
		public static string WriteMonitorLevel(int value)
		{
			object obj = syncLock;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(obj, ref lockTaken);
				string result = "";
				byte[] array = EncodeBcd(value);
				DataBlock088[7] = array[4];
				DataBlock088[6] = array[3];
				Send(DataBlock088, 0, 9);
				try
				{
					lastResponse = ReadResponse(DataBlock088, DataBlockLength079);
					if (lastResponse[0] != 0)
					{
						return result;
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(obj);
				}
			}
		}

		/// <summary>
		/// Maps reply byte 6 to a state text: 0 gives 18625 and 1 gives 18632. Any other byte
		/// returns 5825, the same text used for failures.
		/// </summary>
		public static string ReadMonitorStatus()
		{
			lock (syncLock)
			{
				Send(DataBlock089, 0, DataBlock089.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock089, DataBlockLength080);
					if (lastResponse[0] != 0)
					{
						if (lastResponse[6] == 0)
						{
							return StringTable.Get(18625);
						}
						if (lastResponse[6] == 1)
						{
							return StringTable.Get(18632);
						}
						return StringTable.Get(5825);
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Accepts only the two texts ReadMonitorStatus returns, so a value read there can be
		/// written back unchanged. Any other string returns 5825 before anything is sent and leaves
		/// DataBlock090 untouched. Success returns 5820.
		/// </summary>
		public static string WriteMonitorStatus(string state)
		{
			lock (syncLock)
			{
				if (state == StringTable.Get(18625))
				{
					DataBlock090[6] = 0;
				}
				else
				{
					if (!(state == StringTable.Get(18632)))
					{
						return StringTable.Get(5825);
					}
					DataBlock090[6] = 1;
				}
				Send(DataBlock090, 0, DataBlock090.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock090, DataBlockLength081);
					if (lastResponse[0] != 0)
					{
						return StringTable.Get(5820);
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Follows the same request, check and BCD-decode steps as ReadMicGain, using DataBlock101
		/// and its own reply length.
		/// </summary>
		public static string ReadCompressionLevel()
		{
			string text = "";
			byte[] array = new byte[2];
			lock (syncLock)
			{
				Send(DataBlock101, 0, DataBlock101.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock101, DataBlockLength092);
					if (lastResponse[0] != 0)
					{
						array[0] = lastResponse[6];
						array[1] = lastResponse[7];
						text = Convert.ToString(DecodeBcd(array));
						return text;
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Like WriteMicGain, this write returns an empty string on success rather than 5820.
		/// </summary>
		public static string WriteCompressionLevel(int value)
		{
			lock (syncLock)
			{
				string result = "";
				byte[] array = EncodeBcd(value);
				DataBlock102[7] = array[4];
				DataBlock102[6] = array[3];
				Send(DataBlock102, 0, 9);
				try
				{
					lastResponse = ReadResponse(DataBlock102, DataBlockLength093);
					if (lastResponse[0] != 0)
					{
						return result;
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Uses the same byte 6 to text mapping as ReadMonitorStatus, applied to the compression
		/// reply.
		/// </summary>
		public static string ReadCompressionStatus()
		{
			lock (syncLock)
			{
				Send(DataBlock103, 0, DataBlock103.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock103, DataBlockLength094);
					if (lastResponse[0] != 0)
					{
						if (lastResponse[6] == 0)
						{
							return StringTable.Get(18625);
						}
						if (lastResponse[6] == 1)
						{
							return StringTable.Get(18632);
						}
						return StringTable.Get(5825);
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Rejects any text other than 18625 or 18632 with 5825 before sending. Otherwise it sets
		/// byte 6 of DataBlock104 to 0 or 1 and returns 5820 on a nonzero reply.
		/// </summary>
		public static string WriteCompressionStatus(string state)
		{
			lock (syncLock)
			{
				if (state == StringTable.Get(18625))
				{
					DataBlock104[6] = 0;
				}
				else
				{
					if (!(state == StringTable.Get(18632)))
					{
						return StringTable.Get(5825);
					}
					DataBlock104[6] = 1;
				}
				Send(DataBlock104, 0, DataBlock104.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock104, DataBlockLength095);
					if (lastResponse[0] != 0)
					{
						return StringTable.Get(5820);
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Maps reply byte 6 to the VOX state: 0 gives 18625, 1 gives 18632, and anything else
		/// gives 5825.
		/// </summary>
		public static string ReadVoxStatus()
		{
			lock (syncLock)
			{
				Send(DataBlock091, 0, DataBlock091.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock091, DataBlockLength082);
					if (lastResponse[0] != 0)
					{
						if (lastResponse[6] == 0)
						{
							return StringTable.Get(18625);
						}
						if (lastResponse[6] == 1)
						{
							return StringTable.Get(18632);
						}
						return StringTable.Get(5825);
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Uses the same two accepted texts and the early 5825 rejection as the other status
		/// writes, storing 0 or 1 in byte 6 of DataBlock092.
		/// </summary>
		public static string WriteVoxStatus(string state)
		{
			lock (syncLock)
			{
				if (state == StringTable.Get(18625))
				{
					DataBlock092[6] = 0;
				}
				else
				{
					if (!(state == StringTable.Get(18632)))
					{
						return StringTable.Get(5825);
					}
					DataBlock092[6] = 1;
				}
				Send(DataBlock092, 0, DataBlock092.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock092, DataBlockLength083);
					if (lastResponse[0] != 0)
					{
						return StringTable.Get(5820);
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Decodes reply bytes 6 and 7 as BCD into the VOX level text.
		/// </summary>
		public static string ReadVoxLevel()
		{
			string text = "";
			byte[] array = new byte[2];
			lock (syncLock)
			{
				Send(DataBlock093, 0, DataBlock093.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock093, DataBlockLength084);
					if (lastResponse[0] != 0)
					{
						array[0] = lastResponse[6];
						array[1] = lastResponse[7];
						text = Convert.ToString(DecodeBcd(array));
						return text;
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Patches bytes 6 and 7 like the other level writes, but reports success with 5820 rather
		/// than an empty string.
		/// </summary>
		public static string WriteVoxLevel(int value)
		{
			lock (syncLock)
			{
				byte[] array = EncodeBcd(value);
				DataBlock094[7] = array[4];
				DataBlock094[6] = array[3];
				Send(DataBlock094, 0, 9);
				try
				{
					lastResponse = ReadResponse(DataBlock094, DataBlockLength085);
					if (lastResponse[0] != 0)
					{
						return StringTable.Get(5820);
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Uses the same two-byte BCD decode as ReadVoxLevel, with DataBlock095.
		/// </summary>
		public static string ReadAntiVoxLevel()
		{
			string text = "";
			byte[] array = new byte[2];
			lock (syncLock)
			{
				Send(DataBlock095, 0, DataBlock095.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock095, DataBlockLength086);
					if (lastResponse[0] != 0)
					{
						array[0] = lastResponse[6];
						array[1] = lastResponse[7];
						text = Convert.ToString(DecodeBcd(array));
						return text;
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Writes bytes 6 and 7 of DataBlock096 and returns 5820 on success, matching
		/// WriteVoxLevel.
		/// </summary>
		public static string WriteAntiVoxLevel(int value)
		{
			lock (syncLock)
			{
				byte[] array = EncodeBcd(value);
				DataBlock096[7] = array[4];
				DataBlock096[6] = array[3];
				Send(DataBlock096, 0, 9);
				try
				{
					lastResponse = ReadResponse(DataBlock096, DataBlockLength087);
					if (lastResponse[0] != 0)
					{
						return StringTable.Get(5820);
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Reads the setting from reply byte 8, not byte 6, and maps values 0 to 3 onto four texts.
		/// </summary>
		public static string ReadVoxVoiceDelay()
		{
			string text = "";
			byte[] array = new byte[2];
			lock (syncLock)
			{
				Send(DataBlock097, 0, DataBlock097.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock097, DataBlockLength088);
					if (lastResponse[0] != 0)
					{
						// For example, a byte 8 of 2 selects text 39784. A value above 3 matches
						// no case, so the empty text the variable started with is returned as a
						// success.
						switch (lastResponse[8])
						{
						case 0:
							text = StringTable.Get(18625);
							break;
						case 1:
							text = StringTable.Get(43136);
							break;
						case 2:
							text = StringTable.Get(39784);
							break;
						case 3:
							text = StringTable.Get(43147);
							break;
						}
						return text;
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		public static string WriteVoxVoiceDelay(string value)
		{
			lock (syncLock)
			{
				// The text is matched against the same four strings ReadVoxVoiceDelay returns, so a value
				// read there can be written back unchanged.
				if (value == StringTable.Get(18625))
				{
					DataBlock098[8] = 0;
				}
				else if (value == StringTable.Get(43136))
				{
					DataBlock098[8] = 1;
				}
				else if (value == StringTable.Get(39784))
				{
					DataBlock098[8] = 2;
				}
				else if (value == StringTable.Get(43147))
				{
					DataBlock098[8] = 3;
				}
				Send(DataBlock098, 0, 9);
				try
				{
					lastResponse = ReadResponse(DataBlock098, DataBlockLength089);
					if (lastResponse[0] != 0)
					{
						return StringTable.Get(5820);
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}

		/// <summary>
		/// Byte 8 alone holds the value. It is placed in the low slot of a two-byte array with a
		/// zero high byte, so DecodeBcd receives the same two-byte shape the other readers give it.
		/// </summary>
		public static string ReadVoxDelay()
		{
			object obj = syncLock;
			string result;
			bool lockTaken = false;
			byte[] array;
			try
			{
				Monitor.Enter(obj, ref lockTaken);
				Send(DataBlock099, 0, DataBlock099.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock099, DataBlockLength090);
					if (lastResponse[0] != 0)
					{
						array = new byte[2];
						array[0] = 0;
						array[1] = lastResponse[8];
						result = Convert.ToString(DecodeBcd(array));
						return result;
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(obj);
				}
			}
		}

		/// <summary>
		/// Only EncodeBcd's byte 4 is copied, into frame byte 8. The whole frame is sent by its
		/// Length, unlike the level writes, which send nine bytes.
		/// </summary>
		public static string WriteVoxDelay(int value)
		{
			lock (syncLock)
			{
				byte[] array = EncodeBcd(value);
				DataBlock100[8] = array[4];
				Send(DataBlock100, 0, DataBlock100.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock100, DataBlockLength091);
					if (lastResponse[0] != 0)
					{
						return StringTable.Get(5820);
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
				return StringTable.Get(5825);
			}
		}
	}
}
