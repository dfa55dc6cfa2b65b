/*
 * Checks that an ExtensionId value equals one of the nineteen members listed in the switch. Every
 * listed case falls through to the same return true.
 */
using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;
namespace Daldatec.Internal.Engine {
		public sealed class ExtensionIdVerifier {
				
				private ExtensionIdVerifier() {
				}
				
				[return: MarshalAs(UnmanagedType.U1)]
				public static bool Verify(Daldatec.Engine.ExtensionId value) {
								// An enum variable can hold any value of its underlying type. A
								// value cast from a number that matches none of these cases skips
								// the switch and reaches return false.
								switch (value) {
								case Daldatec.Engine.ExtensionId.Advanced3D:
								case Daldatec.Engine.ExtensionId.Arinc:
								case Daldatec.Engine.ExtensionId.Catalog:
								case Daldatec.Engine.ExtensionId.CMap:
								case Daldatec.Engine.ExtensionId.CMapS52:
								case Daldatec.Engine.ExtensionId.DwgDxf:
								case Daldatec.Engine.ExtensionId.SqlServer:
								case Daldatec.Engine.ExtensionId.MilitaryFormats:
								case Daldatec.Engine.ExtensionId.MySql:
								case Daldatec.Engine.ExtensionId.Oracle:
								case Daldatec.Engine.ExtensionId.Printing:
								case Daldatec.Engine.ExtensionId.RaveGeo:
								case Daldatec.Engine.ExtensionId.Tactical:
								case Daldatec.Engine.ExtensionId.TerrainVehicleAnalysis:
								case Daldatec.Engine.ExtensionId.VerticalProfile:
								case Daldatec.Engine.ExtensionId.VisibilityAnalysis:
								case Daldatec.Engine.ExtensionId.NauticalChart:
								case Daldatec.Engine.ExtensionId.Jpeg2000:
								case Daldatec.Engine.ExtensionId.MapPackage:
										return true;
								}
								return false;
				}
		}
}
