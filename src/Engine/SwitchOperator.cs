/*
 * Wraps native switch operators as managed FunnelOperator subclasses. Its static constructor
 * registers create with Factory for the native subclass type, and create makes a new wrapper for
 * every non-zero pointer, with no cache of earlier wrappers.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
/// <summary>
/// A funnel operator that switches between its inputs.
/// </summary>
/// <seealso cref="FunnelOperator"/>
[Engine]
public class SwitchOperator : FunnelOperator
{
	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	unsafe static SwitchOperator ()
	{
		IntPtr type = new IntPtr (NativeMethods.camSwitchOperator_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
	}

	private unsafe static void init_Class ()
	{
		IntPtr type = new IntPtr (NativeMethods.camSwitchOperator_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
	}

internal unsafe static EngineObject create (IntPtr ptr)
				{
            if (ptr == IntPtr.Zero)
                return null;
			CamSwitchOp* orig0 = (CamSwitchOp*)ptr.ToPointer ();
			SwitchOperator x = new SwitchOperator (EngineObjectConstructor.Init);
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
	protected SwitchOperator (EngineObjectConstructor a) : base (a)
	{
	}
	protected unsafe void init (IntPtr rep)
		{
		IntPtr r = new IntPtr (rep.ToPointer ());
		// This goes through FunnelOperator.init, so that class's rep_ and this one end up holding
		// the same native pointer, and the chain continues up to Operator.
		base.init (r);
		rep_ = rep;
		}
}
}
