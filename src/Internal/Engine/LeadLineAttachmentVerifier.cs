/*
 * Reports whether a LeadLineAttachment value is one of four named members: Hotspot, Nearest,
 * NearestSide or NearestCorner.
 */
using System;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;

namespace Daldatec.Internal.Engine
{
	public sealed class LeadLineAttachmentVerifier
	{
		private LeadLineAttachmentVerifier()
		{ }

		public static bool Verify(Daldatec.Engine.LeadLineAttachment value)
		{
			switch (value)
			{
			case Daldatec.Engine.LeadLineAttachment.Hotspot: return true;
			case Daldatec.Engine.LeadLineAttachment.Nearest: return true;
			case Daldatec.Engine.LeadLineAttachment.NearestSide: return true;
			case Daldatec.Engine.LeadLineAttachment.NearestCorner: return true;
			}
			// Any other value, such as an unnamed integer cast to the enum, gives false.
			return false;
		}
	}
}
