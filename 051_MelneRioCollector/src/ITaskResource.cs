/*
 * COM-visible, enumerable resource that creates tasks from an id, host, user, group and feature;
 * unlike ITaskPool.Deploy, group here is a Guid.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

namespace MelneRio.Collector
{
	[ComVisible(true)]
	[Guid("C4A00A85-098F-4613-B72D-2E9DF4A0BCE2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITaskResource : IEnumerable
	{
		ITask Create(Guid id, Guid host, Guid user, Guid group, ETaskFeature feature);
		IEnumerator GetEnumerator();
	}
}
