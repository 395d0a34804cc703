using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// Named values that go with a deployment; Keys lists the names the indexer accepts.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDeploymentData
	{
		object this[string name] { get; }
		string[] Keys();
	}
}
