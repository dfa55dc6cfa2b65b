/*
 * Wraps a native symbol visualizer as a PointVisualizer. The static constructor registers create
 * with Factory under the native class handle, so the factory can build this wrapper for such
 * pointers.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;
  
namespace Daldatec.Engine
{
	/*!
		Visualizer to create symbols for the points/nodes of a vector feature.
	*/
	[Engine]
	public class SymbolVisualizer : PointVisualizer 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
		
		static unsafe SymbolVisualizer()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.SymbolVisualizer_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}
		
		private static unsafe void init_Class()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.SymbolVisualizer_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}

		internal static unsafe EngineObject create(IntPtr ptr)
		{
			// A zero pointer yields null.
			if (ptr == IntPtr.Zero)
				return null;

			CamSymbolVis* nativePtr = (CamSymbolVis*)ptr;
			SymbolVisualizer instance = new SymbolVisualizer(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr baseRep = (IntPtr)nativePtr;
			// init runs SymbolVisualizer, then PointVisualizer, then Visualizer, and each level
			// keeps the same pointer in its own private rep_.
			instance.init((IntPtr)baseRep);
			instance.rep_ = baseRep;

			return instance;
		}

		
		protected SymbolVisualizer(EngineObject.EngineObjectConstructor a)
			: base(a)
		{ }
		
	    protected unsafe void init(IntPtr rep)
	    {
	        IntPtr ctorParam = (IntPtr)rep;
	        base.init((IntPtr)ctorParam);
	        rep_ = rep;
	    }
    }
}
