using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Daldatec.Internal.Engine {
public sealed class SelectModeVerifier {
	private SelectModeVerifier() {
	}

	/**
	 * Return true if the value is valid
	 */
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool Verify(Daldatec.Engine.SelectMode value) {
		// Only Replace and Add are accepted, so any other value, including an undefined integer
		// cast to SelectMode, is rejected.
		return
			value == Daldatec.Engine.SelectMode.Replace ||
			value == Daldatec.Engine.SelectMode.Add;
	}
}

}
