/*
 * Defines a deployed task and the collection unit it runs. ITask exposes its id, host, user and
 * state, deploys a resource into collections, removes them by id, runs and stops, and raises
 * events for state changes and for collections being added or removed. ITaskCollection is a named,
 * schedulable unit that can run asynchronously with cancellation, collect synchronously, clear,
 * switch user and update from a path.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector
{
	public delegate void TaskStateDelegate(Guid task_id, ETaskState state, IStateDescription description);

    [ComVisible(true), Guid("CCFAB6DB-B70B-4CB4-B57E-B383A8158DD8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITask: IDeploymentTarget, IEnumerable
	{
		Guid Id { get; }
		ICollection Deploy(string resource);
		void Remove(Guid id);
		ETaskState State { get; }
        Guid Host { get; }
        Guid User { get; }
        Guid SwitchUser(Guid User);
		void Run(object serviceController);
		void Stop();
		IEnumerator GetEnumerator();

        event TaskStateDelegate StateChanged;
		event CollectionAddedDelegate CollectionAdded;
		event CollectionRemovedDelegate CollectionRemoved;
	}

    public interface ITaskCollection
    {
        bool Schedulable { get; }
        string Name { get; }
        Task RunAsync(CancellationToken cancellationToken);
        void Collect();
        Guid SwitchUser(Guid User);
        void Clear();
        System.Threading.Tasks.Task UpdateInstance(string path);
    }
}
