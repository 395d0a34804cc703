/*
 * Supplies the managed half of a mixed native and managed module: extern bindings to native
 * runtime and Win32 routines, small pointer and allocator helpers behind native containers, COM
 * class-factory activation, and the module's load and unload lifecycle. Loading goes through
 * ConstructLanguageSupport and InitializeLanguageSupport. These keep a failure message in a GC
 * handle and raise DomainCount. OnDomainUnload and CleanupAfterFailure lower that count, and
 * process teardown runs once it reaches zero. A reference-counted lock object backs the
 * exit-callback lists set up by _initatexit_m and _initatexit_app_domain. Defining DEBUG keeps
 * this file's Debug.Assert and Debug.WriteLine calls compiled in.
 */
#define DEBUG
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Loader;
using System.Security;
using System.Threading;
using cyleno.one.net.clr.detail;

#pragma warning disable 8618

internal partial class Module1
{
	/// <summary>
	/// The first OnDomainUnload call past its guard sets this to 1 with Interlocked.Exchange, so
	/// later unload events skip teardown; ResetExitSignal clears it. FixedAddressValueType keeps
	/// each of these statics at one address, so native code can hold pointers to them.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitSignal;

	/// <summary>
	/// Startup stage marker; ResetStartupProgress puts it back to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress StartupProgress;

	[FixedAddressValueType]
	internal static b.Progress ShutdownProgress;

	/// <summary>
	/// OnDomainUnload does nothing while this is zero; ResetUnloadHandlerCount sets it back to
	/// zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int UnloadHandlerCount;

	[FixedAddressValueType]
	internal static bool AppDomainRegistered;

	/// <summary>
	/// Per-domain stage markers, reset to NotStarted by ResetDomainStartupProgress and
	/// ResetDomainShutdownProgress.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress DomainStartupProgress;

	[FixedAddressValueType]
	internal static b.Progress DomainShutdownProgress;

	/// <summary>
	/// Write cursor of the per-domain exit-callback list; _initatexit_app_domain sets it equal to
	/// the begin pointer, which marks the list as empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value for the lock object; while it is null, GetLockHandle returns null instead
	/// of a GCHandle.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* ValueHandle;

	/// <summary>
	/// Reference count for the lock object: AddLockReference raises it, and RemoveLockReference
	/// lowers it and clears the object when it reaches zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int LockDepth;

	/// <summary>
	/// Capacity of the per-domain exit list in entries, set to 32 when its 256-byte block is
	/// allocated.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain exit list, stored in EncodePointer form; it has to pass through
	/// DecodePointer before it can be dereferenced.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Reverses EncodePointer; the pair lets the exit-list pointers sit encoded in static fields.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Native routines bound by signature and implemented outside managed code; they take and
	/// return raw pointers directly.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cyleno.one.net.com.ManagedClassFactory* ConstructManagedClassFactory(cyleno.one.net.com.ManagedClassFactory* p0, HINSTANCE__* p1, _GUID p2);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.error_code* GetSystemErrorCode(std.system_error* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void OutputDebugStringA(sbyte* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetComErrorCode(_com_error* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DestroyBstr(_bstr_t* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern _bstr_t* GetComErrorDescription(_com_error* p0, _bstr_t* p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern char* GetBstrChars(_bstr_t* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void OutputDebugStringW(char* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DebugPrint(sbyte* p0);

	/// <summary>
	/// Native scalar allocation, reached through NewBytes and through Allocate for requests under
	/// 4096 bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(ulong p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.error_category* GetSystemCategory();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetErrorValue(std.error_code* p0);

	/// <summary>
	/// Sized array deletion; the one-argument DeleteArray is the form paired with NewArray.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DeleteArray(void* p0, ulong p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.system_error* ConstructSystemError(std.system_error* p0, int p1, std.error_category* p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Together with LoadResource, SizeofResource and FindResourceW, these are the Win32 calls for
	/// locating and reading a resource stored in a module.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* LockResource(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* LoadResource(HINSTANCE__* p0, HRSRC__* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HRSRC__* FindResourceW(HINSTANCE__* p0, char* p1, char* p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetLastError();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetLastError(uint p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _invoke_watson(char* p0, char* p1, char* p2, uint p3, ulong p4);

	/// <summary>
	/// Sized deletion; callers pass the byte count they allocated with, 40 for a factory block and
	/// 8 for an interface slot.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0, ulong p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HINSTANCE__* GetCurrentModule();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* NewArray(ulong p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DeleteArray(void* p0);

