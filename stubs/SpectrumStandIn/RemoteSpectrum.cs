// Stand-in: the remote spectrum program that ScopeForm's SpectrumControlClient talks to. It answers
// on its control port (UDP 127.0.0.1:51002, fixed in the program) and streams spectra to the
// program's stream port (setting RemoteSpectrumStreamPort): 8192 bins a datagram, one byte a bin,
// each the FFT (Math.NET Numerics) of a signal that it makes itself, white noise and a few carriers
// around the tuned frequency. It is no receiver and controls no hardware.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;
using MathNet.Numerics.Distributions;
using MathNet.Numerics.IntegralTransforms;
using RadioControl;

namespace SpectrumStandIn
{
    public class RemoteSpectrum
    {
        public const int DefaultControlPort = 51002;
        public const int DefaultStreamPort = 51001;
        public const int Bins = 8192;

        /// <summary>The model name that the carrier query answers; ScopeForm takes its sampling rate from it.</summary>
        public string Model = "SDRPlay";
        /// <summary>Spectra averaged into each one sent.</summary>
        public int Averaging = 1;
        /// <summary>The narrow 192 kHz view, which ScopeForm asks for when it zooms in far.</summary>
        public bool Narrow;
        /// <summary>The carriers: offset from the tuned frequency in Hz, and amplitude (1 is full scale).</summary>
        private readonly List<Tuple<double, double>> Carriers = new List<Tuple<double, double>>
        {
            Tuple.Create(12000.0, 0.5), Tuple.Create(-40000.0, 0.05), Tuple.Create(-230000.0, 0.1),
            Tuple.Create(640000.0, 0.2), Tuple.Create(-1100000.0, 0.02),
        };

        public int ControlPort { get; private set; }
        public int StreamPort { get; private set; }

        private const double NoiseLevel = 0.05;
        private readonly double[] window = MathNet.Numerics.Window.Hann(Bins);
        private readonly Normal noise = new Normal(0, NoiseLevel / Math.Sqrt(2));
        private readonly Random phases = new Random();
        private UdpClient control, stream;
        private Timer streamTimer;
        private volatile bool running;

        /// <summary>The sampling rate, and so the width that the 8192 bins cover.</summary>
        public double SampleRate => Narrow ? 192000 : Model == "SDRPlay" ? 3072000 : 1920000;

        public void Start(int controlPort = DefaultControlPort, int streamPort = DefaultStreamPort)
        {
            running = true;
            control = new UdpClient(new IPEndPoint(IPAddress.Loopback, controlPort));
            ControlPort = ((IPEndPoint)control.Client.LocalEndPoint).Port;
            StreamPort = streamPort;
            stream = new UdpClient();
            new Thread(ServeControl) { IsBackground = true, Name = "SpectrumStandIn control" }.Start();
            streamTimer = new Timer(_ => SendSpectrum(), null, 100, 100);
        }

        public void Stop()
        {
            running = false;
            streamTimer.Dispose();
            control.Close();
            stream.Close();
        }

        private void ServeControl()
        {
            while (running)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                string command;
                try { command = Encoding.ASCII.GetString(control.Receive(ref from)); }
                catch (Exception) when (!running) { return; }
                catch (SocketException) { continue; }
                string reply = Answer(command);
                Console.WriteLine(command + (reply == null ? "" : " -> " + reply));
                if (reply == null) continue;
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                try { control.Send(bytes, bytes.Length, from); }
                catch (Exception) when (!running) { return; }
                catch (SocketException) { }
            }
        }

        /// <summary>
        /// One command in: the carrier query gets the model name ended by ';'; the averaging depth
        /// and the wide and narrow views are kept and get no answer, as the program reads none.
        /// The rest (the gain, {MEMWRITE,gain,1023}, and the tuned frequency) change nothing in
        /// the signal that it makes, whose carriers lie at fixed offsets from the tuned frequency.
        /// </summary>
        public string Answer(string command)
        {
            lock (Carriers)
            {
                int number;
                if (command == "{CARRIER,0,true}") return Model + ";";
                if (command == StringTable.Get(148650)) Narrow = false;
                else if (command == StringTable.Get(148659)) Narrow = true;
                else if (command.StartsWith(StringTable.Get(148643)) && int.TryParse(command.Substring(StringTable.Get(148643).Length), out number))
                    Averaging = Math.Max(1, number);
                return null;
            }
        }

        private void SendSpectrum()
        {
            if (!running) return;
            byte[] spectrum = NextSpectrum();
            try { stream.Send(spectrum, spectrum.Length, new IPEndPoint(IPAddress.Loopback, StreamPort)); }
            catch (Exception) { }
        }

        /// <summary>
        /// The averaged power of Averaging FFTs of the signal, lowest frequency first, in dB over
        /// full scale plus 110, one byte a bin: the noise lies near 47, a full-scale carrier at 110.
        /// </summary>
        public byte[] NextSpectrum()
        {
            double[] power = new double[Bins];
            double gain = 0;
            foreach (double weight in window) gain += weight;
            int passes;
            lock (Carriers) passes = Averaging;
            for (int pass = 0; pass < passes; pass++)
            {
                Complex[] samples = Signal();
                Fourier.Forward(samples, FourierOptions.Matlab);
                for (int bin = 0; bin < Bins; bin++)
                    power[bin] += Math.Pow(samples[(bin + Bins / 2) % Bins].Magnitude / gain, 2) / passes;
            }
            byte[] levels = new byte[Bins];
            for (int bin = 0; bin < Bins; bin++)
                levels[bin] = (byte)Math.Max(0, Math.Min(255, Math.Round(10 * Math.Log10(power[bin] + 1e-20) + 110)));
            return levels;
        }

        /// <summary>Bins complex samples, windowed: white noise and each carrier that the sampling rate passes.</summary>
        private Complex[] Signal()
        {
            var samples = new Complex[Bins];
            for (int index = 0; index < Bins; index++)
                samples[index] = new Complex(noise.Sample(), noise.Sample());
            lock (Carriers)
            {
                double rate = SampleRate;
                foreach (var carrier in Carriers)
                {
                    if (Math.Abs(carrier.Item1) >= rate / 2) continue;
                    double phase = phases.NextDouble() * 2 * Math.PI;
                    for (int index = 0; index < Bins; index++)
                        samples[index] += Complex.FromPolarCoordinates(carrier.Item2, phase + 2 * Math.PI * carrier.Item1 * index / rate);
                }
            }
            for (int index = 0; index < Bins; index++)
                samples[index] *= window[index];
            return samples;
        }
    }
}
