/*
 * Wraps a native CamMeshVis in a managed MeshVisualizer derived from Visualizer. The static
 * constructor registers create with Factory, keyed by the pointer from Module1.jvu(). init_Class
 * makes the same call with the same key and callback.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// Triangle mesh visualizer class.
	/// </summary>
	[Engine]
	public class MeshVisualizer : Visualizer
	{
		static unsafe MeshVisualizer()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvu()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvu()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		/// <summary>
		/// The tag constructor leaves rep_ at zero and init then fills it, so create returns either
		/// null or a wrapper that already has its address.
		/// </summary>
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamMeshVis* rawobj = (CamMeshVis*)ptr.ToPointer();
				MeshVisualizer csobj = new MeshVisualizer(EngineObject.EngineObjectConstructor.Init);
				System.IntPtr rep = new System.IntPtr((void*)rawobj);
				System.IntPtr baseRep = new System.IntPtr(rep.ToPointer());
				csobj.init(baseRep);
				csobj.rep_ = rep;
				retval = csobj;
			}
			return retval;
		}
		
		/// <summary>
		/// Native address of the wrapped object; zero until init runs.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.IntPtr rep_ = new System.IntPtr(0);
		
		protected MeshVisualizer(EngineObject.EngineObjectConstructor a) : 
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
