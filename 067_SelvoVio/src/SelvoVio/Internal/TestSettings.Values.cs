using System;

namespace SelvoVio.Internal;

/// <summary>
/// The stored test values, one of each kind the store reads. TestMultiString and TestGuid have no
/// default of their own: unset, they are empty.
/// </summary>
public partial class TestSettings
{
	internal static NativeMethods.SettingsHandle get_handle() => NativeMethods.Test;

	public static bool TestBool => NativeMethods.Get(get_handle(), TestBoolDefault);

	public static int TestDword => NativeMethods.Get(get_handle(), TestDwordDefault);

	public static long TestQword => NativeMethods.Get(get_handle(), TestQwordDefault);

	public static string TestString => NativeMethods.Get(get_handle(), TestStringDefault);

	public static string[] TestMultiString => NativeMethods.Get(get_handle(), Array.Empty<string>());

	public static string TestEncryptedString => NativeMethods.GetEncrypted(get_handle(), TestEncryptedStringDefault);

	public static TimeSpanMilliseconds TestMilliseconds => NativeMethods.Get(get_handle(), TestMillisecondsDefault);

	public static TimeSpanSeconds TestSeconds => NativeMethods.Get(get_handle(), TestSecondsDefault);

	public static Guid TestGuid => NativeMethods.Get(get_handle(), Guid.Empty);

	public static int TestScalability => NativeMethods.Get(get_handle(), TestScalabilityDefault);
}
