/*
 * COM-visible description of one method argument, with its direction given by separate in and out
 * flags, plus array flag, name, type and meta.
 */
using System.Runtime.InteropServices;


namespace MelneRio.Collector
{
	[ComVisible(true)]
	[Guid("101d3a44-1a79-4d20-b364-64f7fdaac469"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMethodArgumentPrototype
	{
		bool IsIn { get; }
		bool IsOut { get; }
		bool IsArray { get; }
		string Name { get; }
		EMemberType Type { get; }
		EMeta Meta { get; }
	}
}
