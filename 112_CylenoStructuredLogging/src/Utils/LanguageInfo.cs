/*
 * Lists the installed UI languages by enumerating them through a native callback. The result list
 * travels to the callback as a GCHandle pointer and comes back as cultures; any failure yields an
 * empty list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace Cyleno.StructuredLogging.Utils
{
	internal sealed class LanguageInfo
	{
		private class Data
		{
			public List<int> Lcids { get; } = new List<int>();
		}

		private delegate bool EnumUiLanguagesProc(IntPtr lpLang, IntPtr lParam);

		[DllImport("kernel32.dll", EntryPoint = "EnumUILanguagesW")]
		private static extern bool EnumUILanguagesW(EnumUiLanguagesProc pUiLanguageEnumProc, uint dwFlags, IntPtr lParam);

		public static ICollection<CultureInfo> GetInstalledLanguages()
		{
			try
			{
				var data = new Data();
				EnumUiLanguagesProc callback = UiLanguageProc;
				uint flags = 0;
				// The handle lets the native side carry the managed Data object as a plain
				// pointer, and the finally block frees it even when the call throws.
				var handle = GCHandle.Alloc(data);
				try
				{
					EnumUILanguagesW(callback, flags, GCHandle.ToIntPtr(handle));
				}
				finally
				{
					handle.Free();
				}
				// This keeps the delegate reachable until the native enumeration has finished with
				// it.
				GC.KeepAlive(callback);
				return data.Lcids.Select(id => CultureInfo.GetCultureInfo(id)).ToList();
			}
			catch (Exception)
			{
				return new List<CultureInfo>();
			}
		}

		private static bool UiLanguageProc(IntPtr lpLang, IntPtr lParam)
		{
			// Each language arrives as a hex string, so "0409" is parsed to 1033.
			var lcid = Convert.ToInt32(Marshal.PtrToStringAuto(lpLang), 16);
			var data = (Data)GCHandle.FromIntPtr(lParam).Target;
			data.Lcids.Add(lcid);
			// Returning true asks for the next language.
			return true;
		}
	}
}
