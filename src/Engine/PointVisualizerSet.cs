/*
 * Wraps a native CamPointVisSet in a managed PointVisualizerSet, a PointVisualizer subclass. Its
 * static constructor registers create with Factory under the pointer from Module1.jvg(), so
 * Factory can build this wrapper from a native pointer.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// Visualizer representing a collection of PointVisualizer
	/// </summary>
	[Engine]
	public class PointVisualizerSet : PointVisualizer
	{
		static unsafe PointVisualizerSet()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvg()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvg()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		/// <summary>
		/// Zero gives null. Otherwise the object is made with the Init tag, and init passes the
		/// address to the base class and keeps it in rep_.
		/// </summary>
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamPointVisSet* rawobj = (CamPointVisSet*)ptr.ToPointer();
				PointVisualizerSet csobj = new PointVisualizerSet(EngineObject.EngineObjectConstructor.Init);
				System.IntPtr rep = new System.IntPtr((void*)rawobj);
				System.IntPtr baseRep = new System.IntPtr(rep.ToPointer());
				csobj.init(baseRep);
				csobj.rep_ = rep;
				retval = csobj;
			}
			return retval;
		}
		
		/// <summary>
		/// Holds the native address; zero from construction until init.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.IntPtr rep_ = new System.IntPtr(0);
		
		protected PointVisualizerSet(EngineObject.EngineObjectConstructor a) : 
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
