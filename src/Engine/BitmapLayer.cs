/*
 * Wraps native bitmap layers so that create hands back one managed BitmapLayer per native instance
 * id. The static constructor registers create with Factory for the native subclass type and builds
 * this class's own instance map, whose Clear is hooked into Api cleanup. create looks the id up
 * under the map's lock and either returns the cached wrapper or builds one, registers it through
 * init and reattaches its event handlers. FinalRelease drops the entry again.
 */
using System;
using System.Diagnostics;
using System.Security.Permissions;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
/// <summary>
/// Layer set for bitmap data.
/// </summary>
/// <seealso cref="LayerSet"/>
[Engine]
public class BitmapLayer : LayerSet
{
	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	/// <summary>
	/// Hides LayerSet's map with new, so bitmap layers keep their own id-to-wrapper table;
	/// LayerSet's table still gets an entry through base.init.
	/// </summary>
	static new InstanceMap<BitmapLayer> instances_;

	private static new void CleanUp()
	{
		instances_.Clear ();
	}

	static BitmapLayer ()
	{
		init_Class ();
	}

	private unsafe static void init_Class ()
	{
		IntPtr type = new IntPtr (NativeMethods.camBitmapLayer_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
		if (instances_ == null)
		{
			instances_ = new InstanceMap<BitmapLayer>();
			Api.RegisterForCleanUp (new CleanUpHandler(CleanUp));
		}
	}

internal unsafe static EngineObject create (IntPtr ptr)
				{
            if (ptr == IntPtr.Zero)
                return null;
			ulong id;
			CamBitmapLayer* orig0 = (CamBitmapLayer*)ptr.ToPointer ();
			BitmapLayer x;
			BitmapLayer existing;
			x = null;
			lock (instances_.SyncObject)
			{
				id = (ulong)NativeMethods.camLayer_GetInstanceId (((CamLayer*)orig0));
				existing = null;
				// A hit means this native layer already has a wrapper, and returning it keeps one
				// managed object per instance id.
				instances_.TryGetInstance(id, out existing);
				if (existing != null)
					return existing;
				x = new BitmapLayer (EngineObjectConstructor.Init);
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
	protected BitmapLayer (EngineObjectConstructor a) : base (a)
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
