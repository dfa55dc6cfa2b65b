/*
 * Wraps a native CamReadOp in a managed ReadOperator derived from Operator. The static constructor
 * registers create with Factory under the pointer from Module1.jwf(). create makes the wrapper
 * through the tag constructor and init.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// Engine object that retrieves data from a data source
	/// </summary>
	[Engine]
	public class ReadOperator : Operator
	{
		static unsafe ReadOperator()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwf()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwf()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		/// <summary>
		/// Zero returns null; the cast to CamReadOp* and back to IntPtr leaves the address
		/// unchanged.
		/// </summary>
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamReadOp* rawobj = (CamReadOp*)ptr.ToPointer();
				ReadOperator csobj = new ReadOperator(EngineObject.EngineObjectConstructor.Init);
				System.IntPtr rep = new System.IntPtr((void*)rawobj);
				System.IntPtr baseRep = new System.IntPtr(rep.ToPointer());
				csobj.init(baseRep);
				csobj.rep_ = rep;
				retval = csobj;
			}
			return retval;
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.IntPtr rep_ = new System.IntPtr(0);
		
		protected ReadOperator(EngineObject.EngineObjectConstructor a) : 
				base(a)
		{
		}

		/// <summary>
		/// Sets up the base class with the address first, then keeps it in rep_, which create
		/// overwrites with the same value.
		/// </summary>
		protected unsafe void init(System.IntPtr rep)
		{
			System.IntPtr baseRep = new System.IntPtr(rep.ToPointer());
			base.init(baseRep);
			rep_ = rep;
		}
		#region Suppliment
		#endregion
	}
}
