/*
 * Wraps a native CamCompositeLineVis in a managed CompositeLineVisualizer. The static constructor
 * registers create with Factory under the pointer from Module1.jvr(). create then builds the
 * object with the tag constructor and passes the native address to init.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// Composite line visualizer class.
	/// </summary>
	[Engine]
	public class CompositeLineVisualizer : VisualizerSet
	{
		static unsafe CompositeLineVisualizer()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvr()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvr()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		/// <summary>
		/// Returns null for a zero pointer; otherwise rep and baseRep both equal ptr.
		/// </summary>
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamCompositeLineVis* rawobj = (CamCompositeLineVis*)ptr.ToPointer();
				CompositeLineVisualizer csobj = new CompositeLineVisualizer(EngineObject.EngineObjectConstructor.Init);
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
		
		protected CompositeLineVisualizer(EngineObject.EngineObjectConstructor a) : 
				base(a)
		{
		}

		/// <summary>
		/// Hands the pointer to VisualizerSet.init first, which stores it in its own rep_ and
		/// passes it on, so each class in the chain keeps the same address.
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
