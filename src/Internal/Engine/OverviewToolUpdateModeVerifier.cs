/*
 * Accepts an OverviewToolUpdateMode only when it equals Continuous or OnMouseUp; any other value,
 * such as one cast from an unmatched integer, returns false.
 */
using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;
namespace Daldatec.Internal.Engine {
		public sealed class OverviewToolUpdateModeVerifier {
				
				private OverviewToolUpdateModeVerifier() {
				}
				
				[return: MarshalAs(UnmanagedType.U1)]
				public static bool Verify(Daldatec.Engine.OverviewToolUpdateMode value) {
								if (((((Daldatec.Engine.OverviewToolUpdateMode.Continuous == value)) || ((Daldatec.Engine.OverviewToolUpdateMode.OnMouseUp == value))))) {
										return true;
								}
								return false;
				}
		}
}
