using System;
using System.Collections.Generic;
using MelneRio.Collector.Internal;
using System.Runtime.InteropServices;
using System.Collections;

namespace MelneRio.Collector
{
	/// <summary>
	/// Interface for presentation of a collected record from MO
	/// </summary>
	[ComVisible(true)]
	[Guid("D311B03F-8737-406E-9768-D52D10FB60D6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IRecord: IEnumerable, IDisposable
	{
		/// <summary>
		/// Records are IDisposable, so the receiver must dispose them. Removal events carry only
		/// this key, not the record.
		/// </summary>
		IKey Key { get; }
		object Field(string name);  
		IMethods Methods { get; }
		IEnumerator GetEnumerator();
	}
}
