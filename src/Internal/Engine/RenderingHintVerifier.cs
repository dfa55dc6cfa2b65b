using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Daldatec.Internal.Engine {
/// <summary>
/// Unlike the other verifiers, this one accepts every value, so any integer cast to RenderingHint
/// passes.
/// </summary>
public sealed class RenderingHintVerifier {
	private RenderingHintVerifier() {
	}

	/**
	 * Return true if the value is valid
	 */
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool Verify(Daldatec.Engine.RenderingHint value) {
		// All integers are valid
		return true;
	}
}


}
