// STAND-IN for Mitov.SignalLab (Mitov Software's SignalLab .NET signal processing components).
// This is not the real library: only the types and members that RadioControl / WelveTor call are here.
// Buffers keep what is put in them. Components pass buffers from their output pin to every input pin
// connected to it. The Fourier component turns what is sent into it into magnitude data for its output
// pin with a plain radix-2 FFT (complex input: the spectrum with DC in the middle; real input: the
// lower half).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Mitov.SignalLab
{
    /// <summary>Base of the named items of the display collections (labels, cursors, markers ...).</summary>
    public class NamedCollectionItem { public string Name { get; set; } = ""; }

    public class DisplayPen
    {
        public Color Color { get; set; } = Color.Gray;
        public float Width { get; set; } = 1;
    }

    /// <summary>A pen that can be switched off.</summary>
    public class OptionalPenProperty
    {
        public bool Visible { get; set; } = true;
        public DisplayPen Pen { get; } = new DisplayPen();
    }

    public abstract class GenericBuffer
    {
        public abstract uint GetSize();
        public int Count => (int)GetSize();
    }

    public class RealBuffer : GenericBuffer
    {
        private double[] data;
        public RealBuffer() : this(0) { }
        public RealBuffer(int size) { data = new double[Math.Max(0, size)]; }
        public RealBuffer(double[] values) { data = (double[])(values ?? new double[0]).Clone(); }

        public override uint GetSize() => (uint)data.Length;
        public double this[int index] { get => data[index]; set => data[index] = value; }
        public double[] ToArray() => (double[])data.Clone();
        /// <summary>Takes a copy of the values; the size becomes theirs.</summary>
        public void Assign(double[] values) { data = (double[])(values ?? new double[0]).Clone(); }
        public void Assign(RealBuffer other) { data = other == null ? new double[0] : other.ToArray(); }
        /// <summary>Adds a constant to every value.</summary>
        public void Add(double value) { for (int i = 0; i < data.Length; i++) data[i] += value; }
    }

    public class ComplexBuffer : GenericBuffer
    {
        private double[] re, im;
        public ComplexBuffer() : this(0) { }
        public ComplexBuffer(int size) { re = new double[Math.Max(0, size)]; im = new double[re.Length]; }
        public override uint GetSize() => (uint)re.Length;
        public double[] Real => (double[])re.Clone();
        public double[] Imaginary => (double[])im.Clone();
        /// <summary>Takes the real and imaginary parts from two real buffers.</summary>
        public void Set(RealBuffer real, RealBuffer imaginary)
        {
            var r = real?.ToArray() ?? new double[0];
            var i = imaginary?.ToArray() ?? new double[0];
            int n = Math.Max(r.Length, i.Length);
            re = new double[n]; im = new double[n];
            Array.Copy(r, re, r.Length); Array.Copy(i, im, i.Length);
        }
        internal void Read(out double[] r, out double[] i) { r = (double[])re.Clone(); i = (double[])im.Clone(); }
    }

    public class ProcessRealNotifyArgs : EventArgs
    {
        public ProcessRealNotifyArgs(RealBuffer buffer) { InBuffer = buffer; }
        public RealBuffer InBuffer { get; set; }
        public bool SendOutputData { get; set; } = true;
    }

    public class ProcessComplexNotifyArgs : EventArgs
    {
        public ProcessComplexNotifyArgs(ComplexBuffer buffer) { InBuffer = buffer; }
        public ComplexBuffer InBuffer { get; set; }
        public bool SendOutputData { get; set; } = true;
    }

    public delegate void ProcessRealNotifyEventHandler(object sender, ProcessRealNotifyArgs args);
    public delegate void ProcessComplexNotifyEventHandler(object sender, ProcessComplexNotifyArgs args);

    public class OutputPin
    {
        private readonly List<InputPin> sinks = new List<InputPin>();
        public void Connect(InputPin pin) { if (pin != null) pin.Connect(this); }
        internal void Attach(InputPin pin) { lock (sinks) if (!sinks.Contains(pin)) sinks.Add(pin); }
        public void Disconnect(InputPin pin) { lock (sinks) sinks.Remove(pin); }
        internal void Send(object data)
        {
            InputPin[] targets; lock (sinks) targets = sinks.ToArray();
            foreach (var p in targets) p.Receive(data);
        }
    }

    public class InputPin
    {
        private readonly Action<object> receiver;
        internal InputPin(Action<object> receiver) { this.receiver = receiver; }
        public void Connect(OutputPin pin) { pin?.Attach(this); }
        internal void Receive(object data) => receiver(data);
    }

    /// <summary>Common base: one input pin, one output pin.</summary>
    public abstract class SignalComponent : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        // Designer code brackets set-up with BeginInit/EndInit; nothing to do here.
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }

        protected SignalComponent() { InputPin = new InputPin(Process); }
        public InputPin InputPin { get; }
        public OutputPin OutputPin { get; } = new OutputPin();
        public bool Enabled { get; set; } = true;
        protected abstract void Process(object data);
        protected void Send(object data) => OutputPin.Send(data);

        internal static RealBuffer AsReal(object data) =>
            data as RealBuffer ?? (data is double[] d ? new RealBuffer(d) : null);
    }

    /// <summary>Generic real component: the program sends data in, or it arrives on the input pin.</summary>
    public class GenericReal : SignalComponent
    {
        public event ProcessRealNotifyEventHandler ProcessData;
        public double SampleRate { get; private set; }
        public void SendStartCommand(double sampleRate) { SampleRate = sampleRate; }
        public void SendData(RealBuffer buffer) => Process(buffer);
        protected override void Process(object data)
        {
            var buffer = AsReal(data);
            if (buffer == null || !Enabled) return;
            var args = new ProcessRealNotifyArgs(buffer);
            ProcessData?.Invoke(this, args);
            if (args.SendOutputData) Send(args.InBuffer);
        }
    }

    public class GenericComplex : SignalComponent
    {
        public event ProcessComplexNotifyEventHandler ProcessData;
        public double SampleRate { get; private set; }
        public void SendStartCommand(double sampleRate) { SampleRate = sampleRate; }
        public void SendData(ComplexBuffer buffer) => Process(buffer);
        protected override void Process(object data)
        {
            if (!(data is ComplexBuffer buffer) || !Enabled) return;
            var args = new ProcessComplexNotifyArgs(buffer);
            ProcessData?.Invoke(this, args);
            if (args.SendOutputData) Send(args.InBuffer);
        }
    }

    /// <summary>Magnitude spectrum of the data sent in (radix-2 FFT, windowed).</summary>
    public class Fourier : SignalComponent
    {
        /// <summary>The FFT size is 2^Order; 0 means the size of the data (rounded down to a power of two).</summary>
        public int Order { get; set; }
        public double Alpha { get; set; } = 3;
        public int NumberTerms { get; set; } = 4;
        public int SamplingWindowStep { get; set; }
        /// <summary>Apply a Hann window before the transform.</summary>
        public bool UseWindow { get; set; } = true;

        protected override void Process(object data)
        {
            if (!Enabled) return;
            double[] re, im; bool complex;
            if (data is ComplexBuffer cb) { cb.Read(out re, out im); complex = true; }
            else
            {
                var rb = AsReal(data);
                if (rb == null) return;
                re = rb.ToArray(); im = new double[re.Length]; complex = false;
            }
            Send(new RealBuffer(Magnitudes(re, im, complex, Order, UseWindow)));
        }

        /// <summary>Magnitudes of the FFT of re + j*im.</summary>
        public static double[] Magnitudes(double[] re, double[] im, bool complex, int order, bool window)
        {
            int n = order > 0 ? 1 << Math.Min(order, 24) : 1;
            if (order <= 0) while (n * 2 <= re.Length) n *= 2;
            var xr = new double[n]; var xi = new double[n];
            int m = Math.Min(n, re.Length);
            for (int i = 0; i < m; i++)
            {
                double w = window && m > 1 ? 0.5 - 0.5 * Math.Cos(2 * Math.PI * i / (m - 1)) : 1;
                xr[i] = re[i] * w; xi[i] = (i < im.Length ? im[i] : 0) * w;
            }
            Fft(xr, xi);
            if (complex)
            {
                var mag = new double[n];
                for (int k = 0; k < n; k++)
                {
                    int src = (k + n / 2) % n; // DC in the middle
                    mag[k] = Math.Sqrt(xr[src] * xr[src] + xi[src] * xi[src]) / n;
                }
                return mag;
            }
            var half = new double[Math.Max(1, n / 2)];
            for (int k = 0; k < half.Length; k++) half[k] = Math.Sqrt(xr[k] * xr[k] + xi[k] * xi[k]) / n;
            return half;
        }

        /// <summary>In-place iterative radix-2 FFT; the length must be a power of two.</summary>
        public static void Fft(double[] re, double[] im)
        {
            int n = re.Length;
            if (n < 2) return;
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1) j ^= bit;
                j ^= bit;
                if (i < j) { var t = re[i]; re[i] = re[j]; re[j] = t; t = im[i]; im[i] = im[j]; im[j] = t; }
            }
            for (int len = 2; len <= n; len <<= 1)
            {
                double ang = -2 * Math.PI / len;
                double wr = Math.Cos(ang), wi = Math.Sin(ang);
                for (int i = 0; i < n; i += len)
                {
                    double cr = 1, ci = 0;
                    for (int k = 0; k < len / 2; k++)
                    {
                        int a = i + k, b = i + k + len / 2;
                        double tr = re[b] * cr - im[b] * ci, ti = re[b] * ci + im[b] * cr;
                        re[b] = re[a] - tr; im[b] = im[a] - ti;
                        re[a] += tr; im[a] += ti;
                        double ncr = cr * wr - ci * wi; ci = cr * wi + ci * wr; cr = ncr;
                    }
                }
            }
        }
    }

    /// <summary>20*log10 of each value.</summary>
    public class RealTodB : SignalComponent
    {
        protected override void Process(object data)
        {
            var b = AsReal(data); if (b == null) return;
            var v = b.ToArray();
            for (int i = 0; i < v.Length; i++) v[i] = 20 * Math.Log10(Math.Max(Math.Abs(v[i]), 1e-12));
            Send(new RealBuffer(v));
        }
    }

    /// <summary>Real data in, complex data (imaginary part zero) out.</summary>
    public class RealToComplex : SignalComponent
    {
        protected override void Process(object data)
        {
            var b = AsReal(data); if (b == null) return;
            var c = new ComplexBuffer(); c.Set(b, new RealBuffer(b.Count)); Send(c);
        }
    }

    /// <summary>Complex data in, magnitudes out.</summary>
    public class CartToPolar : SignalComponent
    {
        protected override void Process(object data)
        {
            if (!(data is ComplexBuffer c)) return;
            c.Read(out var re, out var im);
            var mag = new double[re.Length];
            for (int i = 0; i < mag.Length; i++) mag[i] = Math.Sqrt(re[i] * re[i] + im[i] * im[i]);
            Send(new RealBuffer(mag));
        }
    }

    /// <summary>One-pole low pass over the values sent in.</summary>
    public class LowPass : SignalComponent
    {
        private double state;
        public double Frequency { get; set; } = 1000;
        public double SampleRate { get; set; } = 48000;
        protected override void Process(object data)
        {
            var b = AsReal(data); if (b == null) return;
            var v = b.ToArray();
            double a = 1 - Math.Exp(-2 * Math.PI * Frequency / Math.Max(1, SampleRate));
            for (int i = 0; i < v.Length; i++) { state += a * (v[i] - state); v[i] = state; }
            Send(new RealBuffer(v));
        }
    }
}
