using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;
namespace Daldatec.Internal.Engine {
		/// <summary>
		/// Only Default and IncludeFeatures pass; other numeric values return false.
		/// </summary>
		public sealed class SaveModeVerifier {
				
				private SaveModeVerifier() {
				}
				
				[return: MarshalAs(UnmanagedType.U1)]
				public static bool Verify(Daldatec.Engine.SaveMode value) {
								if (((((Daldatec.Engine.SaveMode.Default == value)) || ((Daldatec.Engine.SaveMode.IncludeFeatures == value))))) {
										return true;
								}
								return false;
				}
		}
}
