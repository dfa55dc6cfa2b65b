/*
 * Wraps a native object handled as CamRenderOp in a managed VisualizationOperator, a subclass of
 * UnaryOperator. The static constructor registers create with Factory under the pointer from
 * Module1.jwj(). create turns a native pointer into the wrapper.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// Engine object that represents the combination of a data quering and rendering. The class
	/// will in most cases be used with common "data to visual" configurations
	/// </summary>
	[Engine]
	public class VisualizationOperator : UnaryOperator
	{
		static unsafe VisualizationOperator()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwj()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwj()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		/// <summary>
		/// A zero pointer gives null. Otherwise the pointer is read as CamRenderOp*, rep and
		/// baseRep keep its address, and init passes it to UnaryOperator.init before storing it.
		/// </summary>
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamRenderOp* rawobj = (CamRenderOp*)ptr.ToPointer();
				VisualizationOperator csobj = new VisualizationOperator(EngineObject.EngineObjectConstructor.Init);
				System.IntPtr rep = new System.IntPtr((void*)rawobj);
				System.IntPtr baseRep = new System.IntPtr(rep.ToPointer());
				csobj.init(baseRep);
				csobj.rep_ = rep;
				retval = csobj;
			}
			return retval;
		}
		
		/// <summary>
		/// Native address of the wrapped object; zero from construction until init.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.IntPtr rep_ = new System.IntPtr(0);
		
		protected VisualizationOperator(EngineObject.EngineObjectConstructor a) : 
				base(a)
		{
		}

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
