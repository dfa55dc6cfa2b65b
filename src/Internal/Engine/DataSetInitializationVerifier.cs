using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;
namespace Daldatec.Internal.Engine {
		/// <summary>
		/// Only Normal and Delayed pass; any other numeric value cast to the enum returns false.
		/// </summary>
		public sealed class DataSetInitializationVerifier {
				
				private DataSetInitializationVerifier() {
				}
				
				[return: MarshalAs(UnmanagedType.U1)]
				public static bool Verify(Daldatec.Engine.DataSetInitialization value) {
								if (((((Daldatec.Engine.DataSetInitialization.Normal == value)) || ((Daldatec.Engine.DataSetInitialization.Delayed == value))))) {
										return true;
								}
								return false;
				}
		}
}
