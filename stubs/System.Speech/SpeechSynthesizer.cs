// STAND-IN for System.Speech (the .NET Framework speech assembly, which Mono does not have).
// This is not the real library: only the members that RadioControl / WelveTor call are here.
// Speak / SpeakAsync hand the text to espeak-ng where it is installed; otherwise they do nothing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace System.Speech.Synthesis
{
    public enum VoiceGender { NotSet, Male, Female, Neutral }
    public enum VoiceAge { NotSet, Child = 10, Teen = 15, Adult = 30, Senior = 65 }

    public class Prompt
    {
        internal Prompt(string text) { Text = text; }
        internal string Text { get; }
        public bool IsCompleted { get; internal set; }
    }

    public class VoiceInfo
    {
        internal VoiceInfo(string name) { Name = name; }
        public string Name { get; }
        public string Description => Name;
        public VoiceGender Gender => VoiceGender.NotSet;
        public VoiceAge Age => VoiceAge.NotSet;
        public System.Globalization.CultureInfo Culture => System.Globalization.CultureInfo.InvariantCulture;
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo info) { VoiceInfo = info; }
        public VoiceInfo VoiceInfo { get; }
        public bool Enabled { get; set; } = true;
    }

    /// <summary>Speaks through espeak-ng, one utterance at a time, in queue order.</summary>
    public sealed class SpeechSynthesizer : IDisposable
    {
        private static readonly string EspeakPath = FindEspeak();
        private readonly object sync = new object();
        private readonly Queue<Prompt> queue = new Queue<Prompt>();
        private Process current;
        private bool worker;
        private string voice;

        /// <summary>-10 (slowest) to 10 (fastest).</summary>
        public int Rate { get; set; }
        /// <summary>0 to 100.</summary>
        public int Volume { get; set; } = 100;

        private static string FindEspeak()
        {
            foreach (var dir in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
            {
                try
                {
                    var p = Path.Combine(dir, "espeak-ng");
                    if (File.Exists(p)) return p;
                }
                catch (ArgumentException) { }
            }
            return File.Exists("/usr/bin/espeak-ng") ? "/usr/bin/espeak-ng" : null;
        }

        public void SetOutputToDefaultAudioDevice() { }

        public void SelectVoice(string name) { voice = name; }

        public IList<InstalledVoice> GetInstalledVoices()
        {
            var list = new List<InstalledVoice>();
            if (EspeakPath != null) list.Add(new InstalledVoice(new VoiceInfo("espeak-ng")));
            return list;
        }

        public VoiceInfo Voice => new VoiceInfo(voice ?? (EspeakPath != null ? "espeak-ng" : ""));

        /// <summary>Speaks and returns when done.</summary>
        public void Speak(string text)
        {
            var p = new Prompt(text);
            Run(p);
        }

        /// <summary>Queues the text and returns at once.</summary>
        public Prompt SpeakAsync(string text)
        {
            var p = new Prompt(text);
            lock (sync)
            {
                queue.Enqueue(p);
                if (!worker)
                {
                    worker = true;
                    new Thread(Drain) { IsBackground = true, Name = "espeak-ng" }.Start();
                }
            }
            return p;
        }

        /// <summary>Drops what is queued and stops what is being spoken.</summary>
        public void SpeakAsyncCancelAll()
        {
            lock (sync)
            {
                foreach (var p in queue) p.IsCompleted = true;
                queue.Clear();
                try { if (current != null && !current.HasExited) current.Kill(); } catch (Exception) { }
            }
        }

        private void Drain()
        {
            while (true)
            {
                Prompt p;
                lock (sync)
                {
                    if (queue.Count == 0) { worker = false; return; }
                    p = queue.Dequeue();
                }
                Run(p);
            }
        }

        private void Run(Prompt p)
        {
            try
            {
                if (EspeakPath == null || string.IsNullOrWhiteSpace(p.Text)) return;
                int wpm = 175 + Math.Max(-10, Math.Min(10, Rate)) * 12;
                int amp = Math.Max(0, Math.Min(100, Volume)) * 2;
                var psi = new ProcessStartInfo(EspeakPath)
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                    Arguments = "-s " + wpm + " -a " + amp + " --stdin",
                };
                var proc = Process.Start(psi);
                lock (sync) current = proc;
                proc.StandardInput.WriteLine(p.Text);
                proc.StandardInput.Close();
                proc.WaitForExit(60000);
                lock (sync) current = null;
            }
            catch (Exception) { }
            finally { p.IsCompleted = true; }
        }

        public void Dispose() { SpeakAsyncCancelAll(); }
    }
}
