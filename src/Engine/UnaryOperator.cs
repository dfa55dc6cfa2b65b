/*
 * Wraps a native CamUnaryOp in a managed UnaryOperator. It derives from Operator and is the base
 * of ProjectOperator, RectangleClipOperator, SplitOperator and VisualizationOperator. Its static
 * constructor registers create with Factory under the pointer from Module1.jwd().
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	[Engine]
	public class UnaryOperator : Operator
	{
		static unsafe UnaryOperator()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwd()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwd()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		/// <summary>
		/// Returns null for a zero pointer.
		/// </summary>
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamUnaryOp* rawobj = (CamUnaryOp*)ptr.ToPointer();
				UnaryOperator csobj = new UnaryOperator(EngineObject.EngineObjectConstructor.Init);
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
		
		protected UnaryOperator(EngineObject.EngineObjectConstructor a) : 
				base(a)
		{
		}

		/// <summary>
		/// Called by create here and by each subclass's init through base.init; it forwards the
		/// address to Operator.init and keeps it in rep_.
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
