using System.Runtime.CompilerServices;

namespace Daldatec.Internal.Engine
{
	#region RectangleSourceVerifier
	/// <summary>
	/// Utility method for <see cref="Daldatec.Engine.RectangleSource"/>.
	/// </summary>
	public sealed class RectangleSourceVerifier
	{
		/// <summary>
		/// Constructor
		/// </summary>
		private RectangleSourceVerifier()
		{
		}
		
		/// <summary>
		/// Determine if the value is a valid <see cref="Daldatec.Engine.RectangleSource"/>.
		/// </summary>
		/// <param name="value"> value to determine validity.</param>
		/// <returns><i>true</i> if valid.</returns>
		public static bool Verify(Daldatec.Engine.RectangleSource value)
		{
			// Only UpdateArea, ViewArea and Argument are valid. Any other integer cast to the enum
			// returns false.
			switch (value)
			{
				case Daldatec.Engine.RectangleSource.UpdateArea:
				case Daldatec.Engine.RectangleSource.ViewArea:
				case Daldatec.Engine.RectangleSource.Argument:
					return true;
				default:
					return false;
			}
		}
	}

	#endregion
}
