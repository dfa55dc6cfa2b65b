using System;

namespace Daldatec.Engine
{
	/// <summary>
	/// Base of the wrappers around the engine's data operators.
	/// </summary>
	public class Operator : EngineObject
	{
		protected Operator(EngineObject.EngineObjectConstructor init) : base(init)
		{
		}
	}
}
