using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// The COM source interface of ITaskPool's events.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITaskPoolEvents
	{
		void TaskAdded(Guid id);
		void TaskRemoved(Guid id);
	}
}
