using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	/// <summary>
	/// The COM source interface of IMethodCall's Events; the event argument is one of the IMethodCallEvent kinds below.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMethodCallEvents
	{
		/// <summary>
		/// The EventType of the event argument tells which of the IMethodCallEvent kinds below it
		/// is.
		/// </summary>
		void Events(object sender, EventArgs e);
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMethodCallEvent
	{
		EMethodCallEventType EventType { get; }
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMethodCallEventState : IMethodCallEvent
	{
		/// <summary>
		/// Both states are carried, so a handler can react to the transition without tracking the
		/// previous state itself.
		/// </summary>
		EMethodCallState NewState { get; }
		EMethodCallState PreviousState { get; }
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMethodCallEventBegin : IMethodCallEvent
	{
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMethodCallEventFailure : IMethodCallEvent
	{
		EMethodCallFailureType FailureType { get; }
		void CeaseExecution();
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMethodCallEventCompletion : IMethodCallEvent
	{
		/// <summary>
		/// Typed as object so any result can cross to COM clients.
		/// </summary>
		object Result { get; }
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMethodCallEventCancellation : IMethodCallEvent
	{
	}
}
