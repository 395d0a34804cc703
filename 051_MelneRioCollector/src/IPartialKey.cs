using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// A key with only some fields set, made by IKeyFactory.CreatePartial and searched with IKeys.Find.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPartialKey
	{
	}
}
