using System;
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;
  
namespace Daldatec.Engine
{
/*!
	This dataset type holds in-memory vector features.
*/
	[Engine]
	public partial class MemoryDataSet : DataSet ,ILockable
	{
		// Static data
		private static void CleanUp()
		{
			instances_.Clear();
		}
		
		/// <summary>
		/// Shared across all instances. It is created once in init_Class and emptied through
		/// CleanUp when the engine runs its registered clean-up handlers.
		/// </summary>
		private static InstanceMap<MemoryDataSet> instances_;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
		private MemoryDataSetEventHandler FeatureChanged_;
		private MemoryDataSetEventHandler FeatureRemoved_;
		private MemoryDataSetEventHandler FeatureInserted_;
		
		static MemoryDataSet()
		{
			init_Class();
		}
		
		private static unsafe void init_Class()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.MemoryDataSet_getClass();
			// Maps the native class of a MemoryDataSet to create, so native pointers of this type
			// come back wrapped as MemoryDataSet.
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
			
			// The null check lets init_Class run more than once without replacing the map or
			// registering CleanUp a second time.
			if (instances_ == null)
			{
				instances_ = new InstanceMap<MemoryDataSet>();
				Api.RegisterForCleanUp(new CleanUpHandler(CleanUp));
			}
		}
		
		
		
		/// <summary>
		/// Returns the wrapper already kept for the native data set's instance id, or builds,
		/// registers and rewires a new one. A zero pointer gives null.
		/// </summary>
		internal static unsafe EngineObject create(IntPtr ptr)
		{
			if (ptr == IntPtr.Zero)
				return null;
			
			CamMemoryDataSet* cptr = (CamMemoryDataSet*)ptr.ToPointer();
			MemoryDataSet instance = null;
			lock (instances_.SyncObject)
			{
				ulong instanceId = Api.MemoryDataSet_getInstanceId(cptr);
				instances_.TryGetInstance(instanceId, out instance);
				if (instance != null)
					return instance;
				instance = new MemoryDataSet(EngineObjectConstructor.Init);
				instance.init(ptr);
				instance.RestoreEvents(instanceId);
			}
			return instance;
		}
		
		protected MemoryDataSet(EngineObject.EngineObjectConstructor a)
			: base(a)
		{ }
		
		protected unsafe void init(IntPtr rep)
		{
			base.init(new IntPtr(rep.ToPointer()));
			rep_ = rep;
			instances_.Add(Api.MemoryDataSet_getInstanceId((CamMemoryDataSet*)rep.ToPointer()), this);
		}
		
		protected override unsafe void FinalRelease()
		{
			instances_.Remove(Api.MemoryDataSet_getInstanceId((CamMemoryDataSet*)rep_.ToPointer()));
		}
		
		
		/*!
			Called during AutoClone to restore event handlers in the clone.
		*/
		protected override void RestoreEvents(ulong instanceId)
		{
			// Handlers for a clone are reattached by instance id through the shared
			// MemoryDataSetEvents maps.
			MemoryDataSetEvents.RestoreEvents(instanceId, this);
		}
	
		/*!
			Occurs when a feature is inserted. Each handler is kept both in the MemoryDataSetEvents
			map under this data set's instance id, which RestoreEvents and the native callback read,
			and in the local delegate that raise_ calls; both change together under the lock.
		*/
		public unsafe event MemoryDataSetEventHandler FeatureInserted
		{
			add
			{
				if (value == null)
					throw new ArgumentNullException("handler");
				using(MemoryDataSetEvents.Lock ___lock___ = new MemoryDataSetEvents.Lock())
				{
					MemoryDataSetEvents.FeatureInserted.Add(Api.MemoryDataSet_getInstanceId((CamMemoryDataSet*)rep_.ToPointer()), value);
					FeatureInserted_ = (MemoryDataSetEventHandler)Delegate.Combine(FeatureInserted_, value);
				}
			}
			remove
			{
				if (value == null)
					throw new ArgumentNullException("handler");
				using(MemoryDataSetEvents.Lock ___lock___ = new MemoryDataSetEvents.Lock())
				{
					MemoryDataSetEvents.FeatureInserted.Remove(Api.MemoryDataSet_getInstanceId((CamMemoryDataSet*)rep_.ToPointer()), value);
					FeatureInserted_ = (MemoryDataSetEventHandler)Delegate.Remove(FeatureInserted_, value);
				}
			}
		}
		
