/*
 * Holds process-wide module state in static fields fixed in memory, and declares native routines
 * that managed code here calls directly. ModuleUninitializer uses the fields: it reads entered and
 * uninitializeFlag during domain unload, and it resets the four progress fields, entered,
 * uninitializeFlag and nativeInitialized to their starting values. The extern methods have no
 * managed bodies. Each is marked MethodImplOptions.Unmanaged, so a call transfers control to
 * native code with the declared signature. Other callers include AccessTokenProviderBridge, which
 * frees Impl blocks through delete; ModuleUninitializer, which calls _cexit; and WordBitsHelper,
 * which sizes buffers with MultiByteToWideChar.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

namespace MelneRio.TokenProvider
{
	internal static class MarshalVectorHelper
	{
		/// <summary>
		/// FixedAddressValueType keeps each of these statics at one address for the life of the
		/// application domain, so native code may keep a pointer to the field across garbage
		/// collections. This field holds a pointer into an array of parameterless unmanaged
		/// function pointers.
		/// </summary>
		[FixedAddressValueType]
		internal static unsafe delegate*<void>* __onexitend_app_domain;

		[FixedAddressValueType]
		internal static unsafe void* lockHandle;

		[FixedAddressValueType]
		internal static int lockCount;

		[FixedAddressValueType]
		internal static ulong __exit_list_size_app_domain;

		[FixedAddressValueType]
		internal static unsafe delegate*<void>* __onexitbegin_app_domain;

		/// <summary>
		/// DomainUnload swaps this to 1 with Interlocked.Exchange and goes on only if the old value
		/// was 0, so its unload work runs at most once until ResetUninitializeFlag sets it back to
		/// 0.
		/// </summary>
		[FixedAddressValueType]
		internal static int uninitializeFlag;

		/// <summary>
		/// The four Progress fields (native, per-process, vtable, per-app-domain) are each set back
		/// to d.Progress.NotStarted by the matching Reset method in ModuleUninitializer.
		/// </summary>
		[FixedAddressValueType]
		internal static d.Progress nativeProgress;

		[FixedAddressValueType]
		internal static d.Progress perProcessProgress;

		/// <summary>
		/// While this is 0, DomainUnload does nothing; ResetEntered returns it to 0.
		/// </summary>
		[FixedAddressValueType]
		internal static int entered;

		/// <summary>
		/// ResetNativeInitialized sets this back to false.
		/// </summary>
		[FixedAddressValueType]
		internal static bool nativeInitialized;

		[FixedAddressValueType]
		internal static d.Progress vtableProgress;

		[FixedAddressValueType]
		internal static d.Progress perAppDomainProgress;

		/// <summary>
		/// DecodePointer reverses EncodePointer for the same process. A value encoded in one
		/// process cannot be decoded in another. The reliability contract lets these calls appear
		/// inside constrained execution regions.
		/// </summary>
		[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
		[SecurityCritical]
		[SuppressUnmanagedCodeSecurity]
		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		public static extern unsafe void* DecodePointer(void* _Ptr);

		/// <summary>
		/// EncodePointer's output is only meaningful to DecodePointer; storing the encoded value
		/// and calling it directly would jump to the wrong address.
		/// </summary>
		[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
		[SuppressUnmanagedCodeSecurity]
		[SecurityCritical]
		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		public static extern unsafe void* EncodePointer(void* _Ptr);

		/// <summary>
		/// In this group Cdecl means the caller removes the arguments from the stack, so the
		/// declared parameter list must match the native one exactly. SetLastError makes the
		/// runtime save the thread's last error after each call, and Marshal.GetLastWin32Error can
		/// read it.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe _Cvtvec* GetCvtVec(std._Locinfo* p0, _Cvtvec* p1);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe ushort* GetWideDays(std._Locinfo* p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe ushort* GetWideMonths(std._Locinfo* p0);

		/// <summary>
		/// The bool return is marshalled as U1, a single byte, rather than the default four-byte
		/// Win32 BOOL; changing this attribute would misread the native result.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[return: MarshalAs(UnmanagedType.U1)]
		internal static extern unsafe bool IosGood(std.ios_base* p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe int IosFlags(std.ios_base* p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe int IosSetf(std.ios_base* p0, int p1, int p2);

		/// <summary>
		/// The two IosWidth overloads differ only by the extra long argument, so the argument count
		/// picks which native routine runs.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe long IosWidth(std.ios_base* p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe long IosWidth(std.ios_base* p0, long p1);

		/// <summary>
		/// These declarations carry PreserveSig and no DllImport. The native return value comes
		/// back exactly as produced, and no HRESULT is turned into an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe ATL.CAtlComModule* AtlComModuleConstruct(ATL.CAtlComModule* p0);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		internal static extern unsafe void AtlComModuleDestruct(ATL.CAtlComModule* p0);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		internal static extern unsafe void AtlComModuleTerm(ATL.CAtlComModule* p0);

		/// <summary>
		/// Takes an explicit memory_order value, so the ordering guarantee is chosen by the caller
		/// on each call.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		internal static extern unsafe uint AtomicFetchAdd(std.ue* p0, uint p1, std.memory_order p2);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe std.rk* OstreamFlush(std.rk* p0);

		/// <summary>
		/// The OstreamInsert overloads take int, ulong and uint. C# picks one by the static type of
		/// the argument, so changing a variable's type silently switches the native routine that
		/// runs.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe std.rk* OstreamInsert(std.rk* p0, int p1);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void OstreamOsfx(std.rk* p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void StreambufDestruct(std.wu* p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe std.wu* IosRdbuf(std.wz* p0);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe void IosDestruct(std.wz* p0);

		/// <summary>
		/// The bool parameter is marshalled as one byte, matching a native bool rather than a
		/// four-byte BOOL.
		/// </summary>
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe std.rk* OstreamConstruct(std.rk* p0, std.wu* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe sbyte* StreambufEback(std.wu* p0);

		/// <summary>
		/// StreambufSetp has a three-pointer and a four-pointer form; the argument count decides
		/// which one is bound.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void StreambufSetp(std.wu* p0, sbyte* p1, sbyte* p2, sbyte* p3);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe sbyte* StreambufPbase(std.wu* p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void StreambufSetg(std.wu* p0, sbyte* p1, sbyte* p2, sbyte* p3);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe void StreambufPbump(std.wu* p0, int p1);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe sbyte* StreambufEgptr(std.wu* p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe sbyte* StreambufGptr(std.wu* p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe sbyte* StreambufPptr(std.wu* p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe sbyte* StreambufEpptr(std.wu* p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe long StreambufSputn(std.wu* p0, sbyte* p1, long p2);

		/// <summary>
		/// The character is passed as a single signed byte, so values above 127 arrive negative on
		/// the managed side.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe int StreambufSputc(std.wu* p0, sbyte p1);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe std.wz* IosConstruct(std.wz* p0);

		/// <summary>
		/// The two IosFill overloads either read the fill byte or take a new one as p1.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe sbyte IosFill(std.wz* p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void IosInit(std.wz* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe void OstreamDestruct(std.rk* p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void StreambufSetp(std.wu* p0, sbyte* p1, sbyte* p2);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe std.wu* StreambufConstruct(std.wu* p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe std.rk* IosTie(std.wz* p0);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe sbyte* StreambufGninc(std.wu* p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe std.rk* OstreamInsert(std.rk* p0, ulong p1);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe std.rk* OstreamInsert(std.rk* p0, uint p1);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe sbyte IosFill(std.wz* p0, sbyte p1);

		/// <summary>
		/// Named separately from OstreamInsert(uint), so callers reach this routine by name and not
		/// through overload resolution.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe std.rk* OstreamInsertUnsignedLong(std.rk* p0, uint p1);

		/// <summary>
		/// strerror returns a pointer to native message text for an error number; _errno below
		/// returns a pointer to the calling thread's errno slot.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe sbyte* strerror(int p0);

		/// <summary>
		/// As a Win32 conversion routine, WideCharToMultiByte returns the byte count needed when
		/// the output size is 0. A result of 0 means failure, and GetLastError gives the reason.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

		/// <summary>
		/// VariantInit prepares a VARIANT as empty before use; VariantCopy returns an HRESULT and
		/// needs an initialized destination.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe void VariantInit(tagVARIANT* p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void free(void* p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int __CxxQueryExceptionSize();

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe void* LocalFree(void* p0);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int UnregisterClassW(char* p0, HINSTANCE__* p1);

		/// <summary>
		/// These C++ exception routines take raw pointers to native exception objects and type
		/// descriptors; passing a mismatched pair corrupts unwinding.
		/// </summary>
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe sbyte* __std_type_info_name(__std_type_info_data* p0, __type_info_node* p1);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		internal static extern unsafe void* NewArray(ulong p0);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int __CxxDetectRethrow(void* p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

		/// <summary>
		/// SysAllocStringByteLen copies the given number of bytes into a new BSTR, and
		/// SysStringByteLen reports that byte length, not a character count.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe uint SysStringByteLen(char* p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe char* SysAllocStringByteLen(sbyte* p0, uint p1);

		/// <summary>
		/// Reads the thread's last error directly. Later native calls may overwrite it, so it is
		/// read immediately after the call of interest.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern uint GetLastError();

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

		/// <summary>
		/// This is the sized delete: AccessTokenProviderBridge passes 8 when freeing an Impl. The
		/// overload below takes only the pointer.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		internal static extern unsafe void delete(void* p0, ulong p1);

		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void delete(void* p0);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

		/// <summary>
		/// ThrowLengthError and ThrowOutOfRange take a NUL-terminated byte string as their message.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void ThrowLengthError(sbyte* p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe std.adm* FposConstruct(std.adm* p0, long p1);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void ThrowOutOfRange(sbyte* p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern void ThrowBadAlloc();

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern int UncaughtExceptions();

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

		/// <summary>
		/// Returns raw native memory of the requested size; it must be released with delete, not
		/// free.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		internal static extern unsafe void* @new(ulong p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void _invoke_watson(char* p0, char* p1, char* p2, uint p3, ulong p4);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern void __exclude__AtlThrowImpl(int p0);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		internal static extern void _com_issue_error(int p0);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

		/// <summary>
		/// memmove copies correctly even when source and destination overlap, and returns the
		/// destination.
		/// </summary>
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

		/// <summary>
		/// calloc returns zeroed memory for p0 elements of p1 bytes each, or null on failure.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe void* calloc(ulong p0, ulong p1);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe std.er* StringConstruct(std.er* p0, tstring* p1);

		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void DeleteArray(void* p0, ulong p1);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		internal static extern unsafe void DeleteArray(void* p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

		/// <summary>
		/// GetProcessHeap returns the default heap. That heap must not be passed to HeapDestroy,
		/// while heaps given to HeapAlloc, HeapReAlloc, HeapSize and HeapFree must be the one that
		/// owns the block.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* GetProcessHeap();

		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe int HeapDestroy(void* p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe void* HeapAlloc(void* p0, uint p1, ulong p2);

		/// <summary>
		/// One overload builds the value in place from six ints; the other copies an existing
		/// instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe COleDateTimeEx* OleDateTimeConstruct(COleDateTimeEx* p0, int p1, int p2, int p3, int p4, int p5, int p6);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe COleDateTimeEx* OleDateTimeConstruct(COleDateTimeEx* p0, COleDateTimeEx* p1);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe void OleDateTimeDestruct(COleDateTimeEx* p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* HeapReAlloc(void* p0, uint p1, void* p2, ulong p3);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe int* _errno();

		/// <summary>
		/// WordBitsHelper calls this with a null output buffer and size 0. That form only counts
		/// the wide characters needed and writes nothing.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern void _invalid_parameter_noinfo();

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe ulong HeapSize(void* p0, uint p1, void* p2);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int HeapFree(void* p0, uint p1, void* p2);

		/// <summary>
		/// Builds the exception in place from two string pointers, an int, an IErrorInfo pointer, a
		/// one-byte bool and a second int.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern unsafe CHResultException* HResultExceptionConstruct(CHResultException* p0, tstring* p1, tstring* p2, int p3, IErrorInfo* p4, [MarshalAs(UnmanagedType.U1)] bool p5, int p6);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe tstring* HResultExceptionGetMessage(CHResultException* p0, tstring* p1);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[SuppressUnmanagedCodeSecurity]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void BaseExceptionDestruct(CCylenoException* p0);

		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern unsafe sbyte* BaseExceptionWhat(CCylenoException* p0);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		internal static extern unsafe void* _getFiberPtrId();

		/// <summary>
		/// ModuleUninitializer.ExitDefaultDomain calls this only when cub is set, and then marks
		/// native startup as uninitialized.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern void _cexit();

		/// <summary>
		/// Sleep blocks the calling thread for p0 milliseconds.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		internal static extern void Sleep(uint p0);

		[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged)]
		internal static extern void abort();

		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern void __security_init_cookie();

		/// <summary>
		/// The four _Init_thread routines take no arguments and return nothing; callers must pair
		/// lock with unlock.
		/// </summary>
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern void _Init_thread_wait_v2();

		[SuppressUnmanagedCodeSecurity]
		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		internal static extern void _Init_thread_notify();

		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern void _Init_thread_unlock();

		[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern void _Init_thread_lock();
	}
}
