/*
 * Keeps up to six serial connections in static slots shared by the whole program, each paired with
 * a flag telling whether its last open attempt succeeded. Each OpenPortN method closes whatever
 * port its slot holds, builds a new SerialPort from the given name and baud rate, and opens it. It
 * then sets the line terminator and text encoding from StringTable entries. The outcome is
 * reported twice: through the slot's flag and as one of two returned StringTable status strings.
 */
using System;
using System.IO.Ports;
using System.Text;

namespace RadioControl;

internal static class AuxPorts
{
	/// <summary>
	/// Null until the matching OpenPortN method or property setter assigns them.
	/// </summary>
	private static SerialPort _auxPort1;
	private static SerialPort _auxPort2;
	private static SerialPort _auxPort3;
	private static SerialPort _auxPort4;
	private static SerialPort _auxPort5;
	private static SerialPort _auxPort6;
	/// <summary>
	/// True only after the matching OpenPortN method finished every step; set false when it throws,
	/// and otherwise changed only through the setters.
	/// </summary>
	private static bool _auxPort1Connected;
	private static bool _auxPort2Connected;
	private static bool _auxPort3Connected;
	private static bool _auxPort4Connected;
	private static bool _auxPort5Connected;
	private static bool _auxPort6Connected;

	/// <summary>
	/// Assigning through this setter swaps the slot without closing the port it held, unlike
	/// OpenPort1.
	/// </summary>
	public static SerialPort auxPort1
	{
		get
		{
			return _auxPort1;
		}
		set
		{
			_auxPort1 = value;
		}
	}

	public static SerialPort auxPort2
	{
		get
		{
			return _auxPort2;
		}
		set
		{
			_auxPort2 = value;
		}
	}

	public static SerialPort auxPort3
	{
		get
		{
			return _auxPort3;
		}
		set
		{
			_auxPort3 = value;
		}
	}

	public static SerialPort auxPort4
	{
		get
		{
			return _auxPort4;
		}
		set
		{
			_auxPort4 = value;
		}
	}

	public static SerialPort auxPort5
	{
		get
		{
			return _auxPort5;
		}
		set
		{
			_auxPort5 = value;
		}
	}

	public static SerialPort auxPort6
	{
		get
		{
			return _auxPort6;
		}
		set
		{
			_auxPort6 = value;
		}
	}

	/// <summary>
	/// Plain flag accessor; writing it neither opens nor closes auxPort1.
	/// </summary>
	public static bool auxPort1Connected
	{
		get
		{
			return _auxPort1Connected;
		}
		set
		{
			_auxPort1Connected = value;
		}
	}

	public static bool auxPort2Connected
	{
		get
		{
			return _auxPort2Connected;
		}
		set
		{
			_auxPort2Connected = value;
		}
	}

	public static bool auxPort3Connected
	{
		get
		{
			return _auxPort3Connected;
		}
		set
		{
			_auxPort3Connected = value;
		}
	}

	public static bool auxPort4Connected
	{
		get
		{
			return _auxPort4Connected;
		}
		set
		{
			_auxPort4Connected = value;
		}
	}

	public static bool auxPort5Connected
	{
		get
		{
			return _auxPort5Connected;
		}
		set
		{
			_auxPort5Connected = value;
		}
	}

	public static bool auxPort6Connected
	{
		get
		{
			return _auxPort6Connected;
		}
		set
		{
			_auxPort6Connected = value;
		}
	}

