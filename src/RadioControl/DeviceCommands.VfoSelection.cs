/*
 * Sends fixed command blocks to a device and turns each reply into a string from StringTable.
 * Every method takes syncLock, may patch bytes of a shared static block, calls Send, then calls
 * ReadResponse with a paired length constant and stores the reply in lastResponse. A reply whose
 * first byte is 0, or a caught exception, gives string 5825 in most methods; writes that pass the
 * check give 5820. Patched bytes stay in the static blocks after the call, so holding the lock
 * across patch, send and read keeps callers of these methods from mixing one another's data.
 */
using System;

namespace RadioControl
{
	public static partial class DeviceCommands
	{
		/// <summary>
		/// Writes two elements of EncodeBcd's result into DataBlock240, element 3 at index 8 and
		/// element 4 at index 9, and leaves every other byte as last set. Send runs before the try,
		/// so an exception from it reaches the caller; only read and check failures return 5825.
		/// </summary>
		public static string WriteAccBModLevel(int value)
		{
			lock (syncLock)
			{
				byte[] ag = EncodeBcd(value);
				DataBlock240[9] = ag[4];
				DataBlock240[8] = ag[3];
				Send(DataBlock240, 0, DataBlock240.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock240, DataBlockLength231);
					if (lastResponse[0] == 0)
					{
						return StringTable.GetString(5825);
					}
					return StringTable.GetString(5820);
				}
				catch (System.Exception)
				{
					return StringTable.GetString(5825);
				}
			}
		}

