/*
 * Reads the Windows product name and current build from the registry through advapi32 calls and
 * joins them as "name (OS Build n)". Both values come from the WOW6432Node view of the Windows NT
 * CurrentVersion key under HKEY_LOCAL_MACHINE. ReadRegKey opens that key, reads a single value as
 * text and closes the key again. If either read throws, GetOSVersionInfo falls back to
 * Environment.OSVersion.VersionString.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace Cyleno.StructuredLogging.Utils
{
	public static class Registry
	{
		private const int KEY_READ = 0x20019;
		private static readonly UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
		private static readonly UIntPtr HKEY_CURRENT_USER  = new UIntPtr(0x80000001u);

		// https://pinvoke.net/default.aspx/advapi32.RegOpenKeyEx
		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		private static extern int RegOpenKeyEx(UIntPtr hKey, string lpSubKey, int ulOptions, int samDesired, out UIntPtr hkResult);

		// https://pinvoke.net/default.aspx/advapi32.RegQueryValueEx
		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		private static extern int RegQueryValueEx(UIntPtr hKey, string lpValueName, IntPtr lpReserved, out uint lpType, StringBuilder lpData, ref uint lpcbData);

		// https://pinvoke.net/default.aspx/advapi32.RegCloseKey
		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern int RegCloseKey(UIntPtr hKey);

		public static string GetOSVersionInfo()
		{
			try
			{
				string productName = ReadRegKey(HKEY_LOCAL_MACHINE, @"SOFTWARE\Wow6432Node\Microsoft\Windows NT\CurrentVersion", "ProductName");
				string currentBuild = ReadRegKey(HKEY_LOCAL_MACHINE, @"SOFTWARE\Wow6432Node\Microsoft\Windows NT\CurrentVersion", "CurrentBuild");
				// For example, values "X" and "100" give "X (OS Build 100)".
				return productName + " (OS Build " + currentBuild + ")";
			}
			catch (Exception)
			{
				return Environment.OSVersion.VersionString;
			}
		}

		private static string ReadRegKey(UIntPtr rootKey, string keyPath, string valueName)
		{
			// A nonzero status is turned into a Win32Exception, which GetOSVersionInfo catches to
			// use its fallback.
			var result = RegOpenKeyEx(rootKey, keyPath, 0, KEY_READ, out UIntPtr regKey);
			if (result != 0) throw new Win32Exception(Marshal.GetLastWin32Error());

			try
			{
				// lpcbData goes in as the buffer size and comes back holding the size the call
				// reports.
				uint lpcbData = 1024;
				var data = new StringBuilder((int)lpcbData);
				result = RegQueryValueEx(regKey, valueName, IntPtr.Zero, out uint lpType, data, ref lpcbData);
				if (result != 0) throw new Win32Exception(Marshal.GetLastWin32Error());

				return data.ToString();
			}
			finally
			{
				// The key is closed only after a successful open, because a failed open throws
				// before this try block begins.
				RegCloseKey(regKey);
			}
		}
	}
}
