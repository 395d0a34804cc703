using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// A named value of a record, key or object.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IField : ISerializable
	{
		string Name { get; }
		object Value { get; }
	}
}