		/// <summary>
		/// Copies reply bytes 8 and 9 into a two-byte array and returns DecodeBcd's value as
		/// decimal text. A reply shorter than ten bytes throws on the index and falls into the
		/// catch, returning 5825.
		/// </summary>
		public static string ReadSpdifModLevel()
		{
			string result = "";
			byte[] array = new byte[2];
			lock (syncLock)
			{
				Send(DataBlock243, 0, DataBlock243.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock243, DataBlockLength234);
					if (lastResponse[0] == 0)
					{
						return StringTable.GetString(5825);
					}
					array[0] = lastResponse[8];
					array[1] = lastResponse[9];
					result = Convert.ToString(DecodeBcd(array));
					return result;
				}
				catch (System.Exception)
				{
					return StringTable.GetString(5825);
				}
			}
		}

		/// <summary>
		/// Applies the same two-byte patch as WriteAccBModLevel, here to DataBlock244, and reads
		/// back with DataBlockLength235.
		/// </summary>
		public static string WriteSpdifModLevel(int value)
		{
			lock (syncLock)
			{
				byte[] ag = EncodeBcd(value);
				DataBlock244[9] = ag[4];
				DataBlock244[8] = ag[3];
				Send(DataBlock244, 0, DataBlock244.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock244, DataBlockLength235);
					if (lastResponse[0] == 0)
					{
						return StringTable.GetString(5825);
					}
					return StringTable.GetString(5820);
				}
				catch (System.Exception)
				{
					return StringTable.GetString(5825);
				}
			}
		}

		public static string ReadActiveVfo()
		{
			lock (syncLock)
			{
				Send(DataBlock012, 0, DataBlock012.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock012, DataBlockLength012);
					if (lastResponse[0] == 0)
					{
						return StringTable.GetString(5825);
					}
					// Byte 6 of the reply selects the result: 0 gives 21223 and 1 gives 21226, the
					// strings WriteActiveVfo accepts. Any other value gives 5825, the same string
					// a failed read gives.
					byte b = lastResponse[6];
					if (b == 0)
					{
						return StringTable.GetString(21223);
					}
					if (b == 1)
					{
						return StringTable.GetString(21226);
					}
					return StringTable.GetString(5825);
				}
				catch (System.Exception)
				{
					return StringTable.GetString(5825);
				}
			}
		}

		public static string WriteVfoA()
		{
			lock (syncLock)
			{
				try
				{
					// Send sits inside the try here, so a send failure also returns 5825;
					// WriteVfoB calls Send before its try, so such exceptions reach its caller.
					Send(DataBlock006, 0, DataBlock006.Length);
					lastResponse = ReadResponse(DataBlock006, DataBlockLength006);
					if (lastResponse[0] == 0)
					{
						return StringTable.GetString(5825);
					}
					return StringTable.GetString(5820);
				}
				catch (System.Exception)
				{
					return StringTable.GetString(5825);
				}
			}
		}

		public static string WriteVfoB()
		{
			lock (syncLock)
			{
				Send(DataBlock007, 0, DataBlock007.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock007, DataBlockLength007);
					if (lastResponse[0] == 0)
					{
						return StringTable.GetString(5825);
					}
					return StringTable.GetString(5820);
				}
				catch (System.Exception)
				{
					return StringTable.GetString(5825);
				}
			}
		}

		public static string ReadDualWatch()
		{
			lock (syncLock)
			{
				Send(DataBlock014, 0, DataBlock014.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock014, DataBlockLength014);
					if (lastResponse[0] == 0)
					{
						return StringTable.GetString(5825);
					}
					// Maps byte 6 as ReadActiveVfo does: 0 gives 18625, 1 gives 18632, and other
					// values give 5825. WriteDualWatch compares against 18625, so either result
					// can be passed back to it.
					byte b = lastResponse[6];
					if (b == 0)
					{
						return StringTable.GetString(18625);
					}
					if (b == 1)
					{
						return StringTable.GetString(18632);
					}
					return StringTable.GetString(5825);
				}
				catch (System.Exception)
				{
					return StringTable.GetString(5825);
				}
			}
		}

		public static string WriteActiveVfo(string option)
		{
			lock (syncLock)
			{
				bool flag;
				// flag is false only when lastCommand equals string 42260 and also equals string
				// 20791. Both branches patch, send and read DataBlock013 the same way, and both
				// map exceptions to 75663 rather than 5825.
				if (!(lastCommand != StringTable.GetString(42260)))
				{
					flag = (lastCommand != StringTable.GetString(20791));
				}
				else
				{
					flag = true;
				}
				if (flag)
				{
					// Only an exact match with 21223 writes 0 to byte 6; any other option,
					// including null or 21226, writes 1.
					if (option == StringTable.GetString(21223))
					{
						DataBlock013[6] = 0;
					}
					else
					{
						DataBlock013[6] = 1;
					}
					Send(DataBlock013, 0, DataBlock013.Length);
					try
					{
						lastResponse = ReadResponse(DataBlock013, DataBlockLength013);
						if (lastResponse[0] == 0)
						{
							return StringTable.GetString(5825);
						}
						return StringTable.GetString(5820);
					}
					catch (System.Exception)
					{
						return StringTable.GetString(75663);
					}
				}
				if (option == StringTable.GetString(21223))
				{
					DataBlock013[6] = 0;
				}
				else
				{
					DataBlock013[6] = 1;
				}
				Send(DataBlock013, 0, DataBlock013.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock013, DataBlockLength013);
					if (lastResponse[0] == 0)
					{
						return StringTable.GetString(5825);
					}
					return StringTable.GetString(5820);
				}
				catch (System.Exception)
				{
					return StringTable.GetString(75663);
				}
			}
		}

		public static string WriteDualWatch(string option)
		{
			lock (syncLock)
			{
				// When lastCommand differs from string 44223, byte 6 of DataBlock015 carries the
				// choice as 0 or 1. Otherwise byte 6 keeps its last value and byte 5 carries the
				// choice as 192 or 193. Each write persists in the shared block, so a later call
				// taking the other branch still sends the byte this call set.
				if (lastCommand != StringTable.GetString(44223))
				{
					if (option == StringTable.GetString(18625))
					{
						DataBlock015[6] = 0;
					}
					else
					{
						DataBlock015[6] = 1;
					}
					Send(DataBlock015, 0, DataBlock015.Length);
					try
					{
						lastResponse = ReadResponse(DataBlock015, DataBlockLength015);
						if (lastResponse[0] == 0)
						{
							return StringTable.GetString(5825);
						}
						return StringTable.GetString(5820);
					}
					catch (System.Exception)
					{
						return StringTable.GetString(75663);
					}
				}
				if (option == StringTable.GetString(18625))
				{
					DataBlock015[5] = 192;
				}
				else
				{
					DataBlock015[5] = 193;
				}
				Send(DataBlock015, 0, DataBlock015.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock015, DataBlockLength015);
					if (lastResponse[0] == 0)
					{
						return StringTable.GetString(5825);
					}
					return StringTable.GetString(5820);
				}
				catch (System.Exception)
				{
					return StringTable.GetString(75663);
				}
			}
		}

		/// <summary>
		/// Sends DataBlock258 unchanged; exceptions from the read return 75663 rather than 5825,
		/// and WriteMemoryMode below does the same with DataBlock259.
		/// </summary>
		public static string WriteVfoMode()
		{
			lock (syncLock)
			{
				Send(DataBlock258, 0, DataBlock258.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock258, DataBlockLength249);
					if (lastResponse[0] == 0)
					{
						return StringTable.GetString(5825);
					}
					return StringTable.GetString(5820);
				}
				catch (System.Exception)
				{
					return StringTable.GetString(75663);
				}
			}
		}

		public static string WriteMemoryMode()
		{
			lock (syncLock)
			{
				Send(DataBlock259, 0, DataBlock259.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock259, DataBlockLength250);
					if (lastResponse[0] == 0)
					{
						return StringTable.GetString(5825);
					}
					return StringTable.GetString(5820);
				}
				catch (System.Exception)
				{
					return StringTable.GetString(75663);
				}
			}
		}

		public static string ReadVfoFrequency(string option)
		{
			lock (syncLock)
			{
				string text = "";
				// The option picks both the request block and the length: 21223 uses DataBlock022
				// with DataBlockLength018, and anything else uses DataBlock024 with
				// DataBlockLength020. The same test runs again before the read, so both tests must
				// stay in step.
				if (option == StringTable.GetString(21223))
				{
					Send(DataBlock022, 0, DataBlock022.Length);
				}
				else
				{
					Send(DataBlock024, 0, DataBlock024.Length);
				}
				try
				{
					if (option == StringTable.GetString(21223))
					{
						lastResponse = ReadResponse(DataBlock022, DataBlockLength018);
					}
					else
					{
						lastResponse = ReadResponse(DataBlock024, DataBlockLength020);
					}
					if (lastResponse[0] == 0)
					{
						return StringTable.GetString(5825);
					}
					// BitConverter.ToString writes each byte as two hex digits plus a dash, so
					// byte n starts at char 3n. Substring(18, 14) covers bytes 6 to 10, and the
					// pairs are joined byte 10 first. Example: bytes 6 to 10 of 00 50 14 07 00
					// give "00-50-14-07-00", then "0007145000", trimmed to "7145000". A reply
					// shorter than eleven bytes makes Substring throw, which returns 5825.
					string text2 = BitConverter.ToString(lastResponse);
					text2 = text2.Substring(18, 14);
					text = text2.Substring(12, 2) + text2.Substring(9, 2) + text2.Substring(6, 2) + text2.Substring(3, 2) + text2.Substring(0, 2);
					// If all five bytes are zero, trimming leaves an empty string rather than "0".
					text = text.TrimStart(new char[]
					{
						'0'
					});
					return text;
				}
				catch (System.Exception)
				{
					return StringTable.GetString(5825);
				}
			}
		}

		public static string WriteCounterValue(string value)
		{
			lock (syncLock)
			{
				try
				{
					byte[] ag = new byte[5];
					// Convert.ToInt32 returns 0 for a null string and throws for non-numeric or
					// out-of-range text; that exception reaches the outer catch and returns 5825
					// before anything is sent.
					int num = Convert.ToInt32(value);
					ag = EncodeBcd(num);
					// The five encoded elements go into indices 6 to 10 in reverse, element 4 at
					// index 6 and element 0 at index 10, the layout ReadVfoFrequency decodes when
					// it joins bytes 10 down to 6.
					DataBlock023[6] = ag[4];
					DataBlock023[7] = ag[3];
					DataBlock023[8] = ag[2];
					DataBlock023[9] = ag[1];
					DataBlock023[10] = ag[0];
					try
					{
						Send(DataBlock023, 0, DataBlock023.Length);
						lastResponse = ReadResponse(DataBlock023, DataBlockLength019);
						if (lastResponse[0] == 0)
						{
							return StringTable.GetString(5825);
						}
						return StringTable.GetString(5820);
					}
					catch (System.Exception)
					{
						return StringTable.GetString(5825);
					}
				}
				catch
				{
					return StringTable.GetString(5825);
				}
			}
		}

		public static string AdjustAndWriteCounter(string value, string baseValue, string referenceValue, string direction)
		{
			lock (syncLock)
			{
				try
				{
					byte[] ag = new byte[5];
					int num = Convert.ToInt32(value);
					ag = EncodeBcd(num);
					DataBlock023[6] = ag[4];
					DataBlock023[7] = ag[3];
					DataBlock023[8] = ag[2];
					DataBlock023[9] = ag[1];
					DataBlock023[10] = ag[0];
					int num2 = Convert.ToInt32(baseValue);
					int num3 = Convert.ToInt32(referenceValue);
					double num4;
					// A direction equal to string 48262 adds the offset of value from
					// referenceValue to baseValue; any other direction subtracts it. Example:
					// value 7100, referenceValue 7000 and baseValue 14000 give 14100 when adding
					// and 13900 otherwise. The sum is computed in int before it becomes a double.
					if (direction == StringTable.GetString(48262))
					{
						num4 = num2 + (num - num3);
					}
					else
					{
						num4 = num2 - (num - num3);
					}
					string s = Convert.ToString(num4);
					try
					{
						Send(DataBlock023, 0, DataBlock023.Length);
						lastResponse = ReadResponse(DataBlock023, DataBlockLength019);
						if (lastResponse[0] == 0)
						{
							return StringTable.GetString(5825);
						}
						// The derived value is written through WriteVfoBFrequency only in debug mode;
						// its nested lock is re-entrant on the same thread, and its result text is
						// discarded.
						if (isDebugMode)
						{
							WriteVfoBFrequency(s);
						}
						return StringTable.GetString(5820);
					}
					catch (System.Exception)
					{
						return StringTable.GetString(5825);
					}
				}
				catch
				{
					return StringTable.GetString(5825);
				}
			}
		}

		/// <summary>
		/// Same as AdjustAndWriteCounter with the offset always added, so value 7100,
		/// referenceValue 7000 and baseValue 14000 always give 14100 for the debug write.
		/// </summary>
		public static string IncrementCounter(string value, string baseValue, string referenceValue)
		{
			lock (syncLock)
			{
				try
				{
					byte[] ag = new byte[5];
					int num = Convert.ToInt32(value);
					ag = EncodeBcd(num);
					DataBlock023[6] = ag[4];
					DataBlock023[7] = ag[3];
					DataBlock023[8] = ag[2];
					DataBlock023[9] = ag[1];
					DataBlock023[10] = ag[0];
					int num2 = Convert.ToInt32(baseValue);
					int num3 = Convert.ToInt32(referenceValue);
					int num4 = num2 + (num - num3);
					string s = Convert.ToString(num4);
					try
					{
						Send(DataBlock023, 0, DataBlock023.Length);
						lastResponse = ReadResponse(DataBlock023, DataBlockLength019);
						if (lastResponse[0] == 0)
						{
							return StringTable.GetString(5825);
						}
						if (isDebugMode)
						{
							WriteVfoBFrequency(s);
						}
						return StringTable.GetString(5820);
					}
					catch (System.Exception)
					{
						return StringTable.GetString(5825);
					}
				}
				catch
				{
					return StringTable.GetString(5825);
				}
			}
		}

		/// <summary>
		/// Writes the value into DataBlock025 bytes 6 to 10 with the same reversed layout as
		/// WriteCounterValue. Both catch layers return 5825, so a parse failure and a failed reply
		/// look the same to the caller.
		/// </summary>
		public static string WriteVfoBFrequency(string value)
		{
			lock (syncLock)
			{
				try
				{
					byte[] ag = new byte[5];
					int num = Convert.ToInt32(value);
					ag = EncodeBcd(num);
					DataBlock025[6] = ag[4];
					DataBlock025[7] = ag[3];
					DataBlock025[8] = ag[2];
					DataBlock025[9] = ag[1];
					DataBlock025[10] = ag[0];
					try
					{
						Send(DataBlock025, 0, DataBlock025.Length);
						lastResponse = ReadResponse(DataBlock025, DataBlockLength021);
						if (lastResponse[0] == 0)
						{
							return StringTable.GetString(5825);
						}
						return StringTable.GetString(5820);
					}
					catch (System.Exception)
					{
						return StringTable.GetString(5825);
					}
				}
				catch
				{
					return StringTable.GetString(5825);
				}
			}
		}
	}
}
