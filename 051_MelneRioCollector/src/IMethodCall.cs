using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// One asynchronous call of a field method: Execute starts it, Events reports its progress and
	/// Result holds its value once completed.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMethodCall
	{
		EMethodCallState State { get; }
		object Result { get; }
		void Execute();
		void Cancel();
		event EventHandler Events;
	}
}
