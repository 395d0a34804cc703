using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// Something a resource can be deployed to: the task pool, a task, a collection, a pool.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDeploymentTarget
	{
		Guid Uid { get; }
		string Name { get; }
		EDeploymentTarget TargetType { get; }
		object Deploy(object resource, IDeploymentData data);
	}
}
