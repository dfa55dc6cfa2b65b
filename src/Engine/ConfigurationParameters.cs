/*
 * Turns a native CamConfigurationParameters pointer into a managed EngineObject wrapper. The
 * static constructor registers create with the Factory under the id that Module1.kdf() returns.
 * Each call to create makes a new object, because this class keeps no instance map.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;
namespace Daldatec.Engine {
		[Daldatec.Internal.Engine.Engine]
		public partial class ConfigurationParameters : EngineObject {
				
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IntPtr rep_;
				static unsafe ConfigurationParameters() {
						IntPtr classId = new IntPtr(Module1.kdf());
						Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(classId,new Daldatec.Internal.Engine.CreateInstanceCallback(create));
				}
				
				private static unsafe void init_Class() {
						IntPtr classId = new IntPtr(Module1.kdf());
						Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(classId,new Daldatec.Internal.Engine.CreateInstanceCallback(create));
				}
				
				internal static unsafe EngineObject create(IntPtr ptr) {
						// A zero pointer maps to null rather than to an empty wrapper.
						if ((ptr == (IntPtr.Zero))) {
								return null;
						}
						Daldatec.Engine.ConfigurationParameters obj = new Daldatec.Engine.ConfigurationParameters(EngineObject.EngineObjectConstructor.Init);
						CamConfigurationParameters* nativeObj = ((CamConfigurationParameters*)ptr.ToPointer());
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
				
				protected ConfigurationParameters(EngineObject.EngineObjectConstructor a) : base(a) {
				}
				
				/// <summary>
				/// Base initialisation comes first, so EngineObject holds the pointer before this
				/// class keeps its own copy in rep_.
				/// </summary>
				protected unsafe void init(IntPtr rep) {
						IntPtr r = new IntPtr(((System.IntPtr)(rep)).ToPointer());
						base.init(r);
						rep_ = rep;
				}
		}
}
