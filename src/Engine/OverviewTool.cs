/*
 * Wraps a native CamOverviewTool pointer in a managed Tool. The static constructor registers
 * create with the Factory under the id from Module1.kcu(). No cache is kept, so every create call
 * returns a new wrapper, and no events are restored.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;
namespace Daldatec.Engine {
		[Daldatec.Internal.Engine.Engine]
		public class OverviewTool : Tool {
				
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IntPtr rep_;
				static unsafe OverviewTool() {
						IntPtr classId = new IntPtr(Module1.kcu());
						Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(classId,new Daldatec.Internal.Engine.CreateInstanceCallback(create));
				}
				
				private static unsafe void init_Class() {
						IntPtr classId = new IntPtr(Module1.kcu());
						Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(classId,new Daldatec.Internal.Engine.CreateInstanceCallback(create));
				}
				
				internal static unsafe EngineObject create(IntPtr ptr) {
						// A zero pointer returns null instead of a wrapper.
						if ((ptr == (IntPtr.Zero))) {
								return null;
						}
						Daldatec.Engine.OverviewTool obj = new Daldatec.Engine.OverviewTool(EngineObject.EngineObjectConstructor.Init);
						CamOverviewTool* nativeObj = ((CamOverviewTool*)ptr.ToPointer());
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
				
				protected OverviewTool(EngineObject.EngineObjectConstructor a) : 
						base(a) {
				}
				
				/// <summary>
				/// Tool's init is handed the pointer before this class records it in rep_.
				/// </summary>
				protected unsafe void init(IntPtr rep) {
						IntPtr r = new IntPtr(((System.IntPtr)(rep)).ToPointer());
						base.init(r);
						rep_ = rep;
				}
		}
}
