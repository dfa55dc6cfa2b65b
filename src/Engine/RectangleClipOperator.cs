/*
 * Wraps a native CamRectClipOp in a managed RectangleClipOperator, a UnaryOperator subclass. Its
 * static constructor registers create with Factory under the pointer from Module1.jwq(), which
 * lets Factory build this wrapper from a native pointer.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// Engine object that represents a clipping rectangle
	/// </summary>
	[Engine]
	public class RectangleClipOperator : UnaryOperator
	{
		static unsafe RectangleClipOperator()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwq()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwq()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		/// <summary>
		/// Gives null for zero; otherwise the address goes through init, which also reaches
		/// UnaryOperator.init, before rep_ is assigned.
		/// </summary>
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamRectClipOp* rawobj = (CamRectClipOp*)ptr.ToPointer();
				RectangleClipOperator csobj = new RectangleClipOperator(EngineObject.EngineObjectConstructor.Init);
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
		
		protected RectangleClipOperator(EngineObject.EngineObjectConstructor a) : 
				base(a)
		{
		}

		/// <summary>
		/// UnaryOperator.init stores the same address in its own rep_ and calls Operator.init in
		/// turn.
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
