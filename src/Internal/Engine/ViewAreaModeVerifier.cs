using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Daldatec.Internal.Engine {
public sealed class ViewAreaModeVerifier {
	private ViewAreaModeVerifier() {
	}

	/**
	 * Return true if the value is valid
	 */
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool Verify(Daldatec.Engine.ViewAreaMode value) {
		// Only AdjustToDrawable and Exact pass. Undefined enum values return false.
		return 
			value == Daldatec.Engine.ViewAreaMode.AdjustToDrawable ||
			value == Daldatec.Engine.ViewAreaMode.Exact;
	}
}

}
