/*
 * Tells whether a DirectionMapApplierType value is one of the four named members FitUTileV,
 * FitVTileU, TileUTileV and TileVTileU.
 */
#pragma warning disable 1591

namespace Daldatec.Internal.Engine
{
	using Daldatec.Engine;
	using System.Runtime.InteropServices;

	public sealed class DirectionMapApplierTypeVerifier
	{
		#region Class Members

		#region Methods

		private DirectionMapApplierTypeVerifier()
		{
		}

		[return: MarshalAs (UnmanagedType.U1)]
		public static bool Verify(Daldatec.Engine.DirectionMapApplierType value)
		{
			switch (value)
			{
				case Daldatec.Engine.DirectionMapApplierType.FitUTileV:
					return true;
				case Daldatec.Engine.DirectionMapApplierType.FitVTileU:
					return true;
				case Daldatec.Engine.DirectionMapApplierType.TileUTileV:
					return true;
				case Daldatec.Engine.DirectionMapApplierType.TileVTileU:
					return true;
				// An enum variable can carry any value of its underlying type; an integer cast to
				// this type that matches none of the four cases reaches here and returns false.
				default:
					return false;
			}
		}

		#endregion // Methods

		#endregion // Class Members

	}
}
#pragma warning restore 1591
