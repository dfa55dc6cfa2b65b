/*
 * Validates a ViewStartPosition value: Verify accepts only the three named positions and returns
 * false for any other value, including an undefined integer cast to the enum.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Daldatec.Internal.Engine {
public sealed class ViewStartPositionVerifier {
	/// <summary>
	/// Private, so the class is never instantiated and Verify is only called statically.
	/// </summary>
	private ViewStartPositionVerifier() {
	}

	/**
	 * Return true if the value is valid
	 */
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool Verify(Daldatec.Engine.ViewStartPosition value) {
		return 
			value == Daldatec.Engine.ViewStartPosition.Manual ||
			value == Daldatec.Engine.ViewStartPosition.CenterOfData ||
			value == Daldatec.Engine.ViewStartPosition.ExtentOfData;
	}
}

}
