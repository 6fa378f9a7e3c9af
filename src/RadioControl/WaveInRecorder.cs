/*
 * Records 16-bit PCM audio from a winmm wave-in device through a ring of eight native buffers, and
 * lists the capture devices that are available. The constructor opens the device with a function
 * callback, then allocates, prepares and queues each buffer. Start begins capture and Stop pauses
 * it. Each filled buffer arrives in OnWaveInMessage, which copies the bytes out, updates
 * PeakLevel, raises DataAvailable and queues the buffer again while recording is on. The recording
 * flag and syncRoot are shared between caller threads and the callback thread, and Dispose stops,
 * resets, unprepares, frees and closes, in that order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace RadioControl
{
    internal sealed class WaveInRecorder : IDisposable
    {
        private const int WaveMapper = -1;
        private const int WaveFormatPcm = 1;
        private const int CallbackFunction = 196608;
        private const int WimData = 960;
        private const uint WhdrInQueue = 16;
        /// <summary>
        /// Same value as WaveMapper, so passing it to the constructor lets the system choose the
        /// device.
        /// </summary>
        public const int DefaultDeviceId = -1;
        /// <summary>
        /// Number of buffers kept in rotation; native memory in use is BufferCount times
        /// bufferSize, plus one header for each buffer.
        /// </summary>
        private const int BufferCount = 8;
        private readonly int bufferSize;
        private readonly int headerSize;
        /// <summary>
        /// Held in a field so the delegate stays reachable for as long as the native layer may call
        /// it; a delegate passed only as a temporary could be collected while the device is still
        /// open.
        /// </summary>
        private readonly WaveInCallback callback;
        private nint[] headerPointers;
        private nint[] bufferPointers;
        /// <summary>
        /// Volatile because caller threads write it and the callback thread reads it without taking
        /// the lock.
        /// </summary>
        private volatile bool recording;
        private readonly object syncRoot = new object();
        private nint waveInHandle = IntPtr.Zero;
        private bool disposed;
        public WaveInRecorder(int sampleRate, int channels, int bufferSize, int deviceId)
        {
            // Fails early when no capture device exists, before any native handle or memory is
            // taken.
            if (waveInGetNumDevs() == 0) throw new InvalidOperationException(StringTable.Get(163142));
            this.bufferSize = bufferSize;
            // Measured once and passed to every prepare, add and unprepare call.
            headerSize = Marshal.SizeOf(typeof(WaveHeader));
            callback = OnWaveInMessage;
            // Each sample takes two bytes per channel; for 48000 Hz stereo, BlockAlign is 4 and
            // AvgBytesPerSec is 192000.
            WaveFormat format = new WaveFormat
            {
                FormatTag = WaveFormatPcm,
                Channels = (ushort)channels,
                SamplesPerSec = (uint)sampleRate,
                BitsPerSample = 16,
                BlockAlign = (ushort)(channels * 2),
                AvgBytesPerSec = (uint)(sampleRate * channels * 2),
                ExtraSize = 0
            };
            int openResult = waveInOpen(out waveInHandle, deviceId, format, callback, IntPtr.Zero, CallbackFunction);
            if (openResult != 0)
            {
                // Cleared so that Start, Stop and Dispose treat the object as never opened; the
                // exception message carries the error code, device, rate and channel count.
                waveInHandle = IntPtr.Zero;
                throw new InvalidOperationException(StringTable.Get(163231) + openResult +
                    StringTable.Get(163280) + deviceId +
                    StringTable.Get(163305) + sampleRate +
                    StringTable.Get(163348) + channels +
                    StringTable.Get(163357));
            }
            headerPointers = new nint[BufferCount];
            bufferPointers = new nint[BufferCount];
            // Each buffer gets its own native header pointing at it, and both stay at fixed
            // addresses until Dispose because the driver keeps using them. Buffers are queued
            // here, but capture begins only with Start.
            for (int i = 0; i < BufferCount; i++)
            {
                bufferPointers[i] = Marshal.AllocHGlobal(this.bufferSize);
                headerPointers[i] = Marshal.AllocHGlobal(headerSize);
                WaveHeader header = new WaveHeader()
                {
                    Data = bufferPointers[i],
                    BufferLength = (uint)this.bufferSize,
                    Flags = 0
                };
                Marshal.StructureToPtr<WaveHeader>(header, headerPointers[i], false);
                waveInPrepareHeader(waveInHandle, headerPointers[i], headerSize);
                waveInAddBuffer(waveInHandle, headerPointers[i], headerSize);
            }
        }
        public static List<IdNamePair> GetDevices()
        {
            List<IdNamePair> devices = new List<IdNamePair>();
            // The mapper entry always comes first, so the list is never empty, even when the
            // device count cannot be read.
            devices.Add(new IdNamePair(WaveMapper, StringTable.Get(701)));
            int deviceCount;
            try
            {
                deviceCount = waveInGetNumDevs();
            }
            catch
            {
                return devices;
            }
            for (int deviceIndex = 0; deviceIndex < deviceCount; deviceIndex++)
            {
                WaveInCapabilities caps;
                try
                {
                    caps = default;
                    // A device whose capability query returns nonzero or throws is skipped, so
                    // listed ids may have gaps, but each still matches its device index.
                    if (waveInGetDevCaps(deviceIndex, ref caps, Marshal.SizeOf(typeof(WaveInCapabilities))) != 0) continue;
                }
                catch
                {
                    continue;
                }
                string name = (caps.ProductName ?? "").Trim();
                // A blank product name is replaced by a label followed by the device index.
                if (name.Length == 0) name = StringTable.Get(763) + deviceIndex;
                devices.Add(new IdNamePair(deviceIndex, name));
            }
            return devices;
        }
        [DllImport("winmm.dll", EntryPoint = "waveInOpen")] private static extern int waveInOpen(out nint handle, int deviceId, [In] WaveFormat format, WaveInCallback callback, nint instance, int flags);
        [DllImport("winmm.dll", EntryPoint = "waveInPrepareHeader")] private static extern int waveInPrepareHeader(nint handle, nint header, int headerSize);
        [DllImport("winmm.dll", EntryPoint = "waveInUnprepareHeader")] private static extern int waveInUnprepareHeader(nint handle, nint header, int headerSize);
        [DllImport("winmm.dll", EntryPoint = "waveInAddBuffer")] private static extern int waveInAddBuffer(nint handle, nint header, int headerSize);
        [DllImport("winmm.dll", EntryPoint = "waveInStart")] private static extern int waveInStart(nint handle);
        [DllImport("winmm.dll", EntryPoint = "waveInStop")] private static extern int waveInStop(nint handle);
        [DllImport("winmm.dll", EntryPoint = "waveInReset")] private static extern int waveInReset(nint handle);
        [DllImport("winmm.dll", EntryPoint = "waveInClose")] private static extern int waveInClose(nint handle);
        [DllImport("winmm.dll", EntryPoint = "waveInGetNumDevs")] private static extern int waveInGetNumDevs();
        [DllImport("winmm.dll", EntryPoint = "waveInGetDevCapsA", CharSet = CharSet.Ansi)]
        private static extern int waveInGetDevCaps(nint deviceId, ref WaveInCapabilities caps, int capsSize);
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private class WaveFormat
        {
            public ushort FormatTag, Channels;
            public uint SamplesPerSec, AvgBytesPerSec;
            public ushort BlockAlign, BitsPerSample, ExtraSize;
        }
        private struct WaveHeader
        {
            public nint Data;
            public uint BufferLength, BytesRecorded;
            public nint User;
            public uint Flags, Loops;
            public nint Next, Reserved;
        }
        private struct WaveInCapabilities
        {
            public short ManufacturerId, ProductId;
            public int DriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string ProductName;
            public int Formats;
            public short Channels, Reserved;
        }
        private delegate void WaveInCallback(nint hwi, int uMsg, nint dwInstance, nint dwParam1, nint dwParam2);
        public int PeakLevel { get; private set; }
        public event EventHandler<byte[]> DataAvailable;
        public void Start()
        {
            lock (syncRoot)
            {
                // Does nothing after Dispose or when no handle is open.
                if (disposed || waveInHandle == IntPtr.Zero) return;
                // Buffers handed back while stopped are queued again before recording resumes.
                for (int i = 0; i < headerPointers.Length; i++)
                {
                    if (headerPointers[i] == IntPtr.Zero) continue;
                    WaveHeader header = Marshal.PtrToStructure<WaveHeader>(headerPointers[i]);
                    // The InQueue flag is read from the native header so that a buffer the driver
                    // still holds is not added twice.
                    if ((header.Flags & WhdrInQueue) == 0) waveInAddBuffer(waveInHandle, headerPointers[i], headerSize);
                }
                // Set before waveInStart so that the first filled buffer is not dropped by the
                // callback's recording check.
                recording = true;
                waveInStart(waveInHandle);
            }
        }
        public void Stop()
        {
            // Cleared before the lock is taken so that callbacks arriving during waveInStop
            // neither raise DataAvailable nor requeue their buffer; those buffers wait for Start
            // to queue them again.
            recording = false;
            lock (syncRoot)
            {
                if (waveInHandle == IntPtr.Zero) return;
                try { waveInStop(waveInHandle); } catch { }
            }
        }
        /// <summary>
        /// Runs on a thread owned by the audio system, not the caller. Only data messages are
        /// handled; every other message returns at once.
        /// </summary>
        private void OnWaveInMessage(nint handle, int message, nint instance, nint headerPointer, nint reserved)
        {
            if (message != WimData) return;
            try
            {
                if (!recording) return;
                byte[] data = null;
                try
                {
                    WaveHeader header = (WaveHeader)Marshal.PtrToStructure(headerPointer, typeof(WaveHeader));
                    int bytesRecorded = (int)header.BytesRecorded;
                    // Only BytesRecorded bytes are copied, which may be fewer than bufferSize; an
                    // empty or unreadable buffer raises no event but still passes through the
                    // finally block.
                    if (bytesRecorded > 0) { data = new byte[bytesRecorded]; Marshal.Copy(header.Data, data, 0, bytesRecorded); }
                }
                catch { data = null; }
                if (data == null) return;
                int peak = 0;
                // Samples are little-endian signed 16-bit values; bytes 0x00 then 0x80 give
                // -32768, and the magnitude is 32768 because the negation happens in int. A
                // trailing odd byte is ignored.
                for (int i = 0; i + 1 < data.Length; i += 2)
                {
                    short sample = (short)(data[i] | (data[i + 1] << 8)); int magnitude = sample < 0 ? -sample : sample; if (magnitude > peak) peak = magnitude;
                }
                PeakLevel = peak;
                // The handler is copied to a local so that an unsubscribe between the check and
                // the call cannot null it; exceptions from subscribers are swallowed so the buffer
                // is still requeued.
                EventHandler<byte[]> handler = DataAvailable; if (handler != null) { try { handler(this, data); } catch { } }
            }
            finally
            {
                // The buffer is requeued whether the handler ran, returned early or failed, as
                // long as recording is still on and the device is open.
                if (recording && waveInHandle != IntPtr.Zero)
                {
                    try { waveInAddBuffer(waveInHandle, headerPointer, headerSize); } catch { }
                }
            }
        }
        /// <summary>
        /// Recording is cleared first so that buffers handed back by waveInReset are not queued
        /// again. Reset returns all pending buffers before each header is unprepared and its memory
        /// freed, and the handle is closed last; repeated calls stop at the disposed check.
        /// </summary>
        public void Dispose()
        {
            recording = false;
            lock (syncRoot)
            {
                if (disposed) return;
                disposed = true;
                if (waveInHandle != IntPtr.Zero)
                {
                    try { waveInStop(waveInHandle); } catch { }
                    try { waveInReset(waveInHandle); } catch { }
                    if (headerPointers != null) { for (int i = 0; i < headerPointers.Length; i++) { if (headerPointers[i] == IntPtr.Zero) continue; try { waveInUnprepareHeader(waveInHandle, headerPointers[i], headerSize); } catch { } Marshal.FreeHGlobal(headerPointers[i]); headerPointers[i] = IntPtr.Zero; } }
                    if (bufferPointers != null) { for (int i = 0; i < bufferPointers.Length; i++) { if (bufferPointers[i] == IntPtr.Zero) continue; Marshal.FreeHGlobal(bufferPointers[i]); bufferPointers[i] = IntPtr.Zero; } }
                    try { waveInClose(waveInHandle); } catch { }
                    waveInHandle = IntPtr.Zero;
                }
            }
        }
    }
    /// <summary>
    /// A plain id and name pair; ToString returns Name so that a list control shows the device
    /// name.
    /// </summary>
    public sealed class AudioDevice
    {
        public AudioDevice(int id, string name)
        { Id = id; Name = name; }
        public int Id { get; private set; }
        public string Name { get; private set; }
        public override string ToString() { return Name; }
    }
}
