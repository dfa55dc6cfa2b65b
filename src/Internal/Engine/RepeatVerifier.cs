/*
 * Reports whether a Repeat value is one of six named members: Nodes, Node, Interval, No,
 * Distributed or FarthestAtDirection.
 */
using System;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;

namespace Daldatec.Internal.Engine
{
	public sealed class RepeatVerifier
	{
		private RepeatVerifier()
		{ }

		public static bool Verify(Daldatec.Engine.Repeat value)
		{
			switch (value)
			{
			case Daldatec.Engine.Repeat.Nodes: return true;
			case Daldatec.Engine.Repeat.Node: return true;
			case Daldatec.Engine.Repeat.Interval: return true;
			case Daldatec.Engine.Repeat.No: return true;
			case Daldatec.Engine.Repeat.Distributed: return true;
			case Daldatec.Engine.Repeat.FarthestAtDirection: return true;
			}
			// Any other value gives false.
			return false;
		}
	}
}
