/*
 * Wraps native spy operators as managed UnaryOperator objects; the static constructor registers
 * create with Factory for the native subclass type, and create builds a new wrapper around each
 * non-zero pointer it is given.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
[Engine]
public class SpyOperator : UnaryOperator
{
	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	unsafe static SpyOperator ()
	{
		IntPtr type = new IntPtr (NativeMethods.camSpyOperator_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
	}

	private unsafe static void init_Class ()
	{
		IntPtr type = new IntPtr (NativeMethods.camSpyOperator_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
	}

internal unsafe static EngineObject create (IntPtr ptr)
				{
            if (ptr == IntPtr.Zero)
                return null;
			CamSpyOp* orig0 = (CamSpyOp*)ptr.ToPointer ();
			SpyOperator x = new SpyOperator (EngineObjectConstructor.Init);
			IntPtr rep;
			IntPtr orig;
			orig = new IntPtr (orig0);
			rep = new IntPtr (orig.ToPointer ());
			// Initialises the UnaryOperator side with the native pointer and records it in this
			// class's rep_ as well.
			x.init (rep);
			x.rep_ = orig;
			return x;
				}

	/// <summary>
	/// Internal implementation.
	/// </summary>
	protected SpyOperator (EngineObjectConstructor a) : base (a)
	{
	}
	protected unsafe void init (IntPtr rep)
		{
		IntPtr r = new IntPtr (rep.ToPointer ());
		base.init (r);
		rep_ = rep;
		}
}
}
