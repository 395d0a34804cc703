using System.Collections;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// The description of a method member; enumerating it gives its argument prototypes.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMemberMethodPrototype
	{
		string Name { get; }
		bool IsStatic { get; }
		bool IsCollectable { get; }
		IEnumerator GetEnumerator();
	}
}
