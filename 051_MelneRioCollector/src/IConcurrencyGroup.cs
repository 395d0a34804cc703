using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// A named group whose work runs at most ConcurrencyGrade at a time. Internal.IConcurrencyGroup
	/// gives the scheduler behind it.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IConcurrencyGroup
	{
		Guid Id { get; }
		string Name { get; }
		int ConcurrencyGrade { get; set; }
	}
}
