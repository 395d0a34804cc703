using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// The keys that IKeys.Find matches to a partial key.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISimilarKeys
	{
	}
}
