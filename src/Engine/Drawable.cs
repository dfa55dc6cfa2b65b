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
		
		/// <summary>
		/// A zero pointer gives null; otherwise a new wrapper is built around the native drawable.
		/// </summary>
		internal static unsafe EngineObject create(IntPtr ptr)
		{
			if (ptr == IntPtr.Zero)
				return null;
			
			Drawable d = new Drawable(EngineObjectConstructor.Init);
			d.init(new IntPtr(ptr.ToPointer()));
			return d;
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
	    
	    
		private unsafe CamDrawable* Ptr
		{
			get { return (CamDrawable*)rep_.ToPointer(); }
		}
		
		/// <summary>
		/// The renderer the drawable was made with.
		/// </summary>
		public unsafe Renderer Renderer
		{
			get { return (Renderer)CamDrawable_getRenderer(Ptr); }
		}
		
		/// <summary>
		/// The colour the drawable is cleared to before a frame is drawn.
		/// </summary>
		public unsafe System.Drawing.Color Background
		{
			get { CamColor c; CamDrawable_getBackground(Ptr, &c); return Converter.ToDotnet(&c); }
			set { CamColor c; CamDrawable_setBackground(Ptr, Converter.ToEngine(&c, value)); }
		}
		
		/// <summary>
		/// Whether the drawable swaps its buffers when a frame is complete.
		/// </summary>
		public unsafe bool Swap
		{
			get { return CamDrawable_getSwap(Ptr); }
			set { CamDrawable_setSwap(Ptr, value); }
		}
		
		/// <summary>
		/// The number of frames over which newly drawn content fades in.
		/// </summary>
		public unsafe int FadeFrames
		{
			get { return CamDrawable_getFadeFrames(Ptr); }
			set { CamDrawable_setFadeFrames(Ptr, value); }
		}
		
		/// <summary>
		/// The colour of the fog.
		/// </summary>
		public unsafe System.Drawing.Color FogColor
		{
			get { CamColor c; CamDrawable_getFogColor(Ptr, &c); return Converter.ToDotnet(&c); }
			set { CamColor c; CamDrawable_setFogColor(Ptr, Converter.ToEngine(&c, value)); }
		}
		
		/// <summary>
		/// The density of the fog; 0 is no fog.
		/// </summary>
		public unsafe double FogDensity
		{
			get { return CamDrawable_getFogDensity(Ptr); }
			set { CamDrawable_setFogDensity(Ptr, value); }
		}
		
		/// <summary>
		/// The file name of the sky box image.
		/// </summary>
		public unsafe string SkyboxFileName
		{
			get { return CamDrawable_getSkyboxFileName(Ptr); }
			set { CamDrawable_setSkyboxFileName(Ptr, value); }
		}
		
		/// <summary>
		/// The folder of the sky box images.
		/// </summary>
		public unsafe string SkyboxPath
		{
			get { return CamDrawable_getSkyboxPath(Ptr); }
			set { CamDrawable_setSkyboxPath(Ptr, value); }
		}
		
		/// <summary>
		/// Whether geometry is drawn as wire frames.
		/// </summary>
		public unsafe bool Wireframe
		{
			get { return CamDrawable_getWireframe(Ptr); }
			set { CamDrawable_setWireframe(Ptr, value); }
		}
		
		/// <summary>
		/// Adapts the drawable to the current size of its target (a window after a resize).
		/// </summary>
		public unsafe void AdjustSize()
		{
			CamDrawable_adjustSize(Ptr);
		}
		
		/*!
			Occurs when rendering of the frame is complete. Each handler is kept both in the
			DrawableEvents map under this drawable's instance id, which the native callback reads,
			and in the local delegate that raise_FrameCompleted calls; both change together under
			the lock.
		*/
		public unsafe event EventHandler FrameCompleted
		{
			add
			{
				if (value == null)
					throw new ArgumentNullException("handler");
				using(DrawableEvents.Lock ___lock___ = new DrawableEvents.Lock())
				{
					DrawableEvents.FrameCompleted.Add(Api.Drawable_getInstanceId(Ptr), value);
					FrameCompleted_ = (EventHandler)Delegate.Combine(FrameCompleted_, value);
				}
			}
			remove
			{
				if (value == null)
					throw new ArgumentNullException("handler");
				using(DrawableEvents.Lock ___lock___ = new DrawableEvents.Lock())
				{
					DrawableEvents.FrameCompleted.Remove(Api.Drawable_getInstanceId(Ptr), value);
					FrameCompleted_ = (EventHandler)Delegate.Remove(FrameCompleted_, value);
				}
			}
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
