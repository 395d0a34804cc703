using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// Dispose for COM callers, which do not see IDisposable.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IComDisposable
	{
		void Dispose();
	}
}
