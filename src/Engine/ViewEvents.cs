/*
 * Routes nine kinds of native view events to managed handlers, which are stored in static
 * EventHandlerMap tables keyed by view instance id. Each native callback picks the table for its
 * event and raises the handlers for the sender's id. RestoreEvents attaches a table's stored
 * handlers to a new View wrapper, and CleanUp empties all tables. RestoreEvents and CleanUp run
 * inside the nested Lock on syncObject_, and Raise also receives syncObject_.
 */
#pragma warning disable 1591

namespace Daldatec.Engine
{
	using System;
	using System.Runtime.InteropServices;

	internal sealed class ViewEvents
	{
		#region Methods

		private ViewEvents()
		{
		}
		
		#endregion // Methods

		#region Class Members

		#region Methods

		/// <summary>
		/// Runs on first use: creates the lock and the nine tables, registers CleanUp and hands the
		/// native side one callback per view event.
		/// </summary>
		static unsafe ViewEvents()
		{
			// The lock object comes first because Lock enters it, and all tables are set before
			// any callback is handed to the native side.
			syncObject_ = new Object();
			Updating = new Daldatec.Internal.Engine.EventHandlerMap<EventHandler>();
			Updated = new Daldatec.Internal.Engine.EventHandlerMap<EventHandler>();
			CustomDrawBackground = new Daldatec.Internal.Engine.EventHandlerMap<EventHandler>();
			CustomDraw = new Daldatec.Internal.Engine.EventHandlerMap<EventHandler>();
			DataReady = new Daldatec.Internal.Engine.EventHandlerMap<EventHandler>();
			Busy = new Daldatec.Internal.Engine.EventHandlerMap<BusyEventHandler>();
			Idle = new Daldatec.Internal.Engine.EventHandlerMap<EventHandler>();
			AreaChanged = new Daldatec.Internal.Engine.EventHandlerMap<EventHandler>();
			SelectionChanged = new Daldatec.Internal.Engine.EventHandlerMap<EventHandler>();
			Daldatec.Internal.Engine.Api.RegisterForCleanUp(CleanUp);
			NativeMethods.cam_set_event_callback("CamView_updating", new CamView_updating(on_CamView_updating));
			NativeMethods.cam_set_event_callback("CamView_updated", new CamView_updated(on_CamView_updated));
			NativeMethods.cam_set_event_callback("CamView_customDrawBackground", new CamView_customDrawBackground(on_CamView_customDrawBackground));
			NativeMethods.cam_set_event_callback("CamView_customDraw", new CamView_customDraw(on_CamView_customDraw));
			NativeMethods.cam_set_event_callback("CamView_dataReady", new CamView_dataReady(on_CamView_dataReady));
			NativeMethods.cam_set_event_callback("CamView_busy", new CamView_busy(on_CamView_busy));
			NativeMethods.cam_set_event_callback("CamView_idle", new CamView_idle(on_CamView_idle));
			NativeMethods.cam_set_event_callback("CamView_areaChanged", new CamView_areaChanged(on_CamView_areaChanged));
			NativeMethods.cam_set_event_callback("CamView_selectionChanged", new CamView_selectionChanged(on_CamView_selectionChanged));
		}

		/// <summary>
		/// Attaches the handlers kept under the instance id to a new wrapper of that view.
		/// </summary>
		internal static void RestoreEvents(ulong instanceId, View view)
		{
			// The using block exits the monitor even if a Restore or an event add throws.
			using (Lock locked = new Lock())
			{
				// Each lambda adds a stored handler through the view's own event accessor, for
				// each handler Restore passes to it.
				Updating.Restore(instanceId, h => view.Updating += h);
				Updated.Restore(instanceId, h => view.Updated += h);
				CustomDrawBackground.Restore(instanceId, h => view.CustomDrawBackground += h);
				CustomDraw.Restore(instanceId, h => view.CustomDraw += h);
				DataReady.Restore(instanceId, h => view.DataReady += h);
				Busy.Restore(instanceId, h => view.Busy += h);
				Idle.Restore(instanceId, h => view.Idle += h);
				AreaChanged.Restore(instanceId, h => view.AreaChanged += h);
				SelectionChanged.Restore(instanceId, h => view.SelectionChanged += h);
			}
		}

