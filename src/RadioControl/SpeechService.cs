/*
 * Wraps one shared speech synthesizer, created once by the static constructor and sent to the
 * default audio device, behind static calls to speak, cancel, pick a voice and set the rate.
 */
using System.Speech.Synthesis;

namespace RadioControl
{
    internal static class SpeechService
    {
        private static System.Speech.Synthesis.SpeechSynthesizer synthesizer;

        static SpeechService()
        {
            synthesizer = new System.Speech.Synthesis.SpeechSynthesizer();
            synthesizer.SetOutputToDefaultAudioDevice();
        }
        public static void StopSpeaking()
        {
            synthesizer.SpeakAsyncCancelAll();  //stop any current speaking

        }
        public static void Speak(string SpeakThis)
        {
            // Queues the text and returns at once; StopSpeaking cancels it.
            synthesizer.SpeakAsync(SpeakThis);
        }
        public static void SelectVoice(string Voice)
        {
            synthesizer.SelectVoice(Voice);
        }


        public static void SetRate(int Rate)
        {
            synthesizer.Rate = Rate;
        }
    }
}