	/// <summary>
	/// Used by GetWideBufferLength in measuring mode, with a null output buffer and a zero length.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int RegGetValueW(HKEY__* p0, char* p1, char* p2, uint p3, uint* p4, void* p5, uint* p6);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrDestroy(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Aggregates comObject under the COM outer object pUnkOuter and returns a managed wrapper for
	/// the resulting inner unknown. GetIUnknownForObject adds a reference to the outer unknown, so
	/// the finally block releases it whether or not aggregation throws.
	/// </summary>
	internal static object _CallTargetMethodAndCatch(object pUnkOuter, object comObject)
	{
		object result;
		IntPtr intPtr = Marshal.GetIUnknownForObject(pUnkOuter);
		try
		{
			IntPtr pUnkInner = Marshal.CreateAggregatedObject(intPtr, comObject);
			result = Marshal.GetObjectForIUnknown(pUnkInner);
		}
		finally
		{
			Marshal.Release(intPtr);
		}
		return result;
	}

	internal unsafe static IntPtr _CreateManagedInstanceAndExtractIidForManagedClassFactory(cyleno.one.net.com.ManagedClassFactory* hostClassFactory, object unkOuter, Guid riid)
	{
		// The class and the interface for riid are both looked up before Activator.CreateInstance
		// runs, so anything those lookups throw happens before any constructor runs.
		Type type = GetClassType(hostClassFactory);
		Type expectedTargetIfaceType = GetExpectedInterfaceType(type, riid, unkOuter);
		object comObject = Activator.CreateInstance(type);
		// With an outer unknown the new object is aggregated; with null it is wrapped as is.
		if (unkOuter != null)
		{
			comObject = _CallTargetMethodAndCatch(unkOuter, comObject);
		}
		return CreateComInterface(comObject, expectedTargetIfaceType, riid);
	}

	/// <summary>
	/// Returns 0 for either value of fLock and keeps no count.
	/// </summary>
	internal unsafe static int ct_thiscall_LockServer(cyleno.one.net.com.ManagedClassFactory* _, int fLock)
	{
		return 0;
	}

	/// <summary>
	/// Returns the pointer unchanged and frees nothing.
	/// </summary>
	internal unsafe static IClassFactory* ct_thiscall_delete_scalar(IClassFactory* s)
	{
		return s;
	}

	internal unsafe static IUnknown* ct_thiscall_delete_scalar(IUnknown* s)
	{
		return s;
	}

	/// <summary>
	/// Moves ownership: the factory pointer leaves _Right, which is left null, and lands in s, so
	/// only s frees it in dtor_0.
	/// </summary>
	internal unsafe static std.OwnedPointerSlot* operator_move(std.OwnedPointerSlot* s, std.OwnedBlockSlot* _Right)
	{
		cyleno.one.net.com.ManagedClassFactory* pointer = *(cyleno.one.net.com.ManagedClassFactory**)_Right;
		*(cyleno.one.net.com.ManagedClassFactory**)_Right = null;
		*(cyleno.one.net.com.ManagedClassFactory**)s = pointer;
		return s;
	}

	internal unsafe static cyleno.one.net.com.ManagedClassFactory* _Get_pointer(std.OwnedBlockSlot* s)
	{
		return *(cyleno.one.net.com.ManagedClassFactory**)s;
	}

	/// <summary>
	/// Frees the owned factory block, 40 bytes. A null slot, such as one emptied by operator_move
	/// or _Shared_ptr_deferred_release, is skipped.
	/// </summary>
	internal unsafe static void dtor_0(std.OwnedBlockSlot* s)
	{
		void* pointer = *(void**)s;
		if (pointer != null)
		{
			delete(pointer, 40ul);
		}
	}

	/// <summary>
	/// Same as above for an 8-byte interface slot.
	/// </summary>
	internal unsafe static void dtor_0(std.OwnedPointerSlot* s)
	{
		void* pointer = *(void**)s;
		if (pointer != null)
		{
			delete(pointer, 8ul);
		}
	}

	internal unsafe static HINSTANCE__** ct_thiscall_FormatFromHandle(HINSTANCE__** _Arg)
	{
		return _Arg;
	}

