using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// A field whose value is an array (a member declared IsArray).
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IArrayField : IField
	{
	}
}
