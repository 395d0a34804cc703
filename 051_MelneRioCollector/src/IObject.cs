/*
 * COM-visible object of a class identified by Guid, whose fields are read by name, which can be
 * enumerated, and which combines serialization with COM disposal.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using System.Runtime.InteropServices;


namespace MelneRio.Collector
{
	[ComVisible(true)]
	[Guid("9ABA272B-2020-44A5-AFA0-8D38D44E7EC7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IObject : ISerializable, IEnumerable, IComDisposable
	{
		Guid Class { get; }
		object Field(string name);
		IEnumerator GetEnumerator();
	}
}
