#pragma warning disable 1591

namespace Daldatec.Engine
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Process-wide table of FrameCompleted handlers, guarded by syncObject_ through Lock.
	/// </summary>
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
		/// Clears the handler table under the lock so that no handler is added while it is being
		/// emptied.
		/// </summary>
		internal static void CleanUp()
		{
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
