/*
 * COM-visible typed property with read and write access flags and a default value; Reset and
 * IsDefault go back to that default and check for it.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// Interface representing a named property
	/// </summary>
	[ComVisible(true)]
	[Guid("78FD6EA9-B1FB-405B-8203-DA024926416E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IProperty
	{
		string Name { get; }
		object Value { get; set; }
		bool CanRead { get; }
		bool CanWrite { get; }
		Guid Uid { get; }
		EPropertyType Type { get; }
		bool IsArray { get; }
		object Default { get; }
		void Reset();
		bool IsDefault { get; }
	}
}
