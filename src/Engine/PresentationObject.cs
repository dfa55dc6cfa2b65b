using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// A PresentationObject is a presentational object to be presented in a view user interface, and is contained by a <a class="el" href="classDaldatec_1_1Engine_1_1Layer.html#details">Layer</a>.
	/// <para>
	/// A presentation object is a geometry, text, or raster that has been visualized for presentation
	/// in the view interface.
	/// </para>
	/// </summary>
	[Daldatec.Internal.Engine.EngineAttribute()]
	public partial class PresentationObject: EngineObject
	{

		/// <summary>
		/// Native pointer for this class's own view of the engine object, kept apart from the base
		/// class pointer.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
	
		/// <summary>
		/// Registers create with the Factory under the native class name, so native presentation
		/// objects get wrapped as PresentationObject.
		/// </summary>
		static unsafe PresentationObject()
		{
			IntPtr classRuntimeName = new IntPtr((void*)NativeModule.PresentationObjectClassName());

			Factory.RegisterCreateInstanceCallback(classRuntimeName, new CreateInstanceCallback(PresentationObject.create));
		}

		private static unsafe void init_Class()
		{
			IntPtr classRuntimeName = new IntPtr((void*)NativeModule.PresentationObjectClassName());

			Factory.RegisterCreateInstanceCallback(classRuntimeName, new CreateInstanceCallback(PresentationObject.create));
		}
		
		/// <summary>
		/// Returns null for a null native pointer; otherwise builds the wrapper without allocating
		/// and binds it to the pointer.
		/// </summary>
		internal new static unsafe EngineObject create(IntPtr ptr)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}

			CamPresentationObject* rep;

			unsafe
			{
				rep = (CamPresentationObject*)(ptr.ToPointer());
			}
				
			PresentationObject obj = new PresentationObject(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr repBase, repIntPtr;
			
			unsafe
			{
				repIntPtr = new IntPtr(rep);
				repBase = new IntPtr(repIntPtr.ToPointer());
			}

			// Base init must run first so ancestors hold the pointer before rep_ is set here.
			obj.init(repBase);

			obj.rep_ = repIntPtr;
			
			return obj;
		}
		
		protected PresentationObject(EngineObject.EngineObjectConstructor a) : base(a)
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
