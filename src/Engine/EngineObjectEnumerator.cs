/*
 * Wraps a native engine enumerator so managed code can walk engine objects through
 * IEnumerator<EngineObject>. The static constructor registers create under the native class id,
 * and create wraps a non-zero native pointer, passing it to the base class through init and
 * keeping it in rep_. MoveNext, Reset and Current forward to NativeEngine with rep_, and Current
 * turns each native item into a managed wrapper through Factory.CreateInstance.
 */
namespace Daldatec.Engine
{
	using Daldatec.Internal.Engine;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	
	[EngineAttribute()]
	public partial class EngineObjectEnumerator : EngineObject, IEnumerator<EngineObject>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
		
		static EngineObjectEnumerator()
		{
			unsafe
			{
				IntPtr classId = new IntPtr( CamEngineObjectEnumerator.CamEngineObjectEnumeratorClassId() );
				Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( classId, new CreateInstanceCallback( create ) );
			}
		}
		
		private static void init_Class()
		{
			unsafe
			{
				IntPtr classId = new IntPtr( CamEngineObjectEnumerator.CamEngineObjectEnumeratorClassId() );
				Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( classId, new CreateInstanceCallback( create ) );
			}
		}
		
		internal static unsafe EngineObject create(IntPtr ptr)
		{
			// A zero pointer yields null instead of a wrapper; otherwise the same address goes to
			// init and is stored in rep_.
			if( ptr == IntPtr.Zero )
			{
				return null;
			}
			EngineObjectEnumerator t;
			IntPtr resourceData;
			IntPtr data;
			CamEngineObjectEnumerator* v = (CamEngineObjectEnumerator*) ptr.ToPointer();
			t = new EngineObjectEnumerator( EngineObject.EngineObjectConstructor.Init );
			IntPtr p1 = new IntPtr( (void*) v );
			data = p1;
			IntPtr p0 = new IntPtr( data.ToPointer() );
			resourceData = p0;
			t.init( resourceData );
			t.rep_ = data;
			return t;
		}
		
		/// <summary>
		/// Called on thread one when creating instance from native code with initialized native object.
		/// </summary>
		protected unsafe void init( IntPtr rep)
		{
			IntPtr resourceData = new IntPtr( rep.ToPointer() );
			base.init( resourceData );
			rep_ = rep;
		}
		
		protected EngineObjectEnumerator( EngineObjectConstructor tag )
			: base( tag )
		{
		}
		
		/// <summary>
		/// The engine object at the native enumerator's position; throws InvalidOperationException
		/// before the first MoveNext and after the end.
		/// </summary>
		public EngineObject Current
		{
			get
			{
				// Each read converts the native item through the factory again; no wrapper is
				// cached here.
				return Factory.CreateInstance( NativeEngine.EnumeratorCurrent( rep_ ) );
			}
		}
		
		public bool MoveNext()
		{
			return NativeEngine.EnumeratorMoveNext( rep_ );
		}
		
		public void Reset()
		{
			NativeEngine.EnumeratorReset( rep_ );
		}
		
		/// <summary>
		/// The non-generic property returns the same value as the typed Current.
		/// </summary>
		object System.Collections.IEnumerator.Current
		{
			get
			{
				return Current;
			}
		}
	}
}
