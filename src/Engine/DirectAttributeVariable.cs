/*
 * Holds a value of T in a native direct variable. The public constructor asks the impl to allocate
 * the native object, then init binds the base EngineObject and marks the impl as Direct with that
 * pointer. Value reads and writes go through the impl after a disposal check. CreateInstance wraps
 * an existing native pointer instead of allocating one.
 */
using System;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine {
  /// <summary>
  /// Represents a direct feature attribute for the given type.
  /// </summary>
  public sealed class DirectAttributeVariable<T>: AttributeVariable<T> {
    #region Properties:
    public T Value {
      get {
        if (IsDisposed)
          throw new ObjectDisposedException("Cannot access disposed " + "DirectAttributeVariable" + ".");
        return impl_.Value;
      }
      set {
        if (IsDisposed)
          throw new ObjectDisposedException("Cannot access disposed " + "DirectAttributeVariable" + ".");
        impl_.Value = value;
      }
    }
    #endregion	// Properties:
    
    #region Constructors
    /// <summary>
    /// The base object is bound before InitDirect, which rejects a zero pointer with
    /// ArgumentException.
    /// </summary>
    internal  void init(System.IntPtr rep) {
      base.init(rep );
      impl_.InitDirect(rep);
    }

    internal DirectAttributeVariable(EngineObject.EngineObjectConstructor a): base(a) {
    }

    /// <summary>
    /// The base constructor has already created impl_. If NewDirect or init throws, the partly
    /// built object is disposed before the exception leaves.
    /// </summary>
    public DirectAttributeVariable(T value) {
      bool done = false;
      try {
        IntPtr rep = impl_.NewDirect(value);
        init(rep);
        done = true;
      } finally {
        if (!done)
          base.Dispose(true);
      }
    }
    #endregion	// Constructors
    
    #region Methods
    public sealed override string ToString() {
      if (IsDisposed)
        throw new ObjectDisposedException("Cannot access disposed " + "DirectAttributeVariable" + ".");
      if (IsDisposed)
        throw new ObjectDisposedException("Cannot access disposed " + "DirectAttributeVariable" + ".");
      T value = impl_.Value;
      return value.ToString();
    }
    #endregion	// Methods
    
    #region Class Methods
    /// <summary>
    /// Wraps a pointer the caller already holds; no native allocation happens here.
    /// </summary>
    public static AttributeVariable<T> CreateInstance(IntPtr rep) {
      Daldatec.Engine.DirectAttributeVariable<T> engine_object = new DirectAttributeVariable<T>(EngineObject.EngineObjectConstructor.Init);
        engine_object.init(rep);
        engine_object.impl_.InitDirect(rep);
      return engine_object;
    }
    #endregion	// Class Methods
  }
}
