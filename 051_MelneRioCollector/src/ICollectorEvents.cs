using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// The COM event source of ICollector: its one event, CollectorStateChanged, as a method call
	/// (the Vbm collector, 054, names it in ComSourceInterfaces).
	/// </summary>
	[ComVisible(true)]
	[Guid("3D0C8B4E-6F1A-4C52-9E27-71B5A0D4C8E3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICollectorEvents
	{
		void CollectorStateChanged(ECollectorState state);
	}
}
