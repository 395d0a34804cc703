using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// A host of the host pool. The Name setter is in the contract, but implementations may refuse it.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IHost
	{
		Guid Id { get; }
		string Name { get; set; }
		bool isLocal { get; }
	}
}
