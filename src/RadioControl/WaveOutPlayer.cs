/*
 * Plays 16-bit PCM audio through a winmm waveOut device, using a fixed ring of 32 unmanaged
 * buffers of 20 ms each. The constructor opens the device without a callback, then allocates and
 * prepares every header and buffer pair once. WriteSamples turns shorts into little-endian bytes
 * in a pending list. Once PrebufferCount buffers' worth has gathered, it copies whole buffers into
 * headers the driver no longer holds. Since no callback is registered, driver progress is seen
 * only by polling header flags. WriteSamples, SetPrebufferCount and Dispose share one lock, and
 * Dispose resets, unprepares and frees all buffers before closing the handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Raw PCM16 playback using winmm, memory-safe.
    /// </summary>
    internal sealed class WaveOutPlayer : IDisposable
    {
        /// <summary>
        /// Number of whole buffers to gather before playback starts or restarts. Setting this field
        /// directly skips the 2..30 clamp and the prebuffer restart that SetPrebufferCount applies.
        /// </summary>
        public int PrebufferCount = 4;
        /// <summary>
        /// Counts each time WriteSamples found no header queued after playback had started.
        /// </summary>
        public int Underruns { get; private set; } = 0;
        /// <summary>
        /// Counts 20 ms chunks thrown away because all 32 headers were still queued.
        /// </summary>
        public int Overruns { get; private set; } = 0;
        public bool IsOpen => _hWaveOut != IntPtr.Zero;
        public int DeviceId { get; private set; } = WAVE_MAPPER;

        private const int WAVE_MAPPER = -1;
        private const int CALLBACK_NULL = 0;
        private const int WAVE_FORMAT_PCM = 1;
        private const int WHDR_DONE = 0x00000001;
        /// <summary>
        /// Set in a header's Flags while the driver holds it; FindFreeHeader and CountInQueue test
        /// this bit.
        /// </summary>
        private const int WHDR_INQUEUE = 0x00000010;
        private const int MMSYSERR_NOERROR = 0;
        public const int NoFreeHeader = -1;

        private readonly object _lock = new object();
        private IntPtr _hWaveOut = IntPtr.Zero;
        /// <summary>
        /// Bytes not yet handed to the driver, taken from the front in whole-buffer chunks; a
        /// partial chunk waits for later writes.
        /// </summary>
        private readonly List<byte> _pending = new List<byte>(8192);
        private readonly int _bytesPerBuffer;
		
        /// <summary>
        /// At 20 ms per buffer, the ring holds up to 640 ms of queued audio.
        /// </summary>
        private const int n_of_buffers = 32;

        private IntPtr[] _headerPtrs;
        private IntPtr[] _bufferPtrs;
        /// <summary>
        /// False until enough bytes are pending; an underrun, SetPrebufferCount and Dispose set it
        /// false again.
        /// </summary>
        private bool _prebuffered;
        private bool _disposed;

        public WaveOutPlayer(int sampleRate, int channels)
            : this(sampleRate, channels, WAVE_MAPPER)
        {
            
        }
		

        public WaveOutPlayer(int sampleRate, int channels, int deviceId)
        {
            DeviceId = deviceId;

            if (waveOutGetNumDevs() == 0) throw new InvalidOperationException("No waveOut devices found.");

            // Integer math: 48000 Hz stereo gives 48000/50 = 960 frames × 2 bytes × 2 channels =
            // 3840 bytes. A rate not divisible by 50 is truncated, e.g. 11025/50 = 220.
            _bytesPerBuffer = sampleRate / 50 * 2 * channels; // 20 ms per buffer
            _hdrSize = Marshal.SizeOf(typeof(WaveHeader));

            var fmt = new WaveFormat
            {
                FormatTag = WAVE_FORMAT_PCM,
                Channels = (ushort)channels,
                SamplesPerSec = (uint)sampleRate,
                BitsPerSample = 16,
                BlockAlign = (ushort)(channels * 2),
                AvgBytesPerSec = (uint)(sampleRate * channels * 2),
                ExtraSize = 0
            };

            // With CALLBACK_NULL the driver sends no notices, so finished buffers are found by
            // reading header flags.
            int mr = waveOutOpen(out _hWaveOut, deviceId, fmt, IntPtr.Zero, IntPtr.Zero, CALLBACK_NULL);
            if (mr != MMSYSERR_NOERROR)
            {
                // Zeroing the handle keeps IsOpen false before the exception leaves the
                // constructor.
                _hWaveOut = IntPtr.Zero;
                throw new InvalidOperationException($"waveOutOpen failed: {mr} (device {deviceId}, rate {sampleRate}, ch {channels})");
            }

            _headerPtrs = new IntPtr[n_of_buffers];
            _bufferPtrs = new IntPtr[n_of_buffers];

            for (int i = 0; i < n_of_buffers; i++)
            {
                _bufferPtrs[i] = Marshal.AllocHGlobal(_bytesPerBuffer);

                var hdr = new WaveHeader
                {
                    Data = _bufferPtrs[i],
                    BufferLength = (uint)_bytesPerBuffer,
                    Flags = 0
                };

                _headerPtrs[i] = Marshal.AllocHGlobal(_hdrSize);
                // The header lives in unmanaged memory, so the driver sees a fixed address for
                // every later write.
                Marshal.StructureToPtr(hdr, _headerPtrs[i], false);

                // Each header is prepared once here and reused for every write; it is unprepared
                // only in Dispose.
                waveOutPrepareHeader(_hWaveOut, _headerPtrs[i], _hdrSize);
                
            }
        }

        /// <summary>
        /// Enumerate waveOut devices as (deviceId,name): the first item is always (-1,"System default").
        /// </summary>
        public static List<AudioDevice> ListDevices()
        {
            // List of audio devices
            var list = new List<AudioDevice>();
            // Added before enumeration, so the list holds this entry even when the device count
            // call throws.
            list.Add(new AudioDevice(WAVE_MAPPER, "System default"));

            int num;
            try { num = waveOutGetNumDevs(); }
            catch { return list; }

            for (int i = 0; i < num; i++)
            {
                DeviceCaps caps = default;
                try
                {
                    // A device whose caps query fails is skipped, but the others keep index i as
                    // their id.
                    if (waveOutGetDevCapsA((IntPtr)i, ref caps, Marshal.SizeOf(typeof(DeviceCaps))) != MMSYSERR_NOERROR)
                        continue;
                }
                catch { continue; }

                string name = (caps.ProductName ?? "").Trim();
                if (name.Length == 0) name = "Device #" + i;
                list.Add(new AudioDevice(i, name));
            }
            return list;
        }

        /// <summary>
        /// Queue a buffer of Int16 samples. Automatically resumes playback
        /// after an underrun once enough data has buffered.
        /// </summary>
        public void WriteSamples(short[] s)
        {
            // Null or empty input returns before the lock is taken.
            if (s == null || s.Length == 0) return;

            lock (_lock)
            {
                // After Dispose, incoming samples are dropped.
                if (_disposed || _hWaveOut == IntPtr.Zero) return;

                for (int u = 0; u < s.Length; u++)
                {
                    // Low byte first, as PCM16 expects; for example -2 (0xFFFE) is stored as 0xFE,
                    // 0xFF.
                    _pending.Add((byte)(s[u] & 0xFF));
                    _pending.Add((byte)((s[u] >> 8) & 0xFF));
					
                }

                // Playback had started but nothing is queued any more, so prebuffering starts
                // over. This check runs only when samples arrive.
                if (_prebuffered && CountInQueue() == 0)
                {
                    _prebuffered = false;
                    Underruns++;
                }

                if (!_prebuffered)
                {
                    // For example, 3840 × 4 = 15360 bytes (80 ms at 48 kHz stereo) must gather
                    // before the first buffer is sent.
                    if (_pending.Count < _bytesPerBuffer * PrebufferCount) return;
                    _prebuffered = true;
                }
				
				byte[] tmp = new byte[_bytesPerBuffer];
    			
                // Only whole buffers are sent; the remainder stays in _pending.
                while (_pending.Count >= _bytesPerBuffer)
                {                	
                    int free = FindFreeHeader();
                    
                    if (free < 0) 
                    {
                        // When all headers are busy, the oldest pending chunk is discarded instead
                        // of blocking the caller.
                        _pending.RemoveRange(0, _bytesPerBuffer); // drop on overload
                        Overruns++;
                    }
                    else
                    {
                        _pending.CopyTo(0, tmp, 0, _bytesPerBuffer);
                        _pending.RemoveRange(0, _bytesPerBuffer);
						

                        Marshal.Copy(tmp, 0, _bufferPtrs[free], _bytesPerBuffer);

                        // The header is read back so the driver's other flag bits are kept while
                        // only DONE is cleared.
                        WaveHeader hdr = (WaveHeader)Marshal.PtrToStructure(_headerPtrs[free], typeof(WaveHeader));
                        hdr.BufferLength = (uint)_bytesPerBuffer;
                        hdr.Flags &= ~(uint)WHDR_DONE;
                        Marshal.StructureToPtr(hdr, _headerPtrs[free], false);

                        waveOutWrite(_hWaveOut, _headerPtrs[free], _hdrSize);
                    }
                }
            }
        }
		
		
		/// <summary>
		/// Clamps to 2..30 (1 becomes 2, 50 becomes 30); clearing _prebuffered makes the next
		/// writes gather the new amount first.
		/// </summary>
		public void SetPrebufferCount( int count)
		{
			lock(_lock)
			{
		            if (count < 2)
		            {
		                count = 2;
		            }
		            if (count > 30)
		            {
		                count = 30;
		            }
		
		            PrebufferCount = count;
		            _prebuffered = false;
			}
		}
		

		/// <summary>
		/// Set once in the constructor from the marshalled WaveHeader size, which differs between
		/// 32- and 64-bit processes; every header call passes it.
		/// </summary>
		private int _hdrSize;
        /// <summary>
        /// Returns the lowest index whose INQUEUE bit is clear, re-reading each header from
        /// unmanaged memory.
        /// </summary>
        private int FindFreeHeader()
        {
            for (int i = 0; i < n_of_buffers; i++)
            {
                var hdr = (WaveHeader)Marshal.PtrToStructure(_headerPtrs[i], typeof(WaveHeader));
                if ((hdr.Flags & WHDR_INQUEUE) == 0) return i;
            }
            return NoFreeHeader;
        }

        /// <summary>
        /// Counts headers the driver still holds and has not marked done.
        /// </summary>
        private int CountInQueue()
        {
            int n = 0;
            for (int i = 0; i < n_of_buffers; i++)
            {
                var hdr = (WaveHeader)Marshal.PtrToStructure(_headerPtrs[i], typeof(WaveHeader));
                if ((hdr.Flags & WHDR_INQUEUE) != 0 && (hdr.Flags & WHDR_DONE) == 0) n++;
            }
            return n;
        }

        public void Dispose()
        {
            lock (_lock)
            {
                if (_disposed) { return; }
                _disposed = true;

                if (_hWaveOut != IntPtr.Zero)
                {
                    // Reset stops playback and returns every queued buffer, so the unprepare and
                    // free steps below do not pull memory from under the driver.
                    try { waveOutReset(_hWaveOut); } catch { }

                    if (_headerPtrs != null)
                    {
                        for (int i = 0; i < _headerPtrs.Length; i++)
                        {
                            if (_headerPtrs[i] == IntPtr.Zero) continue;
                            try { waveOutUnprepareHeader(_hWaveOut, _headerPtrs[i], _hdrSize); } catch { }
                            Marshal.FreeHGlobal(_headerPtrs[i]);
                            _headerPtrs[i] = IntPtr.Zero;
                        }
                    }
                    if (_bufferPtrs != null)
                    {
                        for (int i = 0; i < _bufferPtrs.Length; i++)
                        {
                            if (_bufferPtrs[i] == IntPtr.Zero) continue;
                            Marshal.FreeHGlobal(_bufferPtrs[i]);
                            _bufferPtrs[i] = IntPtr.Zero;
                        }
                    }

                    // The handle is closed only after all headers and buffers are released.
                    try { waveOutClose(_hWaveOut); } catch { }
                    _hWaveOut = IntPtr.Zero;
                }
                // Runs even when the device never opened, leaving the object empty.
                _pending.Clear();
                _prebuffered = false;
            }
        }

        // ---- winmm P/Invoke -----------------------------------------
        [DllImport("winmm.dll")]
        private static extern int waveOutOpen(out IntPtr phwo, int uDeviceID, [In] WaveFormat pwfx,
                                              IntPtr dwCallback, IntPtr dwInstance, int fdwOpen);
        [DllImport("winmm.dll")]
        private static extern int waveOutPrepareHeader(IntPtr hwo, IntPtr pwh, int cbwh);
        [DllImport("winmm.dll")]
        private static extern int waveOutUnprepareHeader(IntPtr hwo, IntPtr pwh, int cbwh);
        [DllImport("winmm.dll")]
        private static extern int waveOutWrite(IntPtr hwo, IntPtr pwh, int cbwh);
        [DllImport("winmm.dll")]
        private static extern int waveOutReset(IntPtr hwo);
        [DllImport("winmm.dll")]
        private static extern int waveOutClose(IntPtr hwo);
        [DllImport("winmm.dll")]
        private static extern int waveOutGetNumDevs();
        [DllImport("winmm.dll", CharSet = CharSet.Ansi)]
        private static extern int waveOutGetDevCapsA(IntPtr uDeviceID, ref DeviceCaps pwoc, int cbwoc);

        // ---- winmm structures ---------------------------------------
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private class WaveFormat
        {
            /// <summary>
            /// Field order and Pack = 1 match the 18-byte WAVEFORMATEX layout: 2+2+4+4+2+2+2.
            /// </summary>
            public ushort FormatTag;
            public ushort Channels;
            public uint SamplesPerSec;
            public uint AvgBytesPerSec;
            public ushort BlockAlign;
            public ushort BitsPerSample;
            public ushort ExtraSize;
        }

        private struct DeviceCaps
        {
            public short ManufacturerId;
            public short ProductId;
            public int DriverVersion;
            /// <summary>
            /// Holds up to 32 ANSI characters, matching the A variant of the caps call.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string ProductName;
            public int Formats;
            public short Channels;
            public short Reserved;
            public int Support;
        }

        /// <summary>
        /// Mirrors WAVEHDR; its IntPtr fields make its size depend on the process bitness, which is
        /// why _hdrSize is measured at run time.
        /// </summary>
        private struct WaveHeader
        {
            public IntPtr Data;
            public uint BufferLength;
            public uint BytesRecorded;
            public IntPtr User;
            public uint Flags;
            public uint Loops;
            public IntPtr Next;
            public IntPtr ReservedPointer;
        }
    }
}
