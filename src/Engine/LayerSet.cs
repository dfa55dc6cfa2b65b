/*
 * Maps native layer sets to managed LayerSet wrappers and forwards the native enabled-changed
 * event to handlers kept per instance id. create reuses the wrapper already held for an id or
 * makes and registers a new one, then calls RestoreEvents, which hands the wrapper to LayerEvents
 * so handlers stored for that id are attached again. LayerEvents shares one lock object between
 * its Lock helper and event raising, and its map is emptied at Api cleanup.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
internal sealed class LayerEvents
{
    /// <summary>
    /// One monitor guards the handler map: Lock takes it for restore and cleanup, and Raise is
    /// handed it for native events.
    /// </summary>
    static object syncObject_;

    internal static EventHandlerMap<EventHandler> EnabledChanged;

    LayerEvents ()
    {
    }

    /// <summary>
    /// Runs on first use: creates the lock and the map, registers CleanUp and hands the native side
    /// the callback.
    /// </summary>
    static unsafe LayerEvents ()
    {
        syncObject_ = new object ();
        EnabledChanged = new EventHandlerMap<EventHandler> ();
        Api.RegisterForCleanUp (new CleanUpHandler (CleanUp));
        NativeMethods.cam_set_event_callback ("CamLayer_enabledChanged", new CamLayer_enabledChanged (on_CamLayer_enabledChanged));
    }

    /// <summary>
    /// Attaches the handlers kept under the instance id to a new wrapper of that layer.
    /// </summary>
    internal static void RestoreEvents (ulong instanceId, Layer layer)
    {
        using (new Lock ())
        {
            // Handlers are keyed by native instance id, not by wrapper, so a wrapper built anew
            // for a layer already seen picks up the handlers attached earlier.
            EnabledChanged.Restore (instanceId, h => layer.EnabledChanged += h);
        }
    }

    /// <summary>
    /// Entry point for the native callback: raises the handlers kept for the sender's instance id.
    /// </summary>
    internal unsafe static void on_CamLayer_enabledChanged (CamLayer* sender, CamNoEventArgs* args)
    {
        // The args are converted inside a lambda, leaving Raise to decide if and when conversion
        // happens; the instance id selects the handlers.
        EnabledChanged.Raise (syncObject_, NativeMethods.camLayer_GetInstanceId (sender), (IntPtr)sender, () => Converter.ToDotnet (args), (h, s, a) => h(s, a));
    }

    internal static void CleanUp()
    {
        using (new Lock ())
        {
            EnabledChanged.Clear ();
        }
    }

    /// <summary>
    /// Enters syncObject_ when constructed and exits it in Dispose, so it belongs in a using block
    /// and must be disposed once, on the thread that created it.
    /// </summary>
    internal class Lock : IDisposable
    {
        public Lock ()
        {
            System.Threading.Monitor.Enter (syncObject_);
        }

        private void ReleaseLock ()
        {
            System.Threading.Monitor.Exit (syncObject_);
        }

        protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                System.Threading.Monitor.Exit (syncObject_);
            }
        }

        #region IDisposable Members

        public void Dispose ()
        {
            Dispose (true);
            GC.SuppressFinalize (this);
        }

        #endregion
    }
}

/// <summary>
/// Layer that consists of a set of layers.
/// </summary>
/// <seealso cref="Layer"/>
[Engine]
public class LayerSet : Layer
{
	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	static InstanceMap<LayerSet> instances_;

	private static void CleanUp()
	{
		instances_.Clear ();
	}

	static LayerSet ()
	{
		init_Class ();
	}

	private unsafe static void init_Class ()
	{
		IntPtr type = new IntPtr (NativeMethods.camLayerSet_GetSubclassType ());
		Factory.RegisterCreateInstanceCallback (type, new CreateInstanceCallback (create));
		if (instances_ == null)
		{
			instances_ = new InstanceMap<LayerSet>();
			Api.RegisterForCleanUp (new CleanUpHandler(CleanUp));
		}
	}

internal unsafe static EngineObject create (IntPtr ptr)
				{
            if (ptr == IntPtr.Zero)
                return null;
			ulong id;
			CamLayerSet* orig0 = (CamLayerSet*)ptr.ToPointer ();
			LayerSet x;
			LayerSet existing;
			x = null;
			lock (instances_.SyncObject)
			{
				id = (ulong)NativeMethods.camLayer_GetInstanceId (((CamLayer*)orig0));
				existing = null;
				instances_.TryGetInstance(id, out existing);
				if (existing != null)
					return existing;
				x = new LayerSet (EngineObjectConstructor.Init);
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
	protected LayerSet (EngineObjectConstructor a) : base (a)
	{
	}
	protected unsafe void init (IntPtr rep)
		{
		IntPtr r = new IntPtr (rep.ToPointer ());
		base.init (r);
		rep_ = rep;
		// Subclass init methods reach here through base.init, so a subclass wrapper is listed both
		// in its own map and in this one under the same id.
		instances_.Add ((ulong)NativeMethods.camLayer_GetInstanceId (((CamLayer*)rep.ToPointer ())), this);
		}

	protected override unsafe void FinalRelease()
	{
		instances_.Remove ((ulong)NativeMethods.camLayer_GetInstanceId (((CamLayer*)((IntPtr)rep_).ToPointer ())));
	}

	protected override void RestoreEvents (ulong instanceId)
	{
		LayerEvents.RestoreEvents (instanceId, this);
	}
}
}
