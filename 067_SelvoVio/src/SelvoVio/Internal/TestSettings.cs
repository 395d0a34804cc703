/*
 * Test settings that cover each value kind: bool, int, long, string, string array, encrypted
 * string, millisecond and second spans, Guid, and a scalability-dependent int. Plain defaults
 * return literals. Each Transitive default returns the current value of its base setting, so that
 * setting's value becomes the Transitive one's default. The scalability checks and ClearCache
 * forward to NativeMethods, here over a single handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelvoVio.Internal;

public partial class TestSettings
{
	public static bool TestBoolDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static bool TestBoolTransitiveDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// Read at call time, so this default changes whenever TestBool does; the other
			// Transitive getters work the same way.
			return TestBool;
		}
	}

	public static int TestDwordDefault
	{
		get
		{
			return 4660;
		}
	}

	public static int TestDwordTransitiveDefault
	{
		get
		{
			return TestDword;
		}
	}

	public static long TestQwordDefault
	{
		get
		{
			return 57005L;
		}
	}

	public static long TestQwordTransitiveDefault
	{
		get
		{
			return TestQword;
		}
	}

	public static string TestStringDefault
	{
		get
		{
			return "foobar";
		}
	}

	public static string TestStringTransitiveDefault
	{
		get
		{
			return TestString;
		}
	}

	public static string[] TestMultiStringTransitiveDefault
	{
		get
		{
			return TestMultiString;
		}
	}

	public static string TestEncryptedStringDefault
	{
		get
		{
			return "foobaz";
		}
	}

	public static string TestEncryptedStringTransitiveDefault
	{
		get
		{
			return TestEncryptedString;
		}
	}

	public static TimeSpanMilliseconds TestMillisecondsDefault
	{
		get
		{
			return new TimeSpanMilliseconds(123);
		}
	}

	public static TimeSpanMilliseconds TestMillisecondsTransitiveDefault
	{
		get
		{
			return TestMilliseconds;
		}
	}

	public static TimeSpanSeconds TestSecondsDefault
	{
		get
		{
			return new TimeSpanSeconds(321);
		}
	}

	public static TimeSpanSeconds TestSecondsTransitiveDefault
	{
		get
		{
			return TestSeconds;
		}
	}

	public static Guid TestGuidTransitiveDefault
	{
		get
		{
			return TestGuid;
		}
	}

	public static int TestScalabilityDefault
	{
		get
		{
			// The advanced check runs first: advanced gives 60; otherwise backup-only gives 30;
			// any other case gives 15.
			if (IsAdvancedScalability())
			{
				return 60;
			}
			return (!IsBackupOnlyScalability()) ? 15 : 30;
		}
	}

	public static int TestScalabilityTransitiveDefault
	{
		get
		{
			return TestScalability;
		}
	}

	protected TestSettings()
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsTypicalScalability()
	{
		return NativeMethods.IsTypicalScalability();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsAdvancedScalability()
	{
		return NativeMethods.IsAdvancedScalability();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsBackupOnlyScalability()
	{
		return NativeMethods.IsBackupOnlyScalability();
	}

	public static unsafe void ClearCache()
	{
		// Only one handle is cleared here, unlike CommonSettings, which clears three.
		NativeMethods.ClearCache(get_handle());
	}
}
