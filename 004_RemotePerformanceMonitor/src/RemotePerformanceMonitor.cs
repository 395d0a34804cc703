/*
 * Declares the managed side of a COM component for remote performance monitoring: three integer
 * enums, an IDispatch event sink interface with matching delegates, and coclass wrappers whose
 * members are all extern. None of these types keeps managed state; every call, property access and
 * event subscription is passed by the runtime to the native object identified by the class Guid.
 * RpmClass, RpmPdhClass and RpmUnixClass take connection details through Connect and hand back
 * monitor managers from CreateMonitor or CreateMonitorByName. The monitor classes accept counter
 * names and return instance collections, and the instance classes return counter collections.
 * Handlers attached to a monitor's events receive calls from the native side through
 * _IPerfObjectMonitorEvents.
 */
namespace RemotePerformanceMonitor {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Every member has an explicit value starting at 1, so reordering the members does not change
    /// the integers sent across the COM boundary. Because no member equals 0, default(T) or an
    /// uninitialised field of this type holds 0, which matches none of these names.
    /// </summary>
    public enum __MIDL___MIDL_itf_RemotePerformanceMonitor_0000_0001_0001 {
        
        /// <summary>
        /// The names are kept exactly as the type library defines them; only the numeric value
        /// crosses to the COM side.
        /// </summary>
        dinrt_ErrorAlways = 1,
        
        dinrt_ErrorDupNames = 2,
        
        dinrt_Continue = 3,
    }
    
    /// <summary>
    /// Uses the same 1-based numbering as the enum above, so 0 is again not a named value.
    /// </summary>
    public enum __MIDL___MIDL_itf_RemotePerformanceMonitor_0000_0001_0002 {
        
        os_Windows = 1,
        
        os_FreeBSD = 2,
        
        os_Linux = 3,
    }
    
    /// <summary>
    /// Four status codes numbered 1 to 4. A cast from any other integer still succeeds in C# and
    /// yields an unnamed value, so a switch over this type needs a default branch.
    /// </summary>
    public enum __MIDL___MIDL_itf_RemotePerformanceMonitor_0000_0001_0003 {
        
        cstat_Ok = 1,
        
        cstat_WaitingForData = 2,
        
        cstat_NotSupported = 3,
        
        cstat_InvalidValue = 4,
    }
    
