/*
 * Provides the managed ResourceObject wrapper for the native CamUndefinedValue class. Its static
 * constructor registers create under that class id. create builds an instance with the Init
 * constructor tag, then calls init so that the base class and rep_ both hold the native address.
 */
namespace Daldatec.Engine
{
	using Daldatec.Internal.Engine;
	using System;
	using System.Diagnostics;
	
	[EngineAttribute()]
	public class UndefinedValue : ResourceObject
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
		
		static UndefinedValue()
		{
			unsafe
			{
				IntPtr classId = new IntPtr( CamUndefinedValue.CamUndefinedValueClassId() );
				Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( classId, new CreateInstanceCallback( create ) );
			}
		}
		
		private static void init_Class()
		{
			unsafe
			{
				IntPtr classId = new IntPtr( CamUndefinedValue.CamUndefinedValueClassId() );
				Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( classId, new CreateInstanceCallback( create ) );
			}
		}
		
		internal static unsafe EngineObject create(IntPtr ptr)
		{
			// A zero pointer yields null rather than a wrapper around nothing.
			if( ptr == IntPtr.Zero )
			{
				return null;
			}
			UndefinedValue t;
			IntPtr resourceData;
			IntPtr data;
			CamUndefinedValue* v = (CamUndefinedValue*) ptr.ToPointer();
			t = new UndefinedValue( EngineObject.EngineObjectConstructor.Init );
			IntPtr p1 = new IntPtr( (void*) v );
			data = p1;
			IntPtr p0 = new IntPtr( data.ToPointer() );
			resourceData = p0;
			t.init( resourceData );
			// init has already set rep_; this assignment stores the same address again.
			t.rep_ = data;
			return t;
		}
		
		/// <summary>
		/// This constructor is called when instance is created from native code.
		/// </summary>
		protected UndefinedValue(EngineObject.EngineObjectConstructor c) : base( c )
		{
		}
		
		/// <summary>
		/// Called on thread one when creating instance from native code with initialized native object.
		/// </summary>
		protected unsafe void init( IntPtr rep)
		{
			IntPtr resourceData = new IntPtr( rep.ToPointer() );
			// The base initialisation runs first with the same address, so the ResourceObject
			// state is ready before rep_ is set.
			base.init( resourceData );
			rep_ = rep;
		}
	}
}
