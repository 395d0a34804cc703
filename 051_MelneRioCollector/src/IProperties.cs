using System.Collections;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// A name-to-value property bag of a collector, task or collection.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IProperties
	{
		object this[string name] { get; set; }
		IEnumerator GetEnumerator();
	}
}
