/*
 * Reports whether a LineCap value is one of the three named caps: Butt, Round or Square.
 */
using System;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;

namespace Daldatec.Internal.Engine
{
	public sealed class LineCapVerifier
	{
		private LineCapVerifier()
		{ }

		public static bool Verify(Daldatec.Engine.LineCap value)
		{
			switch (value)
			{
			case Daldatec.Engine.LineCap.Butt: return true;
			case Daldatec.Engine.LineCap.Round: return true;
			case Daldatec.Engine.LineCap.Square: return true;
			}
			// Any other value gives false.
			return false;
		}
	}
}
