using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// A named value of the resource pool, which a deployment target may deploy.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IResource
	{
		Guid Uid { get; }
		string Name { get; }
		object Resource { get; }
		object Deploy(IDeploymentTarget target, IDeploymentData data);
	}
}
