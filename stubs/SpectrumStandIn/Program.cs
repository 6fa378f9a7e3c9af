// Stand-in: the console program that plays the remote spectrum program on 127.0.0.1 (see
// RemoteSpectrum.cs).
using System;

namespace SpectrumStandIn
{
    internal static class Program
    {
        /// <summary>
        /// SpectrumStandIn.exe [--stream PORT] [--model NAME]
        /// --stream is the program's setting RemoteSpectrumStreamPort (51001 unless changed); the
        /// control port is 51002, as the program has it.
        /// </summary>
        private static int Main(string[] args)
        {
            var spectrum = new RemoteSpectrum();
            int streamPort = RemoteSpectrum.DefaultStreamPort;
            for (int index = 0; index + 1 < args.Length; index += 2)
            {
                string value = args[index + 1];
                switch (args[index])
                {
                    case "--stream": streamPort = int.Parse(value); break;
                    case "--model": spectrum.Model = value; break;
                    default: Console.Error.WriteLine("unknown option " + args[index]); return 2;
                }
            }
            spectrum.Start(RemoteSpectrum.DefaultControlPort, streamPort);
            Console.WriteLine("Remote spectrum stand-in on 127.0.0.1: control UDP " + spectrum.ControlPort + ", spectra to UDP " + spectrum.StreamPort + ". Enter ends it.");
            // Without a console to read (started in the background) it runs until it is killed.
            if (Console.IsInputRedirected) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            Console.ReadLine();
            spectrum.Stop();
            return 0;
        }
    }
}
