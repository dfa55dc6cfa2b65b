using System.Runtime.CompilerServices;

namespace Daldatec.Internal.Engine
{
	#region VisualizationOperatorModeVerifier
	/// <summary>
	/// Utility method for <see cref="Daldatec.Engine.VisualizationOperatorMode"/>.
	/// </summary>
	public sealed class VisualizationOperatorModeVerifier
	{
		/// <summary>
		/// Constructor
		/// </summary>
		private VisualizationOperatorModeVerifier()
		{
		}
		
		/// <summary>
		/// Determine if the value is a valid <see cref="Daldatec.Engine.VisualizationOperatorMode"/>.
		/// </summary>
		/// <param name="value"> value to determine validity.</param>
		/// <returns><i>true</i> if valid.</returns>
		public static bool Verify(Daldatec.Engine.VisualizationOperatorMode value)
		{
			// The five listed modes are the only valid ones. Any other integer cast to the enum
			// falls to default and returns false.
			switch(value)
			{
				case Daldatec.Engine.VisualizationOperatorMode.Append:
				case Daldatec.Engine.VisualizationOperatorMode.Prepend:
				case Daldatec.Engine.VisualizationOperatorMode.Replace:
				case Daldatec.Engine.VisualizationOperatorMode.Merge:
				case Daldatec.Engine.VisualizationOperatorMode.ExtendedMerge:
					return true;
				default:
					return false;
			}
		}
	}

	#endregion
}
