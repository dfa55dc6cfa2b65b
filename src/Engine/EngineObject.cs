using System;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// Base of every wrapper around a native engine object. The wrapper holds one reference to the
	/// native object from init until it is disposed or finalized.
	/// </summary>
	public class EngineObject : IDisposable
	{
		/// <summary>
		/// Selects the constructor that creates nothing native: the wrapper adopts the pointer that
		/// init is given.
		/// </summary>
		public enum EngineObjectConstructor
		{
			Init
		}

		protected EngineObject()
		{
		}

		protected EngineObject(EngineObjectConstructor init)
		{
		}

		~EngineObject()
		{
			Dispose(false);
		}

		/// <summary>
		/// Keeps the pointer and takes a reference to the native object.
		/// </summary>
		protected internal unsafe void init(IntPtr rep)
		{
			rep_ = rep;
			if (rep_ != IntPtr.Zero)
			{
				Module1.ile((CamRefCnt*)rep_.ToPointer());
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Runs FinalRelease once, then releases the native reference. A wrapper whose init never
		/// ran (a zero pointer) releases nothing.
		/// </summary>
		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposed_)
			{
				return;
			}
			disposed_ = true;
			if (rep_ != IntPtr.Zero)
			{
				FinalRelease();
				Module1.ild((CamRefCnt*)rep_.ToPointer());
				rep_ = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Undoes what a subclass's init did (memory pressure, instance map entries).
		/// </summary>
		protected virtual void FinalRelease()
		{
		}

		/// <summary>
		/// Re-attaches the event handlers kept for the native instance id.
		/// </summary>
		protected virtual void RestoreEvents(ulong instanceId)
		{
		}

		internal bool IsDisposed
		{
			get { return disposed_; }
		}

		/// <summary>
		/// The native object this wrapper holds.
		/// </summary>
		internal IntPtr NativePointer
		{
			get { return rep_; }
		}

		private IntPtr rep_;
		private bool disposed_;
	}
}
