using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// The COM event source of IDatabaseStorage: StorageStateChanged as a method call (the Vbm
	/// collector, 054, names it in ComSourceInterfaces).
	/// </summary>
	[ComVisible(true)]
	[Guid("8E4F2A61-0B7D-4E93-A5C8-2D96F1B3E074"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDatabaseStorageEvents
	{
		void StorageStateChanged(EDatabaseStorageState state);
	}
}
