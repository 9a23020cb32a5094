using System;

namespace Consortium.Client.Core
{
	/// <summary>
	/// Marks a class that start-up registers in TinyIoC as a singleton, under its own type and
	/// under each interface it implements.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class ConsortiumServiceAttribute : Attribute
	{
	}
}
