using System;
using System.Runtime.InteropServices;

namespace msclr.interop
{
	// This node copies a string to the unmanaged heap as a wide-character
	// string and frees that memory when disposed.
	internal class hglobal_string_context_node : context_node_base, IDisposable
	{
		private IntPtr _ip;

		/// <summary>
		/// The native copy is written through _to_object at once, so the caller's pointer is valid
		/// from construction until this node is disposed.
		/// </summary>
		public unsafe hglobal_string_context_node(char** _to_object, string _from_object)
		{
			// A null string yields a zero pointer, which the release code below skips.
			IntPtr temp = Marshal.StringToHGlobalUni(_from_object);
			_ip = temp;
			*_to_object = (char*)_ip.ToPointer();
		}

		private void FinalizeNode()
		{
			if (_ip != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(_ip);
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// FreeHGlobal matches StringToHGlobalUni; freeing with any other allocator would
				// corrupt the native heap.
				if (_ip != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(_ip);
					_ip = IntPtr.Zero;
				}
			}
			else
			{
				FinalizeNode();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The finaliser frees the unmanaged copy when Dispose was never called.
		/// </summary>
		~hglobal_string_context_node()
		{
			Dispose(false);
		}
	}
}
