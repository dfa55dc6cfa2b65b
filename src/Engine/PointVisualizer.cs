/*
 * Wraps a native point visualizer as a Visualizer. The static constructor registers create with
 * Factory under the native class handle. SymbolVisualizer and TextVisualizer derive from this
 * class, and their init calls this init.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;

namespace Daldatec.Engine
{
	/*!
		Visualizer to visualize a vector feature as a point. See @ref viscontent for an overview of visualizers.
	*/
	[Engine]
	public class PointVisualizer : Visualizer 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
		
		static unsafe PointVisualizer()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.PointVisualizer_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}
		
		private static unsafe void init_Class()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.PointVisualizer_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}

		internal static unsafe EngineObject create(IntPtr ptr)
		{
			// A zero pointer yields null.
			if (ptr == IntPtr.Zero)
				return null;

			CamPointVis* nativePtr = (CamPointVis*)ptr;
			PointVisualizer instance = new PointVisualizer(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr baseRep = (IntPtr)nativePtr;
			// init passes the pointer on to Visualizer and stores it in this level's private rep_.
			instance.init((IntPtr)baseRep);
			instance.rep_ = baseRep;

			return instance;
		}

		
	    protected PointVisualizer(EngineObject.EngineObjectConstructor a)
		    : base(a)
		{
		}
		
	    /// <summary>
	    /// Each level of the init chain stores the same pointer in its own rep_ before returning.
	    /// </summary>
	    protected unsafe void init(IntPtr rep)
	    {
	        IntPtr ctorParam = (IntPtr)rep;
	        base.init((IntPtr)ctorParam);
	        rep_ = rep;
	    }
	}
}
