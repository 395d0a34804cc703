using System.Collections;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// The methods of a record or task, looked up by name.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMethods
	{
		IEnumerator GetEnumerator();
		IFieldMethod Method(string name);
	}
}
