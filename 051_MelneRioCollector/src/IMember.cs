/*
 * COM-visible, IUnknown-based read-only description of one class member, including whether it is
 * part of the key and whether it holds an array.
 */
using System;
using System.Runtime.InteropServices;


namespace MelneRio.Collector
{
	[ComVisible(true)]
	[Guid("2a7c1473-3a48-4e0e-939e-da1546441e22"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMember
	{
		bool isKey { get; }
		string Name { get; }
		EMemberType Type { get; }
        bool IsArray { get; }
		EMeta Meta { get; }
		ESource Source { get; }
		string Param { get; }
	}
}
