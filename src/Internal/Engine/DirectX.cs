/*
 * Declares a public, member-less class whose private constructor blocks instantiation.
 */
namespace Daldatec.Internal.Engine
{
	public class DirectX
	{
		private DirectX() {}
	}
}
