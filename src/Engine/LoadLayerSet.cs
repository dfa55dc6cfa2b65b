/*
 * Provides the managed wrapper for native loadable layer sets, keeping one wrapper per native
 * instance id in a map that belongs to this class alone. The static constructor registers create
 * with Factory and builds the map, handing its Clear to Api cleanup. Lookup, construction, init's
 * map insert and the event restore in create all run under the map's lock, so two threads asking
 * for the same native layer get the same object.
 */
using System;
using System.Diagnostics;
using System.Security.Permissions;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
/// <summary>
/// Layer set with loadable content.
/// </summary>
/// <seealso cref="LayerSet"/>
[Engine]
public class LoadLayerSet : LayerSet
{
	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	static new InstanceMap<LoadLayerSet> instances_;

	private static new void CleanUp()
	{
		instances_.Clear ();
	}

	static LoadLayerSet ()
	{
		init_Class ();
	}

	private unsafe static void init_Class ()
	{
		IntPtr type = new IntPtr (NativeMethods.camLoadLayerSet_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
		if (instances_ == null)
		{
			instances_ = new InstanceMap<LoadLayerSet>();
			Api.RegisterForCleanUp (new CleanUpHandler(CleanUp));
		}
	}

internal unsafe static EngineObject create (IntPtr ptr)
				{
            if (ptr == IntPtr.Zero)
                return null;
			ulong id;
			CamLoadLayerSet* orig0 = (CamLoadLayerSet*)ptr.ToPointer ();
			LoadLayerSet x;
			LoadLayerSet existing;
			x = null;
			lock (instances_.SyncObject)
			{
				id = (ulong)NativeMethods.camLayer_GetInstanceId (((CamLayer*)orig0));
				existing = null;
				instances_.TryGetInstance(id, out existing);
				if (existing != null)
					return existing;
				x = new LoadLayerSet (EngineObjectConstructor.Init);
				IntPtr orig;
				orig = new IntPtr (orig0);
				x.init (orig);
				x.RestoreEvents (id);
			}
			return x;
				}

	/// <summary>
	/// Internal implementation.
	/// </summary>
	protected LoadLayerSet (EngineObjectConstructor a) : base (a)
	{
	}
	protected unsafe void init (IntPtr rep)
		{
		IntPtr r = new IntPtr (rep.ToPointer ());
		base.init (r);
		rep_ = rep;
		instances_.Add ((ulong)NativeMethods.camLayer_GetInstanceId (((CamLayer*)rep.ToPointer ())), this);
		}

	protected override unsafe void FinalRelease()
	{
		// Removes the entry init added, keyed by the same native id, then lets LayerSet remove its
		// own entry for that id.
		instances_.Remove ((ulong)NativeMethods.camLayer_GetInstanceId (((CamLayer*)((IntPtr)rep_).ToPointer ())));
		base.FinalRelease ();
	}

	protected override void RestoreEvents (ulong instanceId)
	{
		base.RestoreEvents (instanceId);
	}
}
}
