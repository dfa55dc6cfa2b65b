/*
 * Provides the managed ResourceObject wrapper for the native CamPalette class. The static
 * constructor registers create under that class id. create turns a native pointer into a Palette,
 * passing the address to the base class through init and keeping it in rep_.
 */
namespace Daldatec.Engine
{
	using Daldatec.Internal.Engine;
	using System;
	using System.Diagnostics;
	
	[EngineAttribute()]
	public class Palette : ResourceObject
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
		
		static Palette()
		{
			unsafe
			{
				IntPtr classId = new IntPtr( CamPalette.CamPaletteClassId() );
				Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( classId, new CreateInstanceCallback( create ) );
			}
		}
		
		private static void init_Class()
		{
			unsafe
			{
				IntPtr classId = new IntPtr( CamPalette.CamPaletteClassId() );
				Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( classId, new CreateInstanceCallback( create ) );
			}
		}
		
		internal static unsafe EngineObject create(IntPtr ptr)
		{
			// A zero pointer maps to null, so an absent native palette gets no wrapper.
			if( ptr == IntPtr.Zero )
			{
				return null;
			}
			Palette t;
			IntPtr resourceData;
			IntPtr data;
			CamPalette* v = (CamPalette*) ptr.ToPointer();
			t = new Palette( EngineObject.EngineObjectConstructor.Init );
			IntPtr p1 = new IntPtr( (void*) v );
			data = p1;
			IntPtr p0 = new IntPtr( data.ToPointer() );
			resourceData = p0;
			t.init( resourceData );
			t.rep_ = data;
			return t;
		}
		
		/// <summary>
		/// This constructor is called when instance is created from native code.
		/// </summary>
		protected Palette(EngineObject.EngineObjectConstructor c) : base( c )
		{
		}
		
		/// <summary>
		/// Called on thread one when creating instance from native code with initialized native object.
		/// </summary>
		protected unsafe void init( IntPtr rep)
		{
			// The base class gets the same address that rep_ holds, so both refer to one native
			// object.
			IntPtr resourceData = new IntPtr( rep.ToPointer() );
			base.init( resourceData );
			rep_ = rep;
		}
	}
}
