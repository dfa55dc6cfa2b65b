/*
 * Reports whether a RasterFilter value is Bilinear, Bicubic or NearestNeighbor.
 */
using System;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;

namespace Daldatec.Internal.Engine
{
	public sealed class RasterFilterVerifier
	{
		private RasterFilterVerifier()
		{ }

		public static bool Verify(Daldatec.Engine.RasterFilter value)
		{
			switch (value)
			{
			case Daldatec.Engine.RasterFilter.Bilinear: return true;
			case Daldatec.Engine.RasterFilter.Bicubic: return true;
			case Daldatec.Engine.RasterFilter.NearestNeighbor: return true;
			}
			// Any other value, such as an integer cast to the enum, gives false.
			return false;
		}
	}
}
