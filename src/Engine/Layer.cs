using System;
using System.Diagnostics;

namespace Daldatec.Engine {
	/// <summary>
	/// Layer is the common base class for all layer types in the engine except decorations.
	/// <remarks>
	/// Layer is a base class which can act both as parent and super class.
	/// This is possible because layers can be grouped to form a hierarchical structure
	/// comprising a tree of layers. Within the tree every layer (with the exception of the root layer)
	/// has one parent and zero or more children. Every layer is also an instance of a subclass
	/// of Layer. This way every layer can be uniquely identified by a combination of its
	/// relative ordinal position and the way it is represented.
	/// </remarks>
	/// </summary>
[Daldatec.Internal.Engine.Engine]
public partial class Layer : EngineObject, Daldatec.Engine.IUserProperties {
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private IntPtr rep_;

	static unsafe Layer() {
		init_Class();
	}

	private static unsafe void init_Class() {
		// Registers create with the factory under the native class ID, so native layers are
		// wrapped as Layer.
		IntPtr cid = new IntPtr((void*) CamLayer_GetClassID());
		Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(cid, create);
	}

/// <summary>
/// A null native pointer maps to null. Every other pointer gets a new wrapper on each call.
/// </summary>
internal static unsafe EngineObject create(IntPtr ptr) {
	if (ptr == IntPtr.Zero) return null;
	CamLayer* layerPtr = (CamLayer*) ptr.ToPointer();
	Layer retval;
	retval = new Layer(EngineObjectConstructor.Init);
	IntPtr nativePtr = new IntPtr((void*) layerPtr);
	IntPtr rep = nativePtr;
	IntPtr basePtr = new IntPtr(rep.ToPointer());
	retval.init(basePtr);
	retval.rep_ = rep;
	return retval;
}

	protected Layer(EngineObjectConstructor a) : base(a) {
	}

	/// <summary>
	/// This method is not part of the Daldatec Engine API.
	/// It implements functionality required by the Daldatec Engine
	/// implementation of the Layer class. 
	/// </summary>
	protected unsafe void init(IntPtr rep) {
		IntPtr locrep = (IntPtr) rep;
		base.init((IntPtr) locrep);
		rep_ = rep;
	}

	/// <summary>
	/// 	The user properties of the layer, an attribute set that the layer keeps.
	/// </summary>
	public unsafe AttributeSet UserProperties {
		get {
			return (AttributeSet) Daldatec.Internal.Engine.Factory.CreateInstance(new IntPtr(CamLayer_getUserProperties((CamLayer*) ((IntPtr) rep_).ToPointer())));
		}
	}

// EnabledChanged ///////////////////////////////////////////////////////////////////

	private EventHandler EnabledChanged_;

	/// <summary>
	/// 	<para>Occurs when a visibility attribute of the layer has changed.</para> 
	/// </summary>
	public unsafe event EventHandler EnabledChanged {
		// Null handlers are rejected so the shared registry and the local delegate never hold
		// null.
		add {
			if (value == null)
				throw new ArgumentNullException("handler");
			// The registry entry and the local delegate are changed under the same lock, so the
			// two stay in step while events are raised.
			using (LayerEvents.Lock guard = new LayerEvents.Lock()) {
				// The registry is keyed by the native instance id of this layer, as the layer sets'
				// RestoreEvents and the native callback look it up.
				LayerEvents.EnabledChanged.Add((ulong) NativeMethods.camLayer_GetInstanceId((CamLayer*) ((IntPtr) rep_).ToPointer()), value);
				EnabledChanged_ = (EventHandler) Delegate.Combine(EnabledChanged_, value);
			} // lock
		}
		remove {
			if (value == null)
				throw new ArgumentNullException("handler");
			using (LayerEvents.Lock guard = new LayerEvents.Lock()) {
				// Removal mirrors add. Removing a handler that was never added has no effect on
				// the delegate, because Delegate.Remove returns the list unchanged.
				LayerEvents.EnabledChanged.Remove((ulong) NativeMethods.camLayer_GetInstanceId((CamLayer*) ((IntPtr) rep_).ToPointer()), value);
				EnabledChanged_ = (EventHandler) Delegate.Remove(EnabledChanged_, value);
			} // lock
		}
	}

	/// <summary>
	/// 	Raises the EnabledChanged event.
	/// </summary>
	/// <param name="sender">The object that raises the event.</param>
	/// <param name="args">A list of arguments.</param>
	[System.Runtime.CompilerServices.SpecialName]
	public void raise_EnabledChanged(object sender, System.EventArgs args) {
		if (args == null)
			throw new ArgumentNullException("args");
		// Handlers run while the lock is held, so subscribing or unsubscribing inside a handler
		// waits on that lock.
		using (LayerEvents.Lock guard = new LayerEvents.Lock()) {
			if (EnabledChanged_ == null)
				return;
			EnabledChanged_(sender, args);
		} // lock
	}
}}
