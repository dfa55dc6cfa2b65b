using System;

namespace Daldatec.Engine
{
	/// <summary>
	/// Base of the wrappers around shareable engine resources (maps, projections, symbols, views).
	/// </summary>
	public class ResourceObject : EngineObject
	{
		protected ResourceObject(EngineObject.EngineObjectConstructor init) : base(init)
		{
		}
	}
}
