/*
 * Reports whether a ToolCreateMode value is one of six named modes.
 */
using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;
namespace Daldatec.Internal.Engine {
		public sealed class ToolCreateModeVerifier {
				
				private ToolCreateModeVerifier() {
				}
				
				[return: MarshalAs(UnmanagedType.U1)]
				public static bool Verify(Daldatec.Engine.ToolCreateMode value) {
								// The chained equality tests accept Point, LineSegment,
								// LineSegmentDrag, Line, Polygon and Custom. An integer cast to
								// the enum that matches none of them returns false.
								if (((((((((((((Daldatec.Engine.ToolCreateMode.Point == value)) || ((Daldatec.Engine.ToolCreateMode.LineSegment == value)))) || ((Daldatec.Engine.ToolCreateMode.LineSegmentDrag == value)))) || ((Daldatec.Engine.ToolCreateMode.Line == value)))) || ((Daldatec.Engine.ToolCreateMode.Polygon == value)))) || ((Daldatec.Engine.ToolCreateMode.Custom == value))))) {
										return true;
								}
								return false;
				}
		}
}
