using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// One batch of composition records of a class, passed by CompositionSetUpdatedDelegate.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICompositionSet
	{
		Guid Class { get; }
		int Size { get; }
		IEnumerator GetEnumerator();
	}
}
