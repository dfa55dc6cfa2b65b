/*
 * Tells whether a PresentationObjectType value is one of the nine members listed in the switch. A
 * private constructor leaves only the static Verify to call.
 */
namespace Daldatec.Internal.Engine
{
	public sealed class PresentationObjectTypeVerifier
	{
		private PresentationObjectTypeVerifier()
		{
		}
		
		public static bool Verify(Daldatec.Engine.PresentationObjectType value)
		{
			switch (value)
			{
			case Daldatec.Engine.PresentationObjectType.Unknown:
				return true;
			case Daldatec.Engine.PresentationObjectType.Symbol:
				return true;
			case Daldatec.Engine.PresentationObjectType.Text:
				return true;
			case Daldatec.Engine.PresentationObjectType.Line:
				return true;
			case Daldatec.Engine.PresentationObjectType.Polygon:
				return true;
			case Daldatec.Engine.PresentationObjectType.Raster:
				return true;
			case Daldatec.Engine.PresentationObjectType.Mesh:
				return true;
			case Daldatec.Engine.PresentationObjectType.PointVisualizerSet:
				return true;
			case Daldatec.Engine.PresentationObjectType.CustomVisualizer:
				return true;
			}
		
			// A value outside those cases, for example an integer cast into the enum type, falls
			// through to false instead of throwing.
			return false;
		}
	}
}
