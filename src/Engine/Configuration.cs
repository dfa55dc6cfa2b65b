/*
 * Wraps a native CamConfiguration pointer in a managed EngineObject. The static constructor
 * registers create with the Factory under the id from Module1.kdl(). From then on, create builds a
 * new wrapper on every call, since no cache is kept, and init hands the pointer to the base class
 * and keeps it in rep_.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;
namespace Daldatec.Engine {
		[Daldatec.Internal.Engine.Engine]
		public partial class Configuration : EngineObject {
				
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IntPtr rep_;
				static unsafe Configuration() {
						IntPtr classId = new IntPtr(Module1.kdl());
						Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(classId,new Daldatec.Internal.Engine.CreateInstanceCallback(create));
				}
				
				private static unsafe void init_Class() {
						IntPtr classId = new IntPtr(Module1.kdl());
						Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(classId,new Daldatec.Internal.Engine.CreateInstanceCallback(create));
				}
				
				internal static unsafe EngineObject create(IntPtr ptr) {
						// A zero pointer yields null rather than a wrapper around nothing.
						if ((ptr == (IntPtr.Zero))) {
								return null;
						}
						// The constructor body is empty, so the object holds no native pointer
						// until init runs below.
						Daldatec.Engine.Configuration obj = new Daldatec.Engine.Configuration(EngineObject.EngineObjectConstructor.Init);
						CamConfiguration* nativeObj = ((CamConfiguration*)ptr.ToPointer());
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
				
				protected Configuration(EngineObject.EngineObjectConstructor a) : base(a) {
				}
				
				protected unsafe void init(IntPtr rep) {
						IntPtr r = new IntPtr(((System.IntPtr)(rep)).ToPointer());
						base.init(r);
						rep_ = rep;
				}
		}
}
