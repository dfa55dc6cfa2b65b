/*
 * Wraps a native CamVisSet in a managed VisualizerSet derived from Visualizer;
 * CompositeLineVisualizer builds on it. The static constructor registers create with Factory under
 * the pointer from Module1.jvp().
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// Visualizer representing a collection of visualizers
	/// </summary>
	[Engine]
	public class VisualizerSet : Visualizer
	{
		static unsafe VisualizerSet()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvp()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvp()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		/// <summary>
		/// Returns null for zero; otherwise a VisualizerSet wrapper whose rep_ holds ptr's address.
		/// </summary>
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamVisSet* rawobj = (CamVisSet*)ptr.ToPointer();
				VisualizerSet csobj = new VisualizerSet(EngineObject.EngineObjectConstructor.Init);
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
		
		protected VisualizerSet(EngineObject.EngineObjectConstructor a) : 
				base(a)
		{
		}

		/// <summary>
		/// Reached directly from create and, through base.init, from CompositeLineVisualizer.init;
		/// it passes the address to Visualizer.init and keeps it in rep_.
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
