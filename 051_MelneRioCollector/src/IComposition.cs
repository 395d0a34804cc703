using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// Made by ICollection.CreateComposition; raises Updated with each composition set until Close.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IComposition
	{
		int Size { get; }
		void Close();
		bool IsCollectingCycleUnified { get; }
		event CompositionSetUpdatedDelegate Updated;
	}
}
