using System;
using System.Runtime.InteropServices;

using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
/// <summary>
/// Enum verifier of enum type <see cref="LevelOfDetailCriteria"/>.
/// </summary>
public sealed class LevelOfDetailCriteriaVerifier
{
	private LevelOfDetailCriteriaVerifier ()
	{
	}

	/// <summary>
	/// Method for verifying the validity of an enum value.
	/// </summary>
	[return: MarshalAs (UnmanagedType.U1)]
	public static bool Verify (Daldatec.Engine.LevelOfDetailCriteria value)
	{
		// Only Resolution and Scale are accepted; any other value, including one cast from an integer,
		// returns false.
		switch (value)
		{
		    case Daldatec.Engine.LevelOfDetailCriteria.Resolution:
		        return true;
		    case Daldatec.Engine.LevelOfDetailCriteria.Scale:
		        return true;
		    default:
		        return false;
		}
	}
}
}
