using System;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;

namespace Daldatec.Engine
{
	/*!
		Defines a support for handling brush objects.
	*/
	public sealed partial class Brush : EngineValueType 
	{
		private void init(IntPtr rep)
		{
			rep_ = rep;
		}

		/// <summary>
		/// Destructs and then frees, in that order. rep_ is reset so a repeat call is a no-op.
		/// </summary>
		protected sealed override unsafe void DestroyNativeInstance()
		{
			CamBrush* ptr = (CamBrush*)rep_;
			if (ptr != null)
			{
				Api.CamBrush_destruct(ptr);
				Api._DALDATEC_pFree((void*)ptr);
			}	
			rep_ = IntPtr.Zero;
		}
		
		/// <summary>
		/// Always the exact inverse of ==.
		/// </summary>
		public static bool operator !=(Brush obj1, Brush obj2)
		{
			return !(obj1 == obj2);
		}
	}
}
