namespace Daldatec.Engine
{
	using Daldatec.Internal.Engine;
	using System;
	using System.Diagnostics;
	
	/// <summary>
	/// Managed wrapper for a native material resource; the static constructor runs init_Class so
	/// the factory can map this class id to Material.
	/// </summary>
	[EngineAttribute()]
	public class Material : ResourceObject
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
		
		static Material()
		{
			init_Class();
		}
		
		private static void init_Class()
		{
			unsafe
			{
				IntPtr classId = new IntPtr( CamMaterial.CamMaterialClassId() );
				Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( classId, new CreateInstanceCallback( create ) );
			}
		}
		
		/// <summary>
		/// A zero pointer gives null rather than a wrapper, so callers such as attribute-variable
		/// values must handle null.
		/// </summary>
		internal static unsafe EngineObject create(IntPtr ptr)
		{
			if( ptr == IntPtr.Zero )
			{
				return null;
			}
			Material t;
			IntPtr resourceData;
			IntPtr data;
			CamMaterial* v = (CamMaterial*) ptr.ToPointer();
			t = new Material( EngineObject.EngineObjectConstructor.Init );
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
		protected Material(EngineObject.EngineObjectConstructor c) : base( c )
		{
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
	}
}
