/*
 * COM-visible callback interface for task state changes and for collections being added or
 * removed, with each call identifying the task by its Guid.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	[ComVisible(true)]
	[Guid("6B11FFD7-D351-41BF-911D-0B1FB1D304A0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITaskEvents
	{
		void StateChanged(Guid task_id, ETaskState state, IStateDescription description);
		void CollectionAdded(Guid task_id, Guid id);
		void CollectionRemoved(Guid task_id, Guid id);
    }
}
