using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace RadioControl
{
    /// <summary>
    /// Enumerates Windows waveOut/waveIn devices and looks them up by name.
    /// </summary>
    public static class WaveDevices
    {
        /// <summary>
        /// Field order and sizes must match the native waveIn capabilities record, since it is
        /// marshalled sequentially and its size is passed to the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct InputDeviceInfo
        {
            public short ManufacturerId;
            public short ProductId;
            public int DriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string ProductName;
            public int Formats;
            public short Channels;
            public short Reserved;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct OutputDeviceInfo
        {
            public short ManufacturerId;
            public short ProductId;
            public int DriverVersion;
            /// <summary>
            /// ByValTStr with 32 chars caps the device name at the native buffer size, so long
            /// names arrive truncated.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string ProductName;
            public int Formats;
            public short Channels;
            public short Reserved;
            /// <summary>
            /// Output capabilities carry this extra field, so the output struct is four bytes
            /// longer than the input one.
            /// </summary>
            public int Support;
        }

        [DllImport("winmm.dll")]
        private static extern int waveOutGetNumDevs();

        [DllImport("winmm.dll", CharSet = CharSet.Ansi)]
        private static extern int waveOutGetDevCapsA(IntPtr uDeviceID, ref OutputDeviceInfo pwoc, int cbwoc);

        [DllImport("winmm.dll")]
        private static extern int waveInGetNumDevs();

        [DllImport("winmm.dll", CharSet = CharSet.Ansi)]
        private static extern int waveInGetDevCapsA(IntPtr uDeviceID, ref InputDeviceInfo pwic, int cbwic);

        public const int NoDeviceId = -1;

        /// <summary>
        /// Returns a list of waveOut devices as (id, name, channels) entries.
        /// Always starts with Default entry.
        /// </summary>
        public static List<ChannelInfo> GetOutputDevices()
        {
            var list = new List<ChannelInfo>();
            // The Default entry uses id -1 and always comes first, even when winmm cannot be
            // called at all.
            list.Add(new ChannelInfo(NoDeviceId, "Default", 2));

            int num;
            try { num = waveOutGetNumDevs(); }
            catch { return list; }

            for (int i = 0; i < num; i++)
            {
                var caps = new OutputDeviceInfo();
                try
                {
                    // A nonzero return means the device could not be queried; it is skipped, so
                    // listed ids may have gaps.
                    if (waveOutGetDevCapsA((IntPtr)i, ref caps, Marshal.SizeOf(typeof(OutputDeviceInfo))) != 0) continue;
                }
                catch { continue; }
                string name = (caps.ProductName ?? "").Trim();
                // A blank name gets a numbered fallback so every entry stays selectable and
                // matchable.
                if (name.Length == 0) name = "WaveOut " + i;
                list.Add(new ChannelInfo(i, name, caps.Channels));
            }
            return list;
        }

        /// <summary>
        /// Returns a list of waveIn devices as (id, name, channels) entries.
        /// Always starts with Default entry.
        /// </summary>
        public static List<ChannelInfo> GetInputDevices()
        {
            var list = new List<ChannelInfo>();
            list.Add(new ChannelInfo(NoDeviceId, "Default", 2));

            int num;
            try { num = waveInGetNumDevs(); }
            catch { return list; }

            for (int i = 0; i < num; i++)
            {
                var caps = new InputDeviceInfo();
                try
                {
                    if (waveInGetDevCapsA((IntPtr)i, ref caps, Marshal.SizeOf(typeof(InputDeviceInfo))) != 0) continue;
                }
                catch { continue; }
                string name = (caps.ProductName ?? "").Trim();
                if (name.Length == 0) name = "WaveIn " + i;
                list.Add(new ChannelInfo(i, name, caps.Channels));
            }
            return list;
        }

        /// <summary>
        /// Look up waveOut device by saved name.
        /// Returns the device id, or -1 (Default) if not found.
        /// </summary>
        public static int GetOutputDeviceId(string name)
        {
            return MatchByName(GetOutputDevices(), name);
        }

        /// <summary>
        /// Look up waveIn device by saved name.
        /// Returns the device id, or -1 (Default) if not found.
        /// </summary>
        public static int GetInputDeviceId(string name)
        {
            return MatchByName(GetInputDevices(), name);
        }

        private static int MatchByName(List<ChannelInfo> devices, string name)
        {
            // A null or empty saved name always selects Default.
            if (string.IsNullOrEmpty(name)) return NoDeviceId;
            // Exact matches are tried across all devices first, so a device whose name is a prefix
            // of another cannot steal the match.
            foreach (var d in devices)
                if (string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase))
                    return d.Id;
            // Prefix matching in either direction tolerates truncated names; for example a saved
            // "Speakers" matches "Speakers (USB Audio)". The first such device in list order wins,
            // including Default.
            foreach (var d in devices)
                if (d.Name.Length > 0 &&
                    (name.StartsWith(d.Name, StringComparison.OrdinalIgnoreCase) ||
                     d.Name.StartsWith(name, StringComparison.OrdinalIgnoreCase)))
                    return d.Id;
            return NoDeviceId;
        }
    }

    /// <summary>
    /// One wave device as listed by WaveDevices: its id, product name and channel count.
    /// </summary>
    public sealed class ChannelInfo
    {
        public ChannelInfo(int id, string name, int channels)
        { Id = id; Name = name; Channels = channels; }
        public int Id { get; private set; }
        public string Name { get; private set; }
        public int Channels { get; private set; }
    }
}
