using System.Collections;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// An argument of a field method call: its prototype and the value passed in or returned.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFieldMethodArgument : IMethodArgumentPrototype
	{
		object Value { get; set; }
	}

	/// <summary>
	/// The result of a field method call: enumerates its output arguments (IFieldMethodArgument).
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFieldMethodResult : IEnumerable
	{
		bool IsSucceeded { get; }
	}
}
