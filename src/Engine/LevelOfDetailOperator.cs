/*
 * Wraps native level-of-detail operators in managed Operator objects. Its static constructor
 * registers create with Factory under the native subclass type; create then refuses a zero pointer
 * and otherwise builds a new wrapper and points it at the native object through init. Nothing
 * caches wrappers here, so asking twice for the same native pointer gives two managed objects.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
/// <summary>
/// Operator for selecting between levels of detail.
/// </summary>
/// <seealso cref="Operator"/>
/// <seealso cref="LevelOfDetail"/>
[Engine]
public class LevelOfDetailOperator : Operator
{
	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	unsafe static LevelOfDetailOperator ()
	{
		IntPtr type = new IntPtr (NativeMethods.camLevelOfDetailOperator_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
	}

	private unsafe static void init_Class ()
	{
		IntPtr type = new IntPtr (NativeMethods.camLevelOfDetailOperator_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
	}

internal unsafe static EngineObject create (IntPtr ptr)
				{
            if (ptr == IntPtr.Zero)
                return null;
			CamLevelOfDetailOp* orig0 = (CamLevelOfDetailOp*)ptr.ToPointer ();
			LevelOfDetailOperator x = new LevelOfDetailOperator (EngineObjectConstructor.Init);
			IntPtr rep;
			IntPtr orig;
			orig = new IntPtr (orig0);
			rep = new IntPtr (orig.ToPointer ());
			// init passes the pointer on to Operator first and then keeps it in this class's own
			// rep_.
			x.init (rep);
			x.rep_ = orig;
			return x;
				}

	/// <summary>
	/// Internal implementation.
	/// </summary>
	protected LevelOfDetailOperator (EngineObjectConstructor a) : base (a)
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
