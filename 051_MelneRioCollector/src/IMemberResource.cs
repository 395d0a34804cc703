/*
 * COM-visible member description matching IMember, except that the array flag is named Array
 * rather than IsArray.
 */
using System;
using System.Runtime.InteropServices;


namespace MelneRio.Collector
{
	[ComVisible(true)]
	[Guid("542DC205-D95D-49D0-8B81-21B1EBF337A6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMemberResource
	{
		bool isKey { get; }
		string Name { get; }
		EMemberType Type { get; }
        bool Array { get; }
		EMeta Meta { get; }
		ESource Source { get; }
		string Param { get; }
	}
}
