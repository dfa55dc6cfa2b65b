/*
 * Wraps a native CamS52Visualizer in a managed S52Visualizer derived from Visualizer. The static
 * constructor registers create with Factory under the pointer from Module1.jvw(). create builds
 * the wrapper for a non-zero native pointer.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// S52 visualizer
	/// </summary>
	[Engine]
	public class S52Visualizer : Visualizer
	{
		static unsafe S52Visualizer()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvw()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jvw()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		/// <summary>
		/// Zero yields null; other pointers keep their address through the cast, so rep and baseRep
		/// equal ptr.
		/// </summary>
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamS52Visualizer* rawobj = (CamS52Visualizer*)ptr.ToPointer();
				S52Visualizer csobj = new S52Visualizer(EngineObject.EngineObjectConstructor.Init);
				System.IntPtr rep = new System.IntPtr((void*)rawobj);
				System.IntPtr baseRep = new System.IntPtr(rep.ToPointer());
				csobj.init(baseRep);
				csobj.rep_ = rep;
				retval = csobj;
			}
			return retval;
		}
		
		/// <summary>
		/// Native address, set by init and again by create; zero before that.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.IntPtr rep_ = new System.IntPtr(0);
		
		protected S52Visualizer(EngineObject.EngineObjectConstructor a) : 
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
