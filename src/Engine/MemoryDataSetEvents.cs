/*
 * Keeps process-wide handler maps for the three MemoryDataSet events, keyed by a data set's native
 * instance id, and connects them to the native engine's event callbacks. Each native callback goes
 * through Dispatch, which raises the handlers stored for the sender's id. MemoryDataSet's event
 * accessors and raise methods take Lock, a wrapper around one shared monitor, so the maps and the
 * local delegates change together. RestoreEvents reattaches the stored handlers to a newly built
 * wrapper of the same data set.
 */
using System;
using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;

namespace Daldatec.Engine
{
	sealed class MemoryDataSetEvents
	{
		private MemoryDataSetEvents()
		{ }
		
		/// <summary>
		/// Runs on first use: creates the lock and the maps, registers CleanUp and hands the native
		/// side one callback per event.
		/// </summary>
		static unsafe MemoryDataSetEvents()
		{
			// The monitor object is made before the native callbacks are set, so a callback
			// already finds it.
			syncObject_ = new object();
			FeatureChanged = new EventHandlerMap<MemoryDataSetEventHandler>();
			FeatureRemoved = new EventHandlerMap<MemoryDataSetEventHandler>();
			FeatureInserted = new EventHandlerMap<MemoryDataSetEventHandler>();
			Api.RegisterForCleanUp(new CleanUpHandler(CleanUp));
			NativeMethods.cam_set_event_callback("CamMemoryDataSet_featureChanged", new CamMemoryDataSet_featureChanged(on_CamMemoryDataSet_featureChanged));
			NativeMethods.cam_set_event_callback("CamMemoryDataSet_featureRemoved", new CamMemoryDataSet_featureRemoved(on_CamMemoryDataSet_featureRemoved));
			NativeMethods.cam_set_event_callback("CamMemoryDataSet_featureInserted", new CamMemoryDataSet_featureInserted(on_CamMemoryDataSet_featureInserted));
		}
		
		/// <summary>
		/// Attaches the handlers kept under the instance id to a new wrapper of that data set.
		/// </summary>
		internal static void RestoreEvents(ulong instanceId, MemoryDataSet dataSet)
		{
			using(Lock ___lock___ = new Lock())
			{
				// Each restored handler goes through the event's add accessor, which takes Lock
				// again on this thread; Monitor is reentrant, so that does not block.
				FeatureChanged.Restore(instanceId, h => dataSet.FeatureChanged += h);
				FeatureRemoved.Restore(instanceId, h => dataSet.FeatureRemoved += h);
				FeatureInserted.Restore(instanceId, h => dataSet.FeatureInserted += h);
			}
		}
		
		/// <summary>
		/// Shared body of the three native callbacks: raises the handlers of the map kept for the
		/// sender's instance id.
		/// </summary>
		private unsafe static void Dispatch(EventHandlerMap<MemoryDataSetEventHandler> map, CamMemoryDataSet* sender, CamMemoryDataSetEventArgs* args)
		{
			// The arguments are passed as a function rather than a converted value, which leaves
			// Raise to decide when to convert them.
			map.Raise(syncObject_, Api.MemoryDataSet_getInstanceId(sender), (IntPtr)sender, () => Converter.ToDotnet(args), (h, s, a) => h(s, a));
		}
		
		internal unsafe static void on_CamMemoryDataSet_featureChanged(CamMemoryDataSet* sender, CamMemoryDataSetEventArgs* args)
		{
			Dispatch(FeatureChanged, sender, args);
		}
		
		internal unsafe static void on_CamMemoryDataSet_featureRemoved(CamMemoryDataSet* sender, CamMemoryDataSetEventArgs* args)
		{
			Dispatch(FeatureRemoved, sender, args);
		}
		
		internal unsafe static void on_CamMemoryDataSet_featureInserted(CamMemoryDataSet* sender, CamMemoryDataSetEventArgs* args)
		{
			Dispatch(FeatureInserted, sender, args);
		}
		
		internal static void CleanUp()
		{
			// Clears under Lock, so no add, remove or raise runs between the three clears.
			using(Lock ___lock___ = new Lock())
			{
				FeatureChanged.Clear();
				FeatureRemoved.Clear();
				FeatureInserted.Clear();
			}
		}
		
		private static object syncObject_;
		
		internal static EventHandlerMap<MemoryDataSetEventHandler> FeatureChanged;
		internal static EventHandlerMap<MemoryDataSetEventHandler> FeatureRemoved;
		internal static EventHandlerMap<MemoryDataSetEventHandler> FeatureInserted;
		
		/// <summary>
		/// Enters the monitor when built and leaves it on Dispose, so a using block releases it
		/// even when its body throws.
		/// </summary>
		internal class Lock : IDisposable
		{
			public Lock()
			{
				System.Threading.Monitor.Enter(syncObject_);
			}
			
			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				// Dispose(false) leaves the monitor held.
				if (disposing)
					System.Threading.Monitor.Exit(syncObject_);
			}
			
			public void Dispose()
			{
				Dispose(true);
				System.GC.SuppressFinalize(this);
			}
		}
	}
}
