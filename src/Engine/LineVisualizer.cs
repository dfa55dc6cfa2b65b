/*
 * Wraps a native line visualizer as a Visualizer. The static constructor calls init_Class, which
 * registers create with Factory under the native class handle so the factory can build this
 * wrapper.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;
  
namespace Daldatec.Engine
{
	/*!
		Visualizer to visualize a vector feature as a line. See @ref viscontent for an overview of visualizers.
	*/
	[Engine]
	public class LineVisualizer : Visualizer 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
		
		static LineVisualizer()
		{
			init_Class();
		}
		
		private static unsafe void init_Class()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.LineVisualizer_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}

		internal static unsafe EngineObject create(IntPtr ptr)
		{
			// A zero pointer yields null.
			if (ptr == IntPtr.Zero)
				return null;

			CamLineVis* nativePtr = (CamLineVis*)ptr;
			LineVisualizer instance = new LineVisualizer(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr baseRep = (IntPtr)nativePtr;
			// init hands the pointer to Visualizer as well and keeps its own copy in rep_.
			instance.init((IntPtr)baseRep);
			instance.rep_ = baseRep;

			return instance;
		}

		
		protected LineVisualizer(EngineObject.EngineObjectConstructor a)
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
