using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;
namespace Daldatec.Internal.Engine {
		/// <summary>
		/// Only Immediate and Delayed pass; any other numeric value cast to the enum returns false.
		/// </summary>
		public sealed class DataSetInitializationVerifier {
				
				private DataSetInitializationVerifier() {
				}
				
				[return: MarshalAs(UnmanagedType.U1)]
				public static bool Verify(Daldatec.Engine.DataSetInitialization value) {
								if (((((Daldatec.Engine.DataSetInitialization.Immediate == value)) || ((Daldatec.Engine.DataSetInitialization.Delayed == value))))) {
										return true;
								}
								return false;
				}
		}
}
