using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// The collector's classes by id, as ICollector.ClassPool gives them. Internal.IClassPool is the
	/// collector's own registration side.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IClassPool : IDeploymentTarget
	{
		IClass this[Guid id] { get; }
		IEnumerator GetEnumerator();
	}
}
