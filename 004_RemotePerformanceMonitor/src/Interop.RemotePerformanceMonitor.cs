/*
 * Declares the managed view of a COM server for remote performance monitoring. IRpm takes
 * connection details and creates monitors; a monitor takes counter names, starts and stops, and
 * hands back ObjectCollection lists from GetInstances and GetCounters, whose items come out as
 * object. The ...Class types have no managed code: every member is extern, and the runtime routes
 * each call into the COM object using the declared DispIds and marshaling. The event providers
 * turn .NET event subscriptions into COM connection-point advises. Each add creates a sink helper,
 * advises it and keeps the cookie; the COM server then calls the helper, which forwards to the
 * stored delegate. A monitor provider shares one connection point and one helper list across its
 * four events, and releases the connection point when the last helper is removed.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;


namespace RemotePerformanceMonitor
{

	
	/// <summary>
	/// The numbers start at 1, so a zero value is none of these statuses. Values cross COM as plain
	/// integers, so renumbering a member changes what is sent or read.
	/// </summary>
	public enum CounterStatuses
	{
		
		cstat_Ok = 1,
		
		cstat_WaitingForData = 2,
		
		cstat_NotSupported = 3,
		
		cstat_InvalidValue = 4,
	}
	
	/// <summary>
	/// This is the type of DupInstNameResolveType on the monitor interfaces. The value is passed to
	/// and from the server as its integer, so each member's number matters, not its name.
	/// </summary>
	public enum DupInstancesNameResolveTypes
	{
		
		dinrt_ErrorAlways = 1,
		
		dinrt_ErrorDupNames = 2,
		
		dinrt_Continue = 3,

		// Duplicate instance names get a count suffix (name#1, name#2...). The type library's number for it is not in
		// the tree; it takes the next free one.
		DupInstWithCount = 4
	}
	
	/// <summary>
	/// This also starts at 1, so default(OSType), which is 0, matches no member.
	/// </summary>
	public enum OSType
	{
		
		os_Windows = 1,
		
		os_FreeBSD = 2,
		
		os_Linux = 3
	}
	
	/// <summary>
	/// As a dual interface, it is called from .NET through the vtable in declaration order, while
	/// the DispIds serve late-bound IDispatch callers. Reordering the members would change which
	/// slot each call reaches.
	/// </summary>
	[Guid("EBA162D6-3DDB-4F58-8FD7-576FE124515A"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport()]
	public interface IObjectCollection
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
		void Lock();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(11)]
		void Unlock();

		// The collection's size and its items, indexed from 1 (the native type library's DispIds are not in the tree).
		int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)] get; }

		/// <summary>
		/// DispId 0 makes the indexer the default member. The item comes back as a VARIANT
		/// unmarshaled to object, so callers cast it to the interface they expect.
		/// </summary>
		object this[int i_Index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] get; }
	}
	
	/// <summary>
	/// This shares IObjectCollection's IID. The CoClass attribute lets 'new ObjectCollection()'
	/// create an ObjectCollectionClass instance.
	/// </summary>
	[Guid("EBA162D6-3DDB-4F58-8FD7-576FE124515A"), ComImport()]
    [CoClass(typeof(ObjectCollectionClass))]
	public interface ObjectCollection : IObjectCollection
	{
	}
	
	/// <summary>
	/// This is a creatable COM class identified by the CLSID in its Guid attribute. Because its
	/// members are extern with no bodies, every call goes to the COM object.
	/// </summary>
	[Guid("503925E5-5477-4054-8138-4E8FA1C0390B"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport()]
	public class ObjectCollectionClass : IObjectCollection, ObjectCollection
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
		public virtual extern void Lock();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(11)]
		public virtual extern void Unlock();

		[DispId(1)]
		public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(0)]
		public virtual extern object this[int i_Index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; }
	}
	
	/// <summary>
	/// Same pattern as ObjectCollection: 'new PdhPerfObjectInstance()' creates
	/// PdhPerfObjectInstanceClass through the CoClass attribute.
	/// </summary>
	[Guid("40EE711E-7B29-455A-B5F3-44C08551F3E0"), ComImport()]
    [CoClass(typeof(PdhPerfObjectInstanceClass))]
	public interface PdhPerfObjectInstance : IPerfObjectInstance
	{
	}
	
	/// <summary>
	/// Every member is extern; the Name getter's BSTR is turned into a managed string on return.
	/// </summary>
	[Guid("73E2274F-D861-4584-A971-7FA749AACE0E"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport()]
	public class PdhPerfObjectInstanceClass : IPerfObjectInstance, PdhPerfObjectInstance
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ObjectCollection GetCounters();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ObjectCollection LockCounters();

		/// <summary>
		/// Returns whether a counter with the given id was found, with the counter in the out
		/// parameter. ComAliasName only records the type library alias of the int id and does not
		/// change how it is marshaled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		public virtual extern bool FindCounter([In, ComAliasName("RemotePerformanceMonitor.Rpm_CounterType")] int i_Id, [MarshalAs(UnmanagedType.Interface)] out IPerfCounter o_ppCounter);
		[DispId(4)]
		public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}
	
	/// <summary>
	/// 'new PdhPerfObjectMonitor()' creates PdhPerfObjectMonitorClass through the CoClass
	/// attribute.
	/// </summary>
	[Guid("C4D7F040-DE50-4898-B855-2704E0089F3D"), ComImport()]
    [CoClass(typeof(PdhPerfObjectMonitorClass))]
	public interface PdhPerfObjectMonitor : IPerfObjectMonitor
	{
	}
	
	/// <summary>
	/// The members and DispIds match IPerfObjectMonitor, including the ones it redeclares from
	/// IPerfObjectMonitorManager.
	/// </summary>
	[Guid("4F794CCD-2547-485B-AAE2-423429382121"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport()]
	public class PdhPerfObjectMonitorClass : IPerfObjectMonitor, PdhPerfObjectMonitor
	{

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
		public virtual extern void Start();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		public virtual extern void Stop();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)]
		public virtual extern void AddCounter([In, MarshalAs(UnmanagedType.BStr)] string i_Name);
		
		/// <summary>
		/// The array is marshaled as a SAFEARRAY of BSTR; AddCounter is the single-name form at
		/// DispId 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
		public virtual extern void AddCounters([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] i_Names);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ObjectCollection GetInstances();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(11)] [return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ObjectCollection LockInstances();
		[DispId(1)]
		public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// This is read-write. The enum value crosses COM as its integer, so the server sees the
		/// member's number.
		/// </summary>
		[DispId(7)]
		public virtual extern DupInstancesNameResolveTypes DupInstNameResolveType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
	}
	
	/// <summary>
	/// This shares its IID with PdhPerfObjectInstance, which is how that coclass interface maps
	/// onto it.
	/// </summary>
	[Guid("40EE711E-7B29-455A-B5F3-44C08551F3E0"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport()]
	public interface IPerfObjectInstance
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)]
		ObjectCollection GetCounters();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)]
		ObjectCollection LockCounters();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		bool FindCounter([In, ComAliasName("RemotePerformanceMonitor.Rpm_CounterType")] int i_Id, [MarshalAs(UnmanagedType.Interface)] out IPerfCounter o_ppCounter);
		// The instance's name (DispId not in the tree).
		string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}
	
	/// <summary>
	/// A ComImport interface does not take over its base interface's slots for calls made through
	/// it. That is why the base members are redeclared here with 'new': calls through
	/// IPerfObjectMonitor reach them in the slots this declaration order gives.
	/// </summary>
	[Guid("C4D7F040-DE50-4898-B855-2704E0089F3D"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport()]
	public interface IPerfObjectMonitor : IPerfObjectMonitorManager
	{
		
		/// <summary>
		/// This redeclares IPerfObjectMonitorManager.Start with the same DispId, so late-bound and
		/// early-bound calls agree.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
		new void Start();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		new void Stop();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)]
		new void AddCounter([In, MarshalAs(UnmanagedType.BStr)] string i_Name);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
		new void AddCounters([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] i_Names);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)]
		ObjectCollection GetInstances();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(11)] [return: MarshalAs(UnmanagedType.Interface)]
		ObjectCollection LockInstances();
		new string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		new DupInstancesNameResolveTypes DupInstNameResolveType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)] set; }
	}
	
	/// <summary>
	/// This is what IRpm.CreateMonitor and CreateMonitorByName return. It is also the sender type
	/// of three of the four monitor events; OnDataUpdated passes IPerfObjectMonitor instead.
	/// </summary>
	[Guid("AD76A949-119D-447F-9E7D-833DF6D56C74"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport()]
	public interface IPerfObjectMonitorManager
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
		void Start();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		void Stop();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)]
		void AddCounter([In, MarshalAs(UnmanagedType.BStr)] string i_Name);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
		void AddCounters([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] i_Names);
		// The monitored object's name (the category, e.g. "Memory") and how instances of the same name are told apart;
		// the type library's DispIds for them are not in the tree.
		string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		DupInstancesNameResolveTypes DupInstNameResolveType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)] set; }
	}
	
	/// <summary>
	/// This is the session interface: connection settings, monitor creation and lookup, data
	/// refresh, and command execution.
	/// </summary>
	[Guid("5A62617D-88A9-402A-A6EA-7CDCF7C1273F"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport()]
	public interface IRpm
	{
		/// <summary>
		/// Every string, including the password, private key and its password, is passed as a BSTR;
		/// i_Port is a plain int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
		void Connect([In, MarshalAs(UnmanagedType.BStr)] string i_MachineName, [In] int i_Port, [In, MarshalAs(UnmanagedType.BStr)] string i_UserName, [In, MarshalAs(UnmanagedType.BStr)] string i_Password, [In, MarshalAs(UnmanagedType.BStr)] string i_PrivateKey, [In, MarshalAs(UnmanagedType.BStr)] string i_PrivateKeyPassword);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
		void Disconnect();

		/// <summary>
		/// This picks the object by numeric type (the Rpm_ObjectType alias), while
		/// CreateMonitorByName takes its name. IsMonitorExists and IsMonitorExistsByName use the
		/// same two kinds of key.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)]
		IPerfObjectMonitorManager CreateMonitor([In, ComAliasName("RemotePerformanceMonitor.Rpm_ObjectType")] int i_ObjectType);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(11)] [return: MarshalAs(UnmanagedType.Interface)]
		IPerfObjectMonitorManager CreateMonitorByName([In, MarshalAs(UnmanagedType.BStr)] string i_ObjectName);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(20)]
		void Update();
		
		/// <summary>
		/// Unlike Update, this returns a value: a VARIANT unmarshaled to object, whose runtime type
		/// depends on what the server puts in it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(12)] [return: MarshalAs(UnmanagedType.Struct)]
		object UpdateSync();
		

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(23)]
		bool IsMonitorExists([In, ComAliasName("RemotePerformanceMonitor.Rpm_ObjectType")] int i_ObjectType);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(24)]
		bool IsMonitorExistsByName([In, MarshalAs(UnmanagedType.BStr)] string i_ObjectName);
		/// <summary>
		/// Sends the command text to the server and returns its reply as a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(27)] [return: MarshalAs(UnmanagedType.BStr)]
		string ExecuteCommand([In, MarshalAs(UnmanagedType.BStr)] string i_Command);

		// Connection options that the data loader (058) sets before Connect: the admin share connection, the
		// suffix on instance names, and leaving out the _Total instances. The tree does not give their DispIds.
		bool AddAdminConnection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(30)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(30)] set; }
		bool AddSuffixToInstanceIfAvail { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(31)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(31)] set; }
		bool SkipTotalInstances { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(32)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(32)] set; }

	}
	
	[Guid("E31DD539-AE93-44B8-80EE-4EDB704D6412"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport()]
	public interface ITest
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
		void Test();
	}
	
	/// <summary>
	/// ComEventInterface ties this event interface to the _IRpmEvents sink interface and to the
	/// provider class the runtime creates when a .NET client subscribes through the COM object.
	/// </summary>
	[ComEventInterface(typeof(_IRpmEvents), typeof(_IRpmEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IRpmEvents_Event
	{
	}
	
	/// <summary>
	/// This is the sink object for the Rpm events connection point. It holds only the cookie that
	/// Advise would return.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IRpmEvents_SinkHelper : _IRpmEvents
	{
		public int m_dwCookie;
		
		internal _IRpmEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
		}
	}
	
	internal sealed partial class _IRpmEvents_EventProvider : _IRpmEvents_Event, IDisposable
	{
		/// <summary>
		/// This is a weak reference to the COM object that owns the connection points, so the
		/// provider does not keep that object alive.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Holds the sink helpers advised on the connection point; Init creates it.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Holds the connection point for the events interface, which Init looks up.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		
		/// <summary>
		/// Looks up the events connection point in the container and starts an empty helper list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // Builds the IID of the events interface from its 16 bytes, because
            // FindConnectionPoint takes it by ref. If the container has been collected, Target is
            // null and the call on the next line throws NullReferenceException.
            System.Guid _IRpmEvents_Guid = new Guid(new byte[] { 0xd7, 0x3a, 0x16, 0x3c, 0x03, 0xf1, 0x72, 0x48, 0x8d, 0x64, 0x5e, 0x93, 0x79, 0xf1, 0x34, 0x82 });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)((this.m_wkConnectionPointContainer.Target))).FindConnectionPoint(ref _IRpmEvents_Guid, out connectionPoint);
			m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(connectionPoint));
			// Any earlier list is replaced, so helpers recorded before this call are no longer
			// tracked here.
			m_aEventSinkHelpers = new ArrayList();
		}
		
		public _IRpmEvents_EventProvider(object objContainer)
		{
			// The cast throws InvalidCastException when objContainer is not an
			// IConnectionPointContainer. Passing false means the weak reference does not follow
			// the object past finalization.
			this.m_wkConnectionPointContainer = new WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objContainer)), false);
		}
		
		public void Dispose()
		{
			// MethodInfo.Invoke on a virtual method dispatches to the most-derived override, so
			// this runs whatever Finalize this object's type has.
			typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			// Suppressing finalization afterwards stops the garbage collector from running the
			// same cleanup a second time.
			GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// The runtime routes add and remove on these four events to
	/// _IPerfObjectMonitorEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(_IPerfObjectMonitorEvents), typeof(_IPerfObjectMonitorEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IPerfObjectMonitorEvents_Event
	{
		event _IPerfObjectMonitorEvents_OnDataUpdatedEventHandler OnDataUpdated;
		
		event _IPerfObjectMonitorEvents_OnStoppedEventHandler OnStopped;
		
		event _IPerfObjectMonitorEvents_OnStartedEventHandler OnStarted;
		
		event _IPerfObjectMonitorEvents_OnNoDataAvailableEventHandler OnNoDataAvailable;
	}
	
	/// <summary>
	/// One helper is created per subscription, and each add sets only one of its four delegates.
	/// The COM server calls every method on every advised helper, so a given helper forwards only
	/// its own event and the other three calls do nothing.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IPerfObjectMonitorEvents_SinkHelper : _IPerfObjectMonitorEvents
	{
		/// <summary>
		/// The OnDataUpdated add accessor sets this field, and the remove accessor compares against
		/// it to find this helper.
		/// </summary>
		public _IPerfObjectMonitorEvents_OnDataUpdatedEventHandler m_OnDataUpdatedDelegate;
		
		public _IPerfObjectMonitorEvents_OnStoppedEventHandler m_OnStoppedDelegate;
		
		public _IPerfObjectMonitorEvents_OnStartedEventHandler m_OnStartedDelegate;
		
		public _IPerfObjectMonitorEvents_OnNoDataAvailableEventHandler m_OnNoDataAvailableDelegate;
		
		/// <summary>
		/// This is the cookie from IConnectionPoint.Advise; Unadvise needs it to disconnect exactly
		/// this helper.
		/// </summary>
		public int m_dwCookie;
		
		/// <summary>
		/// The COM server calls this through the connection point. If two handlers are subscribed,
		/// there are two helpers, so each handler runs once through its own helper.
		/// </summary>
		public void OnDataUpdated(IPerfObjectMonitor i_Sender)
		{
			if ((this.m_OnDataUpdatedDelegate != null))
			{
				this.m_OnDataUpdatedDelegate(i_Sender);
			}
		}
		
		/// <summary>
		/// The reason code is passed through unchanged as an int.
		/// </summary>
		public void OnStopped(IPerfObjectMonitorManager i_Sender, int reason)
		{
			if ((this.m_OnStoppedDelegate != null))
			{
				this.m_OnStoppedDelegate(i_Sender, reason);
			}
		}
		
		public void OnStarted(IPerfObjectMonitorManager i_Sender)
		{
			if ((this.m_OnStartedDelegate != null))
			{
				this.m_OnStartedDelegate(i_Sender);
			}
		}
		
		public void OnNoDataAvailable(IPerfObjectMonitorManager i_Sender)
		{
			if ((this.m_OnNoDataAvailableDelegate != null))
			{
				this.m_OnNoDataAvailableDelegate(i_Sender);
			}
		}
		
		/// <summary>
		/// All four delegates start null, so any event method whose delegate the add accessor did
		/// not set returns without doing anything.
		/// </summary>
		internal _IPerfObjectMonitorEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnDataUpdatedDelegate = null;
			this.m_OnStoppedDelegate = null;
			this.m_OnStartedDelegate = null;
			this.m_OnNoDataAvailableDelegate = null;
		}
	}
	
	internal sealed partial class _IPerfObjectMonitorEvents_EventProvider : _IPerfObjectMonitorEvents_Event, IDisposable
	{
		
		/// <summary>
		/// This weak reference to the monitor COM object lets the object be collected even while
		/// the provider exists.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		
		/// <summary>
		/// This one list is shared by all four events, so its count covers every subscription on
		/// this provider.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// The connection point and the helper list are both non-null after Init, and both are set
		/// to null when the last helper is removed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


		/// <summary>
		/// The add accessors call this whenever m_ConnectionPoint is null, so the connection point
		/// is looked up again after a full release.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			// Builds the events interface IID from its 16 bytes for FindConnectionPoint. If the
			// container has already been collected, Target is null and the call throws.
			System.Guid _IPerfObjectMonitorEvents_Guid = new Guid(new byte[] { 0x2c, 0x35, 0xe5, 0xc4, 0x84, 0x2c, 0x4f, 0x48, 0xb3, 0x2c, 0xcc, 0x29, 0xfb, 0x2f, 0x63, 0x79 });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)((this.m_wkConnectionPointContainer.Target))).FindConnectionPoint(ref _IPerfObjectMonitorEvents_Guid, out connectionPoint);
			m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(connectionPoint));
			// A fresh list goes with the fresh connection point, so cookies from a released
			// connection point are never used on the new one.
			this.m_aEventSinkHelpers = new ArrayList();
		}
		
		/// <summary>
		/// Each add advises a separate helper, and each remove unadvises the first helper holding
		/// an equal delegate.
		/// </summary>
		public event _IPerfObjectMonitorEvents_OnDataUpdatedEventHandler OnDataUpdated
		{
			add
			{
				// lock(this) serializes adds and removes across all four events, because they
				// share the list and the connection point.
				lock(this)
				{
					// The connection point is set up lazily: on the first subscription, or on the
					// first one after the last removal.
					if ((this.m_ConnectionPoint == null))
					{
						this.Init();
					}
					// A new helper is made per subscription even when the same handler is added
					// twice, so each copy gets its own cookie and its own call.
					_IPerfObjectMonitorEvents_SinkHelper sinkHelper = new _IPerfObjectMonitorEvents_SinkHelper();
					int cookie = 0;
					// Advise connects the helper to the COM server and returns a cookie. If Advise
					// throws, the helper never reaches the list.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// The helper's delegate is still null here, so the combine yields just value.
					sinkHelper.m_OnDataUpdatedDelegate = ((_IPerfObjectMonitorEvents_OnDataUpdatedEventHandler)(Delegate.Combine(sinkHelper.m_OnDataUpdatedDelegate, value)));
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}

			// Unsubscribing a handler that was never added finds no match and changes nothing.
			remove
			{
				lock(this)
				{
					// A null list means there are no subscriptions, either never added or all
					// removed, so there is nothing to do.
					if ((this.m_aEventSinkHelpers != null))
					{
						// The count is taken before any removal. The loop breaks right after
						// removing a helper, so the shifted indexes are never read.
						int helperCount = this.m_aEventSinkHelpers.Count;
						int index = 0;
						if (index < helperCount)
						{
							do 
							{
                                _IPerfObjectMonitorEvents_SinkHelper sinkHelper = ((_IPerfObjectMonitorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
								// Delegate equality matches the same method on the same target.
								// Only the first match is removed, so a handler added twice needs
								// two removes.
								if ((sinkHelper.m_OnDataUpdatedDelegate != null) && (sinkHelper.m_OnDataUpdatedDelegate.Equals(value) == true))
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									// Unadvising with the stored cookie stops the server from
									// calling this helper.
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// helperCount is the list size before removal, across all four
									// events. Example: with OnDataUpdated and OnStopped each
									// subscribed once, the count is 2; removing one breaks here
									// and keeps the connection point, and removing the other later
									// sees 1 and falls through to the release.
									if ((helperCount > 1))
									{
										break;
									}
									// Dropping the runtime's reference to the connection point and
									// clearing both fields makes the next add run Init again.
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
									break;
								}
								index = (index + 1);
							}
							while ((index < helperCount));
						}
					}
				}
			}
		}
		
		/// <summary>
		/// This follows the same add and remove pattern as OnDataUpdated, matching helpers by
		/// m_OnStoppedDelegate.
		/// </summary>
		public event _IPerfObjectMonitorEvents_OnStoppedEventHandler OnStopped
		{
			add
			{
				lock(this)
				{
					if ((this.m_ConnectionPoint == null))
					{
						this.Init();
					}
					_IPerfObjectMonitorEvents_SinkHelper sinkHelper = new _IPerfObjectMonitorEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnStoppedDelegate = ((_IPerfObjectMonitorEvents_OnStoppedEventHandler)(Delegate.Combine(sinkHelper.m_OnStoppedDelegate, value)));
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}

			remove
			{
				lock(this)
				{
					if ((this.m_aEventSinkHelpers != null))
					{
						int helperCount = this.m_aEventSinkHelpers.Count;
						int index = 0;
						if (index < helperCount)
						{
							do 
							{
                                _IPerfObjectMonitorEvents_SinkHelper sinkHelper = ((_IPerfObjectMonitorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
								if ((sinkHelper.m_OnStoppedDelegate != null) && (sinkHelper.m_OnStoppedDelegate.Equals(value) == true))
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if ((helperCount > 1))
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
									break;
								}
								index = (index + 1);
							}
							while ((index < helperCount));
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same pattern, matching helpers by m_OnStartedDelegate. The shared count means the
		/// release happens only when this is the last helper of any event.
		/// </summary>
		public event _IPerfObjectMonitorEvents_OnStartedEventHandler OnStarted
		{
			add
			{
				lock(this)
				{
					if ((this.m_ConnectionPoint == null))
					{
						this.Init();
					}
					_IPerfObjectMonitorEvents_SinkHelper sinkHelper = new _IPerfObjectMonitorEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnStartedDelegate = ((_IPerfObjectMonitorEvents_OnStartedEventHandler)(Delegate.Combine(sinkHelper.m_OnStartedDelegate, value)));
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}

			remove
			{
				lock(this)
				{
					if ((this.m_aEventSinkHelpers != null))
					{
						int helperCount = this.m_aEventSinkHelpers.Count;
						int index = 0;
						if (index < helperCount)
						{
							do 
							{
                                _IPerfObjectMonitorEvents_SinkHelper sinkHelper = ((_IPerfObjectMonitorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
								if ((sinkHelper.m_OnStartedDelegate != null) && (sinkHelper.m_OnStartedDelegate.Equals(value) == true))
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if ((helperCount > 1))
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
									break;
								}
								index = (index + 1);
							}
							while ((index < helperCount));
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same pattern, matching helpers by m_OnNoDataAvailableDelegate.
		/// </summary>
		public event _IPerfObjectMonitorEvents_OnNoDataAvailableEventHandler OnNoDataAvailable
		{
			add
			{
				lock(this)
				{
					if ((this.m_ConnectionPoint == null))
					{
						this.Init();
					}
					_IPerfObjectMonitorEvents_SinkHelper sinkHelper = new _IPerfObjectMonitorEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnNoDataAvailableDelegate = ((_IPerfObjectMonitorEvents_OnNoDataAvailableEventHandler)(Delegate.Combine(sinkHelper.m_OnNoDataAvailableDelegate, value)));
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}

			remove
			{
				lock(this)
				{
					if ((this.m_aEventSinkHelpers != null))
					{
						int helperCount = this.m_aEventSinkHelpers.Count;
						int index = 0;
						if (index < helperCount)
						{
							do 
							{
                                _IPerfObjectMonitorEvents_SinkHelper sinkHelper = ((_IPerfObjectMonitorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
								if (((sinkHelper.m_OnNoDataAvailableDelegate != null) && (sinkHelper.m_OnNoDataAvailableDelegate.Equals(value) == true)))
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if ((helperCount > 1))
									{
										break;
									}
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
									break;
								}
								index = (index + 1);
							}
							while ((index < helperCount));
						}
					}
				}
			}
		}
		
		public _IPerfObjectMonitorEvents_EventProvider(object objContainer)
		{
			// The container must implement IConnectionPointContainer, or the cast throws
			// InvalidCastException. Only a weak reference is kept.
			this.m_wkConnectionPointContainer = new WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objContainer)), false);
		}
		
		public void Dispose()
		{
			// Invoking Object.Finalize by reflection dispatches to the most-derived Finalize of
			// this object; the next line then stops the garbage collector from running it again.
			typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}

}
