using System.Runtime.InteropServices;

namespace RemotePerformanceMonitor
{
	// The coclass interfaces that the classes of RemotePerformanceMonitor.cs implement, in the form of
	// ObjectCollection and PdhPerfObjectInstance: each shares the GUID of its default interface and maps
	// "new X()" to its class; a class that raises events also takes its source's _Event interface.

	[Guid("40EE711E-7B29-455A-B5F3-44C08551F3E0"), ComImport()]
	[CoClass(typeof(PerfObjectInstanceClass))]
	public interface PerfObjectInstance : IPerfObjectInstance
	{
	}

	[Guid("40EE711E-7B29-455A-B5F3-44C08551F3E0"), ComImport()]
	[CoClass(typeof(PerfObjectUnixInstanceClass))]
	public interface PerfObjectUnixInstance : IPerfObjectInstance
	{
	}

	[Guid("C4D7F040-DE50-4898-B855-2704E0089F3D"), ComImport()]
	[CoClass(typeof(PerfObjectMonitorClass))]
	public interface PerfObjectMonitor : IPerfObjectMonitor, _IPerfObjectMonitorEvents_Event
	{
	}

	[Guid("C4D7F040-DE50-4898-B855-2704E0089F3D"), ComImport()]
	[CoClass(typeof(PerfObjectMonitorUnixClass))]
	public interface PerfObjectMonitorUnix : IPerfObjectMonitor, _IPerfObjectMonitorEvents_Event
	{
	}

	[Guid("5A62617D-88A9-402A-A6EA-7CDCF7C1273F"), ComImport()]
	[CoClass(typeof(RpmClass))]
	public interface Rpm : IRpm, _IRpmEvents_Event
	{
	}

	[Guid("5A62617D-88A9-402A-A6EA-7CDCF7C1273F"), ComImport()]
	[CoClass(typeof(RpmPdhClass))]
	public interface RpmPdh : IRpm
	{
	}

	[Guid("5A62617D-88A9-402A-A6EA-7CDCF7C1273F"), ComImport()]
	[CoClass(typeof(RpmUnixClass))]
	public interface RpmUnix : IRpm, _IRpmEvents_Event
	{
	}

	[Guid("E31DD539-AE93-44B8-80EE-4EDB704D6412"), ComImport()]
	[CoClass(typeof(TestClass))]
	public interface Test : ITest
	{
	}

	/// <summary>
	/// Source interface of the Rpm classes; its GUID is the one _IRpmEvents_EventProvider looks up. It
	/// declares no events, as _IRpmEvents_Event shows.
	/// </summary>
	[Guid("3C163AD7-F103-4872-8D64-5E9379F13482")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface _IRpmEvents
	{
	}

	/// <summary>
	/// The native counter interface that FindCounter and an instance's counter collection hand back. Its
	/// GUID is not in the tree, so it is declared without one, with the members the data loader (058) reads.
	/// </summary>
	public interface IPerfCounter
	{
		string Name { get; }

		object Value { get; }

		CounterStatuses Status { get; }
	}
}
