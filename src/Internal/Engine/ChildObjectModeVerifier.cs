/*
 * Checks whether a ChildObjectMode value is TopLevel or AllLevels.
 */
namespace Daldatec.Internal.Engine
{
	public sealed class ChildObjectModeVerifier
	{
		private ChildObjectModeVerifier()
		{
		}
		
		public static bool Verify(Daldatec.Engine.ChildObjectMode value)
		{
			switch (value)
			{
			case Daldatec.Engine.ChildObjectMode.TopLevel:
				return true;
			case Daldatec.Engine.ChildObjectMode.AllLevels:
				return true;
			}
		
			// Any other value, such as a cast integer, gives false.
			return false;
		}
	}
}
