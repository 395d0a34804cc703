using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// Not System.Runtime.Serialization.ISerializable: converts a value to and from the form that the
	/// ESerializationMethod names.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISerializable
	{
		object Serialize(ESerializationMethod method);
		ESerializationMethod Deserialize(object data);
	}
}
