/*
 * Gives native label-organizing layers a managed LayerSet wrapper, cached per native instance id.
 * Registration with Factory and creation of this class's own instance map happen once, in the
 * static constructor, with the map's Clear hooked into Api cleanup. create, init and FinalRelease
 * must stay in step: create checks the map under its lock, init adds the new wrapper under the id
 * it reads from the native layer, and FinalRelease removes that same id.
 */
using System;
using System.Diagnostics;
using System.Security.Permissions;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
/// <summary>
/// Organizing label layer.
/// </summary>
[Engine]
public class LabelOrganizingLayer : LayerSet
{
	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	static new InstanceMap<LabelOrganizingLayer> instances_;

	private static new void CleanUp()
	{
		instances_.Clear ();
	}

	static LabelOrganizingLayer ()
	{
		init_Class ();
	}

	private unsafe static void init_Class ()
	{
		IntPtr type = new IntPtr (NativeMethods.camLabelOrganizingLayer_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
		if (instances_ == null)
		{
			instances_ = new InstanceMap<LabelOrganizingLayer>();
			Api.RegisterForCleanUp (new CleanUpHandler(CleanUp));
		}
	}

internal unsafe static EngineObject create (IntPtr ptr)
				{
            if (ptr == IntPtr.Zero)
                return null;
			ulong id;
			CamLabelOrganizingLayer* orig0 = (CamLabelOrganizingLayer*)ptr.ToPointer ();
			LabelOrganizingLayer x;
			LabelOrganizingLayer existing;
			x = null;
			lock (instances_.SyncObject)
			{
				id = (ulong)NativeMethods.camLayer_GetInstanceId (((CamLayer*)orig0));
				existing = null;
				instances_.TryGetInstance(id, out existing);
				if (existing != null)
					return existing;
				x = new LabelOrganizingLayer (EngineObjectConstructor.Init);
				IntPtr orig;
				orig = new IntPtr (orig0);
				x.init (orig);
				// This passes through to LayerSet, which reattaches the EnabledChanged handlers
				// kept under this id to the new wrapper.
				x.RestoreEvents (id);
			}
			return x;
				}

	/// <summary>
	/// Internal implementation.
	/// </summary>
	protected LabelOrganizingLayer (EngineObjectConstructor a) : base (a)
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