		/// <summary>
		/// Shared body of the eight callbacks without a payload: raises the handlers of the map kept
		/// for the sender's instance id.
		/// </summary>
		private unsafe static void Dispatch(Daldatec.Internal.Engine.EventHandlerMap<EventHandler> map, CamView* sender, CamNoEventArgs* args)
		{
			map.Raise(syncObject_, Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId((Daldatec.Internal.Engine.dotnet_engine.CamView*)sender), (IntPtr)sender, () => Daldatec.Internal.Engine.Converter.ToDotnet(args), (h, s, a) => h(s, a));
		}

		internal unsafe static void on_CamView_updating(CamView* sender, CamNoEventArgs* args)
		{
			// The eight payload-free callbacks differ only in the table they pass to Dispatch. A
			// new event therefore needs a table, a callback, its registration in the static
			// constructor, and lines in RestoreEvents and CleanUp.
			Dispatch(Updating, sender, args);
		}

		internal unsafe static void on_CamView_updated(CamView* sender, CamNoEventArgs* args)
		{
			Dispatch(Updated, sender, args);
		}

		internal unsafe static void on_CamView_customDrawBackground(CamView* sender, CamNoEventArgs* args)
		{
			Dispatch(CustomDrawBackground, sender, args);
		}

		internal unsafe static void on_CamView_customDraw(CamView* sender, CamNoEventArgs* args)
		{
			Dispatch(CustomDraw, sender, args);
		}

		internal unsafe static void on_CamView_dataReady(CamView* sender, CamNoEventArgs* args)
		{
			Dispatch(DataReady, sender, args);
		}

		internal unsafe static void on_CamView_idle(CamView* sender, CamNoEventArgs* args)
		{
			Dispatch(Idle, sender, args);
		}

		internal unsafe static void on_CamView_areaChanged(CamView* sender, CamNoEventArgs* args)
		{
			Dispatch(AreaChanged, sender, args);
		}

		internal unsafe static void on_CamView_selectionChanged(CamView* sender, CamNoEventArgs* args)
		{
			Dispatch(SelectionChanged, sender, args);
		}

		/// <summary>
		/// Same pattern as Dispatch, with the busy payload.
		/// </summary>
		internal unsafe static void on_CamView_busy(CamView* sender, CamBusyEventArgs* args)
		{
			// Busy has its own table of BusyEventHandler and takes CamBusyEventArgs, so it cannot
			// go through Dispatch, which takes EventHandler tables and CamNoEventArgs.
			Busy.Raise(syncObject_, Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId((Daldatec.Internal.Engine.dotnet_engine.CamView*)sender), (IntPtr)sender, () => Daldatec.Internal.Engine.Converter.ToDotnet(args), (h, s, a) => h(s, a));
		}

		internal static void CleanUp()
		{
			// Runs under the same lock as RestoreEvents, so no table is cleared in the middle of a
			// restore.
			using (Lock locked = new Lock())
			{
				Updating.Clear();
				Updated.Clear();
				CustomDrawBackground.Clear();
				CustomDraw.Clear();
				DataReady.Clear();
				Busy.Clear();
				Idle.Clear();
				AreaChanged.Clear();
				SelectionChanged.Clear();
			}
		}
		#endregion // Methods

		#region Events

		internal static Daldatec.Internal.Engine.EventHandlerMap<EventHandler> Updating;
		internal static Daldatec.Internal.Engine.EventHandlerMap<EventHandler> Updated;
		internal static Daldatec.Internal.Engine.EventHandlerMap<EventHandler> CustomDrawBackground;
		internal static Daldatec.Internal.Engine.EventHandlerMap<EventHandler> CustomDraw;
		internal static Daldatec.Internal.Engine.EventHandlerMap<EventHandler> DataReady;
		internal static Daldatec.Internal.Engine.EventHandlerMap<BusyEventHandler> Busy;
		internal static Daldatec.Internal.Engine.EventHandlerMap<EventHandler> Idle;
		internal static Daldatec.Internal.Engine.EventHandlerMap<EventHandler> AreaChanged;
		internal static Daldatec.Internal.Engine.EventHandlerMap<EventHandler> SelectionChanged;

		#endregion // Events

		#region Fields

		/// <summary>
		/// Shared by Lock and by every Raise call in this class.
		/// </summary>
		private static Object syncObject_;

		#endregion // Fields

		#endregion // Class Members

		internal class Lock : IDisposable
		{
			public Lock()
			{
				// Monitor.Enter waits until the lock is free; the same thread may enter again,
				// because monitors are reentrant.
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
					// Only Dispose(true) exits the monitor; Dispose calls it that way and then
					// suppresses finalization.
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
