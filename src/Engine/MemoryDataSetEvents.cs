using System;
using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;

namespace Daldatec.Engine
{
	/// <summary>
	/// Static holder of per-event handler maps and the lock that guards them. The private
	/// constructor stops it from being instantiated.
	/// </summary>
	sealed class MemoryDataSetEvents
	{
		private MemoryDataSetEvents()
		{ }
		
		internal static void CleanUp()
		{
			// The maps are cleared under the lock so that no raise or restore sees a half-cleared
			// state.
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
		
		internal class Lock : IDisposable
		{
			public Lock()
			{
				// Monitor.Enter throws if syncObject_ is null, so it must be set before the first
				// Lock is made.
				System.Threading.Monitor.Enter(syncObject_);
			}
			
			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				// Exits only on explicit Dispose. A finalizer path runs on another thread, which
				// does not own the monitor and could not exit it.
				if (disposing)
					System.Threading.Monitor.Exit(syncObject_);
			}
			
			public void Dispose()
			{
				Dispose(true);
				// SuppressFinalize keeps the GC from finalizing an object whose monitor has
				// already been released.
				System.GC.SuppressFinalize(this);
			}
		}
	}
}
