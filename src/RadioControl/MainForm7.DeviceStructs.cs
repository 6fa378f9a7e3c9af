/*
 * Defines the value-type records, a flag set and a callback table that the form passes to native
 * code. The structs carry no layout attribute, so they use the C# default of sequential layout.
 * Nested structs are embedded inline, which makes AcquisitionSettings and FrameHeader single
 * contiguous blocks built from the smaller records. ScanHeader and StreamHeader are the records
 * the callback delegates receive by pointer, and Callbacks bundles those delegates so they marshal
 * as function pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm7 : Form
	{
		public struct UIntPair
		{
			public uint Low;

			public uint High;
		}

		public struct Token
		{
			public char Prefix;

			public char Suffix;

			public int Start;

			public int Length;
		}

		public struct DeviceRecord
		{
			/// <summary>
			/// ByValArray with SizeConst 64 embeds Label as 64 inline elements instead of a pointer
			/// to a separate array.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
			public char[] Label;

			public char Flag;

			public MainForm7.TunerId Tuner;

			public MainForm7.FeatureFlags Options;

			public char Code;

			public double Value;

			/// <summary>
			/// IntPtr is pointer-sized, so this record's size differs between 32-bit and 64-bit
			/// processes. The three fields of DeviceInfo behave the same way.
			/// </summary>
			public IntPtr Handle;
		}

		/// <summary>
		/// EventCallback receives a pointer to this record. Its three nested structs lie inline,
		/// one after another.
		/// </summary>
		public struct ScanHeader
		{
			public MainForm7.Timestamp Timing;

			public MainForm7.PolarityHolder Config;

			public MainForm7.ResultHolder Status;
		}

		public struct Channel
		{
			public MainForm7.CharPair Prefix;

			public MainForm7.Address Tag;

			public MainForm7.Filter Route;

			public MainForm7.TriggerEdge Mode;
		}

		/// <summary>
		/// Every member is a struct, so copying this record copies the whole nested tree by value,
		/// including Sampling's Probe, Measure and Token.
		/// </summary>
		public struct AcquisitionSettings
		{
			public MainForm7.Sampling Sampling;

			public MainForm7.Channel Channel;

			public MainForm7.Attenuation Gain;

			public MainForm7.Signal Filter;

			public MainForm7.TriggerSetup Trigger;

			public MainForm7.StateHolder Routing;
		}

		public struct Calibration
		{
			public double Scale;

			public char AxisCode;

			public char UnitCode;
		}

		public struct CharPair
		{
			public char First;

			public char Second;
		}

		/// <summary>
		/// This struct wraps a single enum, so it occupies the same space as a RunState alone.
		/// PolarityHolder, ResultHolder, Counter, Marker and Attenuation each wrap one field in the
		/// same way.
		/// </summary>
		public struct StateHolder
		{
			public MainForm7.RunState Current;
		}

		public struct Timestamp
		{
			public uint Seconds;

			public uint Fraction;

			public double Rate;
		}

		public struct FrameHeader
		{
			public double Value;

			public MainForm7.Calibration Calibration;

			public MainForm7.UIntPair Range;

			public MainForm7.Triplet Label;

			public MainForm7.AutoMode Enable;

			public uint Counter;

			public MainForm7.Endpoints Tag;

			public MainForm7.Marker Marker;

			public MainForm7.Counter Offset;

			public MainForm7.Routing Extra;
		}

		public struct PolarityHolder
		{
			public MainForm7.Polarity Value;
		}

		public struct Counter
		{
			public int Count;
		}

		public struct Marker
		{
			public char Symbol;
		}

		public struct ResultHolder
		{
			public MainForm7.Result Result;
		}

		public struct Triplet
		{
			public char First;

			public char Second;

			public char Third;
		}

		public struct DeviceInfo
		{
			public IntPtr Primary;

			public IntPtr Secondary;

			public IntPtr Tertiary;
		}

		public struct Endpoints
		{
			public char Lead;

			public char Trail;
		}

		public struct Signal
		{
			public MainForm7.Sign Sign;

			public MainForm7.Stage Stage;

			public char Lead;

			public char Trail;
		}

		public struct Attenuation
		{
			public char Code;
		}

		/// <summary>
		/// SampleCallback receives a pointer to this record alongside the two short sample pointers
		/// and the sample count.
		/// </summary>
		public struct StreamHeader
		{
			public uint Length;

			public int Offset;

			public int Stride;

			public int Count;

			public uint Flags;
		}

		public struct TriggerSetup
		{
			public char Code;

			public MainForm7.ToggleState State;

			public char Delimiter;

			public char Lead;

			public char Trail;
		}

		public struct Routing
		{
			public char Origin;

			public char Code;

			public MainForm7.Direction Direction;

			public char Lead;

			public char Trail;
		}

		public struct Sampling
		{
			public MainForm7.ChannelKind Duration;

			public MainForm7.Angle Delay;

			public MainForm7.Priority Priority;

			public MainForm7.Probe Config;

			public MainForm7.Measure Measure;

			public MainForm7.Token Token;
		}

		public enum ControlBits : uint
		{
			/// <summary>
			/// Members are not in value order, and Bit1 and SecondBit share the value 2. The
			/// combined members are ORs of single bits: Both is 1|2 = 3, Mid is 2|4 = 6, Lowest3 is
			/// 1|2|4 = 7, and All covers the low eight bits.
			/// </summary>
			Bit6 = 64u,
			Bit4 = 16u,
			Bit1 = 2u,
			Bit7 = 128u,
			Bit0 = 1u,
			All = 255u,
			SecondBit = 2u,
			Both = 3u,
			Bit2 = 4u,
			Mid = 6u,
			Lowest3 = 7u,
			None = 0u
		}

		public struct Measure
		{
			public double Value;

			public char Axis;
		}

		public struct Filter
		{
			public MainForm7.Bandwidth Bandwidth;

			public int Low;

			public int High;

			public char Lead;

			public char Trail;

			public int Index;

			public char Kind;
		}

		public struct Vector3
		{
			public float X;

			public float Y;

			public float Z;
		}

		public struct Probe
		{
			public int Id;

			public char Kind;

			public char Lead;

			public MainForm7.ProbeMode Mode;

			public MainForm7.Vector3 Position;
		}

		public struct Callbacks
		{
			/// <summary>
			/// FunctionPtr marshals each delegate as a native function pointer, so the delegate
			/// instances stored here must stay referenced while native code can still call them.
			/// </summary>
			[MarshalAs(UnmanagedType.FunctionPtr)]
			public MainForm7.SampleCallback OnSamples;

			[MarshalAs(UnmanagedType.FunctionPtr)]
			public MainForm7.SampleCallback OnSamplesAlt;

			[MarshalAs(UnmanagedType.FunctionPtr)]
			public MainForm7.EventCallback OnEvent;
		}

		public struct Address
		{
			public char Bank;

			public char Row;

			public char Column;
		}
	}
}
