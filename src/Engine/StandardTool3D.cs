/*
 * Keeps one managed StandardTool3D per native tool key while that key stays in instances_, and
 * passes the native selecting event to .NET handlers. create looks up the key from Module1.kci. If
 * there is no entry, it builds a wrapper, registers it in init and reattaches stored handlers
 * through StandardTool3DEvents.RestoreEvents. Selecting handlers are held both in the wrapper's
 * Selecting_ delegate, which raise_Selecting runs, and in the static StandardTool3DEvents map that
 * the native callback raises, all under one lock. InspectTool3D repeats the caching with its own
 * map and, through base.init, is entered in StandardTool3D's map as well.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Daldatec.Internal.Engine;
namespace Daldatec.Engine {
		[Daldatec.Internal.Engine.Engine]
		public class StandardTool3D : Tool {
				
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IntPtr rep_;
				
				/// <summary>
				/// Static cache keyed by Module1.kci of the native pointer. InspectTool3D wrappers
				/// also land here, because its init calls this class's init.
				/// </summary>
				private static Daldatec.Internal.Engine.InstanceMap<Daldatec.Engine.StandardTool3D> instances_;
				
				private SelectingEventHandler Selecting_;
				
				private static void CleanUp() {
						instances_.Clear();
				}
				/// <summary>
				/// Runs init_Class before first use, so instances_ exists when create or init run.
				/// </summary>
				static StandardTool3D() {
						init_Class();
				}
				
				private static unsafe void init_Class() {
						IntPtr classId = new IntPtr(Module1.kcl());
						Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(classId,new Daldatec.Internal.Engine.CreateInstanceCallback(create));
						// Stops a repeated init_Class call from replacing the map or registering
						// CleanUp twice.
						if ((instances_ == (null))) {
								instances_ = new Daldatec.Internal.Engine.InstanceMap<Daldatec.Engine.StandardTool3D>();
								Daldatec.Internal.Engine.Api.RegisterForCleanUp(new Daldatec.Internal.Engine.CleanUpHandler(CleanUp));
						}
				}
				
				internal static unsafe EngineObject create(IntPtr ptr) {
						if ((ptr == (IntPtr.Zero))) {
								return null;
						}
						Daldatec.Engine.StandardTool3D obj = null;
						CamStandardTool3D* nativeObj = ((CamStandardTool3D*)ptr.ToPointer());
						obj = null;
						// Lookup, construction and registration happen under the map's lock, so
						// concurrent create calls for one key yield one wrapper.
						System.Threading.Monitor.Enter(instances_.SyncObject);
            unchecked
            {
							try {
											ulong instanceId = Module1.kci(((CamTool*)(nativeObj)));
											obj =  null;
											instances_.TryGetInstance(instanceId, out obj);
											if (obj != null) {
													// The finally below still releases the lock on this
													// early return.
													return obj;
											}
											obj = new Daldatec.Engine.StandardTool3D(EngineObject.EngineObjectConstructor.Init);
											IntPtr ptr2 = new IntPtr((nativeObj));
											// init has to come before RestoreEvents, because the
											// Selecting accessor that restored handlers go through
											// reads rep_.
											obj.init(ptr2);
											// Takes the events lock while the map lock is held, so
											// the order is the map lock first, then the events
											// lock.
											obj.RestoreEvents(instanceId);
							}
							finally {
									System.Threading.Monitor.Exit(instances_.SyncObject);
							}
						}
						return obj;
				}
				
				protected StandardTool3D(EngineObject.EngineObjectConstructor a) : 
						base(a) {
				}
				
				protected unsafe void init(IntPtr rep) {
						IntPtr r = new IntPtr(((System.IntPtr)(rep)).ToPointer());
						base.init(r);
						rep_ = rep;
						// From here on, create returns this object for the same native pointer
						// until FinalRelease removes the entry.
						instances_.Add(Module1.kci(((CamTool*)(((System.IntPtr)(rep)).ToPointer()))), this);
				}
				
				protected unsafe override void FinalRelease() {
						// Only the cache entry goes. Handlers in StandardTool3DEvents stay under
						// the key for the next wrapper.
						instances_.Remove(Module1.kci(((CamTool*)(((System.IntPtr)(rep_)).ToPointer()))));
				}
				
				protected override void RestoreEvents(System.UInt64 instanceId) {
						Daldatec.Engine.StandardTool3DEvents.RestoreEvents(instanceId, this);
				}
				
				public unsafe event SelectingEventHandler Selecting {
						add {
								if ((value == null)) {
										throw new System.ArgumentNullException("handler");
								}
								CamStandardTool3D* tempThis = ((CamStandardTool3D*)(((System.IntPtr)(rep_)).ToPointer()));
								using (StandardTool3DEvents.Lock a = new Daldatec.Engine.StandardTool3DEvents.Lock()) {
										// The handler is also stored under the tool's key in the
										// static map, so it survives this wrapper and is restored
										// onto the next one for that native tool.
										Daldatec.Engine.StandardTool3DEvents.Selecting.Add(Module1.kci(((CamTool*)(tempThis))), value);
										Selecting_ = ((Daldatec.Engine.SelectingEventHandler)(System.Delegate.Combine(Selecting_, value)));
								}
						}
						remove {
								if ((value == null)) {
										throw new System.ArgumentNullException("handler");
								}
								CamStandardTool3D* tempThis = ((CamStandardTool3D*)(((System.IntPtr)(rep_)).ToPointer()));
								using (StandardTool3DEvents.Lock a = new Daldatec.Engine.StandardTool3DEvents.Lock()) {
										Daldatec.Engine.StandardTool3DEvents.Selecting.Remove(Module1.kci(((CamTool*)(tempThis))), value);
										// Delegate.Remove drops the last matching occurrence, and
										// an unknown handler leaves Selecting_ as it is.
										Selecting_ = ((Daldatec.Engine.SelectingEventHandler)(System.Delegate.Remove(Selecting_, value)));
								}
						}
				}
				
				[System.Runtime.CompilerServices.SpecialName]
				public void raise_Selecting(object sender, Daldatec.Engine.SelectingEventArgs args) {
						if ((args == null)) {
								throw new System.ArgumentNullException("args");
						}
						// Handlers run with the events lock held. Monitor is reentrant, so a
						// handler on this thread can change subscriptions without deadlock.
						using (StandardTool3DEvents.Lock a = new Daldatec.Engine.StandardTool3DEvents.Lock()) {
								if ((Selecting_ != (null))) {
										Selecting_(sender, args);
								}
						}
				}
		}
		/// <summary>
		/// Static per-key handler store shared by every StandardTool3D, including InspectTool3D,
		/// which inherits the Selecting accessor.
		/// </summary>
		internal sealed class StandardTool3DEvents {
				
        /// <summary>
        /// Assigned first in the static constructor, because Lock enters it.
        /// </summary>
        static object syncObject_;
				
				internal static Daldatec.Internal.Engine.EventHandlerMap<Daldatec.Engine.SelectingEventHandler> Selecting;
				
				private StandardTool3DEvents() {
				}

				/// <summary>
				/// Runs on first use: creates the lock and the map, registers CleanUp and hands the native
				/// side the callback.
				/// </summary>
				static unsafe StandardTool3DEvents() {
						syncObject_ = new object();
						Selecting = new Daldatec.Internal.Engine.EventHandlerMap<Daldatec.Engine.SelectingEventHandler>();
						Daldatec.Internal.Engine.Api.RegisterForCleanUp(new Daldatec.Internal.Engine.CleanUpHandler(CleanUp));
						NativeMethods.cam_set_event_callback("CamStandardTool3D_selecting", new CamStandardTool3D_selecting(on_CamStandardTool3D_selecting));
				}
				
				/// <summary>
				/// Attaches the handlers kept under the instance id to a new wrapper of that tool.
				/// </summary>
				internal static void RestoreEvents(System.UInt64 instanceId, Daldatec.Engine.StandardTool3D tool) {
						using (StandardTool3DEvents.Lock a = new StandardTool3DEvents.Lock()) {
								// The += goes through the accessor, which takes this lock again on
								// the same thread, and Monitor allows the re-entry.
								Selecting.Restore(instanceId, h => tool.Selecting += h);
						}
				}
				
				/// <summary>
				/// Entry point for the native callback: raises the handlers kept for the sender's instance id.
				/// </summary>
				internal unsafe static void on_CamStandardTool3D_selecting(CamTool* sender, CamSelectingEventArgs* args) {
						// Here sender already arrives as CamTool*, so it goes to Module1.kci
						// without a cast. args is converted lazily inside Raise.
						Selecting.Raise(syncObject_, Module1.kci(sender), (IntPtr)sender, () => Daldatec.Internal.Engine.Converter.ToDotnet(args), (h, s, a) => h(s, a));
				}
				
				internal static void CleanUp() {
						using (StandardTool3DEvents.Lock a = new StandardTool3DEvents.Lock()) {
								Selecting.Clear();
						}
				}
				
				/// <summary>
				/// Used only in using blocks, so the lock entered in the constructor is released by
				/// Dispose on every path.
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
		[Daldatec.Internal.Engine.Engine]
		public class InspectTool3D : Daldatec.Engine.StandardTool3D {
				
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IntPtr rep_;
				
				/// <summary>
				/// Separate cache for InspectTool3D. base.init also enters each wrapper in
				/// StandardTool3D's instances_ under the same key.
				/// </summary>
				private static Daldatec.Internal.Engine.InstanceMap<Daldatec.Engine.InspectTool3D> instances_;
				
				private static void CleanUp() {
						instances_.Clear();
				}
				static InspectTool3D() {
						init_Class();
				}
				
				private static unsafe void init_Class() {
						IntPtr classId = new IntPtr(Module1.kcs());
						Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(classId,new Daldatec.Internal.Engine.CreateInstanceCallback(create));
						if ((instances_ == (null))) {
								instances_ = new Daldatec.Internal.Engine.InstanceMap<Daldatec.Engine.InspectTool3D>();
								Daldatec.Internal.Engine.Api.RegisterForCleanUp(new Daldatec.Internal.Engine.CleanUpHandler(CleanUp));
						}
				}
				
				/// <summary>
				/// new hides StandardTool3D.create, and registration under the id from Module1.kcs
				/// points the Factory at this method.
				/// </summary>
				internal static unsafe new EngineObject create(IntPtr ptr) {
						if ((ptr == (IntPtr.Zero))) {
								return null;
						}
						Daldatec.Engine.InspectTool3D obj = null;
						CamInspectTool3D* nativeObj = ((CamInspectTool3D*)ptr.ToPointer());
						obj = null;
						System.Threading.Monitor.Enter(instances_.SyncObject);
            unchecked
            {
							try {
											ulong instanceId = Module1.kci(((CamTool*)(nativeObj)));
											obj =  null;
											// On a hit the cached InspectTool3D is returned, and
											// the finally releases the lock.
											instances_.TryGetInstance(instanceId, out obj);
											if (obj != null) {
													return obj;
											}
											obj = new Daldatec.Engine.InspectTool3D(EngineObject.EngineObjectConstructor.Init);
											IntPtr ptr2 = new IntPtr((nativeObj));
											// Chains to StandardTool3D.init, so the wrapper ends
											// up registered in both caches.
											obj.init(ptr2);
											obj.RestoreEvents(instanceId);
							}
							finally {
									System.Threading.Monitor.Exit(instances_.SyncObject);
							}
						}
						return obj;
				}
				
				protected InspectTool3D(EngineObject.EngineObjectConstructor a) : 
						base(a) {
				}
				
				/// <summary>
				/// base.init gets the same pointer and sets the base rep_ and cache entry before
				/// this class records its own.
				/// </summary>
				protected unsafe new void init(IntPtr rep) {
						IntPtr r = new IntPtr(((System.IntPtr)(rep)).ToPointer());
						base.init(r);
						rep_ = rep;
						instances_.Add(Module1.kci(((CamTool*)(((System.IntPtr)(rep)).ToPointer()))), this);
				}
				
				protected unsafe override void FinalRelease() {
						instances_.Remove(Module1.kci(((CamTool*)(((System.IntPtr)(rep_)).ToPointer()))));
						 // Removes this map's entry first, then base.FinalRelease removes the one
						 // in StandardTool3D's map.
						 base.FinalRelease();
				}
				
				protected override void RestoreEvents(System.UInt64 instanceId) {
						 // InspectTool3D declares no events of its own, so restoring reattaches
						 // only the Selecting handlers kept in StandardTool3DEvents.
						 base.RestoreEvents(instanceId);
				}
		}
}
