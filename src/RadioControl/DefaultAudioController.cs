/*
 * Reads the name and master volume of the default multimedia output device, and sets the volume of
 * an active output device chosen by display name, all through one shared NAudio Core Audio
 * enumerator.
 */
using System;
using System.Linq;
using NAudio.CoreAudioApi;

namespace RadioControl
{
    internal class DefaultAudioController
    {
        public string LastDeviceName;
        readonly MMDeviceEnumerator deviceEnumerator = new MMDeviceEnumerator();
        
        public void SetVolumeByDeviceName(string deviceName, float volume)
        {
            // Only an exact, case-sensitive name match counts; if no active output device matches,
            // the call does nothing.
            var device = deviceEnumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active).FirstOrDefault(candidate => candidate.FriendlyName == deviceName);
            if (device != null)
                device.AudioEndpointVolume.MasterVolumeLevelScalar = volume;
        }

        public string GetDefaultDeviceName()
        {
            var device = deviceEnumerator.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia);
            LastDeviceName = device.FriendlyName;
            return device.FriendlyName;
        }

        public int GetDefaultVolumeLevel()
        {
            var device = deviceEnumerator.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia);
            var volumeScalar = device.AudioEndpointVolume.MasterVolumeLevelScalar;
            // Maps the 0–1 scalar onto 0–255 with round-half-to-even, so 0.5 gives 127.5, which
            // becomes 128.
            return Convert.ToInt16(volumeScalar * 255.0f);
        }
    }
}
