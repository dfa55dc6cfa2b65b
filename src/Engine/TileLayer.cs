/*
 * Wraps native tile layers in TileLayer objects, reusing one wrapper per native instance id. Setup
 * in the static constructor registers create with Factory and builds this class's own instance
 * map, whose Clear runs at Api cleanup. create holds the map's lock while it looks up the id, and
 * only on a miss does it construct a wrapper, let init enter it in the map and restore its event
 * handlers.
 */
using System;
using System.Diagnostics;
using System.Security.Permissions;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
/// <summary>
/// Layer set for tiled data.
/// </summary>
/// <seealso cref="LayerSet"/>
[Engine]
public class TileLayer : LayerSet
{
	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	static new InstanceMap<TileLayer> instances_;

	private static new void CleanUp()
	{
		instances_.Clear ();
	}

	static TileLayer ()
	{
		init_Class ();
	}

	private unsafe static void init_Class ()
	{
		IntPtr type = new IntPtr (NativeMethods.camTileLayer_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
		if (instances_ == null)
		{
			instances_ = new InstanceMap<TileLayer>();
			Api.RegisterForCleanUp (new CleanUpHandler(CleanUp));
		}
	}

internal unsafe static EngineObject create (IntPtr ptr)
				{
            if (ptr == IntPtr.Zero)
                return null;
			ulong id;
			CamTileLayer* orig0 = (CamTileLayer*)ptr.ToPointer ();
			TileLayer x;
			TileLayer existing;
			x = null;
			lock (instances_.SyncObject)
			{
				// The id is read through the common CamLayer view of the native object; init and
				// FinalRelease read it the same way, so all three agree on the map key.
				id = (ulong)NativeMethods.camLayer_GetInstanceId (((CamLayer*)orig0));
				existing = null;
				instances_.TryGetInstance(id, out existing);
				if (existing != null)
					return existing;
				x = new TileLayer (EngineObjectConstructor.Init);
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
	protected TileLayer (EngineObjectConstructor a) : base (a)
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
		instances_.Remove ((ulong)NativeMethods.camLayer_GetInstanceId (((CamLayer*)((IntPtr)rep_).ToPointer ())));
		base.FinalRelease ();
	}

	protected override void RestoreEvents (ulong instanceId)
	{
		base.RestoreEvents (instanceId);
	}
}
}
