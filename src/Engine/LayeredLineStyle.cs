/*
 * Wraps a native layered line style as a LineStyle. The static constructor registers create with
 * Factory, keyed by the native class name. Factory passes native pointers to create, which returns
 * null for zero and otherwise builds the wrapper through the tagged constructor and init.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// The LayeredLineStyle is a LineStyle that is composed of several other LineStyles, drawn on top of each other.
	/// </summary>
	[EngineAttribute()]
	public class LayeredLineStyle: LineStyle
	{

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
	
		static unsafe LayeredLineStyle()
		{
			IntPtr classRuntimeName = new IntPtr((void*)NativeModule.LayeredLineStyleClassName());

			Factory.RegisterCreateInstanceCallback(classRuntimeName, new CreateInstanceCallback(LayeredLineStyle.create));
		}

		private static unsafe void init_Class()
		{
			IntPtr classRuntimeName = new IntPtr((void*)NativeModule.LayeredLineStyleClassName());

			Factory.RegisterCreateInstanceCallback(classRuntimeName, new CreateInstanceCallback(LayeredLineStyle.create));
		}
		
		/// <summary>
		/// Hides the inherited create; the delegate registered above names this one explicitly.
		/// </summary>
		internal new static unsafe EngineObject create(IntPtr ptr)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}

			CamLayeredLineStyle* rep;

			unsafe
			{
				rep = (CamLayeredLineStyle*)(ptr.ToPointer());
			}
				
			LayeredLineStyle obj = new LayeredLineStyle(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr repBase, repIntPtr;
			
			unsafe
			{
				repIntPtr = new IntPtr(rep);
				repBase = new IntPtr(repIntPtr.ToPointer());
			}

			// After init, the address sits in the base wrappers and in rep_, and the line below
			// repeats the rep_ store.
			obj.init(repBase);

			obj.rep_ = repIntPtr;
			
			return obj;
		}
		
		protected LayeredLineStyle(EngineObject.EngineObjectConstructor a): base(a)
		{
		}		

		protected new void init(IntPtr rep)
		{
			IntPtr repOrig;

			unsafe
			{
				repOrig = new IntPtr(rep.ToPointer());
			}

			base.init(repOrig);

			rep_ = rep;
		}

	}
}
