/*
 * Wraps native funnel operators for the managed engine API. The static constructor registers
 * create with Factory under the native subclass type, so Factory can build a FunnelOperator from a
 * native pointer. No instance map is kept here, so every call to create yields a new wrapper
 * around the given pointer.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
/// <summary>
/// Operator that has multiple inputs.
/// </summary>
/// <seealso cref="Operator"/>
/// <seealso cref="SwitchOperator"/>
[Engine]
public class FunnelOperator : Operator
{
	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	unsafe static FunnelOperator ()
	{
		IntPtr type = new IntPtr (NativeMethods.camFunnelOperator_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
	}

	private unsafe static void init_Class ()
	{
		IntPtr type = new IntPtr (NativeMethods.camFunnelOperator_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
	}

internal unsafe static EngineObject create (IntPtr ptr)
				{
            if (ptr == IntPtr.Zero)
                return null;
			CamFunnelOp* orig0 = (CamFunnelOp*)ptr.ToPointer ();
			// A zero pointer was turned away above; any other pointer is wrapped as it is, with no
			// lookup of an earlier wrapper.
			FunnelOperator x = new FunnelOperator (EngineObjectConstructor.Init);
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
	protected FunnelOperator (EngineObjectConstructor a) : base (a)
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
