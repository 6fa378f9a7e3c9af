/*
 * Carries one block of 16-bit audio samples with the sample rate and channel count needed to read
 * it, as event arguments for handlers. All three values are set once in the constructor and are
 * read-only afterward.
 */
namespace RadioControl {
    using System;
    using System.Diagnostics;

    public sealed class AudioBuffer : EventArgs {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short[] samples;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int sampleRate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int channels;

        /// <summary>
        /// The array reference is stored as given, with no length or channel checks, so callers
        /// must keep samples consistent with channels.
        /// </summary>
        public AudioBuffer(short[] samples, int sampleRate, int channels) {
            Samples = samples;
            SampleRate = sampleRate;
            Channels = channels;
        }

        public short[] Samples {
            get {
                return samples;
            }
            private set {
                samples = value;
            }
        }

        public int SampleRate {
            get {
                return sampleRate;
            }
            private set {
                sampleRate = value;
            }
        }

        public int Channels {
            get {
                return channels;
            }
            private set {
                channels = value;
            }
        }
    }
}
