// STAND-IN for Mitov.PlotLab (Mitov Software's PlotLab .NET plot controls: Scope, Waterfall, DataChart ...).
// This is not the real library: only the types and members that RadioControl / WelveTor call are here.
// A Scope keeps the data its channels are given and draws it with GDI+ together with its axes, visible
// cursors, markers and labels; ZoomTo / ZoomBy / ZoomOff / UndoZoom change the visible range and raise
// ZoomChanged. A Waterfall keeps the rows it is given and draws them as colours between its level limits.
// Both derive from UserControl, so mouse and paint events reach the program as any Control's do.
// Collections grow on demand: reading Cursors[3] creates cursors 0..3 if they are not there yet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Mitov.SignalLab;

namespace Mitov.PlotLab
{
    public enum DisplayNavigateMode { None, Pan, Zoom, XYSeparate, Rectangular, Horizontal, Vertical }

    public delegate void ZoomChangedEventHandler(object sender, ZoomChangedEventArgs e);

    /// <summary>Old and new visible ranges of a zoom change.</summary>
    public class RealRanges
    {
        public double XMin, XMax, YMin, YMax;
        public double XOldMin, XOldMax, YOldMin, YOldMax;
    }

    public class ZoomChangedEventArgs : EventArgs
    {
        public ZoomChangedEventArgs(RealRanges values) { ZoomValues = values; }
        public RealRanges ZoomValues { get; }
    }

