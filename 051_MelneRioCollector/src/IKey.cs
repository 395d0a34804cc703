using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// A record's key: the class it belongs to and, when enumerated, its key fields.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IKey : IEnumerable
	{
		Guid Class { get; }
		new IEnumerator GetEnumerator();
	}
}
