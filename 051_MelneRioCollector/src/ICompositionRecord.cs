using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// One change of a composition: the kind of change and the record (or key) it carries.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICompositionRecord
	{
		ECompositionRecordKind Kind { get; }
		object Value { get; }
	}

	/// <summary>
	/// The COM source interface of IComposition's Updated event.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICompositionEvents
	{
		void Updated(Guid id, ICompositionSet set);
	}
}
