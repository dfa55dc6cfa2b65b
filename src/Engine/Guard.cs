using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Daldatec.Engine
{
	public sealed partial class Guard : System.IDisposable
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EngineObject obj_;

		/// <summary>
		/// Disposes the guarded object once; later calls find null and do nothing.
		/// </summary>
		private void ReleaseObject()
		{
			if (obj_ != null)
			{
				obj_.Dispose();
				obj_ = null;
			}
		}

		/// <summary>
		/// Only explicit disposal releases the object. No finalizer path here touches obj_.
		/// </summary>
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseObject();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
