using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
	/// <summary>
	/// Maps native instance ids to wrappers through weak references, so an entry does not keep its
	/// wrapper alive. Every access locks SyncObject.
	/// </summary>
	public sealed class InstanceMap<T> where T: EngineObject
	{
		private Dictionary<ulong,WeakReference> map_;
		private object syncObject_;

		public object SyncObject
		{
			get
			{
				return syncObject_;
			}
		}

		public InstanceMap()
		{
			map_ = new Dictionary<ulong,WeakReference>();
			syncObject_ = new object();
		}

		public void Add(ulong instanceId, T obj)
		{
			Monitor.Enter(syncObject_);
			try
			{
				// Adding an existing id replaces its entry instead of throwing.
				map_[instanceId] = new WeakReference(obj);
			}
			finally
			{
				Monitor.Exit(syncObject_);
			}
		}
		
		public void Clear()
		{
			Monitor.Enter(syncObject_);
			try
			{
				map_.Clear();
			}
			finally
			{
				Monitor.Exit(syncObject_);
			}
		}
		
		public void Remove(ulong instanceId)
		{
			Monitor.Enter(syncObject_);
			try
			{
				map_.Remove(instanceId);
			}
			finally
			{
				Monitor.Exit(syncObject_);
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public bool TryGetInstance(ulong instanceId, out T value)
		{
		
			WeakReference wref = null;
			value = null;

			Monitor.Enter(syncObject_);

			try
			{
				wref = null;
				if (map_.TryGetValue(instanceId, out wref))
				{
					// A wrapper that has been collected leaves a null target; its entry is removed
					// here, so the lookup reports a miss.
					value = (T)wref.Target;
								
					if (value == null)
					{
						map_.Remove(instanceId);
					}
					
					return (value != null);
				}
			}
			finally
			{
				Monitor.Exit(syncObject_);
			}			
			
			return false;
		}
	}
	
	/// <summary>
	/// Keeps a list of handlers for each instance id. It has no locking, so callers must serialize
	/// access.
	/// </summary>
	public sealed class EventHandlerMap<T>
	{
		public EventHandlerMap()
		{
			map_ = new Dictionary<ulong, List<T>>();
		}

		public void Add(ulong instanceId, T handler)
		{
			List<T> l = null;

			if (!map_.TryGetValue(instanceId, out l))
			{
				l = new List<T>();
				map_[instanceId] = l;
			}

			l.Add(handler);
		}
	
		public void Clear()
		{
			map_.Clear();
		}

		public void Remove(ulong instanceId, T handler)
		{
			List<T> l = null;
			
			if (map_.TryGetValue(instanceId, out l))
			{
				l.Remove(handler);
				
				// An id's entry is dropped when its last handler goes, so HasHandlers stays
				// accurate.
				if (l.Count == 0)
				{
					map_.Remove(instanceId);
				}
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasHandlers(ulong instanceId)
		{
			return map_.ContainsKey(instanceId);
		}
		
		public IEnumerable<T> GetHandlers(ulong instanceId)
		{
			// Returns a copy, so handlers can be added or removed while the result is enumerated.
			// An unknown id yields an empty sequence.
			List<T> l = new List<T>();
			
			List<T> tmp = null;
			if (map_.TryGetValue(instanceId, out tmp))
			{
				l.AddRange(tmp);
			}
			
			return l;
		}
		
		/// <summary>
		/// Hands the handlers kept under the instance id to a new wrapper: each is taken out of the
		/// map and passed to attach, which adds it through the wrapper's event and so puts it back.
		/// Callers hold the lock.
		/// </summary>
		internal void Restore(ulong instanceId, Action<T> attach)
		{
			foreach (T h in GetHandlers(instanceId))
			{
				Remove(instanceId, h);
				attach(h);
			}
		}

		/// <summary>
		/// Raises a native event: under syncObject the sender's wrapper, the converted args and a
		/// copy of the handlers kept for the instance id are taken (nothing when there are none);
		/// the handlers then run outside the lock, and an exception stops them without reaching the
		/// native caller.
		/// </summary>
		internal void Raise<TArgs>(object syncObject, ulong instanceId, IntPtr sender, Func<TArgs> convert, Action<T, object, TArgs> invoke)
		{
			object _sender;
			TArgs _args;
			IEnumerable<T> _handlers;

			Monitor.Enter(syncObject);
			try
			{
				if (!HasHandlers(instanceId))
				{
					return;
				}
				_sender = Factory.CreateInstance(sender);
				_args = convert();
				_handlers = GetHandlers(instanceId);
			}
			finally
			{
				Monitor.Exit(syncObject);
			}

			try
			{
				foreach (T handler in _handlers)
				{
					invoke(handler, _sender, _args);
				}
			}
			catch (Exception)
			{
			}
		}

		private Dictionary<ulong, List<T>> map_;
	}
}
