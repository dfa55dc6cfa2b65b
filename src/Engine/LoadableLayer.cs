/*
 * Wraps native loadable layers as managed ResourceObject instances. The static constructor
 * registers create with Factory for the native subclass type. create returns null for a zero
 * pointer and otherwise makes a fresh wrapper on each call, since no map of existing wrappers is
 * kept.
 */
using System;
using System.Diagnostics;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
/// <summary>
/// Loadable resource of type Layer.
/// </summary>
[Engine]
public class LoadableLayer : ResourceObject
{
	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	unsafe static LoadableLayer ()
	{
		IntPtr type = new IntPtr (NativeMethods.camLoadableLayer_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
	}

	private unsafe static void init_Class ()
	{
		IntPtr type = new IntPtr (NativeMethods.camLoadableLayer_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
	}

internal unsafe static EngineObject create (IntPtr ptr)
				{
            if (ptr == IntPtr.Zero)
                return null;
			CamLoadableLayer* orig0 = (CamLoadableLayer*)ptr.ToPointer ();
			LoadableLayer x = new LoadableLayer (EngineObjectConstructor.Init);
			IntPtr rep;
			IntPtr orig;
			orig = new IntPtr (orig0);
			rep = new IntPtr (orig.ToPointer ());
			x.init (rep);
			x.rep_ = orig;
			return x;
				}

	/// <summary>
	/// Internal implementation.
	/// </summary>
	protected LoadableLayer (EngineObjectConstructor a) : base (a)
	{
	}
	protected unsafe void init (IntPtr rep)
		{
		IntPtr r = new IntPtr (rep.ToPointer ());
		// The base class is initialised with the pointer before this class stores it in rep_.
		base.init (r);
		rep_ = rep;
		}
}
}
