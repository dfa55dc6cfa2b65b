/*
 * Wraps a native CamPolygonVis in a managed PolygonVisualizer derived from Visualizer. create is
 * registered with Factory under the pointer from Module1.jvm() when the type initializes. It turns
 * a non-zero native pointer into a wrapper and returns null for zero.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// Visualizer that displays filled polygons.
	/// </summary>
	[Engine]
	public class PolygonVisualizer : Visualizer
	{
		static unsafe PolygonVisualizer()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvm()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvm()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamPolygonVis* rawobj = (CamPolygonVis*)ptr.ToPointer();
				PolygonVisualizer csobj = new PolygonVisualizer(EngineObject.EngineObjectConstructor.Init);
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
		/// Takes only the construction tag; the object has no native address until init is called,
		/// as create does right after.
		/// </summary>
		protected PolygonVisualizer(EngineObject.EngineObjectConstructor a) : 
				base(a)
		{
		}

		/// <summary>
		/// Base init must run first so the base class holds the address before this class stores
		/// it.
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
