/*
 * Wraps a native CamRasterVis in a managed RasterVisualizer derived from Visualizer. create is
 * registered with Factory, keyed by the pointer from Module1.jvi(), when the type initializes.
 * init_Class makes the same call with the same key.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// Visualizer that displays an image.
	/// </summary>
	[Engine]
	public class RasterVisualizer : Visualizer
	{
		/// <summary>
		/// C# runs a static constructor once, before the type's first use.
		/// </summary>
		static unsafe RasterVisualizer()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvi()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvi()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		/// <summary>
		/// Null for a zero pointer; otherwise rep and baseRep both hold ptr's address, and init
		/// runs before the object is returned.
		/// </summary>
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamRasterVis* rawobj = (CamRasterVis*)ptr.ToPointer();
				RasterVisualizer csobj = new RasterVisualizer(EngineObject.EngineObjectConstructor.Init);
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
		
		protected RasterVisualizer(EngineObject.EngineObjectConstructor a) : 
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
