/*
 * Wraps a native CamFreeNavTool3D pointer in a managed Tool. The static constructor registers
 * create with the Factory under the id from Module1.kdb(). Unlike CreateTool, this class keeps no
 * instance map, so each create builds a fresh wrapper even for a native pointer it has seen
 * before.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;
namespace Daldatec.Engine {
		[Daldatec.Internal.Engine.Engine]
		public class FreeNavTool3D : Tool {
				
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IntPtr rep_;
				static unsafe FreeNavTool3D() {
						IntPtr classId = new IntPtr(Module1.kdb());
						Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(classId,new Daldatec.Internal.Engine.CreateInstanceCallback(create));
				}
				
				private static unsafe void init_Class() {
						IntPtr classId = new IntPtr(Module1.kdb());
						Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(classId,new Daldatec.Internal.Engine.CreateInstanceCallback(create));
				}
				
				internal static unsafe EngineObject create(IntPtr ptr) {
						// A zero pointer gives null rather than a wrapper.
						if ((ptr == (IntPtr.Zero))) {
								return null;
						}
						Daldatec.Engine.FreeNavTool3D obj = new Daldatec.Engine.FreeNavTool3D(EngineObject.EngineObjectConstructor.Init);
						CamFreeNavTool3D* nativeObj = ((CamFreeNavTool3D*)ptr.ToPointer());
						IntPtr r = new IntPtr((nativeObj));
						IntPtr rep;
						rep = new IntPtr(r.ToPointer());
						obj.init(rep);
            unchecked
            {
							obj.rep_ = r;
						}
						return obj;
				}
				
				protected FreeNavTool3D(EngineObject.EngineObjectConstructor a) : 
						base(a) {
				}
				
				/// <summary>
				/// Tool's init receives the pointer first, then this class keeps it in rep_.
				/// </summary>
				protected unsafe void init(IntPtr rep) {
						IntPtr r = new IntPtr(((System.IntPtr)(rep)).ToPointer());
						base.init(r);
						rep_ = rep;
				}
		}
}
