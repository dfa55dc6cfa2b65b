#pragma warning disable 1591

namespace Daldatec.Engine
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Process-wide handler tables for every view event, all guarded by one syncObject_.
	/// </summary>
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
		/// Empties all nine tables inside a single lock, so no reader sees some tables cleared and
		/// others still full.
		/// </summary>
		internal static void CleanUp()
		{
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

		private static Object syncObject_;

		#endregion // Fields

		#endregion // Class Members

		/// <summary>
		/// Holds the monitor on syncObject_ from construction until Dispose, so it must be used in
		/// a using block.
		/// </summary>
		internal class Lock : IDisposable
		{
			public Lock()
			{
				System.Threading.Monitor.Enter(syncObject_);
			}

			private void Unlock()
			{
				System.Threading.Monitor.Exit(syncObject_);
			}

			/// <summary>
			/// Exits the monitor only when disposing is true.
			/// </summary>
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
