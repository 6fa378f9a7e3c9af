/*
 * Sends fixed command blocks to a radio over a serial port or UDP and turns each reply into a
 * status string taken from StringTable. The open methods choose the transport and set the
 * connection flags; the query methods and SetPollInterval then send their block and read the reply
 * while holding syncLock, so one exchange cannot interleave with another. Every exchange ends in
 * one of two results: the 5825 string when the reply's first byte is zero or reading throws, and
 * otherwise a reply-specific string.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
	public static partial class DeviceCommands
	{
		private static IPEndPoint remoteEndPoint;

		private static byte[] DataBlock215;

		private static int DataBlockLength206;

		private static byte[] DataBlock216;

		private static int DataBlockLength207;

		private static byte[] DataBlock217;

		private static int DataBlockLength208;

		private static byte[] DataBlock220;

		private static int DataBlockLength211;

		public static string QueryStatus()
		{
			lock (syncLock)
			{
				// Send sits outside the try, so an exception while sending reaches the caller
				// instead of becoming the 5825 string.
				Send(DataBlock215, 0, DataBlock215.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock215, DataBlockLength206);
					if (lastResponse[0] == 0)
					{
						return StringTable.Get(5825);
					}
					// Byte 8 of the reply chooses between the two non-error strings.
					if (lastResponse[8] == 0)
					{
						return StringTable.Get(18625);
					}
					return StringTable.Get(18632);
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
			}
		}

		public static string QueryIdent()
		{
			lock (syncLock)
			{
				Send(DataBlock217, 0, DataBlock217.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock217, DataBlockLength208);
					if (lastResponse[0] == 0)
					{
						return StringTable.Get(5825);
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
			}
			return StringTable.Get(5820);
		}

		/// <summary>
		/// The requested interval is written into byte 8 of DataBlock220 before the lock is taken,
		/// so the shared block is changed even if the send later fails.
		/// </summary>
		public static string SetPollInterval(int interval)
		{
			if (interval == 0)
			{
				DataBlock220[8] = 0;
			}
			else if (interval == 3)
			{
				DataBlock220[8] = 1;
			}
			else if (interval == 5)
			{
				DataBlock220[8] = 2;
			}
			else if (interval == 10)
			{
				DataBlock220[8] = 3;
			}
			else if (interval == 20)
			{
				DataBlock220[8] = 4;
			}
			else if (interval == 30)
			{
				DataBlock220[8] = 5;
			}
			else
			{
				DataBlock220[8] = 3;
			}
			lock (syncLock)
			{
				Send(DataBlock220, 0, DataBlock220.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock220, DataBlockLength211);
					if (lastResponse[0] == 0)
					{
						return StringTable.Get(5825);
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
			}
			return StringTable.Get(5820);
		}

		public static string QueryFrequency()
		{
			object obj = syncLock;
			bool lockTaken = false;
			try
			{
				// Monitor.Enter with lockTaken, paired with the finally block, behaves like the
				// lock statements in the other query methods.
				Monitor.Enter(obj, ref lockTaken);
				Send(DataBlock216, 0, DataBlock216.Length);
				try
				{
					lastResponse = ReadResponse(DataBlock216, DataBlockLength207);
					if (lastResponse[0] == 0)
					{
						return StringTable.Get(5825);
					}
				}
				catch (Exception)
				{
					return StringTable.Get(5825);
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(obj);
				}
			}
			return StringTable.Get(5820);
		}

		public static string OpenSerial(string portName, int baudRate)
		{
			try
			{
				serialPort = new SerialPort(portName, baudRate);
				// Serial reads wait at most 500 ms before timing out.
				serialPort.ReadTimeout = 500;
				serialPort.Open();
				serialPort.NewLine = StringTable.Get(5796);
				// This second assignment replaces the one before it, so NewLine ends up as the
				// 15044 string.
				serialPort.NewLine = StringTable.Get(15044);
				Encoding encoding = Encoding.GetEncoding(StringTable.Get(5799));
				serialPort.Encoding = encoding;
				isConnected = true;
				IsUdp = false;
				IsConnected = true;
				return StringTable.Get(5820);
			}
			catch (Exception)
			{
				IsConnected = false;
				return StringTable.Get(5825);
			}
		}

		public static void CloseSerial()
		{
			IsConnected = false;
			serialPort.Close();
		}

		public static string OpenUdp(string address, int port)
		{
			try
			{
				udpClient = new UdpClient();
				remoteEndPoint = new IPEndPoint(IPAddress.Parse(address), port);
				// Receive calls on this socket fail after 5000 ms without data, which sends
				// Authenticate to its catch branch.
				udpClient.Client.ReceiveTimeout = 5000;
				// Connecting fixes the default remote host, so later Send calls need no endpoint
				// argument.
				udpClient.Connect(remoteEndPoint);
				isConnected = false;
				IsUdp = true;
				IsConnected = true;
				return StringTable.Get(5820);
			}
			catch (Exception)
			{
				return StringTable.Get(5825);
			}
		}

		public static void SendPing()
		{
			try
			{
				byte[] bytes = Encoding.ASCII.GetBytes(StringTable.Get(75812));
				int num = udpClient.Send(bytes, bytes.Length);
			}
			catch (Exception)
			{
			}
		}

		public static string Authenticate(string userName, string password)
		{
			try
			{
				string icomModel = global::WelveTor.Properties.Settings.Default.IcomModel;
				string icomCustomAddress;
				// When no custom address is configured, one is derived from the model through
				// ProcessCommand.
				if (global::WelveTor.Properties.Settings.Default.IcomCustomAddress == "")
				{
					icomCustomAddress = ProcessCommand(icomModel);
				}
				else
				{
					icomCustomAddress = global::WelveTor.Properties.Settings.Default.IcomCustomAddress;
				}
				string s = StringTable.Get(75833) + userName + StringTable.Get(75842) + password + StringTable.Get(75851) + icomModel + StringTable.Get(75866) + icomCustomAddress + StringTable.Get(5796);
				byte[] bytes = Encoding.ASCII.GetBytes(s);
				int num = udpClient.Send(bytes, bytes.Length);
				byte[] array = udpClient.Receive(ref remoteEndPoint);
				string @string = Encoding.Default.GetString(array);
				if (@string == StringTable.Get(5820))
				{
					return StringTable.Get(5820);
				}
				// The 75885 reply makes the method show a splash form for 7 seconds and then wait
				// for a second reply, which decides the result.
				if (@string == StringTable.Get(75885))
				{
					SplashForm splashForm = new SplashForm();
					splashForm.Show();
					Application.DoEvents();
					Thread.Sleep(7000);
					splashForm.Close();
					array = udpClient.Receive(ref remoteEndPoint);
					@string = Encoding.Default.GetString(array);
					if (@string == StringTable.Get(5820))
					{
						return StringTable.Get(5820);
					}
					return StringTable.Get(75890);
				}
				return StringTable.Get(75895);
			}
			catch (Exception)
			{
				return StringTable.Get(75890);
			}
		}

		/// <summary>
		/// Moves one received byte into receiveSlot[0], serving queued bytes before reading the
		/// port again.
		/// </summary>
		private static void FillReceiveSlot()
		{
			// Polls at most 200 times with a 10 ms sleep, about 2 seconds in all; if no byte
			// arrives, receiveSlot is left unchanged and idleCount grows by 200.
			for (int i = 0; i < 200; i++)
			{
				if (pendingBytes.Count > 0)
				{
					receiveSlot[0] = pendingBytes.Dequeue();
					idleCount = 0;
					break;
				}
				if (serialPort.BytesToRead >= 1)
				{
					// All bytes waiting on the port are read at once and queued, and only the
					// first is handed out now.
					int bytesToRead = serialPort.BytesToRead;
					byte[] array = new byte[bytesToRead];
					int num = serialPort.Read(array, 0, bytesToRead);
					byte[] array2 = array;
					foreach (byte item in array2)
					{
						pendingBytes.Enqueue(item);
					}
					receiveSlot[0] = pendingBytes.Dequeue();
					idleCount = 0;
					break;
				}
				Thread.Sleep(10);
				idleCount++;
			}
		}
	}
}
