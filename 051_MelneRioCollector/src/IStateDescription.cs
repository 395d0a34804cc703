using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// The text that travels with a task or collection state change.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IStateDescription
	{
		string Description { get; }
	}
}