		/*!
			Occurs when any of the features is changed
		*/
		public unsafe event MemoryDataSetEventHandler FeatureChanged
		{
			add
			{
				if (value == null)
					throw new ArgumentNullException("handler");
				using(MemoryDataSetEvents.Lock ___lock___ = new MemoryDataSetEvents.Lock())
				{
					MemoryDataSetEvents.FeatureChanged.Add(Api.MemoryDataSet_getInstanceId((CamMemoryDataSet*)rep_.ToPointer()), value);
					FeatureChanged_ = (MemoryDataSetEventHandler)Delegate.Combine(FeatureChanged_, value);
				}
			}
			remove
			{
				if (value == null)
					throw new ArgumentNullException("handler");
				using(MemoryDataSetEvents.Lock ___lock___ = new MemoryDataSetEvents.Lock())
				{
					MemoryDataSetEvents.FeatureChanged.Remove(Api.MemoryDataSet_getInstanceId((CamMemoryDataSet*)rep_.ToPointer()), value);
					FeatureChanged_ = (MemoryDataSetEventHandler)Delegate.Remove(FeatureChanged_, value);
				}
			}
		}
		
		/*!
			Occurs when a feature is removed
		*/
		public unsafe event MemoryDataSetEventHandler FeatureRemoved
		{
			add
			{
				if (value == null)
					throw new ArgumentNullException("handler");
				using(MemoryDataSetEvents.Lock ___lock___ = new MemoryDataSetEvents.Lock())
				{
					MemoryDataSetEvents.FeatureRemoved.Add(Api.MemoryDataSet_getInstanceId((CamMemoryDataSet*)rep_.ToPointer()), value);
					FeatureRemoved_ = (MemoryDataSetEventHandler)Delegate.Combine(FeatureRemoved_, value);
				}
			}
			remove
			{
				if (value == null)
					throw new ArgumentNullException("handler");
				using(MemoryDataSetEvents.Lock ___lock___ = new MemoryDataSetEvents.Lock())
				{
					MemoryDataSetEvents.FeatureRemoved.Remove(Api.MemoryDataSet_getInstanceId((CamMemoryDataSet*)rep_.ToPointer()), value);
					FeatureRemoved_ = (MemoryDataSetEventHandler)Delegate.Remove(FeatureRemoved_, value);
				}
			}
		}
		
		/*!
			Called when any of the features is changed
		*/
		[global::System.Runtime.CompilerServices.SpecialName()]
		public void raise_FeatureChanged(object sender, MemoryDataSetEventArgs args)
		{
			// A null args is rejected before the lock is taken, so no handler is ever called with
			// null.
			if (args == null)
				throw new ArgumentNullException("args");
			
			// Handlers run while holding the shared MemoryDataSetEvents lock. A handler that
			// blocks on another thread which is raising an event here can therefore deadlock.
			using(MemoryDataSetEvents.Lock ___lock___ = new MemoryDataSetEvents.Lock())
			{
				// With no handler attached, raising is a no-op.
				if (FeatureChanged_ != null)
					FeatureChanged_(sender, args);
			}
		}
				
		
		/*!
			Called when a feature is removed
		*/
		[global::System.Runtime.CompilerServices.SpecialName()]
		public void raise_FeatureRemoved(object sender, MemoryDataSetEventArgs args)
		{
			if (args == null)
				throw new ArgumentNullException("args");
			
			// Uses the same lock as the other raise methods, so changed, removed and inserted
			// notifications never run at the same time.
			using(MemoryDataSetEvents.Lock ___lock___ = new MemoryDataSetEvents.Lock())
			{
				if (FeatureRemoved_ != null)
					FeatureRemoved_(sender, args);
			}
		}
				
		
		/*!
			Called when a feature is inserted
		*/
		[global::System.Runtime.CompilerServices.SpecialName()]
		public void raise_FeatureInserted(object sender, MemoryDataSetEventArgs args)
		{
			if (args == null)
				throw new ArgumentNullException("args");
			
			// Holds the lock for the whole handler call, as the other raise methods do.
			using(MemoryDataSetEvents.Lock ___lock___ = new MemoryDataSetEvents.Lock())
			{
				if (FeatureInserted_ != null)
					FeatureInserted_(sender, args);
			}
		}
	}
}
