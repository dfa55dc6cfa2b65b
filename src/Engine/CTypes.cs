/*
 * Defines small value carriers used across the engine API. LogEventArgs and BusyEventArgs are
 * immutable event argument classes for log and busy notifications. LevelOfDetail pairs a limit
 * with an optional input Operator, and Triangle holds three uint vertices. Both structs compare
 * field by field through IEquatable, and their object overloads accept only a boxed value of
 * exactly the same type.
 */
using System;
using System.Text;

namespace Daldatec.Engine {
  public sealed class LogEventArgs : EventArgs {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private LogLevel logLevel_;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string message_;
    /// <summary>
    /// Stores both values as given. There is no setter, so they cannot change after construction.
    /// </summary>
    public LogEventArgs(LogLevel logLevel, string message) {
      logLevel_ = logLevel;
      message_ = message;
    }

    public string Message {
      get {
        return message_;
      }
    }

    public LogLevel LogLevel {
      get {
        return logLevel_;
      }
    }
  }

  public sealed class BusyEventArgs : EventArgs {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private BusyThread busyThread_;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private EngineObjectCollection busyObjects_;
    /// <summary>
    /// busyObjects is stored as given, including null.
    /// </summary>
    public BusyEventArgs(BusyThread busyThread, EngineObjectCollection busyObjects) {
      busyThread_ = busyThread;
      busyObjects_ = busyObjects;
    }

    public BusyThread BusyThread {
      get {
        return busyThread_;
      }
    }

    public EngineObjectCollection BusyObjects {
      get {
        return busyObjects_;
      }
    }
  }
  
  /// <summary>
  /// Level of detail settings.
  /// </summary>
  public struct LevelOfDetail : IEquatable<LevelOfDetail> {
    /// <summary>
    /// LOD limit.
    /// </summary>
    public double limit;
    /// <summary>
    /// Input operator.
    /// </summary>
    public Operator input;

    /// <summary>
    /// Constructor.
    /// </summary>
    public LevelOfDetail(double limit, Operator input) {
      this.limit = limit;
      this.input = input;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public LevelOfDetail(double limit) {
      // Leaves the input operator null.
      this.limit = limit;
      this.input = null;
    }

    /// <summary>
    /// Test if two LevelOfDetail's are same.
    /// </summary>
    public bool Equals(LevelOfDetail obj) {
      // Compares limit with double equality, so a NaN limit equals nothing, not even itself. input
      // is compared with the == operator of Operator.
      return limit == obj.limit && input == obj.input;
    }

    /// <summary>
    /// Test if two LevelOfDetail's are same.
    /// </summary>
    public override bool Equals(object obj) {
      if (null == obj) return false;
      // Exact type check: null or any other boxed type returns false.
      if (obj.GetType() != typeof(Daldatec.Engine.LevelOfDetail))
        return false;
      return Equals((Daldatec.Engine.LevelOfDetail)obj);
    }

    /// <summary>
    /// Input operator.
    /// </summary>
    public Operator Input {
      get { return input; }
    }

    /// <summary>
    /// LOD limit.
    /// </summary>
    public double Limit {
      get { return limit; }
    }
  }

  public struct Triangle : IEquatable<Triangle> {
    #region Constructors
    /// <summary>
    /// The three fields are private, but the struct can still be changed through the Vertex
    /// setters.
    /// </summary>
    private uint vertex0_;
    private uint vertex1_;
    private uint vertex2_;
    public Triangle(uint vertex0, uint vertex1, uint vertex2) {
      vertex0_ = vertex0;
      vertex1_ = vertex1;
      vertex2_ = vertex2;
    }
    #endregion
    #region Property accessors
    #region Vertex0:
    public uint Vertex0 {
      get {
        return vertex0_;
      }
      set {
        vertex0_ = value;
      }
    }
    #endregion Vertex0
    #region Vertex1:
    public uint Vertex1 {
      get {
        return vertex1_;
      }
      set {
        vertex1_ = value;
      }
    }
    #endregion Vertex1
    #region Vertex2:
    public uint Vertex2 {
      get {
        return vertex2_;
      }
      set {
        vertex2_ = value;
      }
    }
    #endregion Vertex2
    #endregion	// Property accessors
    #region Object overrides
    /// <summary>
    /// Comparison is by position, so (1, 2, 3) and (2, 3, 1) are not equal even though they hold
    /// the same three vertices.
    /// </summary>
    public bool Equals(Triangle obj) {
      return
        vertex0_ == obj.vertex0_ &&
        vertex1_ == obj.vertex1_ &&
        vertex2_ == obj.vertex2_;
    }
    public override bool Equals(object obj) {
      if (null == obj) return false;
      if (obj.GetType() != typeof(Daldatec.Engine.Triangle))
        return false;
      return Equals((Daldatec.Engine.Triangle) obj);
    }
    #region ToString():
    public override string ToString() {
      StringBuilder sb = new StringBuilder();
      // Produces text such as (1, 2, 3).
      sb.AppendFormat("({0}, {1}, {2})", vertex0_, vertex1_, vertex2_);
      return sb.ToString();
    }
    #endregion	// ToString()
    #endregion // Object overrides
    #region Operators
    /// <summary>
    /// Both operators delegate to Equals, so they follow the same positional comparison.
    /// </summary>
    public static bool operator ==(Triangle left, Triangle right) {
      return left.Equals(right);
    }
    public static bool operator !=(Triangle left, Triangle right) {
      return !left.Equals(right);
    }
    #endregion // Operator overloads
  }
}
