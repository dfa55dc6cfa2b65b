using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;
  
namespace Daldatec.Engine
{
	/// <summary>
	/// Interface to object for drawing graphic objects
	/// </summary>
	[Engine]
	public partial class Drawable : ResourceObject
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
		
		/// <summary>
		/// Backing delegate for the FrameCompleted event. It is called only from
		/// raise_FrameCompleted, under the DrawableEvents lock.
		/// </summary>
		private EventHandler FrameCompleted_;
	
		static Drawable()
		{
			init_Class();
		}
		
		/// <summary>
		/// Only the factory callback is registered here. Drawable keeps no instance map and
		/// registers no clean-up handler.
		/// </summary>
		private static unsafe void init_Class()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.Drawable_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}
		
		protected Drawable(EngineObject.EngineObjectConstructor a)
			: base(a)
		{ }
		
	    protected unsafe void init(IntPtr rep)
	    {
	        IntPtr ctorParam = (IntPtr)rep;
	        base.init((IntPtr)ctorParam);
	        rep_ = rep;
	    }
	    
	    
		/*!
			Called when rendering of the frame is complete. When composite renderer is used, this event is called when the composition is ready
		*/
		[global::System.Runtime.CompilerServices.SpecialName()]
		public void raise_FrameCompleted(object sender, System.EventArgs args)
		{
			// Null args are rejected, so handlers always receive a non-null EventArgs.
			if (args == null)
				throw new ArgumentNullException("args");
			
			// Handlers run under the shared DrawableEvents lock. Handlers that wait on other
			// threads raising the same event can deadlock.
			using(DrawableEvents.Lock ___lock___ = new DrawableEvents.Lock())
			{
				if (FrameCompleted_ != null)
					FrameCompleted_(sender, args);
			}
		}
	}
}
