using System.Runtime.CompilerServices;

namespace Daldatec.Internal.Engine
{
	#region ClipStyleVerifier
	/// <summary>
	/// Utility method for <see cref="Daldatec.Engine.ClipStyle"/>.
	/// </summary>
	public sealed class ClipStyleVerifier
	{
		/// <summary>
		/// Constructor
		/// </summary>
		private ClipStyleVerifier()
		{
		}
		
		/// <summary>
		/// Determine if the value is a valid <see cref="Daldatec.Engine.ClipStyle"/>.
		/// </summary>
		/// <param name="value"> value to determine validity.</param>
		/// <returns><i>true</i> if valid.</returns>
		public static bool Verify(Daldatec.Engine.ClipStyle value)
		{
			// Only the two named members count as valid. Any other value cast to ClipStyle returns
			// false, even though the enum type accepts it.
			return value == Daldatec.Engine.ClipStyle.Symmetric || value == Daldatec.Engine.ClipStyle.Asymmetric ? true : false;
		}
	}

	#endregion
}
