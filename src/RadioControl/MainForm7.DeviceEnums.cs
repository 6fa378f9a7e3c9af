/*
 * Declares the enumerations and callback signatures used by the form's device records. Most
 * members take implicit sequential values, while several fix explicit values or single bits. The
 * two delegates fix the cdecl signatures that native code uses to call back into managed code with
 * pointers to ScanHeader and StreamHeader records.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm7 : Form
	{
		public enum RunState
		{
			Idle,
			Running,
			Paused,
			Stopped
		}

		public enum Priority
		{
			Lowest,
			Low,
			Medium,
			High,
			Highest
		}

		public enum ToggleState
		{
			/// <summary>
			/// On is declared before Off, but Off is 0, so default(ToggleState) is Off. Sign
			/// follows the same pattern, with Negative as 0.
			/// </summary>
			On = 1,
			Off = 0
		}

		/// <summary>
		/// Cdecl means the caller clears the stack. A delegate instance handed to native code must
		/// stay referenced from managed code while it can still be called, or the garbage collector
		/// may reclaim it.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public unsafe delegate void EventCallback(MainForm7.EventKind eventId, MainForm7.TunerId tuner, MainForm7.ScanHeader* EventParams, void* cbContext);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public unsafe delegate void SampleCallback(short* xi, short* xq, MainForm7.StreamHeader* StreamParams, uint numSamples, uint reset, void* cbContext);

		public enum TunerId
		{
			Tuner0,
			Tuner1,
			Tuner2,
			Tuner3
		}

		public enum EventKind
		{
			Started,
			Stopped,
			Overflow,
			Failed
		}

		public enum StatusCode
		{
			/// <summary>
			/// Code01 through Code17 follow Success at 0 in implicit steps of one, so each code's
			/// integer value equals its suffix; for example, Code12 is 12.
			/// </summary>
			Success,
			Code01,
			Code02,
			Code03,
			Code04,
			Code05,
			Code06,
			Code07,
			Code08,
			Code09,
			Code10,
			Code11,
			Code12,
			Code13,
			Code14,
			Code15,
			Code16,
			Code17
		}

		public enum Polarity
		{
			Normal,
			Inverted
		}

		public enum ChannelKind
		{
			Instant,
			Brief = 200,
			Short = 300,
			Medium = 600,
			Long = 1536,
			Extended = 5000,
			Lengthy = 6000,
			VeryLong = 7000,
			Maximum = 8000
		}

		public enum FeatureFlags
		{
			/// <summary>
			/// Alpha and Beta take 1 and 2 implicitly, so every member after None occupies its own
			/// bit (1, 2, 4, 8) and the members can be OR-ed together.
			/// </summary>
			None,
			Alpha,
			Beta,
			Gamma = 4,
			Delta = 8
		}

		public enum Direction
		{
			Rising,
			Falling,
			Either
		}

		public enum Bandwidth
		{
			Narrow,
			Mid,
			Wide,
			Full
		}

		public enum Sign
		{
			Positive = 1,
			Negative = 0
		}

		public enum Capabilities : uint
		{
			/// <summary>
			/// Bit0 and Bit1 take 1 and 2 implicitly, so every BitN equals 1 &lt;&lt; N. The uint
			/// backing type lets Bit31 hold 2147483648.
			/// </summary>
			None,
			Bit0,
			Bit1,
			Bit2 = 4u,
			Bit3 = 8u,
			Bit4 = 16u,
			Bit5 = 32u,
			Bit6 = 64u,
			Bit7 = 128u,
			Bit8 = 256u,
			Bit9 = 512u,
			Bit10 = 1024u,
			Bit11 = 2048u,
			Bit12 = 4096u,
			Bit13 = 8192u,
			Bit14 = 16384u,
			Bit15 = 32768u,
			Bit16 = 65536u,
			Bit17 = 131072u,
			Bit18 = 262144u,
			Bit19 = 524288u,
			Bit20 = 1048576u,
			Bit21 = 2097152u,
			Bit22 = 4194304u,
			Bit23 = 8388608u,
			Bit24 = 16777216u,
			Bit25 = 33554432u,
			Bit26 = 67108864u,
			Bit27 = 134217728u,
			Bit28 = 268435456u,
			Bit29 = 536870912u,
			Bit30 = 1073741824u,
			Bit31 = 2147483648u
		}

		public enum TriggerEdge
		{
			None,
			Rising,
			Falling,
			Both
		}

		public enum Access : uint
		{
			None,
			Read,
			Write,
			Execute = 4u,
			Delete = 8u,
			Share = 16u,
			Admin = 32u
		}

		public enum AutoMode
		{
			Manual,
			Automatic
		}

		public enum Angle
		{
			/// <summary>
			/// Zero follows Invalid and so takes 0. The larger members carry fixed values of their
			/// own.
			/// </summary>
			Invalid = -1,
			Zero,
			Low = 450,
			Mid = 1620,
			High = 2048
		}

		public enum Stage
		{
			/// <summary>
			/// SecondStage follows FirstStage and so takes 6.
			/// </summary>
			FirstStage = 5,
			SecondStage
		}

		public enum Result
		{
			Ok,
			Warning,
			Failure,
			Timeout,
			Aborted
		}

		public enum ProbeMode
		{
			Off,
			Active = 20
		}
	}
}
