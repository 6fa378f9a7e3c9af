// STAND-IN for ColorSlider (the ColorSlider WinForms track bar control, namespace ColorSlider).
// This is not the real library: only the members that RadioControl / WelveTor set or call are here.
// It is a real Control: it draws its bar, elapsed part, ticks and thumb; dragging with the mouse, the
// wheel and the arrow keys change Value and raise Scroll (and ValueChanged).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ColorSlider
{
    public class ColorSlider : Control
    {
        private int value = 30, minimum = 0, maximum = 100;
        private bool dragging;

        public ColorSlider()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(200, 30);
        }

        public event ScrollEventHandler Scroll;
        public event EventHandler ValueChanged;

        public int Value
        {
            get => value;
            set
            {
                int v = Math.Max(minimum, Math.Min(maximum, value));
                if (v == this.value) return;
                this.value = v;
                ValueChanged?.Invoke(this, EventArgs.Empty);
                Repaint();
            }
        }

        public int Minimum
        {
            get => minimum;
            set { minimum = value; if (maximum < minimum) maximum = minimum; if (this.value < minimum) this.value = minimum; Repaint(); }
        }

        public int Maximum
        {
            get => maximum;
            set { maximum = value; if (minimum > maximum) minimum = maximum; if (this.value > maximum) this.value = maximum; Repaint(); }
        }

        public uint SmallChange { get; set; } = 1;
        public uint LargeChange { get; set; } = 5;
        public int MouseWheelBarPartitions { get; set; } = 10;

        public Color BarInnerColor { get; set; } = Color.DimGray;
        public Color BarPenColorTop { get; set; } = Color.Gray;
        public Color BarPenColorBottom { get; set; } = Color.Gray;
        public Color ElapsedInnerColor { get; set; } = Color.SteelBlue;
        public Color ElapsedPenColorTop { get; set; } = Color.SteelBlue;
        public Color ElapsedPenColorBottom { get; set; } = Color.SteelBlue;
        public Color ThumbInnerColor { get; set; } = Color.RoyalBlue;
        public Color ThumbOuterColor { get; set; } = Color.White;
        public Color ThumbPenColor { get; set; } = Color.RoyalBlue;
        public Color TickColor { get; set; } = Color.White;
        public Size BorderRoundRectSize { get; set; } = new Size(8, 8);
        public Size ThumbRoundRectSize { get; set; } = new Size(8, 8);
        public Size ThumbSize { get; set; } = new Size(9, 20);
        public int ScaleDivisions { get; set; } = 10;
        public int ScaleSubDivisions { get; set; } = 5;
        public bool ShowDivisionsText { get; set; } = true;
        public bool ShowSmallScale { get; set; }
        public float TickAdd { get; set; }
        public float TickDivide { get; set; }
        public TickStyle TickStyle { get; set; } = TickStyle.TopLeft;

        /// <summary>Invalidate that may be called from any thread and before the handle exists.</summary>
        private void Repaint()
        {
            if (!IsHandleCreated || IsDisposed) return;
            if (!InvokeRequired) { Invalidate(); return; }
            try { BeginInvoke((Action)Invalidate); } catch (InvalidOperationException) { }
        }

        private Rectangle Track
        {
            get
            {
                int tw = Math.Max(4, ThumbSize.Width);
                return new Rectangle(tw / 2 + 1, ClientSize.Height / 2 - 2, Math.Max(1, ClientSize.Width - tw - 2), 4);
            }
        }

        private float ValueToX(int v)
        {
            var t = Track;
            return maximum == minimum ? t.Left : t.Left + t.Width * (float)(v - minimum) / (maximum - minimum);
        }

        private int XToValue(int x)
        {
            var t = Track;
            double f = Math.Max(0, Math.Min(1, (x - t.Left) / (double)Math.Max(1, t.Width)));
            return minimum + (int)Math.Round(f * (maximum - minimum));
        }

        private void SetByUser(int v, ScrollEventType type)
        {
            int old = value;
            Value = v;
            if (value != old || type == ScrollEventType.EndScroll)
                Scroll?.Invoke(this, new ScrollEventArgs(type, old, value, ScrollOrientation.HorizontalScroll));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (BackColor != Color.Transparent) g.Clear(BackColor);
            var t = Track;
            float x = ValueToX(value);
            using (var b = new SolidBrush(Enabled ? BarInnerColor : Color.Gray)) g.FillRectangle(b, t);
            using (var b = new SolidBrush(Enabled ? ElapsedInnerColor : Color.DarkGray)) g.FillRectangle(b, t.Left, t.Top, x - t.Left, t.Height);
            using (var p = new Pen(BarPenColorTop)) g.DrawRectangle(p, t);
            if (TickStyle != TickStyle.None && ScaleDivisions > 0)
                using (var p = new Pen(TickColor))
                    for (int i = 0; i <= ScaleDivisions; i++)
                    {
                        float tx = t.Left + t.Width * i / (float)ScaleDivisions;
                        if (TickStyle == TickStyle.TopLeft || TickStyle == TickStyle.Both) g.DrawLine(p, tx, t.Top - 6, tx, t.Top - 3);
                        if (TickStyle == TickStyle.BottomRight || TickStyle == TickStyle.Both) g.DrawLine(p, tx, t.Bottom + 3, tx, t.Bottom + 6);
                    }
            var thumb = new RectangleF(x - ThumbSize.Width / 2f, ClientSize.Height / 2f - ThumbSize.Height / 2f, ThumbSize.Width, ThumbSize.Height);
            using (var b = new SolidBrush(Enabled ? ThumbInnerColor : Color.Gray)) g.FillRectangle(b, thumb);
            using (var p = new Pen(ThumbPenColor)) g.DrawRectangle(p, thumb.X, thumb.Y, thumb.Width, thumb.Height);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Enabled || e.Button != MouseButtons.Left) return;
            Focus();
            dragging = true;
            Capture = true;
            SetByUser(XToValue(e.X), ScrollEventType.ThumbTrack);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging) SetByUser(XToValue(e.X), ScrollEventType.ThumbTrack);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!dragging) return;
            dragging = false;
            Capture = false;
            SetByUser(XToValue(e.X), ScrollEventType.EndScroll);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!Enabled) return;
            int step = Math.Max(1, (maximum - minimum) / Math.Max(1, MouseWheelBarPartitions));
            SetByUser(value + Math.Sign(e.Delta) * step, e.Delta > 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement);
        }

        protected override bool IsInputKey(Keys keyData) =>
            keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Right: case Keys.Up: SetByUser(value + (int)SmallChange, ScrollEventType.SmallIncrement); break;
                case Keys.Left: case Keys.Down: SetByUser(value - (int)SmallChange, ScrollEventType.SmallDecrement); break;
                case Keys.PageUp: SetByUser(value + (int)LargeChange, ScrollEventType.LargeIncrement); break;
                case Keys.PageDown: SetByUser(value - (int)LargeChange, ScrollEventType.LargeDecrement); break;
                case Keys.Home: SetByUser(minimum, ScrollEventType.First); break;
                case Keys.End: SetByUser(maximum, ScrollEventType.Last); break;
            }
        }
    }
}
