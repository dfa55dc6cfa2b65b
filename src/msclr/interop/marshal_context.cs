using System;
using System.Collections.Generic;

namespace msclr.interop
{
	// This is the node at the base of the context inheritance tree.
	internal class context_node_base
	{
		/// <summary>
		/// The constructor does nothing; derived nodes acquire their own native memory.
		/// </summary>
		public context_node_base()
		{
		}

		/// <summary>
		/// This flag is always true in the code shown.
		/// </summary>
		public static bool _Needs_Context = true;
	}

	// This class disposes all of the nodes in its clean-up list when
	// the context is disposed.
	internal partial class marshal_context : IDisposable
	{
		/// <summary>
		/// The returned pointer stays valid only until this context is disposed, because the node
		/// that owns the memory is added to the clean-up list.
		/// </summary>
		public unsafe char* marshal_as(string _from)
		{
			return string_marshaler.marshal_as(_from, _clean_up_list);
		}

		// context data shared by all contexts with this tree
		internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

		public marshal_context()
		{
		}

		/// <summary>
		/// The list is not cleared after release; each node frees its memory only once.
		/// </summary>
		private void ReleaseNodes()
		{
			foreach (object item in _clean_up_list)
			{
				IDisposable node = item as IDisposable;
				if (node != null)
				{
					node.Dispose();
				}
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			// Managed nodes are released only on explicit disposal; the context has no finaliser,
			// so each node's own finaliser covers the other case.
			if (disposing)
			{
				ReleaseNodes();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalisation after disposal avoids a second release of the same native
			// memory.
			GC.SuppressFinalize(this);
		}

		public partial class string_marshaler
		{
			public string_marshaler()
			{
			}

			/// <summary>
			/// A wide copy of the string, owned by a node on the clean-up list.
			/// </summary>
			public static unsafe char* marshal_as(string _from, LinkedList<object> _clean_up_list)
			{
				char* _to;
				_clean_up_list.AddLast(new hglobal_string_context_node(&_to, _from));
				return _to;
			}
		}
	}

	// This node owns a native ANSI c-string and releases it when disposed.
	internal class ansi_string_context_node : context_node_base, IDisposable
	{
		/// <summary>
		/// A null pointer means the node owns no memory and disposal does nothing.
		/// </summary>
		private unsafe sbyte* _ptr;

		/// <summary>
		/// Called from the finaliser path; it frees through the same native routine as explicit
		/// disposal.
		/// </summary>
		private unsafe void FinalizeNode()
		{
			sbyte* ptr = _ptr;
			if (ptr != null)
			{
				Module1.ila((void*)ptr);
			}
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				sbyte* ptr = _ptr;
				if (ptr != null)
				{
					Module1.ila((void*)ptr);
					_ptr = null;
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
		/// The finaliser frees the native string if Dispose was never called, so a leaked node
		/// still returns its memory.
		/// </summary>
		~ansi_string_context_node()
		{
			Dispose(false);
		}
	}
}
