using System;

namespace Daldatec.Internal.Engine
{
	/// <summary>
	/// Marks a type whose static constructor registers it with the Factory; Loader runs it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
	public class EngineAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks an assembly whose [Engine] types Loader registers, once per id.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class EngineAssemblyAttribute : Attribute
	{
		public EngineAssemblyAttribute(string id)
		{
			Id = id;
		}

		public string Id { get; private set; }
	}
}
