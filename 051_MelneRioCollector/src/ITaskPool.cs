/*
 * COM-visible pool of tasks keyed by Guid. Its Deploy overloads return an ITask built from a
 * resource name for a host and user, optionally with a group object and deployment data, or from
 * deployment data alone. Contains, At and Remove work by task id, and TaskAdded and TaskRemoved
 * report that id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

namespace MelneRio.Collector
{
	public delegate void TaskAddedDelegate(Guid id);
	public delegate void TaskRemovedDelegate(Guid id);

    [ComVisible(true), Guid("AA4B75EB-C155-4D3F-8BAA-C40B9227092F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITaskPool: IDeploymentTarget, IEnumerable
	{
		ITask Deploy(string resource, Guid host, Guid user, ETaskFeature feature);
        ITask Deploy(string resource, Guid host, Guid user, object group, ETaskFeature feature);
        ITask Deploy(IDeploymentData data);
        ITask Deploy(string resource, Guid host, Guid user, ETaskFeature feature, IDeploymentData data);
        ITask Deploy(string resource, Guid host, Guid user, object group, ETaskFeature feature, IDeploymentData data);
		bool Contains(Guid id);
		ITask At(Guid id);
		void Remove(Guid id);
		IEnumerator GetEnumerator();

		event TaskAddedDelegate TaskAdded;
		event TaskRemovedDelegate TaskRemoved;
	}
}
