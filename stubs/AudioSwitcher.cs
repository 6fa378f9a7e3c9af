// STAND-IN for AudioSwitcher.AudioApi.CoreAudio (the AudioSwitcher Windows Core Audio wrapper).
// This is not the real library: only the types and members that RadioControl / WelveTor call are here.
// There is no Windows Core Audio here: a CoreAudioDevice only keeps its Volume (0..100) in memory.
using System;
using System.Collections.Generic;

namespace AudioSwitcher.AudioApi.CoreAudio
{
    public class CoreAudioDevice
    {
        private double volume = 50;
        public string FullName { get; set; } = "Default";
        /// <summary>0 to 100; values outside are clamped.</summary>
        public double Volume { get => volume; set => volume = Math.Max(0, Math.Min(100, value)); }
        public bool IsMuted { get; set; }
    }

    public class CoreAudioController : IDisposable
    {
        public CoreAudioDevice DefaultPlaybackDevice { get; } = new CoreAudioDevice();
        public IEnumerable<CoreAudioDevice> GetPlaybackDevices() => new[] { DefaultPlaybackDevice };
        public void Dispose() { }
    }
}

// The project also names these namespaces in using directives and calls none of their types.
namespace AudioSwitcher { public static class NamespacePlaceholder { } }
namespace AudioSwitcher.AudioApi { public static class NamespacePlaceholder { } }