    /// <summary>A list that creates its items on first access by index.</summary>
    public class DisplayCollection<T> : IEnumerable<T> where T : class
    {
        private readonly List<T> items = new List<T>();
        private readonly Func<T> factory;
        public DisplayCollection(Func<T> factory) { this.factory = factory; }
        public T this[int index]
        {
            get
            {
                if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
                lock (items) { while (items.Count <= index) items.Add(factory()); return items[index]; }
            }
        }
        public int Count { get { lock (items) return items.Count; } }
        public T Add() { var item = factory(); Add(item); return item; }
        public void Add(T item) { lock (items) items.Add(item); }
        public int IndexOf(T item) { lock (items) return items.IndexOf(item); }
        public void Clear() { lock (items) items.Clear(); }
        internal T[] Snapshot() { lock (items) return items.ToArray(); }
        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)Snapshot()).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DisplayBrush { public Color Color { get; set; } = Color.Gray; }

    public class DisplayFont
    {
        public Color Color { get; set; } = Color.White;
        public FontStyle Style { get; set; } = FontStyle.Regular;
        public float Size { get; set; } = 8f;
    }

    public class DisplayPoint { public double X { get; set; } public double Y { get; set; } }

    public class VisibleDisplayProperty { public bool Visible { get; set; } = true; }

    public class DisplayLines : VisibleDisplayProperty
    {
        public DisplayPen Pen { get; } = new DisplayPen { Color = Color.FromArgb(64, 64, 64) };
    }

    public class AxisDataView
    {
        public DisplayLines Lines { get; } = new DisplayLines();
        public DisplayLines ZeroLine { get; } = new DisplayLines { Visible = false };
    }

    public class AxisTick { public double Value { get; set; } = double.NaN; }

    /// <summary>One end of an axis: Value is the data end, Tick.Value the value shown there.</summary>
    public class AxisValue
    {
        private double value;
        public AxisValue(double value) { this.value = value; }
        public double Value { get => value; set { this.value = value; AutoScale = false; } }
        public bool AutoScale { get; set; } = true;
        public AxisTick Tick { get; } = new AxisTick();
        internal double Shown => double.IsNaN(Tick.Value) ? value : Tick.Value;
    }

    public class AxisZooming
    {
        private readonly DisplayAxis axis;
        internal AxisZooming(DisplayAxis axis) { this.axis = axis; }
        public double Min => axis.CurrentMin;
        public double Max => axis.CurrentMax;
    }

    public class DisplayAxis
    {
        internal double? ZoomMin, ZoomMax;
        internal double AutoMin = 0, AutoMax = 1;
        public DisplayAxis(double min, double max) { Min = new AxisValue(min); Max = new AxisValue(max); Zooming = new AxisZooming(this); }
        public AxisValue Min { get; }
        public AxisValue Max { get; }
        public AxisZooming Zooming { get; }
        public AxisDataView DataView { get; } = new AxisDataView();
        public DisplayFont Font { get; } = new DisplayFont();
        public bool Visible { get; set; } = true;
        public bool Reversed { get; set; }
        public double RangeMin => (Min.AutoScale && double.IsNaN(Min.Tick.Value)) ? AutoMin : Min.Shown;
        public double RangeMax => (Max.AutoScale && double.IsNaN(Max.Tick.Value)) ? AutoMax : Max.Shown;
        public double CurrentMin => ZoomMin ?? RangeMin;
        public double CurrentMax => ZoomMax ?? RangeMax;
    }

    public class BasicScopeXAxis : DisplayAxis
    {
        public BasicScopeXAxis() : base(0, 1024) { }
        public uint Samples { get; set; } = 1024;
    }

    public class AdditionalAxis { public DisplayAxis Axis { get; } = new BasicScopeYAxis(); }

    public class BasicScopeYAxis : DisplayAxis
    {
        public BasicScopeYAxis() : base(-1000, 1000) { }
        public DisplayCollection<AdditionalAxis> AdditionalAxes { get; } = new DisplayCollection<AdditionalAxis>(() => new AdditionalAxis());
    }

    public class OptionalDisplayCollectionItem : NamedCollectionItem { public bool Visible { get; set; } = true; }

    public class DisplayCursor : OptionalDisplayCollectionItem
    {
        public Color Color { get; set; } = Color.Yellow;
        public DisplayPoint Position { get; } = new DisplayPoint();
    }

    public class CursorSelection : VisibleDisplayProperty
    {
        public CursorSelection() { Visible = false; }
        public DisplayBrush Brush { get; } = new DisplayBrush { Color = Color.FromArgb(60, Color.SteelBlue) };
    }

    /// <summary>Links two cursors; the selection fills the band between them.</summary>
    public class DisplayCursorLink : OptionalDisplayCollectionItem
    {
        public int FirstCursorIndex { get; set; } = -1;
        public int SecondCursorIndex { get; set; } = -1;
        public CursorSelection Selection { get; } = new CursorSelection();
    }

    public class DisplayMarker : OptionalDisplayCollectionItem
    {
        public DisplayPoint Position { get; } = new DisplayPoint();
    }

    /// <summary>Lines from a marker to the plot's edges: the vertical ones show by default.</summary>
    public class CrosshairLines
    {
        public OptionalPenProperty Top { get; } = new OptionalPenProperty();
        public OptionalPenProperty Bottom { get; } = new OptionalPenProperty();
        public OptionalPenProperty Left { get; } = new OptionalPenProperty { Visible = false };
        public OptionalPenProperty Right { get; } = new OptionalPenProperty { Visible = false };
    }

    public class DisplayMarkerGroup : OptionalDisplayCollectionItem
    {
        public DisplayCollection<DisplayMarker> Markers { get; } = new DisplayCollection<DisplayMarker>(() => new DisplayMarker());
        public DisplayBrush Brush { get; } = new DisplayBrush { Color = Color.Red };
        public CrosshairLines CrosshairLines { get; } = new CrosshairLines();
        public int Size { get; set; } = 6;
        /// <summary>Raised when the user drags a marker of this group.</summary>
        public event EventHandler MarkerMoved;
        internal void RaiseMoved() => MarkerMoved?.Invoke(this, EventArgs.Empty);
    }

    public class WaterfallMarkerGroup : DisplayMarkerGroup { }

    public class DisplayLabel : NamedCollectionItem
    {
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public DisplayFont Font { get; } = new DisplayFont();
        public DisplayPoint Position { get; } = new DisplayPoint();
    }

    public class DisplayZooming
    {
        private readonly DataDisplay display;
        internal DisplayZooming(DataDisplay display) { this.display = display; }
        public double XMin => display.ZoomX.CurrentMin;
        public double XMax => display.ZoomX.CurrentMax;
        public double YMin => display.ZoomY.CurrentMin;
        public double YMax => display.ZoomY.CurrentMax;
    }

    /// <summary>Base of the plot controls: zoom state and its event.</summary>
    public abstract class DataDisplay : UserControl, System.ComponentModel.ISupportInitialize
    {
        // Designer code brackets set-up with BeginInit/EndInit; nothing to do here.
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }

        private readonly Stack<double[]> zoomHistory = new Stack<double[]>();

        protected DataDisplay()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Black;
            ForeColor = Color.White;
            Zooming = new DisplayZooming(this);
        }

        public DisplayZooming Zooming { get; }
        public DisplayNavigateMode NavigateMode { get; set; } = DisplayNavigateMode.Zoom;
        public event ZoomChangedEventHandler ZoomChanged;

        private int repaintPending;
        private Timer refreshTimer;

        /// <summary>Invalidate that may be called from any thread and before the handle exists.</summary>
        protected void Repaint()
        {
            if (!IsHandleCreated || IsDisposed) return;
            if (!InvokeRequired) { Invalidate(); return; }
            if (System.Threading.Interlocked.Exchange(ref repaintPending, 1) != 0) return;
            try { BeginInvoke((Action)(() => { repaintPending = 0; Invalidate(); })); }
            catch (InvalidOperationException) { repaintPending = 0; }
        }

        /// <summary>Settings such as cursor positions change without notice: redraw a few times a second.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            refreshTimer = new Timer { Interval = 250 };
            refreshTimer.Tick += (s, a) => { if (Visible) Invalidate(); };
            refreshTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && refreshTimer != null) { refreshTimer.Dispose(); refreshTimer = null; }
            base.Dispose(disposing);
        }

        internal abstract DisplayAxis ZoomX { get; }
        internal abstract DisplayAxis ZoomY { get; }

        private double[] Current() => new[] { ZoomX.CurrentMin, ZoomX.CurrentMax, ZoomY.CurrentMin, ZoomY.CurrentMax };

        private void Apply(double[] old, double? x1, double? x2, double? y1, double? y2)
        {
            ZoomX.ZoomMin = x1; ZoomX.ZoomMax = x2; ZoomY.ZoomMin = y1; ZoomY.ZoomMax = y2;
            var now = Current();
            var r = new RealRanges
            {
                XMin = now[0], XMax = now[1], YMin = now[2], YMax = now[3],
                XOldMin = old[0], XOldMax = old[1], YOldMin = old[2], YOldMax = old[3],
            };
            Repaint();
            ZoomChanged?.Invoke(this, new ZoomChangedEventArgs(r));
        }

        /// <summary>Shows the X range xMin..xMax and the Y range yMin..yMax.</summary>
        public void ZoomTo(double xMin, double xMax, double yMin, double yMax)
        {
            var old = Current();
            zoomHistory.Push(old);
            Apply(old, Math.Min(xMin, xMax), Math.Max(xMin, xMax), Math.Min(yMin, yMax), Math.Max(yMin, yMax));
        }

        /// <summary>Scales the visible span about its centre: 0.8 shows 80% of the width.</summary>
        public void ZoomBy(double xFactor, double yFactor)
        {
            var old = Current();
            zoomHistory.Push(old);
            double cx = (old[0] + old[1]) / 2, hx = (old[1] - old[0]) / 2 * xFactor;
            double cy = (old[2] + old[3]) / 2, hy = (old[3] - old[2]) / 2 * yFactor;
            Apply(old, cx - hx, cx + hx, cy - hy, cy + hy);
        }

        /// <summary>Drops the zoom: the axes' own ranges show again.</summary>
        public void ZoomOff()
        {
            var old = Current();
            zoomHistory.Clear();
            Apply(old, null, null, null, null);
        }

        /// <summary>Steps back one zoom level.</summary>
        public void UndoZoom()
        {
            var old = Current();
            if (zoomHistory.Count == 0) { Apply(old, null, null, null, null); return; }
            var prev = zoomHistory.Pop();
            Apply(old, prev[0], prev[1], prev[2], prev[3]);
        }
    }

    /// <summary>A display with axes, cursors, markers and labels.</summary>
    public class DataChart : DataDisplay
    {
        protected const int LeftMargin = 48, RightMargin = 8, TopMargin = 8, BottomMargin = 20;
        private DisplayMarker dragMarker; private DisplayMarkerGroup dragGroup;
        private Point? dragStart; private Point dragNow;

        public DataChart()
        {
            CursorLinks = new DisplayCollection<DisplayCursorLink>(() => new DisplayCursorLink());
            MarkerGroups = new DisplayCollection<DisplayMarkerGroup>(CreateMarkerGroup);
            Channels = new DisplayCollection<DisplayChannel>(() =>
            {
                var c = new DisplayChannel { Color = DefaultColors[Channels.Count % DefaultColors.Length] };
                c.Data.Changed = Repaint;
                return c;
            });
            ChannelLinks = new DisplayCollection<DisplayChannelLink>(() => new DisplayChannelLink { Visible = false });
        }

        private static readonly Color[] DefaultColors = { Color.Lime, Color.Red, Color.Yellow, Color.Cyan, Color.Magenta, Color.White };


        /// <summary>The channels: a Scope draws them as lines.</summary>
        public DisplayCollection<DisplayChannel> Channels { get; }
        public DisplayCollection<DisplayChannelLink> ChannelLinks { get; }

        public BasicScopeXAxis XAxis { get; } = new BasicScopeXAxis();
        public BasicScopeYAxis YAxis { get; } = new BasicScopeYAxis();
        public DisplayCollection<DisplayCursor> Cursors { get; } = new DisplayCollection<DisplayCursor>(() => new DisplayCursor());
        public DisplayCollection<DisplayCursorLink> CursorLinks { get; }
        public DisplayCollection<DisplayMarkerGroup> MarkerGroups { get; }
        public DisplayCollection<DisplayLabel> Labels { get; } = new DisplayCollection<DisplayLabel>(() => new DisplayLabel());

        internal override DisplayAxis ZoomX => XAxis;
        internal override DisplayAxis ZoomY => YAxis;

        protected virtual DisplayMarkerGroup CreateMarkerGroup() => new DisplayMarkerGroup();

        protected Rectangle PlotArea => new Rectangle(LeftMargin, TopMargin,
            Math.Max(1, ClientSize.Width - LeftMargin - RightMargin), Math.Max(1, ClientSize.Height - TopMargin - BottomMargin));

        protected float ToScreenX(double x, Rectangle a)
        {
            double min = XAxis.CurrentMin, max = XAxis.CurrentMax;
            if (max == min) max = min + 1;
            return Clamp(a.Left + (float)((x - min) / (max - min) * a.Width));
        }

        protected float ToScreenY(double y, Rectangle a)
        {
            double min = YAxis.CurrentMin, max = YAxis.CurrentMax;
            if (max == min) max = min + 1;
            return Clamp(a.Bottom - (float)((y - min) / (max - min) * a.Height));
        }

        protected double FromScreenX(int px, Rectangle a)
        {
            double min = XAxis.CurrentMin, max = XAxis.CurrentMax;
            return min + (px - a.Left) * (max - min) / Math.Max(1, a.Width);
        }

        protected double FromScreenY(int py, Rectangle a)
        {
            double min = YAxis.CurrentMin, max = YAxis.CurrentMax;
            return min + (a.Bottom - py) * (max - min) / Math.Max(1, a.Height);
        }

        private static float Clamp(float v) => v < -1e6f ? -1e6f : v > 1e6f ? 1e6f : float.IsNaN(v) ? 0 : v;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var a = PlotArea;
            g.Clear(BackColor);
            DrawData(g, a);
            DrawGridAndAxes(g, a);
            DrawOverlays(g, a);
            if (dragStart.HasValue && dragMarker == null)
                using (var p = new Pen(Color.White) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(p, Math.Min(dragStart.Value.X, dragNow.X), Math.Min(dragStart.Value.Y, dragNow.Y),
                        Math.Abs(dragNow.X - dragStart.Value.X), Math.Abs(dragNow.Y - dragStart.Value.Y));
        }

        protected virtual void DrawData(Graphics g, Rectangle a) { }

        protected void DrawGridAndAxes(Graphics g, Rectangle a)
        {
            using (var xPen = new Pen(XAxis.DataView.Lines.Pen.Color, 1))
            using (var yPen = new Pen(YAxis.DataView.Lines.Pen.Color, 1))
            using (var font = new Font(FontFamily.GenericSansSerif, 7.5f))
            using (var xText = new SolidBrush(XAxis.Font.Color))
            using (var yText = new SolidBrush(YAxis.Font.Color))
            {
                const int divisions = 10;
                for (int i = 0; i <= divisions; i++)
                {
                    float x = a.Left + a.Width * i / (float)divisions;
                    float y = a.Top + a.Height * i / (float)divisions;
                    if (XAxis.DataView.Lines.Visible) g.DrawLine(xPen, x, a.Top, x, a.Bottom);
                    if (YAxis.DataView.Lines.Visible) g.DrawLine(yPen, a.Left, y, a.Right, y);
                    if (XAxis.Visible && i % 2 == 0)
                    {
                        double v = XAxis.CurrentMin + (XAxis.CurrentMax - XAxis.CurrentMin) * i / divisions;
                        var s = v.ToString("0.###");
                        var size = g.MeasureString(s, font);
                        g.DrawString(s, font, xText, Math.Max(0, Math.Min(ClientSize.Width - size.Width, x - size.Width / 2)), a.Bottom + 2);
                    }
                    if (YAxis.Visible && i % 2 == 0)
                    {
                        double v = YAxis.CurrentMax - (YAxis.CurrentMax - YAxis.CurrentMin) * i / divisions;
                        var s = v.ToString("0.#");
                        var size = g.MeasureString(s, font);
                        g.DrawString(s, font, yText, Math.Max(0, a.Left - size.Width - 2), y - size.Height / 2);
                    }
                }
                if (YAxis.DataView.ZeroLine.Visible && YAxis.CurrentMin < 0 && YAxis.CurrentMax > 0)
                    using (var zp = new Pen(YAxis.DataView.ZeroLine.Pen.Color)) g.DrawLine(zp, a.Left, ToScreenY(0, a), a.Right, ToScreenY(0, a));
                g.DrawRectangle(Pens.Gray, a);
            }
        }

        protected void DrawOverlays(Graphics g, Rectangle a)
        {
            var state = g.Save();
            g.SetClip(a);
            var cursors = Cursors.Snapshot();
            var links = CursorLinks.Snapshot();
            for (int i = 0; i < links.Length; i++)
            {
                var link = links[i];
                int first = link.FirstCursorIndex >= 0 ? link.FirstCursorIndex : 2 * i;
                int second = link.SecondCursorIndex >= 0 ? link.SecondCursorIndex : 2 * i + 1;
                if (!link.Visible || !link.Selection.Visible || first >= cursors.Length || second >= cursors.Length) continue;
                float x1 = ToScreenX(cursors[first].Position.X, a), x2 = ToScreenX(cursors[second].Position.X, a);
                using (var b = new SolidBrush(link.Selection.Brush.Color))
                    g.FillRectangle(b, Math.Min(x1, x2), a.Top, Math.Abs(x2 - x1), a.Height);
            }
            foreach (var c in cursors)
            {
                if (!c.Visible) continue;
                using (var p = new Pen(c.Color)) { float x = ToScreenX(c.Position.X, a); g.DrawLine(p, x, a.Top, x, a.Bottom); }
            }
            foreach (var group in MarkerGroups.Snapshot())
            {
                if (!group.Visible) continue;
                foreach (var m in group.Markers.Snapshot())
                {
                    if (!m.Visible) continue;
                    float x = ToScreenX(m.Position.X, a), y = ToScreenY(m.Position.Y, a);
                    DrawCrosshair(g, group.CrosshairLines.Top, x, a.Top, x, y);
                    DrawCrosshair(g, group.CrosshairLines.Bottom, x, y, x, a.Bottom);
                    DrawCrosshair(g, group.CrosshairLines.Left, a.Left, y, x, y);
                    DrawCrosshair(g, group.CrosshairLines.Right, x, y, a.Right, y);
                    using (var b = new SolidBrush(group.Brush.Color))
                        g.FillEllipse(b, x - group.Size / 2f, y - group.Size / 2f, group.Size, group.Size);
                }
            }
            foreach (var label in Labels.Snapshot())
            {
                var text = string.IsNullOrEmpty(label.Text) ? label.Name : label.Text;
                if (!label.Visible || string.IsNullOrEmpty(text)) continue;
                using (var f = new Font(FontFamily.GenericSansSerif, label.Font.Size, label.Font.Style))
                using (var b = new SolidBrush(label.Font.Color))
                    g.DrawString(text, f, b, ToScreenX(label.Position.X, a), ToScreenY(label.Position.Y, a));
            }
            g.Restore(state);
        }

        private static void DrawCrosshair(Graphics g, OptionalPenProperty line, float x1, float y1, float x2, float y2)
        {
            if (!line.Visible) return;
            using (var p = new Pen(line.Pen.Color, Math.Max(1f, line.Pen.Width))) g.DrawLine(p, x1, y1, x2, y2);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var a = PlotArea;
            if (e.Button == MouseButtons.Left && a.Contains(e.Location))
            {
                dragMarker = null; dragGroup = null;
                foreach (var group in MarkerGroups.Snapshot())
                {
                    if (!group.Visible) continue;
                    foreach (var m in group.Markers.Snapshot())
                        if (m.Visible && Math.Abs(ToScreenX(m.Position.X, a) - e.X) <= 4) { dragMarker = m; dragGroup = group; break; }
                    if (dragMarker != null) break;
                }
                if (dragMarker != null || NavigateMode != DisplayNavigateMode.None) { dragStart = e.Location; dragNow = e.Location; }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragStart.HasValue)
            {
                dragNow = e.Location;
                if (dragMarker != null) dragMarker.Position.X = FromScreenX(e.X, PlotArea);
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (dragStart.HasValue)
            {
                var start = dragStart.Value; var a = PlotArea;
                dragStart = null;
                if (dragMarker != null) { var g = dragGroup; dragMarker = null; dragGroup = null; g.RaiseMoved(); Invalidate(); }
                else if (Math.Abs(e.X - start.X) > 5)
                {
                    double x1 = FromScreenX(start.X, a), x2 = FromScreenX(e.X, a);
                    bool withY = NavigateMode == DisplayNavigateMode.Zoom || NavigateMode == DisplayNavigateMode.Rectangular || NavigateMode == DisplayNavigateMode.XYSeparate;
                    double y1 = withY && Math.Abs(e.Y - start.Y) > 5 ? FromScreenY(start.Y, a) : YAxis.CurrentMin;
                    double y2 = withY && Math.Abs(e.Y - start.Y) > 5 ? FromScreenY(e.Y, a) : YAxis.CurrentMax;
                    ZoomTo(x1, x2, y1, y2);
                }
                else Invalidate();
            }
            base.OnMouseUp(e);
        }
    }

    /// <summary>The data of one channel: Y values only (X from the axis) or X/Y points.</summary>
    public class ChannelData
    {
        private readonly object sync = new object();
        private readonly List<double> xs = new List<double>();
        private readonly List<double> ys = new List<double>();
        private bool hasX;
        internal Action Changed;

        public void Clear() { lock (sync) { xs.Clear(); ys.Clear(); hasX = false; } Changed?.Invoke(); }

        public void SetYData(double[] data) => SetYData(data, 0, data == null ? 0 : data.Length);
        public void SetYData(double[] data, int start, uint count) => SetYData(data, start, (int)count);
        public void SetYData(double[] data, int start, int count)
        {
            lock (sync)
            {
                xs.Clear(); ys.Clear(); hasX = false;
                if (data != null)
                    for (int i = start; i < start + count && i < data.Length; i++) ys.Add(data[i]);
            }
            Changed?.Invoke();
        }

        public void AddXYPoint(double x, double y)
        {
            lock (sync)
            {
                if (!hasX) { xs.Clear(); for (int i = 0; i < ys.Count; i++) xs.Add(i); hasX = true; }
                xs.Add(x); ys.Add(y);
            }
            Changed?.Invoke();
        }

        public int Count { get { lock (sync) return ys.Count; } }

        internal void Read(out double[] x, out double[] y)
        {
            lock (sync) { x = hasX ? xs.ToArray() : null; y = ys.ToArray(); }
        }
    }

    public class DisplayChannel : NamedCollectionItem
    {
        public Color Color { get; set; } = Color.Lime;
        public bool Visible { get; set; } = true;
        public ChannelData Data { get; } = new ChannelData();
    }

    /// <summary>Fills the band between two channels.</summary>
    public class DisplayChannelLink : OptionalDisplayCollectionItem
    {
        public int FirstChannelIndex { get; set; } = 0;
        public int SecondChannelIndex { get; set; } = 1;
        public int Width { get; set; } = 1;
        public DisplayBrush Brush { get; } = new DisplayBrush { Color = Color.FromArgb(80, Color.Lime) };
    }

    /// <summary>Line plot of its channels' data.</summary>
    public class Scope : DataChart
    {

        private PointF[] Points(DisplayChannel c, Rectangle a)
        {
            c.Data.Read(out var x, out var y);
            if (y.Length == 0) return new PointF[0];
            var pts = new PointF[y.Length];
            double xMin = XAxis.RangeMin, xMax = XAxis.RangeMax;
            for (int i = 0; i < y.Length; i++)
            {
                double xv = x != null ? x[i] : (y.Length == 1 ? xMin : xMin + (xMax - xMin) * i / (y.Length - 1));
                pts[i] = new PointF(ToScreenX(xv, a), ToScreenY(y[i], a));
            }
            return pts;
        }

        private void UpdateAutoRange()
        {
            double yMin = double.MaxValue, yMax = double.MinValue, xMax = 0;
            foreach (var c in Channels.Snapshot())
            {
                c.Data.Read(out var x, out var y);
                foreach (var v in y) { if (v < yMin) yMin = v; if (v > yMax) yMax = v; }
                if (x != null) foreach (var v in x) if (v > xMax) xMax = v;
                xMax = Math.Max(xMax, y.Length - 1);
            }
            if (yMin <= yMax) { YAxis.AutoMin = yMin; YAxis.AutoMax = yMax > yMin ? yMax : yMin + 1; }
            XAxis.AutoMax = xMax > 0 ? xMax : XAxis.Samples;
        }

        protected override void DrawData(Graphics g, Rectangle a)
        {
            UpdateAutoRange();
            var state = g.Save();
            g.SetClip(a);
            var channels = Channels.Snapshot();
            foreach (var link in ChannelLinks.Snapshot())
            {
                if (!link.Visible || link.FirstChannelIndex >= channels.Length || link.SecondChannelIndex >= channels.Length) continue;
                var p1 = Points(channels[link.FirstChannelIndex], a);
                var p2 = Points(channels[link.SecondChannelIndex], a);
                if (p1.Length < 2 || p2.Length < 2) continue;
                var poly = new PointF[p1.Length + p2.Length];
                p1.CopyTo(poly, 0);
                for (int i = 0; i < p2.Length; i++) poly[p1.Length + i] = p2[p2.Length - 1 - i];
                using (var b = new SolidBrush(link.Brush.Color)) g.FillPolygon(b, poly);
            }
            foreach (var c in channels)
            {
                if (!c.Visible) continue;
                var pts = Points(c, a);
                if (pts.Length < 2) continue;
                using (var p = new Pen(c.Color)) g.DrawLines(p, pts);
            }
            g.Restore(state);
        }
    }

    public class LevelAxis
    {
        public double Min { get; set; } = -120;
        public double Max { get; set; } = 0;
    }

    public class AxisDisplayLevelView { public LevelAxis Axis { get; } = new LevelAxis(); }

    public class PointLabel { public string Text { get; set; } = ""; }
    public class MouseHitPoint { public PointLabel PointLabel { get; } = new PointLabel(); }
    public class DisplayHighlighting { public MouseHitPoint MouseHitPoint { get; } = new MouseHitPoint(); }

    /// <summary>The rows of a waterfall, newest first.</summary>
    public class BasicWaterfallData
    {
        private readonly LinkedList<double[]> rows = new LinkedList<double[]>();
        internal Action Changed;
        public int MaxRows { get; set; } = 512;

        public void Clear() { lock (rows) rows.Clear(); Changed?.Invoke(); }

        public void AddData(double[] data, int start, uint count) => AddData(data, start, (int)count);
        public void AddData(double[] data, int start, int count)
        {
            if (data == null) return;
            count = Math.Max(0, Math.Min(count, data.Length - start));
            var row = new double[count];
            Array.Copy(data, start, row, 0, count);
            lock (rows) { rows.AddFirst(row); while (rows.Count > MaxRows) rows.RemoveLast(); }
            Changed?.Invoke();
        }

        public int RowCount { get { lock (rows) return rows.Count; } }
        internal double[][] Snapshot() { lock (rows) { var r = new double[rows.Count][]; rows.CopyTo(r, 0); return r; } }
    }

    /// <summary>Rows of levels drawn as colours, newest at the top.</summary>
    public class Waterfall : DataChart
    {
        public Waterfall()
        {
            Data.Changed = Repaint;
        }

        public BasicWaterfallData Data { get; } = new BasicWaterfallData();
        public AxisDisplayLevelView Levels { get; } = new AxisDisplayLevelView();
        public DisplayHighlighting Highlighting { get; } = new DisplayHighlighting();

        protected override DisplayMarkerGroup CreateMarkerGroup() => new WaterfallMarkerGroup();

        internal static Color LevelColor(double v, double min, double max)
        {
            double t = max > min ? (v - min) / (max - min) : 0;
            if (double.IsNaN(t)) t = 0;
            t = Math.Max(0, Math.Min(1, t));
            // black -> blue -> cyan -> yellow -> red
            double[][] stops = { new double[] { 0, 0, 0 }, new double[] { 0, 0, 200 }, new double[] { 0, 200, 255 }, new double[] { 255, 255, 0 }, new double[] { 255, 0, 0 } };
            double pos = t * (stops.Length - 1);
            int i = Math.Min(stops.Length - 2, (int)pos);
            double f = pos - i;
            return Color.FromArgb((int)(stops[i][0] + (stops[i + 1][0] - stops[i][0]) * f),
                                  (int)(stops[i][1] + (stops[i + 1][1] - stops[i][1]) * f),
                                  (int)(stops[i][2] + (stops[i + 1][2] - stops[i][2]) * f));
        }

        protected override void DrawData(Graphics g, Rectangle a)
        {
            var rows = Data.Snapshot();
            int width = 0;
            foreach (var r in rows) width = Math.Max(width, r.Length);
            XAxis.AutoMax = width > 0 ? width - 1 : XAxis.Samples;
            YAxis.AutoMin = 0; YAxis.AutoMax = Math.Max(1, rows.Length);
            if (rows.Length == 0 || width == 0 || a.Width <= 0 || a.Height <= 0) return;
            double lo = Levels.Axis.Min, hi = Levels.Axis.Max;
            int shownRows = Math.Min(rows.Length, a.Height);
            using (var bmp = new Bitmap(a.Width, shownRows, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                double xMin = XAxis.RangeMin, xMax = XAxis.RangeMax, vMin = XAxis.CurrentMin, vMax = XAxis.CurrentMax;
                var pixels = new int[a.Width * shownRows];
                int back = BackColor.ToArgb();
                for (int y = 0; y < shownRows; y++)
                {
                    var row = rows[y];
                    for (int px = 0; px < a.Width; px++)
                    {
                        double xv = vMin + (vMax - vMin) * px / Math.Max(1, a.Width - 1);
                        int idx = xMax == xMin ? 0 : (int)Math.Round((xv - xMin) / (xMax - xMin) * (row.Length - 1));
                        pixels[y * a.Width + px] = idx >= 0 && idx < row.Length ? LevelColor(row[idx], lo, hi).ToArgb() : back;
                    }
                }
                var bits = bmp.LockBits(new Rectangle(0, 0, a.Width, shownRows), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                for (int y = 0; y < shownRows; y++)
                    System.Runtime.InteropServices.Marshal.Copy(pixels, y * a.Width, bits.Scan0 + y * bits.Stride, a.Width);
                bmp.UnlockBits(bits);
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                g.DrawImage(bmp, new Rectangle(a.Left, a.Top, a.Width, a.Height));
            }
        }
    }
}
