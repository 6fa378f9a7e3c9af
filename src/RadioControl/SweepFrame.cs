/*
 * Holds one reassembled spectrum sweep: the raw point bytes, the scope it came from, and the
 * frequency range decoded from its header. SweepParser sets the range fields only after its header
 * checks pass, so on a rejected header they stay zero. It assigns Points once the last part has
 * arrived.
 */
namespace RadioControl
{
    /// <summary>
    /// The header's level byte: 0 carries centre and half-span, 1 and 2 carry lower and upper edges.
    /// </summary>
    public enum Level
    {
        Low,
        High,
        Highest
    }

    public sealed class SweepFrame
    {
        /// <summary>
        /// Bytes from every part of the sweep after its header, in arrival order; null until the
        /// sweep completes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(
      System.Diagnostics.DebuggerBrowsableState.Never)]
        byte[] points;
        [System.Diagnostics.DebuggerBrowsable(
      System.Diagnostics.DebuggerBrowsableState.Never)]
        int
      scopeIndex;
        [System.Diagnostics.DebuggerBrowsable(
      System.Diagnostics.DebuggerBrowsableState.Never)]
        bool
      fixedMode;
        [System.Diagnostics.DebuggerBrowsable(
      System.Diagnostics.DebuggerBrowsableState.Never)]
        long
      centerHz;
        [System.Diagnostics.DebuggerBrowsable(
      System.Diagnostics.DebuggerBrowsableState.Never)]
        long
      spanHz;
        [System.Diagnostics.DebuggerBrowsable(
      System.Diagnostics.DebuggerBrowsableState.Never)]
        long
      lowerEdgeHz;
        [System.Diagnostics.DebuggerBrowsable(
      System.Diagnostics.DebuggerBrowsableState.Never)]
        long
      upperEdgeHz;
        [System.Diagnostics.DebuggerBrowsable(
      System.Diagnostics.DebuggerBrowsableState.Never)]
        bool
      outOfRange;

        [System.Diagnostics.DebuggerBrowsable(
      System.Diagnostics.DebuggerBrowsableState.Never)]
        Level mode;

    public Level Mode
    {
      get => mode;
      set => mode = value;
    }

    public SweepFrame()
        {
        }

    public byte[] Points
    {
      get => points;
      set => points= value;
    }

    public int ScopeIndex
    {
      get => scopeIndex;
      set => scopeIndex= value;
    }

    /// <summary>
    /// False while the edges are still zero, as on a frame whose header was rejected; edges of
    /// 7000000 and 7300000 give true.
    /// </summary>
    public bool HasValidRange
    {
      get
      {
        return LowerEdgeHz > 0
            && UpperEdgeHz > LowerEdgeHz ;
      }
    }

    /// <summary>
    /// True for level bytes 1 and 2, the values for which the parser stores the header's two
    /// numbers directly as edges.
    /// </summary>
    public bool
      IsEdgeBounded
    {
      get
      {
        return
          Mode == Level.High
        || Mode == Level.Highest
          ;
      }
    }

    /// <summary>
    /// True for Low and Highest, so a Highest frame reports both this and IsEdgeBounded.
    /// </summary>
    public bool
      IsCenterBounded
    {
      get
      {
        return
          Mode == Level.Low
        || Mode == Level.Highest
          ;
      }
    }

  /// <summary>
  /// The parser sets this only when the level byte is 1.
  /// </summary>
  public bool
    FixedMode
    {
      get => fixedMode;
      set => fixedMode= value;
    }


  // Frequency range parsed from the header.
  public long CenterHz
    {
      get => centerHz;
      set => centerHz= value;
    }
    public long SpanHz
    {
      get => spanHz;
      set => spanHz= value;
    }
    public long LowerEdgeHz
    {
      get => lowerEdgeHz;
      set => lowerEdgeHz= value;
    }
    public long UpperEdgeHz
    {
      get => upperEdgeHz;
      set => upperEdgeHz= value;
    }
    /// <summary>
    /// Taken from the marker byte after the header: 1 gives true and 0 gives false. It stays false
    /// when the parser consumes no marker.
    /// </summary>
    public bool OutOfRange
    {
      get => outOfRange;
      set => outOfRange= value;
    }
  }
}
