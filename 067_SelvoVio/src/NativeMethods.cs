using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using SelvoVio;

/// <summary>
/// The settings store behind the SelvoVio settings classes. Each handle is one HKLM key; a value is
/// read once and kept until ClearCache is called for its handle. Where there is no registry (Linux)
/// every value is absent, so each setting gives its default.
/// </summary>
internal static unsafe class NativeMethods
{
	internal sealed class SettingsHandle
	{
		internal readonly string KeyPath;

		internal readonly Dictionary<string, object> Cache = new Dictionary<string, object>();

		internal SettingsHandle(string keyPath)
		{
			KeyPath = keyPath;
		}
	}

	internal static readonly SettingsHandle Common = new SettingsHandle(@"SOFTWARE\Cyleno\Cyleno ONE");

	internal static readonly SettingsHandle Legacy = new SettingsHandle(@"SOFTWARE\Cyleno\Reporter Enterprise");

	internal static readonly SettingsHandle LegacyDb = new SettingsHandle(@"SOFTWARE\Cyleno\Cyleno ONE Monitor");

	internal static readonly SettingsHandle MonitorService = new SettingsHandle(@"SOFTWARE\Cyleno\Cyleno ONE Monitor\Service");

	internal static readonly SettingsHandle MonitorClient = new SettingsHandle(@"SOFTWARE\Cyleno\Cyleno ONE Monitor\Client");

	internal static readonly SettingsHandle Test = new SettingsHandle(@"SOFTWARE\Cyleno\Cyleno ONE\Test");

	/// <summary>
	/// The mode kept with the common settings, as the database keeps it (AdvancedScalability):
	/// 0 typical, 1 advanced, 2 backup only. Unset means typical.
	/// </summary>
	private static int ScalabilityMode => Get(Common, 0, "AdvancedScalability");

	internal static bool IsTypicalScalability() => ScalabilityMode == 0;

	internal static bool IsAdvancedScalability() => ScalabilityMode == 1;

	internal static bool IsBackupOnlyScalability() => ScalabilityMode == 2;

#if NET48
	internal static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

	/// <summary>
	/// On net48 the registry is the framework's: Windows' own, or the one Mono keeps in files elsewhere.
	/// </summary>
	internal static bool HasRegistry => true;
#else
	internal static bool IsWindows => OperatingSystem.IsWindows();

	internal static bool HasRegistry => IsWindows;
#endif

	internal static void ClearCache(SettingsHandle handle)
	{
		lock (handle.Cache)
		{
			handle.Cache.Clear();
		}
	}

	internal static void DeleteBuffer(void* buffer)
	{
#if NET48
		// net48 has no NativeMemory; buffers handed here there come from Marshal.AllocHGlobal.
		Marshal.FreeHGlobal((IntPtr)buffer);
#else
		NativeMemory.Free(buffer);
#endif
	}

	/// <summary>
	/// Reads the value named after the setting (a Legacy_ prefix dropped, since the handle already
	/// names the old place) and converts it to the setting's type; a value that is absent or does
	/// not convert gives defaultValue. Time spans are stored as whole counts of their unit.
	/// </summary>
	internal static T Get<T>(SettingsHandle handle, T defaultValue, [CallerMemberName] string name = null)
	{
		object raw = Read(handle, name.StartsWith("Legacy") ? name.Substring(name.IndexOf('_') + 1) : name);
		if (raw == null)
		{
			return defaultValue;
		}
		Type type = typeof(T);
		try
		{
			object value = type == typeof(bool) ? Convert.ToInt64(raw) != 0
				: type == typeof(int) ? Convert.ToInt32(raw)
				: type == typeof(long) ? Convert.ToInt64(raw)
				: type == typeof(Guid) ? Guid.Parse(raw.ToString())
				: type == typeof(string[]) ? raw as string[] ?? new string[] { raw.ToString() }
				: type == typeof(TimeSpanMilliseconds) ? new TimeSpanMilliseconds(Convert.ToInt32(raw))
				: type == typeof(TimeSpanSeconds) ? new TimeSpanSeconds(Convert.ToInt32(raw))
				: type == typeof(TimeSpanMinutes) ? new TimeSpanMinutes(Convert.ToInt32(raw))
				: type == typeof(TimeSpanHours) ? new TimeSpanHours(Convert.ToInt32(raw))
				: type == typeof(TimeSpanDays) ? new TimeSpanDays(Convert.ToInt32(raw))
				: raw.ToString();
			return (T)value;
		}
		catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
		{
			return defaultValue;
		}
	}

	/// <summary>
	/// An encrypted setting is stored as Base64 of machine-scope DPAPI over its UTF-16 text, with
	/// the entropy kept in the Cyleno ONE Private key.
	/// </summary>
	internal static string GetEncrypted(SettingsHandle handle, string defaultValue, [CallerMemberName] string name = null)
	{
		string stored = Get<string>(handle, null, name);
		if (stored == null)
		{
			return defaultValue;
		}
		byte[] entropy = (byte[])ReadRegistry(@"SOFTWARE\Cyleno\Cyleno ONE\Private", "Entropy");
		return Encoding.Unicode.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), entropy, DataProtectionScope.LocalMachine));
	}

	/// <summary>
	/// Stores a setting in the form GetEncrypted reads back; null removes the value.
	/// </summary>
	internal static void SetEncrypted(SettingsHandle handle, string value, [CallerMemberName] string name = null)
	{
		if (value == null)
		{
			Set<string>(handle, null, name);
			return;
		}
		byte[] entropy = (byte[])ReadRegistry(@"SOFTWARE\Cyleno\Cyleno ONE\Private", "Entropy");
		Set(handle, Convert.ToBase64String(ProtectedData.Protect(Encoding.Unicode.GetBytes(value), entropy, DataProtectionScope.LocalMachine)), name);
	}

	/// <summary>
	/// Stores a setting in the form Get reads back (bool as 0/1, time spans as whole counts of their
	/// unit) and keeps it in the handle's cache; where there is no registry (Linux) the cache alone
	/// holds it for the process. Null removes the value.
	/// </summary>
	internal static void Set<T>(SettingsHandle handle, T value, [CallerMemberName] string name = null)
	{
		object raw = value switch
		{
			bool b => b ? 1 : 0,
			TimeSpanMilliseconds v => v.Count,
			TimeSpanSeconds v => v.Count,
			TimeSpanMinutes v => v.Count,
			TimeSpanHours v => v.Count,
			TimeSpanDays v => v.Count,
			_ => value
		};
		lock (handle.Cache)
		{
			if (HasRegistry)
			{
				using RegistryKey key = Registry.LocalMachine.CreateSubKey(handle.KeyPath);
				if (raw == null)
				{
					key.DeleteValue(name, false);
				}
				else
				{
					key.SetValue(name, raw);
				}
			}
			handle.Cache[name] = raw;
		}
	}

	private static object Read(SettingsHandle handle, string valueName)
	{
		lock (handle.Cache)
		{
			if (!handle.Cache.TryGetValue(valueName, out object value))
			{
				value = ReadRegistry(handle.KeyPath, valueName);
				handle.Cache[valueName] = value;
			}
			return value;
		}
	}

	private static object ReadRegistry(string keyPath, string valueName)
	{
		if (!HasRegistry)
		{
			return null;
		}
		using RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath);
		return key?.GetValue(valueName);
	}
}
