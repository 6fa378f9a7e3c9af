// STAND-IN for Mitov.AudioLab (Mitov Software's AudioLab .NET audio components).
// This is not the real library: only the types and members that RadioControl / WelveTor call are here.
// There are no DirectSound devices under Mono: an audio device never opens (Opened stays false)
// and the device dialog reports that nothing was chosen.
using System;

namespace Mitov.AudioLab
{
    public class AudioDevice
    {
        public string DeviceName { get; set; } = "";
        /// <summary>No device can be chosen here: always false.</summary>
        public bool ShowDeviceSelctDialog() => false;
    }

    public abstract class AudioComponent : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        // Designer code brackets set-up with BeginInit/EndInit; nothing to do here.
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }

        public Mitov.SignalLab.InputPin InputPin { get; } = new Mitov.SignalLab.InputPin(_ => { });
        public Mitov.SignalLab.OutputPin OutputPin { get; } = new Mitov.SignalLab.OutputPin();
        public bool Enabled { get; set; }
    }

    /// <summary>Audio capture: no device opens.</summary>
    public class DSAudioIn : AudioComponent
    {
        public AudioDevice AudioInputDevice { get; } = new AudioDevice();
        public bool Opened => false;
        public void Open() { }
        public void Close() { }
        public void Enable() { }
    }

    /// <summary>Audio playback: no device opens.</summary>
    public class DSAudioOut : AudioComponent
    {
        public AudioDevice AudioOutputDevice { get; } = new AudioDevice();
        public bool Opened => false;
        public void Open() { }
        public void Close() { }
        public void Enable() { }
    }

    public class ChannelSplitter : AudioComponent { }

    public class RealToAudio : AudioComponent { }
}
