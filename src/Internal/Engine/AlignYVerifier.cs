/*
 * Returns true only for the named AlignY members Top, Bottom, Baseline, Center and None; any other
 * integer cast to AlignY returns false.
 */
using System;

using Daldatec.Engine;

// Verify C++ enum ranges
namespace Daldatec.Internal.Engine
{
	public sealed class AlignYVerifier
	{
		private AlignYVerifier() {}
		public static Boolean Verify(Daldatec.Engine.AlignY value)
		{
			switch(value)
			{
				case Daldatec.Engine.AlignY.Top:
				case Daldatec.Engine.AlignY.Bottom:
				case Daldatec.Engine.AlignY.Baseline:
				case Daldatec.Engine.AlignY.Center:
				case Daldatec.Engine.AlignY.None:
					return true;
			}

			return false;
		}
	}
}
