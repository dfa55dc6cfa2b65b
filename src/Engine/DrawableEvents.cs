/*
 * Routes the native frame-completed event of drawables to managed handlers stored in one static
 * EventHandlerMap keyed by drawable instance id. The native callback raises the handlers for its
 * sender's id, and CleanUp empties the table under the nested Lock, which holds syncObject_.
 */
#pragma warning disable 1591

namespace Daldatec.Engine
{
	using System;
	using System.Runtime.InteropServices;

	internal sealed class DrawableEvents
	{
		#region Methods

		private DrawableEvents()
		{
		}
		
		#endregion // Methods

		#region Class Members

		#region Methods

		/// <summary>
		/// Runs on first use: creates the lock and the table, registers CleanUp and hands the
		/// native side the callback.
		/// </summary>
		static unsafe DrawableEvents()
		{
			syncObject_ = new Object();
			FrameCompleted = new Daldatec.Internal.Engine.EventHandlerMap<EventHandler>();
			Daldatec.Internal.Engine.Api.RegisterForCleanUp(CleanUp);
			NativeMethods.cam_set_event_callback("CamDrawable_frameCompleted", new CamDrawable_frameCompleted(on_CamDrawable_frameCompleted));
		}

		/// <summary>
		/// Entry point for the native callback: raises the handlers kept for the sender's instance id.
		/// </summary>
		internal unsafe static void on_CamDrawable_frameCompleted(CamDrawable* sender, CamNoEventArgs* args)
		{
			FrameCompleted.Raise(syncObject_, Daldatec.Internal.Engine.Api.Drawable_getInstanceId(sender), (IntPtr)sender, () => Daldatec.Internal.Engine.Converter.ToDotnet(args), (h, s, a) => h(s, a));
		}

		internal static void CleanUp()
		{
			// The using block releases the monitor even if Clear throws.
			using (Lock locked = new Lock())
			{
				FrameCompleted.Clear();
			}
		}
		#endregion // Methods

		#region Events

		internal static Daldatec.Internal.Engine.EventHandlerMap<EventHandler> FrameCompleted;

		#endregion // Events

		#region Fields

		private static Object syncObject_;

		#endregion // Fields

		#endregion // Class Members

		internal class Lock : IDisposable
		{
			public Lock()
			{
				// Enters syncObject_, which the static constructor creates before anything else.
				// The monitor is left again by Dispose(true).
				System.Threading.Monitor.Enter(syncObject_);
			}

			private void Unlock()
			{
				System.Threading.Monitor.Exit(syncObject_);
			}

			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					System.Threading.Monitor.Exit(syncObject_);
				}
			}

			#region IDisposable Members

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion // IDisposable Members
		}
	}
}
#pragma warning restore 1591
