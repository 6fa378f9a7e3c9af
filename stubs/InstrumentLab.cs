// STAND-IN for Mitov.InstrumentLab (Mitov Software's InstrumentLab .NET gauges and meters).
// This is not the real library: only the types and members that RadioControl / WelveTor call are here.
// A gauge or progress bar is a Control that shows its Value between Minimum and Maximum.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mitov.InstrumentLab
{
    public abstract class InstrumentControl : UserControl, System.ComponentModel.ISupportInitialize
    {
        // Designer code brackets set-up with BeginInit/EndInit; nothing to do here.
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }

        private double value;
        protected InstrumentControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Black;
            ForeColor = Color.White;
        }
        public double Minimum { get; set; } = 0;
        public double Maximum { get; set; } = 100;
        public double Value
        {
            get => value;
            set { this.value = value; Repaint(); }
        }
        /// <summary>Invalidate that may be called from any thread and before the handle exists.</summary>
        private void Repaint()
        {
            if (!IsHandleCreated || IsDisposed) return;
            if (!InvokeRequired) { Invalidate(); return; }
            try { BeginInvoke((Action)Invalidate); } catch (InvalidOperationException) { }
        }

        protected double Fraction
        {
            get
            {
                double f = Maximum > Minimum ? (value - Minimum) / (Maximum - Minimum) : 0;
                return double.IsNaN(f) ? 0 : Math.Max(0, Math.Min(1, f));
            }
        }
    }

    /// <summary>A dial with a needle at Value.</summary>
    public class AngularGauge : InstrumentControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.Clear(BackColor);
            int size = Math.Max(4, Math.Min(ClientSize.Width, ClientSize.Height * 2) - 4);
            var arc = new Rectangle((ClientSize.Width - size) / 2, 2, size, size);
            using (var p = new Pen(ForeColor, 2)) g.DrawArc(p, arc, 180, 180);
            double angle = Math.PI * (1 - Fraction);
            float cx = arc.Left + size / 2f, cy = arc.Top + size / 2f, r = size / 2f - 4;
            using (var p = new Pen(Color.Red, 2))
                g.DrawLine(p, cx, cy, cx + (float)(r * Math.Cos(angle)), cy - (float)(r * Math.Sin(angle)));
            using (var b = new SolidBrush(ForeColor))
                g.DrawString(Value.ToString("0.#"), Font, b, 2, ClientSize.Height - Font.Height - 2);
        }
    }

    /// <summary>A bar filled up to Value.</summary>
    public class ProgressBar : InstrumentControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            using (var b = new SolidBrush(Color.LimeGreen))
                g.FillRectangle(b, 0, 0, (float)(ClientSize.Width * Fraction), ClientSize.Height);
            g.DrawRectangle(Pens.Gray, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }
}
