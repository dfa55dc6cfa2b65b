/*
 * Wraps a native CamSplitOp in a managed SplitOperator, a subclass of UnaryOperator. The static
 * constructor registers create with Factory under the pointer from Module1.jwo(). create returns
 * null for zero and an initialized wrapper otherwise.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	[Engine]
	public class SplitOperator : UnaryOperator
	{
		static unsafe SplitOperator()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwo()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwo()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamSplitOp* rawobj = (CamSplitOp*)ptr.ToPointer();
				SplitOperator csobj = new SplitOperator(EngineObject.EngineObjectConstructor.Init);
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
		
		/// <summary>
		/// Used by create with the Init tag; rep_ stays zero until init.
		/// </summary>
		protected SplitOperator(EngineObject.EngineObjectConstructor a) : 
				base(a)
		{
		}

		/// <summary>
		/// Calls UnaryOperator.init first, so the base chain holds the address before this class
		/// stores it in rep_.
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
