/*
 * Drives loading and unloading of a mixed managed and native module through a counter (ctz) and
 * flags shared as static state. InitializeModule increments ctz inside a constrained region and
 * then runs ebr. If that fails, it undoes the increment through Cleanup and throws a module load
 * exception. The exception message comes from a string held by a GCHandle in the LanguageSupport
 * scope, and each phase swaps in its own text first, so the error names the failing step. On
 * domain unload, DomainUnload runs the exit callbacks once, and whichever caller takes ctz to zero
 * also calls ebu. The Reset methods return the fixed-address fields in MarshalVectorHelper to
 * their start values.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

namespace MelneRio.TokenProvider
{
	internal static partial class ModuleUninitializer
	{
		internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
		{
			throw new d.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
		}

		internal static void ThrowModuleLoadException(string errorMessage)
		{
			throw new d.ModuleLoadException(errorMessage);
		}

		internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
		{
			throw new d.ModuleLoadException(errorMessage, innerException);
		}

		internal static void RegisterUnloadHandler(EventHandler handler)
		{
			d.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool __scrt_is_safe_for_managed_code()
		{
			uint reason = __scrt_native_dllmain_reason;
			// Only reason values 0 and 1 count as not ready for managed code; for example, reason
			// 2 returns true.
			if (reason == 0U || reason == 1U)
			{
				return false;
			}
			return true;
		}

		[SecuritySafeCritical]
		internal unsafe static int DoNothing(void* cookie)
		{
			GC.KeepAlive(2147483647);
			return 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		[SecuritySafeCritical]
		internal static bool NeedsInitialization()
		{
			bool result;
			if (eaz() && !cty)
			{
				result = true;
			}
			else
			{
				result = (eba() && !cue && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool IsInitializedNative()
		{
			return ctw;
		}

		internal static void ResetEntered()
		{
			MarshalVectorHelper.entered = 0;
		}

		internal static void ResetUninitializeFlag()
		{
			MarshalVectorHelper.uninitializeFlag = 0;
		}

		internal static void ResetNativeInitialized()
		{
			MarshalVectorHelper.nativeInitialized = false;
		}

		internal static void ResetVtableProgress()
		{
			MarshalVectorHelper.vtableProgress = d.Progress.NotStarted;
		}

		internal static void ResetNativeProgress()
		{
			MarshalVectorHelper.nativeProgress = d.Progress.NotStarted;
		}

		internal static void ResetPerAppDomainProgress()
		{
			MarshalVectorHelper.perAppDomainProgress = d.Progress.NotStarted;
		}

		internal static void ResetPerProcessProgress()
		{
			MarshalVectorHelper.perProcessProgress = d.Progress.NotStarted;
		}

		[SecuritySafeCritical]
		internal unsafe static void InitializeDefaultAppDomain(d.LanguageSupport* managedModuleScope)
		{
			// Sets the scope's failure message before ebd runs, so a load error read from this
			// scope names this step.
			SetHandleString((awg*)managedModuleScope, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
			ebd();
		}

		[SecurityCritical]
		[DebuggerStepThrough]
		internal unsafe static void RegisterUnloadEvents(d.LanguageSupport* managedModuleScope)
		{
			SetHandleString((awg*)managedModuleScope, "The C++ module failed to load during registration for the unload events.\n");
			RegisterUnloadHandler(new EventHandler(DomainUnload));
		}

		[SecurityCritical]
		internal static void RunAppExitCallbacks()
		{
			_app_exit_callback();
		}

		[SecurityCritical]
		internal unsafe static int ExitDefaultDomain(void* cookie)
		{
			_exit_callback();
			// cub guards _cexit so native teardown happens once; clearing it with the startup
			// state lets a later start-up run again.
			cty = false;
			if (cub)
			{
				MarshalVectorHelper._cexit();
				__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
				cub = false;
			}
			cue = false;
			return 0;
		}

		[PrePrepareMethod]
		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		[SecurityCritical]
		internal static void DomainUnload(object sender, EventArgs e)
		{
			// Both conditions are needed: entered must be set, and only the first thread to swap
			// uninitializeFlag from 0 to 1 gets through.
			if (MarshalVectorHelper.entered != 0 && Interlocked.Exchange(ref MarshalVectorHelper.uninitializeFlag, 1) == 0)
			{
				// Only the caller whose decrement reaches zero runs ebu. The callbacks run before
				// it either way.
				bool isLast = Interlocked.Decrement(ref ctz) == 0;
				RunAppExitCallbacks();
				if (isLast)
				{
					ebu();
				}
			}
		}

		[SecurityCritical]
		[DebuggerStepThrough]
		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		internal unsafe static void Cleanup(d.LanguageSupport* managedModuleScope, Exception innerException)
		{
			try
			{
				// Any exception thrown during this cleanup is wrapped with the original failure,
				// so both stay visible.
				bool isLast = Interlocked.Decrement(ref ctz) == 0;
				RunAppExitCallbacks();
				if (isLast)
				{
					ebu();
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

		[SecurityCritical]
		internal unsafe static d.LanguageSupport* ConstructLanguageSupport(d.LanguageSupport* scope)
		{
			AllocateHandle((awg*)scope);
			return scope;
		}

		[SecurityCritical]
		internal unsafe static void DestroyLanguageSupport(d.LanguageSupport* managedModuleScope)
		{
			FreeHandle((awg*)managedModuleScope);
		}

		[SecurityCritical]
		[DebuggerStepThrough]
		[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
		internal unsafe static void InitializeModule(d.LanguageSupport* managedModuleScope)
		{
			bool incremented = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				SetHandleString((awg*)managedModuleScope, "The C++ module failed to load.\n");
				RuntimeHelpers.PrepareConstrainedRegions();
				// Work in a finally block of a prepared constrained region is not interrupted by a
				// thread abort, so the ctz increment and the incremented flag always change
				// together.
				try
				{
				}
				finally
				{
					Interlocked.Increment(ref ctz);
					incremented = true;
				}
				ebr(managedModuleScope);
			}
			catch (Exception innerException)
			{
				// Cleanup runs only when the increment happened; otherwise the decrement inside it
				// would unbalance ctz.
				if (incremented)
				{
					Cleanup(managedModuleScope, innerException);
				}
				ThrowModuleLoadException(GetHandleString((awg*)managedModuleScope), innerException);
			}
			catch
			{
				if (incremented)
				{
					Cleanup(managedModuleScope, null);
				}
				// The bare catch handles thrown objects not caught as Exception, passing null as
				// the inner exception.
				ThrowModuleLoadException(GetHandleString((awg*)managedModuleScope), null);
			}
		}

		[SecuritySafeCritical]
		internal unsafe static string GetHandleString(awg* handleOwner)
		{
			IntPtr target = new IntPtr(*(long*)handleOwner);
			GCHandle gchandle = (GCHandle)target;
			// The target must be a string or null; any other object makes the cast throw.
			return (string)gchandle.Target;
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		internal unsafe static awg* SetHandleString(awg* handleOwner, string t)
		{
			IntPtr target = new IntPtr(*(long*)handleOwner);
			GCHandle gchandle = (GCHandle)target;
			// Only the handle's target changes and the handle value stays the same, so the slot
			// needs no rewrite.
			gchandle.Target = t;
			return handleOwner;
		}

		[DebuggerStepThrough]
		[SecurityCritical]
		internal unsafe static void FreeHandle(awg* handleOwner)
		{
			IntPtr target = new IntPtr(*(long*)handleOwner);
			GCHandle gchandle = (GCHandle)target;
			gchandle.Free();
			*(long*)handleOwner = 0L;
		}

		[DebuggerStepThrough]
		[SecuritySafeCritical]
		internal unsafe static awg* AllocateHandle(awg* handleOwner)
		{
			// A Normal handle with a null target reserves the slot; SetHandleString fills it later
			// and FreeHandle must release it.
			IntPtr value = (IntPtr)GCHandle.Alloc(null);
			*(long*)handleOwner = (long)value;
			return handleOwner;
		}
	}
}
