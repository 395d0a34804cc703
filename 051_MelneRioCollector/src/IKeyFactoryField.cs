using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// One named key field of an IKeyFactory, as its enumeration yields it: the field's name, its
	/// type and the value last set (the Vbm collector's KeyFactory, 054).
	/// </summary>
	[ComVisible(true)]
	[Guid("5A7E1C93-2D48-4B6F-8E01-C94B3F62D7A5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IKeyFactoryField
	{
		string Name { get; }
		object Value { get; }
		Type Type { get; }
	}
}
