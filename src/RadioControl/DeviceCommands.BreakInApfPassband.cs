/*
 * Reads and writes a group of radio settings (break-in mode and delay, APF status, type, level and
 * position, two passband values, and scope span) over a shared link, each as one request and reply
 * exchange. Every method holds syncLock for its exchange. It sends a prebuilt static request
 * block, reads the reply into the shared lastResponse field with ReadResponse, and turns that
 * reply into a display string. Writers first patch a setting byte or BCD digits into their own
 * request block. A zero first reply byte, a caught exception or an unknown input text all give the
 * same failure text, so callers compare results with it rather than catching.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Drawing.Design;
using System.Runtime;
using System.Resources;
using System.Threading;
namespace RadioControl
{
	public static partial class DeviceCommands
	{
		/// <summary>
		/// Maps reply byte 6 to one of three mode texts for the values 0, 1 and 2; any other byte,
		/// such as 3, falls through to the failure text.
		/// </summary>
		public static string	ReadBreakIn()
		{
			lock( syncLock )
			{
				// Send runs before the try, so an exception from the link reaches the caller
				// instead of becoming the failure text. The same holds in the other methods except
				// ReadScopeSpan.
				Send( DataBlock123, 0, DataBlock123.Length );
				try
				{
					// lastResponse is shared by every method and is overwritten here while the
					// lock is held. A reply too short to have an index 6 throws and ends in the
					// catch.
					lastResponse = ReadResponse( DataBlock123, DataBlockLength114 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					if( lastResponse [ 6 ] == 0 )
						return  ( StringTable.GetString(18625) );
					if( lastResponse [ 6 ] == 1 )
						return  ( StringTable.GetString(42917) );
					if( lastResponse [ 6 ] == 2 )
						return  ( StringTable.GetString(42926) );
					return ( StringTable.GetString(5825) );
				}
				catch( System.Exception )
				{
					return  ( StringTable.GetString(5825) );
				}
			}
		}

		public static string	WriteBreakIn(string value)
		{
			// The strings must match the texts ReadBreakIn returns for bytes 0, 1 and 2, so a
			// value read back can be written unchanged. Any other string is rejected before the
			// link is touched.
			if( value == StringTable.GetString(18625) )
				DataBlock124[ 6 ] = 0;
			else if( value == StringTable.GetString(42917) )
				DataBlock124[ 6 ] = 1;
			else if( value == StringTable.GetString(42926) )
				DataBlock124[ 6 ] = 2;
			else
				return ( StringTable.GetString(5825) );

			// The mode byte is already stored in DataBlock124 before the lock is taken, and it
			// stays there for the next send of this block.
			lock( syncLock )
			{
				Send( DataBlock124, 0, DataBlock124.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock124, DataBlockLength115 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					return  ( StringTable.GetString(5820) );
				}
				catch( System.Exception )
				{
					return  ( StringTable.GetString(5825) );
				}
			}
		}

		public static string	ReadBreakInDelay()
		{
			string result = "";
			byte[] bcd = new byte [2];

			lock( syncLock )
			{
				Send( DataBlock125, 0, DataBlock125.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock125, DataBlockLength116 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					// Bytes 6 and 7 hold the delay as two BCD bytes. DecodeBcd turns them into a
					// number, and Convert.ToString gives its decimal text.
					bcd [ 0 ] = lastResponse [ 6 ];
					bcd [ 1 ] = lastResponse [ 7 ];
					result = Convert.ToString( DecodeBcd( bcd ) );
					return ( result );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
		}

		public static string	WriteBreakInDelay(int ch)
		{
			lock( syncLock )
			{
				string result = "";
				// Only indexes 3 and 4 of the EncodeBcd result are used, so it must have at least
				// five bytes. They go to request bytes 6 and 7, the two bytes ReadBreakInDelay
				// decodes in that order.
				byte[] bcd = EncodeBcd( ch );
				DataBlock126 [ 7 ] = bcd [ 4 ];
				DataBlock126 [ 6 ] = bcd [ 3 ];
				Send( DataBlock126, 0, DataBlock126.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock126, DataBlockLength117 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					// Unlike the text setters, success here returns result unchanged, which is
					// still empty, and not the accepted text. Callers must compare with the
					// failure text to detect a failure.
					return ( result );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
		}
 
		public static string	ReadApfStatus()
		{
			lock( syncLock )
			{
				Send( DataBlock141, 0, DataBlock141.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock141, DataBlockLength132 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					// Edition bytes 0 to 3 map to four texts. WriteApfStatus uses the same texts and
					// order.
					if( lastResponse [ 6 ] == 0 )
						return ( StringTable.GetString(18625) );
					if( lastResponse [ 6 ] == 1 )
						return ( StringTable.GetString(42901) );
					if( lastResponse [ 6 ] == 2 )
						return ( StringTable.GetString(39784) );
					if( lastResponse [ 6 ] == 3 )
						return ( StringTable.GetString(42910) );
					return ( StringTable.GetString(5825) );
				}
				catch( System.Exception )
				{
					return  ( StringTable.GetString(5825) );
				}
			}
		}

		public static string	WriteApfStatus(string value)
		{
			if( value == StringTable.GetString(18625) )
				DataBlock142 [ 6 ] = 0;
			else if( value == StringTable.GetString(42901) )
				DataBlock142 [ 6 ] = 1;
			else if( value == StringTable.GetString(39784) )
				DataBlock142 [ 6 ] = 2;
			else if( value == StringTable.GetString(42910) )
				DataBlock142 [ 6 ] = 3;
			else
				return ( StringTable.GetString(5825) );

			// An unknown value has already returned the failure text without any send, and
			// DataBlock142 byte 6 keeps whatever was last stored in it.
			lock( syncLock )
			{
				Send( DataBlock142, 0, DataBlock142.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock142, DataBlockLength133 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					return  ( StringTable.GetString(5820) );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
		}

		public static string	ReadApfType()
		{
			lock( syncLock )
			{
				Send( DataBlock143, 0, DataBlock143.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock143, DataBlockLength134 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					// The APF type is read from byte 8, not byte 6 as in the mode readers.
					// WriteApfType patches the same byte 8 with the same two texts.
					if( lastResponse [ 8 ] == 0 )
						return  ( StringTable.GetString(43125) );
					if( lastResponse [ 8 ] == 1 )
						return  ( StringTable.GetString(42892) );
					return ( StringTable.GetString(5825) );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
		}

		public static string	WriteApfType(string value)
		{
			if( value == StringTable.GetString(43125) )
				DataBlock144 [ 8 ] = 0;
			else if( value == StringTable.GetString(42892) )
				DataBlock144 [ 8 ] = 1;
			else
				return ( StringTable.GetString(5825) );

			lock( syncLock )
			{
				Send( DataBlock144, 0, DataBlock144.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock144, DataBlockLength135 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					return  ( StringTable.GetString(5820) );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
		}

		public static string	ReadApfLevel()
		{
			lock( syncLock )
			{
				Send( DataBlock145, 0, DataBlock145.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock145, DataBlockLength136 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					// The level is byte 8 shown as a plain decimal from 0 to 255, with no BCD
					// decoding.
					string result = Convert.ToString( lastResponse [ 8 ] );
					return ( result );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
		}

		public static string	WriteApfLevel(string value)
		{
			// Convert.ToByte runs before the lock and outside any try. Non-numeric text throws
			// FormatException to the caller, and a value outside 0 to 255 throws
			// OverflowException, instead of either returning the failure text.
			DataBlock146 [ 8 ] = Convert.ToByte( value );
			lock( syncLock )
			{
				Send( DataBlock146, 0, DataBlock144.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock146, DataBlockLength137 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					return ( StringTable.GetString(5820) );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
		}

		public static string	ReadApfPosition()
		{
			string result = "";
			byte[] bcd = new byte [2];

			lock( syncLock )
			{
				Send( DataBlock147, 0, DataBlock147.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock147, DataBlockLength138 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					// The position uses the same two-byte BCD layout at bytes 6 and 7 as the
					// break-in delay.
					bcd [ 0 ] = lastResponse [ 6 ];
					bcd [ 1 ] = lastResponse [ 7 ];
					result = Convert.ToString( DecodeBcd( bcd ) );
					return ( result );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
		}


		public static string	WriteApfPosition(int ch)
		{
			lock( syncLock )
			{
				string result = "";
				byte[] bcd = EncodeBcd( ch );
				// The encoding is the same as in WriteBreakInDelay, and on success the method
				// again returns the empty result rather than the accepted text.
				DataBlock148 [ 7 ] = bcd [ 4 ];
				DataBlock148 [ 6 ] = bcd [ 3 ];
				Send( DataBlock148, 0, DataBlock148.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock148, DataBlockLength139 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					return ( result );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
		}

		public static string	ReadPtOuter()
		{
			string result = "";
			byte[] bcd = new byte [2];

			lock( syncLock )
			{
				// Decodes bytes 6 and 7 of the reply to DataBlock161 in the same way as
				// ReadApfPosition.
				Send( DataBlock161, 0, DataBlock161.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock161, DataBlockLength152 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					bcd [ 0 ] = lastResponse [ 6 ];
					bcd [ 1 ] = lastResponse [ 7 ];
					result = Convert.ToString( DecodeBcd( bcd ) );
					return ( result );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
		}

		public static string	ReadPtInner()
		{
			string						result = "";
			byte[]					bcd = new byte [2];
			// Takes the lock with Monitor.Enter and a lockTaken flag, the expanded form of a lock
			// statement. The finally block calls Exit only if Enter actually took the monitor.
			Object						lockObject = DeviceCommands.syncLock;
			bool							lockTaken = false;
			try
			{
				Monitor.Enter( lockObject, ref lockTaken );  Send( DataBlock163, 0, DataBlock161.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock163, DataBlockLength154 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					bcd [ 0 ] = lastResponse [ 6 ];
					bcd [ 1 ] = lastResponse [ 7 ];
					result = Convert.ToString( DecodeBcd( bcd ) );
					return ( result );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
			finally
			{
				if( lockTaken ) { Monitor.Exit( lockObject ); }
			}
		}

		/// <summary>
		/// Writes the level as BCD the same way WriteApfPosition encodes ch. Success is reported as the
		/// standard accepted text.
		/// </summary>
		public static string	WritePtOuter(int ch)
		{
			lock( syncLock )
			{
				byte[] bcd = EncodeBcd( ch );
				DataBlock162 [ 7 ] = bcd [ 4 ];
				DataBlock162 [ 6 ] = bcd [ 3 ];
				Send( DataBlock162, 0, DataBlock162.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock162, DataBlockLength153 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					return ( StringTable.GetString(5820) );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
		}

		public static string	WritePtInner(int ch)
		{
			lock( syncLock )
			{
				// Mirrors WritePtOuter using DataBlock164 and reports success with the accepted
				// text.
				byte[] bcd = EncodeBcd( ch );
				DataBlock164 [ 7 ] = bcd [ 4 ];
				DataBlock164 [ 6 ] = bcd [ 3 ];
				Send( DataBlock164, 0, DataBlock164.Length );
				try
				{
					lastResponse = ReadResponse( DataBlock164, DataBlockLength155 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					return ( StringTable.GetString(5820) );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
		}

		public static string	ReadScopeSpan()
		{
			lock( syncLock )
			{
				string result = "";
				try
				{
					Send( DataBlock171, 0, DataBlock171.Length );
					lastResponse = ReadResponse( DataBlock171, DataBlockLength162 );
					if( lastResponse [ 0 ] == 0 )
						return ( StringTable.GetString(5825) );
					// BitConverter.ToString writes each byte as two hex digits and a dash, three
					// characters per byte. So index 18 starts at byte 6, and 14 characters cover
					// bytes 6 to 10.
					string hex = BitConverter.ToString( lastResponse );
					hex = hex.Substring( 18, 14 );
					// Offsets 12, 9, 6, 3 and 0 pick bytes 10 down to 6, so the last byte supplies
					// the leading digits. For example, bytes 6 to 10 of 00 50 01 00 00 give
					// "0000015000".
					result = hex.Substring( 12, 2 ) + hex.Substring( 9, 2 ) + hex.Substring( 6, 2 ) + hex.Substring( 3, 2 ) + hex.Substring( 0, 2 );
					// Trimming leading zeros turns that example into "15000", and an all-zero span
					// becomes an empty string. A reply shorter than 11 bytes makes Substring
					// throw, which returns the failure text.
					result = result.TrimStart( '0' );
					return ( result );
				}
				catch( System.Exception )
				{
					return ( StringTable.GetString(5825) );
				}
			}
		}
	}
}