	internal unsafe static _GUID* ct_thiscall_FormatFromUuid(_GUID* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores _Ptr in the slot without allocating a control block or a count.
	/// </summary>
	internal unsafe static std.OwnedBlockSlot* make_shared(std.OwnedBlockSlot* s, cyleno.one.net.com.ManagedClassFactory* _Ptr)
	{
		*(cyleno.one.net.com.ManagedClassFactory**)s = _Ptr;
		return s;
	}

	internal unsafe static std.AllocatorCell* operator_builtin_new_size(std.AllocatorCell* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.BlockCell* _mpl_make_binary_type_proxy(std.BlockCell* s, std._One_then_variadic_args_t _FnNameNModifiersBits, std.AllocatorCell* _Val1, cyleno.one.net.com.ManagedClassFactory** _Val2)
	{
		*(cyleno.one.net.com.ManagedClassFactory**)s = *_Val2;
		return s;
	}

	internal unsafe static int* AsIntPointer(std.IntPointerSource* _Source)
	{
		return (int*)_Source;
	}

	internal unsafe static std.AllocatorCell* shared_ptr_make_deferred(std.CellHolder* s)
	{
		return (std.AllocatorCell*)s;
	}

	/// <summary>
	/// Hands the pointer to the caller and nulls the slot, so a later dtor_0 on the slot frees
	/// nothing.
	/// </summary>
	internal unsafe static cyleno.one.net.com.ManagedClassFactory* _Shared_ptr_deferred_release(std.OwnedBlockSlot* s)
	{
		cyleno.one.net.com.ManagedClassFactory* pointer = *(cyleno.one.net.com.ManagedClassFactory**)s;
		*(cyleno.one.net.com.ManagedClassFactory**)s = null;
		return pointer;
	}

	internal unsafe static std.AllocatorCell* GetAllocatorCell(std.OwnedBlockSlot* s)
	{
		return (std.AllocatorCell*)s;
	}

	/// <summary>
	/// The 40-byte size matches what dtor_0 frees for the same factory block.
	/// </summary>
	internal unsafe static void DeleteFactory(std.AllocatorCell* s, cyleno.one.net.com.ManagedClassFactory* _Ptr)
	{
		delete((void*)_Ptr, 40ul);
	}

	internal unsafe static std.InterfaceCell* GetInterfaceCell(std.BlockCell* s)
	{
		return (std.InterfaceCell*)s;
	}

	/// <summary>
	/// The 8-byte size matches the interface-slot form of dtor_0.
	/// </summary>
	internal unsafe static void DeleteInterface(std.InterfaceCell* s, IClassFactory* _Ptr)
	{
		delete((void*)_Ptr, 8ul);
	}

	internal unsafe static std.InterfaceCell* AssignInterfaceCell(std.InterfaceCell* s, std.AllocatorCell* A_0)
	{
		return s;
	}

	internal unsafe static std.CellHolder* ConstructCellHolder(std.CellHolder* s, std._Zero_then_variadic_args_t __unnamed000, cyleno.one.net.com.ManagedClassFactory** _Val)
	{
		*(cyleno.one.net.com.ManagedClassFactory**)s = *_Val;
		return s;
	}

	internal unsafe static cyleno.one.net.com.ManagedClassFactory** ForwardFactoryPointer(cyleno.one.net.com.ManagedClassFactory** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the new value and returns the previous one, as a plain read then write rather than an
	/// atomic exchange.
	/// </summary>
	internal unsafe static cyleno.one.net.com.ManagedClassFactory* ExchangeFactoryPointer(cyleno.one.net.com.ManagedClassFactory** _Val, void** _New_val)
	{
		cyleno.one.net.com.ManagedClassFactory* old = *_Val;
		*_Val = (cyleno.one.net.com.ManagedClassFactory*)*_New_val;
		return old;
	}

	internal unsafe static cyleno.one.net.com.ManagedClassFactory** MoveFactoryPointer(cyleno.one.net.com.ManagedClassFactory** _Arg)
	{
		return _Arg;
	}

	internal unsafe static char** ConstructCharPointer(char** _Location, char** _Val)
	{
		*_Location = *_Val;
		return _Location;
	}

	internal unsafe static char** AddressOfCharPointer(char** _Val)
	{
		return _Val;
	}

	internal unsafe static char** ForwardCharPointer(char** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignCharPointer(char** _Obj, char** _Val)
	{
		*_Obj = *_Val;
	}

	/// <summary>
	/// Counts above long.MaxValue are rejected because doubling them would wrap past
	/// ulong.MaxValue; for example, 10 chars gives 20 bytes.
	/// </summary>
	internal static ulong GetCharByteCount(ulong _Count)
	{
		if (_Count > 9223372036854775807ul)
		{
			ThrowBadArrayLength();
		}
		return _Count * 2ul;
	}

	/// <summary>
	/// Same guard as GetCharByteCount, then allocates two bytes per char through Allocate.
	/// </summary>
	internal unsafe static char* AllocateChars(std.CharAllocator* s, ulong _Count)
	{
		if (_Count > 9223372036854775807ul)
		{
			ThrowBadArrayLength();
		}
		return (char*)Allocate(_Count * 2ul);
	}

	internal unsafe static char* AllocateCharsAtLeast(std.CharAllocator* _Al, ulong* _Count)
	{
		ulong count = *_Count;
		if (count > 9223372036854775807ul)
		{
			ThrowBadArrayLength();
		}
		return (char*)Allocate(count * 2ul);
	}

	/// <summary>
	/// Adds one slot for the terminator, allocates, then restores the caller's value. Capacity 15
	/// allocates (15 + 1) * 2 = 32 bytes, which DeallocateCharCapacity frees with the same formula.
	/// </summary>
	internal unsafe static char* AllocateCharsForCapacity(std.CharAllocator* _Al, ulong* _Capacity)
	{
		*_Capacity = *_Capacity + 1ul;
		ulong count = *_Capacity;
		if (count > 9223372036854775807ul)
		{
			ThrowBadArrayLength();
		}
		void* result = Allocate(count * 2ul);
		*_Capacity = *_Capacity - 1ul;
		return (char*)result;
	}

	/// <summary>
	/// Largest char count whose byte size, times two, still fits in a ulong.
	/// </summary>
	internal unsafe static ulong GetCharMaxSize(std.CharAllocator* A_0)
	{
		return 9223372036854775807ul;
	}

	internal unsafe static std.CharAllocator* GetContainerCharAllocator(std.CharContainer* s)
	{
		return (std.CharAllocator*)s;
	}

	internal unsafe static std.CharAllocator* GetStringCharAllocator(std.StringBase* s)
	{
		return (std.CharAllocator*)s;
	}

	/// <summary>
	/// One below GetCharMaxSize, leaving room for the terminator slot that AllocateCharsForCapacity
	/// adds.
	/// </summary>
	internal unsafe static ulong GetStringMaxSize(std.StringBase* s)
	{
		return 9223372036854775806ul;
	}

	internal unsafe static void AttachProxy(std._Container_base0* s, std._Fake_allocator* A_0)
	{
	}

	internal unsafe static void DestroyStringNode(std.StringBaseNode* s)
	{
	}

	internal unsafe static std.CharAllocator* CopyCharAllocator(std.CharAllocator* s)
	{
		return s;
	}

	/// <summary>
	/// The result marshals as one byte for native callers and is true when IsEqualGUID returns
	/// nonzero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSameGuid(_GUID* guidOne, _GUID* guidOther)
	{
		return IsEqualGUID(guidOne, guidOther) != 0;
	}

	internal unsafe static std.ByteContainer* CopyByteAllocator(std.ByteContainer* s)
	{
		return s;
	}

	internal unsafe static std._Fake_proxy_ptr_impl* ConstructFakeProxy(std._Fake_proxy_ptr_impl* s, std._Fake_allocator* A_0, std._Container_base0* A_1)
	{
		return s;
	}

	internal unsafe static ulong GetByteMaxSize(std.ByteContainer* A_0)
	{
		return ulong.MaxValue;
	}

	internal unsafe static std.ByteContainer* GetBaseByteAllocator(std.ByteBase* s)
	{
		return (std.ByteContainer*)s;
	}

	internal unsafe static std.ByteContainer* GetBlockByteAllocator(std.NativeBlock32* s)
	{
		return (std.ByteContainer*)s;
	}

	/// <summary>
	/// On a tie, both MaxOf and MinOf return _Left.
	/// </summary>
	internal unsafe static ulong* MaxOf(ulong* _Left, ulong* _Right)
	{
		return *_Left >= *_Right ? _Left : _Right;
	}

	internal unsafe static ulong* MinOf(ulong* _Left, ulong* _Right)
	{
		return *_Right >= *_Left ? _Left : _Right;
	}

	internal static long GetMaxDifference()
	{
		return long.MaxValue;
	}

	internal unsafe static ulong GetBlockMaxSize(std.NativeBlock32* s)
	{
		return 9223372036854775807ul;
	}

	internal unsafe static void* NewBytes(ulong _Bytes)
	{
		return @new(_Bytes);
	}

	internal unsafe static void* Allocate(ulong _Bytes)
	{
		if (_Bytes == 0ul)
		{
			return null;
		}
		if (_Bytes >= 4096ul)
		{
			return AllocateAligned(_Bytes);
		}
		return @new(_Bytes);
	}

	internal static ulong GetByteCount(ulong _Count)
	{
		return _Count;
	}

	internal unsafe static sbyte* AllocateBytes(std.ByteContainer* s, ulong _Count)
	{
		return (sbyte*)Allocate(_Count);
	}

	internal unsafe static sbyte* AllocateBytesAtLeast(std.ByteContainer* _Al, ulong* _Count)
	{
		return (sbyte*)Allocate(*_Count);
	}

	/// <summary>
	/// Same terminator adjustment as AllocateCharsForCapacity but one byte per element: capacity 15
	/// allocates 16 bytes, matching DeallocateByteCapacity.
	/// </summary>
	internal unsafe static sbyte* AllocateBytesForCapacity(std.ByteContainer* _Al, ulong* _Capacity)
	{
		*_Capacity = *_Capacity + 1ul;
		void* result = Allocate(*_Capacity);
		*_Capacity = *_Capacity - 1ul;
		return (sbyte*)result;
	}

	internal unsafe static sbyte** ConstructBytePointer(sbyte** _Location, sbyte** _Val)
	{
		*_Location = *_Val;
		return _Location;
	}

	/// <summary>
	/// Placement form: returns _Where and allocates nothing.
	/// </summary>
	internal unsafe static void* @new(ulong _Size, void* _Where)
	{
		return _Where;
	}

	internal unsafe static sbyte** AddressOfBytePointer(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static sbyte** ForwardBytePointer(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignBytePointer(sbyte** _Obj, sbyte** _Val)
	{
		*_Obj = *_Val;
	}

	internal unsafe static void ReleaseFakeProxy(std._Fake_proxy_ptr_impl* s)
	{
	}

	internal static ulong GetLength(ulong _Len)
	{
		return _Len;
	}

	internal unsafe static sbyte* UnfancyBytePointer(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static sbyte* GetBlockBytePointer(std.NativeBlock32* s)
	{
		return GetBytePointer((std.ByteNode*)s);
	}

	internal unsafe static void DestroyByteBuffer(std.ByteNode._Bxty* s)
	{
	}

	internal unsafe static void DestroyByteNode(std.ByteNode* s)
	{
	}

	internal unsafe static void DestroyByteBase(std.ByteBase* s)
	{
	}

	internal unsafe static std.ByteContainer* ByteBaseAllocator(std.ByteBase* s)
	{
		return (std.ByteContainer*)s;
	}

	internal unsafe static std.ByteContainer* NativeBlockAllocator(std.NativeBlock32* s)
	{
		return (std.ByteContainer*)s;
	}

	internal unsafe static void DeallocateBytes(std.ByteContainer* s, sbyte* _Ptr, ulong _Count)
	{
		Deallocate((void*)_Ptr, _Count);
	}

	/// <summary>
	/// Frees capacity + 1 bytes, the size AllocateBytesForCapacity requested.
	/// </summary>
	internal unsafe static void DeallocateByteCapacity(std.ByteContainer* _Al, sbyte* _Old_ptr, ulong _Capacity)
	{
		Deallocate((void*)_Old_ptr, _Capacity + 1ul);
	}

	internal unsafe static void DestroyBytePointer(sbyte** _Obj)
	{
	}

	internal unsafe static void ClearByteBuffer(std.ByteNode._Bxty* s)
	{
	}

	internal unsafe static void _Copy_assign(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal unsafe static void _Copy_assign_Squashed(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Values that are zero or negative as an int pass through unchanged. Positive Win32 codes keep
	/// their low 16 bits and get 0x80070000 or-ed in, so 5 becomes 0x80070005 and 0 stays 0.
	/// </summary>
	internal static int HRESULT_FROM_WIN32(uint x)
	{
		uint num = ((int)x <= 0) ? x : ((x & 0xFFFFu) | 0x80070000u);
		return (int)num;
	}

	/// <summary>
	/// Rejects counts above int.MaxValue because the string constructor takes an int length.
	/// Otherwise it copies exactly _count chars, so the source needs no terminator.
	/// </summary>
	internal unsafe static string ManagedWString(char* _src, ulong _count)
	{
		if (_count > 2147483647uL)
		{
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		return new string(_src, 0, (int)_count);
	}

	internal unsafe static char* GetStringPointer(std.StringBase* s)
	{
		return GetCharPointer((std.StringBaseNode*)s);
	}

	internal unsafe static char* UnfancyCharPointer(char* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void DestroyCharBuffer(std.StringBaseNode._Bxty* s)
	{
	}

	internal unsafe static void DestroyCharNode(std.StringBaseNode* s)
	{
	}

	internal unsafe static void DestroyCharContainer(std.CharContainer* s)
	{
	}

	internal unsafe static void OrphanAll(std._Container_base0* s)
	{
	}

	internal unsafe static std.CharAllocator* CharContainerAllocator(std.CharContainer* s)
	{
		return (std.CharAllocator*)s;
	}

	internal unsafe static std.CharAllocator* StringBaseAllocator(std.StringBase* s)
	{
		return (std.CharAllocator*)s;
	}

	internal unsafe static void DeallocateChars(std.CharAllocator* s, char* _Ptr, ulong _Count)
	{
		Deallocate((void*)_Ptr, _Count * 2ul);
	}

	/// <summary>
	/// Frees (capacity + 1) * 2 bytes, mirroring AllocateCharsForCapacity.
	/// </summary>
	internal unsafe static void DeallocateCharCapacity(std.CharAllocator* _Al, char* _Old_ptr, ulong _Capacity)
	{
		Deallocate((void*)_Old_ptr, (_Capacity + 1ul) * 2ul);
	}

	internal unsafe static void DestroyCharPointer(char** _Obj)
	{
	}

	internal unsafe static void ClearCharBuffer(std.StringBaseNode._Bxty* s)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCheckedCharIterator()
	{
		return false;
	}

	internal unsafe static void AssignChar(char* _Left, char* _Right)
	{
		*_Left = *_Right;
	}

	internal unsafe static void CopyChar(char* _Left, char* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Finds the folder of the native module file and stores it under APP_CONTEXT_BASE_DIRECTORY
	/// through reflection on AppContext.SetData. AppContext.BaseDirectory reads that key, so once
	/// this has run, _LoadClrAssembly resolves assembly paths against this folder.
	/// </summary>
	internal unsafe static void SetAppContextBaseDirectory()
	{
		string directory = Path.GetDirectoryName(GetModuleFilePath(GetCurrentModule()));
		MethodInfo setData = typeof(AppContext).GetMethod("SetData");
		setData.Invoke(null, new object[] { "APP_CONTEXT_BASE_DIRECTORY", directory });
	}

	internal static void _LoadClrAssembly(string asmName)
	{
		// The assembly path is built beside AppContext.BaseDirectory and handed to Resolver.Setup
		// with the default load context.
		string path = Path.Combine(AppContext.BaseDirectory, asmName);
		// Checked only because DEBUG is defined at the top of this file.
		Debug.Assert(File.Exists(path));
		Resolver.Setup(path, AssemblyLoadContext.Default);
	}

	/// <summary>
	/// Any exception from Asserter.Setup is swallowed after its message goes to the debug output,
	/// so a setup failure does not stop the caller.
	/// </summary>
	internal static void _SetupAsserter()
	{
		try
		{
			Asserter.Setup();
		}
		catch (Exception ex)
		{
			Debug.WriteLine(ex.Message);
		}
	}

	internal unsafe static char* GetIterablePointer(std.CharIterable* s)
	{
		return *(char**)s;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCheckedStringIterator()
	{
		return false;
	}

	/// <summary>
	/// Returns the number of UTF-16 units needed plus one for a terminator; the call with a null
	/// output buffer only measures. Empty input (count 0) returns 1, while a zero result for
	/// nonempty input throws ArgumentException.
	/// </summary>
	internal unsafe static ulong GetWideBufferLength(sbyte* _str, ulong _count)
	{
		if (_count > 2147483647uL)
		{
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		ulong num = (ulong)MultiByteToWideChar(3u, 0u, _str, (int)_count, null, 0);
		if (num == 0 && _count != 0uL)
		{
			throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
		}
		return num + 1;
	}

	/// <summary>
	/// Allocates two bytes per element; a size above long.MaxValue saturates to ulong.MaxValue
	/// instead of wrapping. Size 6 requests 12 bytes.
	/// </summary>
	internal unsafe static msclr.interop.details.ManagedBuffer* AllocateWideBuffer(msclr.interop.details.ManagedBuffer* s, ulong _size)
	{
		ulong byteCount = (_size <= 9223372036854775807ul) ? _size * 2ul : ulong.MaxValue;
		*(void**)s = NewArray(byteCount);
		return s;
	}

	/// <summary>
	/// Pairs with AllocateWideBuffer and frees through the array form of delete.
	/// </summary>
	internal unsafe static void FreeWideBuffer(msclr.interop.details.ManagedBuffer* s)
	{
		DeleteArray(*(void**)s);
	}

	internal unsafe static char* GetWideBuffer(msclr.interop.details.ManagedBuffer* s)
	{
		return *(char**)s;
	}

	internal unsafe static void* @new(ulong __unnamed000, void* _Where, k.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal unsafe static void dtor_0(std.exception_ptr* s)
	{
		__ExceptionPtrDestroy((void*)s);
	}

	[SpecialName]
	internal unsafe static std.ExceptionBox* operator_assign(std.ExceptionBox* s, std.ExceptionBox* A_0)
	{
		return s;
	}

	internal unsafe static void swap(std._Container_base0* s, std._Container_base0* _Right)
	{
	}

	/// <summary>
	/// Copies the first pointer-sized slot from _Right into s.
	/// </summary>
	internal unsafe static std._Iterator_base12* operator_assign(std._Iterator_base12* s, std._Iterator_base12* _Right)
	{
		*(void**)s = *(void**)_Right;
		return s;
	}

	/// <summary>
	/// Transfers the buffer to the caller and nulls the slot, so FreeHandlePtr on the same box no
	/// longer sees it.
	/// </summary>
	internal unsafe static sbyte* ReleaseHandle(msclr.interop.details.WideStringBuffer* s)
	{
		sbyte* pointer = *(sbyte**)s;
		*(sbyte**)s = null;
		return pointer;
	}

	internal unsafe static sbyte* HandleFromPtr(msclr.interop.details.WideStringBuffer* s)
	{
		return *(sbyte**)s;
	}

	internal unsafe static void FreeHandlePtr(msclr.interop.details.WideStringBuffer* s)
	{
		DeleteArray(*(void**)s);
	}

	/// <summary>
	/// Unlike AllocateWideBuffer, _size is used as a byte count without doubling.
	/// </summary>
	internal unsafe static msclr.interop.details.WideStringBuffer* AllocateHandlePtr(msclr.interop.details.WideStringBuffer* s, ulong _size)
	{
		*(void**)s = NewArray(_size);
		return s;
	}

	internal unsafe static std.ByteContainer* ForwardByteAllocator(std.ByteContainer* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ByteContainer* CopyByteAllocatorFrom(std.ByteContainer* s, std.ByteContainer* _Al)
	{
		return s;
	}

	[SpecialName]
	internal unsafe static std.CharAllocator* operator_assign(std.CharAllocator* s, std.CharAllocator* A_0)
	{
		return s;
	}

	[SpecialName]
	internal unsafe static std.ByteContainer* operator_assign(std.ByteContainer* s, std.ByteContainer* A_0)
	{
		return s;
	}

	internal unsafe static std.ByteContainer* MoveByteAllocator(std.ByteContainer* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ByteNode* ForwardByteNode(std.ByteNode* _Val)
	{
		return _Val;
	}

	internal unsafe static void StoreBytePointer(sbyte** _Obj, sbyte** _Val)
	{
		*_Obj = *_Val;
	}

	internal unsafe static void ResetByteNode(std.ByteNode* s)
	{
	}

	internal unsafe static void SwapNativeBlocks(std.NativeBlock32* s, std.NativeBlock32* _Right)
	{
	}

	internal unsafe static sbyte** IdentityBytePointer(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte** PlaceBytePointer(sbyte** _Location, sbyte** _Val)
	{
		*_Location = *_Val;
		return _Location;
	}

	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new b.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new b.ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterUnloadHandler(EventHandler handler)
	{
		b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Reason values 0 and 1 report false; any other value reports true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		switch (__scrt_native_dllmain_reason)
		{
		case 0u:
		case 1u:
			return false;
		}
		return true;
	}

	[SecuritySafeCritical]
	internal unsafe static int KeepAliveCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True if process-wide initialization is needed and not yet done. Also true if native
	/// initialization is needed, this domain is not initialized and the native startup state is
	/// still uninitialized.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return (NeedsProcessInitialization() && !ProcessInitialized)
			|| (NeedsNativeInitialization() && !DomainInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInDefaultDomain()
	{
		return IsDefaultDomain;
	}

	/// <summary>
	/// Each Reset method returns one static to its starting value; none of them touches DomainCount
	/// or the lock state.
	/// </summary>
	internal static void ResetUnloadHandlerCount()
	{
		UnloadHandlerCount = 0;
	}

	internal static void ResetExitSignal()
	{
		ExitSignal = 0;
	}

	internal static void ResetAppDomainRegistered()
	{
		AppDomainRegistered = false;
	}

	internal static void ResetDomainStartupProgress()
	{
		DomainStartupProgress = b.Progress.NotStarted;
	}

	internal static void ResetStartupProgress()
	{
		StartupProgress = b.Progress.NotStarted;
	}

	internal static void ResetDomainShutdownProgress()
	{
		DomainShutdownProgress = b.Progress.NotStarted;
	}

	internal static void ResetShutdownProgress()
	{
		ShutdownProgress = b.Progress.NotStarted;
	}

	/// <summary>
	/// Records this stage's message before the work, so that if InitializeDefaultDomain throws,
	/// InitializeLanguageSupport reports this stage.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void InitializeDefaultAppDomain(b.LanguageSupport* s)
	{
		SetHandleString((GcHandleBox*)s, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	/// <summary>
	/// Same pattern; OnDomainUnload is added to the module uninitializer's handler list.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void RegisterForUnloadEvents(b.LanguageSupport* s)
	{
		SetHandleString((GcHandleBox*)s, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUnloadHandler(new EventHandler(OnDomainUnload));
	}

	[SecurityCritical]
	internal static void InvokeAppExitCallbacks()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callbacks before clearing the process flag. Native teardown through _cexit
	/// happens only when native init had run, after which the native startup state returns to
	/// uninitialized. Always returns 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int UninitializeDomain(void* cookie)
	{
		_exit_callback();
		ProcessInitialized = false;
		if (NativeInitialized)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			NativeInitialized = false;
		}
		DomainInitialized = false;
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[PrePrepareMethod]
	internal static void OnDomainUnload(object A_0, EventArgs A_1)
	{
		// Acts only when UnloadHandlerCount is nonzero, and only the first caller to flip
		// ExitSignal from 0 to 1 goes on. App exit callbacks run in that caller; process teardown
		// follows only if its decrement took DomainCount to zero.
		if (UnloadHandlerCount != 0 && Interlocked.Exchange(ref ExitSignal, 1) == 0)
		{
			bool lastDomain = Interlocked.Decrement(ref DomainCount) == 0;
			InvokeAppExitCallbacks();
			if (lastDomain)
			{
				UninitializeProcess();
			}
		}
	}

	/// <summary>
	/// Undoes the DomainCount increment of a failed load the same way OnDomainUnload does. If
	/// cleanup itself throws, a nested module load exception carrying both innerException and the
	/// cleanup failure is thrown instead; the untyped catch covers thrown objects that are not
	/// Exception.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void CleanupAfterFailure(b.LanguageSupport* s, Exception innerException)
	{
		try
		{
			bool lastDomain = Interlocked.Decrement(ref DomainCount) == 0;
			InvokeAppExitCallbacks();
			if (lastDomain)
			{
				UninitializeProcess();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Allocates the GC handle that holds the failure message; DestroyLanguageSupport frees it.
	/// </summary>
	[SecurityCritical]
	internal unsafe static b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* s)
	{
		AllocateHandle((GcHandleBox*)s);
		return s;
	}

	[SecurityCritical]
	internal unsafe static void DestroyLanguageSupport(b.LanguageSupport* s)
	{
		FreeHandle((GcHandleBox*)s);
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void InitializeLanguageSupport(b.LanguageSupport* s)
	{
		// Records whether DomainCount was raised, so cleanup only undoes an increment that
		// actually happened.
		bool domainCounted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleString((GcHandleBox*)s, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment and the flag set sit in the finally block of an empty try, which keeps
			// an asynchronous thread abort from splitting them.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref DomainCount);
				domainCounted = true;
			}
			// Stage helpers overwrite the handle message before each step, so the message read in
			// the catch names the step that failed.
			InitializeModule(s);
		}
		catch (Exception ex)
		{
			if (domainCounted)
			{
				CleanupAfterFailure(s, ex);
			}
			// Rethrows as a module load exception whose message is the last stage string.
			ThrowModuleLoadException(GetHandleString((GcHandleBox*)s), ex);
		}
		catch
		{
			if (domainCounted)
			{
				CleanupAfterFailure(s, null);
			}
			ThrowModuleLoadException(GetHandleString((GcHandleBox*)s), null);
		}
	}

	/// <summary>
	/// The box's first pointer slot holds the GCHandle's IntPtr value; the target is cast to
	/// string, so it must only be set through SetHandleString.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetHandleString(GcHandleBox* s)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(void**)s);
		return (string)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static GcHandleBox* SetHandleString(GcHandleBox* s, string value)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(void**)s);
		handle.Target = value;
		return s;
	}

	/// <summary>
	/// Frees the handle and nulls the slot, so the box no longer refers to a freed handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(GcHandleBox* s)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(void**)s);
		handle.Free();
		*(void**)s = null;
	}

	/// <summary>
	/// A normal handle with a null target; SetHandleString fills it later.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static GcHandleBox* AllocateHandle(GcHandleBox* s)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(void**)s = handle.ToPointer();
		return s;
	}

	/// <summary>
	/// Boxes the GCHandle built from ValueHandle, or returns null when no handle is stored.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetLockHandle()
	{
		if (ValueHandle != null)
		{
			return GCHandle.FromIntPtr(new IntPtr(ValueHandle));
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void ResetLockObject(object value)
	{
		ValueHandle = null;
		SetLockObject(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLockObject()
	{
		return GetLockObject() != null;
	}

	/// <summary>
	/// First use creates the lock object and starts LockDepth at 0 before the increment, so the
	/// first call leaves the depth at 1. Calling InitializeLock twice, then ReleaseLock once,
	/// leaves depth 1 and keeps the object.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AddLockReference()
	{
		if (!HasLockObject())
		{
			ResetLockObject(new object());
			LockDepth = 0;
		}
		LockDepth = LockDepth + 1;
	}

	/// <summary>
	/// When the depth falls to zero the lock object is cleared, and the next AddLockReference
	/// creates a new one.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void RemoveLockReference()
	{
		LockDepth = LockDepth - 1;
		if (LockDepth == 0)
		{
			ClearLockObject();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(GetLockObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		Monitor.Exit(GetLockObject());
	}

	/// <summary>
	/// Enters only when a lock object exists and reports whether it did; a true result means the
	/// monitor is held and must be released with ExitLock or TryExitLock.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool entered = false;
		if (HasLockObject())
		{
			EnterLock();
			entered = true;
		}
		return entered;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool exited = false;
		if (HasLockObject())
		{
			ExitLock();
			exited = true;
		}
		return exited;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockReference();
		return HasLockObject();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseLock()
	{
		RemoveLockReference();
	}

	/// <summary>
	/// Sets up a 256-byte exit list of 32 entries, 8 bytes each. Begin and end start equal, meaning
	/// empty, and both hold the EncodePointer form. Returns 1 on success and 0 when no lock object
	/// could be set up.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (InitializeLock())
		{
			IntPtr list = Marshal.AllocHGlobal(256);
			OnExitBegin = (delegate*<void>*)EncodePointer(list.ToPointer());
			OnExitEnd = OnExitBegin;
			ExitListSize = 32ul;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same layout for the per-domain list, but it returns 1 even when InitializeLock reports no
	/// lock object, leaving the list fields as they were.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		if (InitializeLock())
		{
			IntPtr list = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(list.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32ul;
		}
		return 1;
	}

	/// <summary>
	/// The module that defines ThisModule, used as the scope for resolving method tokens.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The incoming pointer value is a metadata token, not an address. It is resolved to a method
	/// in this module and replaced by that method's native entry point.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle module = GetThisModuleHandle();
		RuntimeMethodHandle method = module.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr pointer = method.GetFunctionPointer();
		return (delegate*<void*>)pointer.ToPointer();
	}
}