    /// <summary>
    /// Because of InterfaceIsIDispatch, the COM source raises each notification through
    /// IDispatch::Invoke using the DispId. The numbers 1 to 4, not the order of declaration, decide
    /// which managed method receives a given event. Changing a DispId here would send events to the
    /// wrong handler.
    /// </summary>
    [Guid("C4E5352C-2C84-484F-B32C-CC29FB2F6379")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _IPerfObjectMonitorEvents {
        
        /// <summary>
        /// PreserveSig means no HRESULT-to-exception translation is applied to these sink methods.
        /// This event passes the monitor interface, while the other three pass the monitor manager
        /// interface.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig()]
        void OnDataUpdated(
                        [In()]
                        [MarshalAs(UnmanagedType.Interface)]
                        IPerfObjectMonitor i_Sender);
        
        /// <summary>
        /// i_Reason is marshaled as UnmanagedType.Error, meaning an HRESULT-style code. Under that
        /// convention 0 is S_OK, and a value with the top bit set is a failure, such as 0x80004005
        /// (-2147467259, E_FAIL). Test the sign of i_Reason rather than comparing it only with
        /// zero.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig()]
        void OnStopped(
                        [In()]
                        [MarshalAs(UnmanagedType.Interface)]
                        IPerfObjectMonitorManager i_pSender, 
                        [MarshalAs(UnmanagedType.Error)]
                        int i_Reason);
        
        /// <summary>
        /// Carries only the sender. A handler that needs the outcome of the start must query the
        /// sender itself.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig()]
        void OnStarted(
                        [In()]
                        [MarshalAs(UnmanagedType.Interface)]
                        IPerfObjectMonitorManager i_pSender);
        
        /// <summary>
        /// Has the same single-argument shape as OnStarted, so a handler written for one delegate
        /// cannot be attached to the other without a cast or wrapper.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig()]
        void OnNoDataAvailable(
                        [In()]
                        [MarshalAs(UnmanagedType.Interface)]
                        IPerfObjectMonitorManager i_pSender);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of any type library exported from the assembly.
    /// Their parameter lists and MarshalAs settings mirror the sink methods above, so a handler
    /// receives the same arguments that reach the sink.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPerfObjectMonitorEvents_OnDataUpdatedEventHandler(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    IPerfObjectMonitor i_Sender);
    
    /// <summary>
    /// This delegate repeats the Error marshaling on i_Reason, so a handler sees the same HRESULT
    /// value that the sink's OnStopped receives.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPerfObjectMonitorEvents_OnStoppedEventHandler(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    IPerfObjectMonitorManager i_pSender, 
                    [MarshalAs(UnmanagedType.Error)]
                    int i_Reason);
    
    /// <summary>
    /// Used by the OnStarted events declared on the monitor classes below.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPerfObjectMonitorEvents_OnStartedEventHandler(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    IPerfObjectMonitorManager i_pSender);
    
    /// <summary>
    /// Used by the OnNoDataAvailable events on the monitor classes.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPerfObjectMonitorEvents_OnNoDataAvailableEventHandler(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    IPerfObjectMonitorManager i_pSender);
    
    #pragma warning disable 108

    [Guid("C301A53C-700E-49FD-83EA-FAB4AEC569C5")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class PerfObjectInstanceClass : IPerfObjectInstance, PerfObjectInstance {
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ObjectCollection GetCounters();
        
        /// <summary>
        /// Has the same return marshaling as GetCounters but a separate DispId (2), so the two
        /// calls reach different native methods even though both return an ObjectCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ObjectCollection LockCounters();
        
        /// <summary>
        /// In the type library i_Id is typed as the alias Rpm_CounterType, but it crosses the
        /// boundary as a plain int. The counter comes back through the out parameter as an
        /// interface reference, and the bool is the method's own return value rather than an
        /// HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool FindCounter([In()] [ComAliasName("RemotePerformanceMonitor.Rpm_CounterType")] int i_Id, 
                        [MarshalAs(UnmanagedType.Interface)] out IPerfCounter o_ppCounter);

        /// <summary>
        /// A read-only property whose getter converts the returned BSTR into a managed string. Each
        /// read is a fresh COM call, so cache the value if it is read in a loop.
        /// </summary>
        [DispId(4)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
    
    #pragma warning restore 108

    #pragma warning disable 108

    /// <summary>
    /// The ComSourceInterfaces string lists the event source interfaces, separated and ended by
    /// null characters, so "\0\0" closes a list of one. Because of that attribute and
    /// _IPerfObjectMonitorEvents_Event, using += on an event below subscribes a sink to the native
    /// connection point, and -= removes it.
    /// </summary>
    [Guid("D825B81B-0DA6-4C89-89B2-4681CD3758B4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("RemotePerformanceMonitor._IPerfObjectMonitorEvents\0\0")]
    [ComImport()]
    public class PerfObjectMonitorClass : IPerfObjectMonitor, PerfObjectMonitor, _IPerfObjectMonitorEvents_Event {
        
        // Events of _IPerfObjectMonitorEvents_Event; the COM runtime routes them to its event provider.
        public virtual extern event _IPerfObjectMonitorEvents_OnDataUpdatedEventHandler OnDataUpdated;
        /// <summary>
        /// The handler receives the manager and an HRESULT-style reason, as described for the
        /// delegate.
        /// </summary>
        public virtual extern event _IPerfObjectMonitorEvents_OnStoppedEventHandler OnStopped;
        /// <summary>
        /// Subscribing to this event and to OnStopped gives both ends of the monitor's run as seen
        /// from the native side.
        /// </summary>
        public virtual extern event _IPerfObjectMonitorEvents_OnStartedEventHandler OnStarted;
        /// <summary>
        /// This is the only event here that reports that no data is available.
        /// </summary>
        public virtual extern event _IPerfObjectMonitorEvents_OnNoDataAvailableEventHandler OnNoDataAvailable;
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Start();
        
        /// <summary>
        /// Takes no arguments and returns nothing. Any failure HRESULT from the native side
        /// surfaces as an exception, because PreserveSig is not applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Stop();
        
        /// <summary>
        /// Sends one counter name as a BSTR. AddCounters below accepts several names in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void AddCounter(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_Name);
        
        /// <summary>
        /// The string[] is marshaled as a one-dimensional SAFEARRAY of VT_BSTR. For example, an
        /// array of two names becomes a SAFEARRAY with two BSTR elements, passed in a single COM
        /// call rather than two AddCounter calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void AddCounters(
                        [In()]
                        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] string[] i_Names);
        
        /// <summary>
        /// Returns the instance collection as an interface pointer wrapped in a runtime callable
        /// wrapper, so its lifetime follows that wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ObjectCollection GetInstances();
        
        /// <summary>
        /// Separate from GetInstances by DispId (11 against 10), though the signature is the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ObjectCollection LockInstances();

        /// <summary>
        /// A getter-only BSTR property on DispId 1. Start uses DispId 2, so the numbers are not
        /// contiguous with the methods.
        /// </summary>
        [DispId(1)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// The only read-write property on the monitor. Both accessors are extern and forward to
        /// the native object, so a value set here is kept by the COM side, not in a managed field.
        /// </summary>
        [DispId(7)]
        public virtual extern DupInstancesNameResolveTypes DupInstNameResolveType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
    
    #pragma warning restore 108

    #pragma warning disable 108

    /// <summary>
    /// Has the same members and DispIds as PerfObjectMonitorClass but a different CLSID, so "new"
    /// creates a different native object. TypeLibTypeFlags.FCanCreate records that the type library
    /// marks this coclass as creatable.
    /// </summary>
    [Guid("0A737673-AE4E-4745-AD7A-24A50E12ED16")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("RemotePerformanceMonitor._IPerfObjectMonitorEvents\0\0")]
    [ComImport()]
    public class PerfObjectMonitorUnixClass : IPerfObjectMonitor, PerfObjectMonitorUnix, _IPerfObjectMonitorEvents_Event {
        
        // Events of _IPerfObjectMonitorEvents_Event; the COM runtime routes them to its event provider.
        public virtual extern event _IPerfObjectMonitorEvents_OnDataUpdatedEventHandler OnDataUpdated;
        /// <summary>
        /// Behaves like OnStopped on PerfObjectMonitorClass, with the reason again HRESULT-style.
        /// </summary>
        public virtual extern event _IPerfObjectMonitorEvents_OnStoppedEventHandler OnStopped;
        /// <summary>
        /// Raised through DispId 3 of the shared sink interface.
        /// </summary>
        public virtual extern event _IPerfObjectMonitorEvents_OnStartedEventHandler OnStarted;
        /// <summary>
        /// Raised through DispId 4 of the shared sink interface.
        /// </summary>
        public virtual extern event _IPerfObjectMonitorEvents_OnNoDataAvailableEventHandler OnNoDataAvailable;
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Start();
        
        /// <summary>
        /// Maps to DispId 3, as on PerfObjectMonitorClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Stop();
        
        /// <summary>
        /// Sends a single name as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void AddCounter(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_Name);
        
        /// <summary>
        /// Uses the same SAFEARRAY of VT_BSTR marshaling as the non-Unix monitor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void AddCounters(
                        [In()]
                        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] string[] i_Names);
        
        /// <summary>
        /// Returns an ObjectCollection interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ObjectCollection GetInstances();
        
        /// <summary>
        /// Uses DispId 11, separate from GetInstances.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ObjectCollection LockInstances();

        /// <summary>
        /// A getter-only name, marshaled from a BSTR.
        /// </summary>
        [DispId(1)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// A read-write property whose value lives in the native object.
        /// </summary>
        [DispId(7)]
        public virtual extern DupInstancesNameResolveTypes DupInstNameResolveType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
    
    #pragma warning restore 108

    #pragma warning disable 108

    [Guid("20AEF1C7-0CC5-4C9C-A909-0718C6FEFEA1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class PerfObjectUnixInstanceClass : IPerfObjectInstance, PerfObjectUnixInstance {
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ObjectCollection GetCounters();
        
        /// <summary>
        /// Uses DispId 2, as in PerfObjectInstanceClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ObjectCollection LockCounters();
        
        /// <summary>
        /// The counter id is an int typed as Rpm_CounterType in the type library, and the result
        /// comes back through the out interface parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool FindCounter([In()] [ComAliasName("RemotePerformanceMonitor.Rpm_CounterType")] int i_Id, 
                        [MarshalAs(UnmanagedType.Interface)] out IPerfCounter o_ppCounter);

        /// <summary>
        /// A getter-only BSTR name.
        /// </summary>
        [DispId(4)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
    
    #pragma warning restore 108

    #pragma warning disable 108

    /// <summary>
    /// A creatable coclass that names _IRpmEvents as its event source. Connect sends four
    /// credential-related strings and the machine name as BSTRs, and the port as a plain int.
    /// </summary>
    [Guid("09708989-28A6-46F9-A8D8-8E16DBE2249C")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("RemotePerformanceMonitor._IRpmEvents\0\0")]
    [ComImport()]
    public class RpmClass : IRpm, Rpm, _IRpmEvents_Event {
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Connect(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_MachineName, 
                        [In()] int i_Port, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_UserName, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_Password, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_PrivateKey, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_PrivateKeyPassword);
        
        /// <summary>
        /// Takes no arguments. A failure HRESULT becomes an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Disconnect();
        
        /// <summary>
        /// The object type is an int that the type library types as Rpm_ObjectType. The returned
        /// monitor manager is an interface reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPerfObjectMonitorManager CreateMonitor([In()] [ComAliasName("RemotePerformanceMonitor.Rpm_ObjectType")] int i_ObjectType);
        
        /// <summary>
        /// The string-keyed variant of CreateMonitor. The name crosses as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPerfObjectMonitorManager CreateMonitorByName(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_ObjectName);
        
        /// <summary>
        /// Returns nothing (DispId 20). UpdateSync is the member that hands back a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void Update();
        
        /// <summary>
        /// MarshalAs(UnmanagedType.Struct) on an object return means a VARIANT. The caller receives
        /// the boxed managed equivalent of whatever variant type the native side returns, and
        /// VT_EMPTY arrives as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object UpdateSync();
        
        /// <summary>
        /// The int-keyed check that pairs with CreateMonitor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern bool IsMonitorExists([In()] [ComAliasName("RemotePerformanceMonitor.Rpm_ObjectType")] int i_ObjectType);
        
        /// <summary>
        /// The name-keyed check that pairs with CreateMonitorByName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern bool IsMonitorExistsByName(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_ObjectName);
        
        /// <summary>
        /// Both the command and the result are BSTRs, converted to and from managed strings by the
        /// marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ExecuteCommand(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_Command);

        /// <summary>
        /// MethodCodeType.Runtime marks each accessor as implemented by the runtime, which forwards
        /// it to the COM object under DispId 30.
        /// </summary>
        [DispId(30)]
        public virtual extern bool AddAdminConnection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

        /// <summary>
        /// A read-write flag under DispId 31, stored on the native side.
        /// </summary>
        [DispId(31)]
        public virtual extern bool AddSuffixToInstanceIfAvail { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

        /// <summary>
        /// A read-write flag under DispId 32.
        /// </summary>
        [DispId(32)]
        public virtual extern bool SkipTotalInstances { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
    }
    
    #pragma warning restore 108

    #pragma warning disable 108

    /// <summary>
    /// Has the same members and DispIds as RpmClass, but names no event source interface and does
    /// not implement _IRpmEvents_Event. No events can be attached through this class.
    /// </summary>
    [Guid("6727052E-6FA8-4F80-8CB8-72DD89D4D5CC")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class RpmPdhClass : IRpm, RpmPdh {
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Connect(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_MachineName, 
                        [In()] int i_Port, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_UserName, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_Password, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_PrivateKey, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_PrivateKeyPassword);
        
        /// <summary>
        /// Works the same way as RpmClass.Disconnect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Disconnect();
        
        /// <summary>
        /// The object type is passed as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPerfObjectMonitorManager CreateMonitor([In()] [ComAliasName("RemotePerformanceMonitor.Rpm_ObjectType")] int i_ObjectType);
        
        /// <summary>
        /// The name is sent as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPerfObjectMonitorManager CreateMonitorByName(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_ObjectName);
        
        /// <summary>
        /// DispId 20, with no return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void Update();
        
        /// <summary>
        /// The result is a VARIANT returned as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object UpdateSync();
        
        /// <summary>
        /// Returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern bool IsMonitorExists([In()] [ComAliasName("RemotePerformanceMonitor.Rpm_ObjectType")] int i_ObjectType);
        
        /// <summary>
        /// Looks up a monitor by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern bool IsMonitorExistsByName(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_ObjectName);
        
        /// <summary>
        /// The string is sent and returned as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ExecuteCommand(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_Command);

        /// <summary>
        /// Runtime-implemented accessors for DispId 30.
        /// </summary>
        [DispId(30)]
        public virtual extern bool AddAdminConnection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

        /// <summary>
        /// DispId 31.
        /// </summary>
        [DispId(31)]
        public virtual extern bool AddSuffixToInstanceIfAvail { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

        /// <summary>
        /// DispId 32.
        /// </summary>
        [DispId(32)]
        public virtual extern bool SkipTotalInstances { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
    }
    
    #pragma warning restore 108

    #pragma warning disable 108

    /// <summary>
    /// Has the same members as RpmClass with its own CLSID. Like RpmClass it names _IRpmEvents as
    /// its event source, so it supports event subscription.
    /// </summary>
    [Guid("A53B218F-4616-468E-A353-A6155D272095")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("RemotePerformanceMonitor._IRpmEvents\0\0")]
    [ComImport()]
    public class RpmUnixClass : IRpm, RpmUnix, _IRpmEvents_Event {
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Connect(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_MachineName, 
                        [In()] int i_Port, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_UserName, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_Password, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_PrivateKey, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_PrivateKeyPassword);
        
        /// <summary>
        /// No arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Disconnect();
        
        /// <summary>
        /// The object type is an int alias.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPerfObjectMonitorManager CreateMonitor([In()] [ComAliasName("RemotePerformanceMonitor.Rpm_ObjectType")] int i_ObjectType);
        
        /// <summary>
        /// The monitor is chosen by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPerfObjectMonitorManager CreateMonitorByName(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_ObjectName);
        
        /// <summary>
        /// Has no result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void Update();
        
        /// <summary>
        /// Returns a VARIANT as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object UpdateSync();
        
        /// <summary>
        /// Checks by object type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern bool IsMonitorExists([In()] [ComAliasName("RemotePerformanceMonitor.Rpm_ObjectType")] int i_ObjectType);
        
        /// <summary>
        /// Checks by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern bool IsMonitorExistsByName(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_ObjectName);
        
        /// <summary>
        /// The command is sent as a BSTR and the result returns as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ExecuteCommand(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)] string i_Command);

        /// <summary>
        /// Runtime accessors for DispId 30.
        /// </summary>
        [DispId(30)]
        public virtual extern bool AddAdminConnection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

        /// <summary>
        /// DispId 31.
        /// </summary>
        [DispId(31)]
        public virtual extern bool AddSuffixToInstanceIfAvail { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

        /// <summary>
        /// DispId 32.
        /// </summary>
        [DispId(32)]
        public virtual extern bool SkipTotalInstances { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
    }
    
    #pragma warning restore 108

    #pragma warning disable 108

    /// <summary>
    /// A creatable coclass that exposes one parameterless method on DispId 1.
    /// </summary>
    [Guid("649B8472-3268-491E-AE69-C0C65D929C17")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class TestClass : ITest, Test {
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Test();
    }
    
    #pragma warning restore 108
}
