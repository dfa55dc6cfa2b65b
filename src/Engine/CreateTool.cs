/*
 * Keeps one managed CreateTool per native tool key while that key stays in instances_, and passes
 * the native feature-created event to .NET handlers. create looks up the key from Module1.kci and
 * returns the cached wrapper when there is one. Otherwise it builds a wrapper, init adds it to the
 * map, and RestoreEvents reattaches the handlers CreateToolEvents keeps under that key. Handlers
 * live both in the wrapper's FeatureCreated_ delegate, which raise_FeatureCreated calls, and in
 * the static CreateToolEvents map, which the native callback raises. Add, remove, raise, restore
 * and clear all take CreateToolEvents.Lock.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;
namespace Daldatec.Engine {
		[Daldatec.Internal.Engine.Engine]
		public class CreateTool : Tool {
				
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IntPtr rep_;
				
				/// <summary>
				/// Keyed by the ulong from Module1.kci. It is created once in init_Class, and
				/// CleanUp empties it rather than dropping it.
				/// </summary>
				private static Daldatec.Internal.Engine.InstanceMap<Daldatec.Engine.CreateTool> instances_;
				
				/// <summary>
				/// Handlers run by raise_FeatureCreated. The event accessors keep this in step with
				/// the static map, under the same lock.
				/// </summary>
				private FeatureCreatedEventHandler FeatureCreated_;
				
				private static void CleanUp() {
						instances_.Clear();
				}
				/// <summary>
				/// Runs init_Class before first use, so instances_ exists before create or init
				/// touch it.
				/// </summary>
				static CreateTool() {
						init_Class();
				}
				
				private static unsafe void init_Class() {
						IntPtr classId = new IntPtr(Module1.kcz());
						Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(classId,new Daldatec.Internal.Engine.CreateInstanceCallback(create));
						// The null check stops a repeated init_Class call from replacing the map
						// or registering CleanUp twice.
						if ((instances_ == (null))) {
								instances_ = new Daldatec.Internal.Engine.InstanceMap<Daldatec.Engine.CreateTool>();
								Daldatec.Internal.Engine.Api.RegisterForCleanUp(new Daldatec.Internal.Engine.CleanUpHandler(CleanUp));
						}
				}
				
				internal static unsafe EngineObject create(IntPtr ptr) {
						if ((ptr == (IntPtr.Zero))) {
								return null;
						}
						Daldatec.Engine.CreateTool obj = null;
						CamCreateTool* nativeObj = ((CamCreateTool*)ptr.ToPointer());
						obj = null;
						// Lookup, construction and registration all run under the map's lock, so
						// two concurrent create calls for one key do not both build a wrapper.
						System.Threading.Monitor.Enter(instances_.SyncObject);
            unchecked
            {
							try {
											ulong instanceId = Module1.kci(((CamTool*)(nativeObj)));
											obj =  null;
											instances_.TryGetInstance(instanceId, out obj);
											if (obj != null) {
													// Returning inside try still runs the finally, so
													// the lock is released on the cached path too.
													return obj;
											}
											obj = new Daldatec.Engine.CreateTool(EngineObject.EngineObjectConstructor.Init);
											IntPtr ptr2 = new IntPtr((nativeObj));
											// init must run before RestoreEvents because it sets
											// rep_, which the FeatureCreated accessor reads when
											// restored handlers are added.
											obj.init(ptr2);
											// The lock order here is instances_.SyncObject first,
											// then the CreateToolEvents lock taken inside
											// RestoreEvents.
											obj.RestoreEvents(instanceId);
							}
							finally {
									System.Threading.Monitor.Exit(instances_.SyncObject);
							}
						}
						return obj;
				}
				
				protected CreateTool(EngineObject.EngineObjectConstructor a) : 
						base(a) {
				}
				
				protected unsafe void init(IntPtr rep) {
						IntPtr r = new IntPtr(((System.IntPtr)(rep)).ToPointer());
						base.init(r);
						rep_ = rep;
						// Registers under the same key create looks up, so the next create for
						// this native pointer returns this object.
						instances_.Add(Module1.kci(((CamTool*)(((System.IntPtr)(rep)).ToPointer()))), this);
				}
				
				/// <summary>
				/// Only the cache entry goes. Handlers in CreateToolEvents stay under the key for
				/// RestoreEvents on a later wrapper.
				/// </summary>
				protected unsafe override void FinalRelease() {
						instances_.Remove(Module1.kci(((CamTool*)(((System.IntPtr)(rep_)).ToPointer()))));
				}
				
				protected override void RestoreEvents(System.UInt64 instanceId) {
						Daldatec.Engine.CreateToolEvents.RestoreEvents(instanceId, this);
				}
				
				public unsafe event FeatureCreatedEventHandler FeatureCreated {
						add {
								if ((value == null)) {
										throw new System.ArgumentNullException("handler");
								}
								CamCreateTool* tempThis = ((CamCreateTool*)(((System.IntPtr)(rep_)).ToPointer()));
								using (CreateToolEvents.Lock a = new Daldatec.Engine.CreateToolEvents.Lock()) {
										// The handler is also stored under the tool's key in the
										// static map, so it outlives this wrapper and can be
										// restored onto a new one.
										Daldatec.Engine.CreateToolEvents.FeatureCreated.Add(Module1.kci(((CamTool*)(tempThis))), value);
										FeatureCreated_ = ((Daldatec.Engine.FeatureCreatedEventHandler)(System.Delegate.Combine(FeatureCreated_, value)));
								}
						}
						remove {
								if ((value == null)) {
										throw new System.ArgumentNullException("handler");
								}
								CamCreateTool* tempThis = ((CamCreateTool*)(((System.IntPtr)(rep_)).ToPointer()));
								using (CreateToolEvents.Lock a = new Daldatec.Engine.CreateToolEvents.Lock()) {
										Daldatec.Engine.CreateToolEvents.FeatureCreated.Remove(Module1.kci(((CamTool*)(tempThis))), value);
										// Delegate.Remove drops the last matching entry and leaves
										// FeatureCreated_ unchanged if the handler was never
										// added.
										FeatureCreated_ = ((Daldatec.Engine.FeatureCreatedEventHandler)(System.Delegate.Remove(FeatureCreated_, value)));
								}
						}
				}
				
				[System.Runtime.CompilerServices.SpecialName]
				public void raise_FeatureCreated(object sender, Daldatec.Engine.FeatureCreatedEventArgs args) {
						if ((args == null)) {
								throw new System.ArgumentNullException("args");
						}
						// Handlers run while the events lock is held. Monitor is reentrant, so a
						// handler on this thread can add or remove handlers without deadlock.
						using (CreateToolEvents.Lock a = new Daldatec.Engine.CreateToolEvents.Lock()) {
								if ((FeatureCreated_ != (null))) {
										FeatureCreated_(sender, args);
								}
						}
				}
		}
		/// <summary>
		/// Static store of per-key handlers and their lock, shared by all CreateTool wrappers. The
		/// private constructor prevents instances.
		/// </summary>
		internal sealed class CreateToolEvents {
				
        static object syncObject_;
				
				internal static Daldatec.Internal.Engine.EventHandlerMap<Daldatec.Engine.FeatureCreatedEventHandler> FeatureCreated;
				
				private CreateToolEvents() {
				}

				/// <summary>
				/// Runs on first use: creates the lock and the map, registers CleanUp and hands the native
				/// side the callback.
				/// </summary>
				static unsafe CreateToolEvents() {
						syncObject_ = new object();
						FeatureCreated = new Daldatec.Internal.Engine.EventHandlerMap<Daldatec.Engine.FeatureCreatedEventHandler>();
						Daldatec.Internal.Engine.Api.RegisterForCleanUp(new Daldatec.Internal.Engine.CleanUpHandler(CleanUp));
						NativeMethods.cam_set_event_callback("CamCreateTool_featureCreated", new CamCreateTool_featureCreated(on_CamCreateTool_featureCreated));
				}
				
				/// <summary>
				/// Attaches the handlers kept under the instance id to a new wrapper of that tool.
				/// </summary>
				internal static void RestoreEvents(System.UInt64 instanceId, Daldatec.Engine.CreateTool tool) {
						using (CreateToolEvents.Lock a = new CreateToolEvents.Lock()) {
								// The += goes through the accessor, which takes this lock again on
								// the same thread, and Monitor allows that.
								FeatureCreated.Restore(instanceId, h => tool.FeatureCreated += h);
						}
				}
				
				/// <summary>
				/// Entry point for the native callback: raises the handlers kept for the sender's instance id.
				/// </summary>
				internal unsafe static void on_CamCreateTool_featureCreated(CamCreateTool* sender, CamFeatureCreatedEventArgs* args) {
						// The key is derived from the sender pointer as in create. args is passed
						// as a lambda, so its conversion to .NET happens inside Raise.
						FeatureCreated.Raise(syncObject_, Module1.kci((CamTool*)sender), (IntPtr)sender, () => Daldatec.Internal.Engine.Converter.ToDotnet(args), (h, s, a) => h(s, a));
				}
				
				internal static void CleanUp() {
						using (CreateToolEvents.Lock a = new CreateToolEvents.Lock()) {
								FeatureCreated.Clear();
						}
				}
				
				/// <summary>
				/// Used only in using blocks: the constructor enters syncObject_ and Dispose exits
				/// it, so every exit path releases the lock.
				/// </summary>
				internal class Lock : IDisposable {
            public Lock() {
                System.Threading.Monitor.Enter(syncObject_);
            }

            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool dispose) {
                if (dispose) {
                    System.Threading.Monitor.Exit(syncObject_);
                    return;
                }
            }
            
              public void Dispose() {
                  Dispose(true);
                  System.GC.SuppressFinalize(this);
            }
        }
		}
}
