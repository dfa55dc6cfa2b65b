/*
 * Returns true only for the named AlignX members Left, Right, Middle and None; any other integer
 * cast to AlignX gives false.
 */
using System;

using Daldatec.Engine;

// Verify C++ enum ranges
namespace Daldatec.Internal.Engine
{
	public sealed class AlignXVerifier
	{
		private AlignXVerifier() {}

		public static Boolean Verify(Daldatec.Engine.AlignX value)
		{
			switch(value)
			{
				case Daldatec.Engine.AlignX.Left:
				case Daldatec.Engine.AlignX.Right:
				case Daldatec.Engine.AlignX.Middle:
				case Daldatec.Engine.AlignX.None:
					return true;
			}

			return false;
		}
	}
}