	/// <summary>
	/// Returns StringTable entry 5820 when all steps succeed and 5825 when any step throws; the
	/// exception itself is discarded.
	/// </summary>
	public static string OpenPort1(string portName, int baudRate)
	{
		try
		{
			// Closing first frees the OS handle of any earlier port in this slot, so reopening the
			// same port name is not refused as already in use.
			auxPort1?.Close();
			auxPort1 = new SerialPort(portName, baudRate);
			// Reads that wait longer than 1500 ms throw TimeoutException rather than blocking.
			auxPort1.ReadTimeout = 1500;
			auxPort1.Open();
			// NewLine and Encoding govern ReadLine, WriteLine and string conversion, so they are
			// set before the flag marks the port usable.
			auxPort1.NewLine = StringTable.Get(5796);
			Encoding encoding = Encoding.GetEncoding(StringTable.Get(5799));
			auxPort1.Encoding = encoding;
			auxPort1Connected = true;
			return StringTable.Get(5820);
		}
		catch (Exception)
		{
			// If the constructor threw, the slot keeps the earlier, closed port; otherwise it
			// holds the new one whatever its state, so callers should test the flag rather than
			// check the port for null.
			auxPort1Connected = false;
			return StringTable.Get(5825);
		}
	}

	/// <summary>
	/// Same sequence as OpenPort1, for slot 2 and its flag.
	/// </summary>
	public static string OpenPort2(string portName, int baudRate)
	{
		try
		{
			auxPort2?.Close();
			auxPort2 = new SerialPort(portName, baudRate);
			auxPort2.ReadTimeout = 1500;
			auxPort2.Open();
			auxPort2.NewLine = StringTable.Get(5796);
			Encoding encoding = Encoding.GetEncoding(StringTable.Get(5799));
			auxPort2.Encoding = encoding;
			auxPort2Connected = true;
			return StringTable.Get(5820);
		}
		catch (Exception)
		{
			auxPort2Connected = false;
			return StringTable.Get(5825);
		}
	}

	public static string OpenPort3(string portName, int baudRate)
	{
		try
		{
			auxPort3?.Close();
			auxPort3 = new SerialPort(portName, baudRate);
			auxPort3.ReadTimeout = 1500;
			auxPort3.Open();
			auxPort3.NewLine = StringTable.Get(5796);
			Encoding encoding = Encoding.GetEncoding(StringTable.Get(5799));
			auxPort3.Encoding = encoding;
			auxPort3Connected = true;
			return StringTable.Get(5820);
		}
		catch (Exception)
		{
			auxPort3Connected = false;
			return StringTable.Get(5825);
		}
	}

	public static string OpenPort4(string portName, int baudRate)
	{
		try
		{
			auxPort4?.Close();
			auxPort4 = new SerialPort(portName, baudRate);
			auxPort4.ReadTimeout = 1500;
			auxPort4.Open();
			auxPort4.NewLine = StringTable.Get(5796);
			Encoding encoding = Encoding.GetEncoding(StringTable.Get(5799));
			auxPort4.Encoding = encoding;
			auxPort4Connected = true;
			return StringTable.Get(5820);
		}
		catch (Exception)
		{
			auxPort4Connected = false;
			return StringTable.Get(5825);
		}
	}

	public static string OpenPort5(string portName, int baudRate)
	{
		try
		{
			auxPort5?.Close();
			auxPort5 = new SerialPort(portName, baudRate);
			auxPort5.ReadTimeout = 1500;
			auxPort5.Open();
			auxPort5.NewLine = StringTable.Get(5796);
			Encoding encoding = Encoding.GetEncoding(StringTable.Get(5799));
			auxPort5.Encoding = encoding;
			auxPort5Connected = true;
			return StringTable.Get(5820);
		}
		catch (Exception)
		{
			auxPort5Connected = false;
			return StringTable.Get(5825);
		}
	}

	/// <summary>
	/// Same sequence for slot 6; the timeout and StringTable keys are repeated in all six methods,
	/// so an edit made in one has to be made in each.
	/// </summary>
	public static string OpenPort6(string portName, int baudRate)
	{
		try
		{
			auxPort6?.Close();
			auxPort6 = new SerialPort(portName, baudRate);
			auxPort6.ReadTimeout = 1500;
			auxPort6.Open();
			auxPort6.NewLine = StringTable.Get(5796);
			Encoding encoding = Encoding.GetEncoding(StringTable.Get(5799));
			auxPort6.Encoding = encoding;
			auxPort6Connected = true;
			return StringTable.Get(5820);
		}
		catch (Exception)
		{
			auxPort6Connected = false;
			return StringTable.Get(5825);
		}
	}
}
