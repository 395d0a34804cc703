/*
 * Opens a registry subkey with an explicit 32-bit or 64-bit view by calling RegOpenKeyExW
 * directly, then wraps the native handle in a managed RegistryKey. Both steps use reflection on
 * non-public members of the framework's registry types: the parent key's hkey field, the
 * SafeRegistryHandle constructor, and the RegistryKey constructor that takes a handle and a
 * writable flag.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Security.AccessControl;
using Microsoft.Win32;
using System.Reflection;

namespace Cyleno.Retriever.HyperV.SCVMM
{
    public class VmRegistryHelper
    {
        /// <summary>
        /// These values are OR'ed into the access mask; KEY_WOW64_NONE leaves the process's default
        /// view.
        /// </summary>
        public enum RegWow64Options
        {
            KEY_WOW64_NONE = 0,
            KEY_WOW64_64KEY = 0x0100,
            KEY_WOW64_32KEY = 0x0200
        }

        #region Native methods

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
        private static extern int RegOpenKeyExW(
            IntPtr hKey,
            string subKey,
            uint ulOptions,
            uint samDesired,
            out IntPtr phkResult);
        #endregion


        public static RegistryKey OpenSubKey(RegistryKey parentKey, string subKeyName, RegistryRights rights, RegWow64Options wowOptions)
        {
            RegistryKey resultKey = null;
            // A null parent returns null without calling the API.
            if (parentKey != null)
            {
                IntPtr _ResultSubKey = IntPtr.Zero;
                Type baseKeyType = typeof(RegistryKey);

                int result = RegOpenKeyExW(
                    ((SafeHandle)baseKeyType.GetField("hkey", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(parentKey)).DangerousGetHandle(),
                    subKeyName,
                    0u,
                    ((UInt32)rights) | ((UInt32)wowOptions),
                    out _ResultSubKey);
                // Error 2 (ERROR_FILE_NOT_FOUND, no such subkey) surfaces as
                // NullReferenceException; any other nonzero code becomes a Win32Exception carrying
                // that code.
                if (result != 0)
                {
                    if (2 == result)
                        throw new NullReferenceException();
                    else
                        throw new System.ComponentModel.Win32Exception(result);
                }
                // The managed key allows writes only when rights equals exactly one of these four
                // values; FullControl, for example, gives a key opened as read-only.
                bool w = (RegistryRights.WriteKey == rights) || (RegistryRights.SetValue == rights) || (RegistryRights.CreateSubKey == rights) ||
                    ((RegistryRights.SetValue | RegistryRights.CreateSubKey) == rights);
  
                BindingFlags adjustedBindingFlags = BindingFlags.NonPublic | BindingFlags.Instance;

                Type safeRegistryHandleType = typeof(SafeHandleZeroOrMinusOneIsInvalid).Assembly.GetType("Microsoft.Win32.SafeHandles.SafeRegistryHandle");
                Type[] types2 = new Type[] { typeof(IntPtr), typeof(bool) };
                // ownsHandle is true, so disposing the resulting key closes the native handle.
                object safeHandle = safeRegistryHandleType.GetConstructor(
                    adjustedBindingFlags,
                    null, types2, null)
                    .Invoke(new object[] { _ResultSubKey, true });

                baseKeyType = typeof(RegistryKey);
                Type[] types = new Type[] { safeRegistryHandleType, typeof(bool) };

                resultKey = (RegistryKey)baseKeyType.GetConstructor(adjustedBindingFlags,
                    null, types, null)
                    .Invoke(new object[] { safeHandle, w });
            }
            return resultKey;

        }
    }
}
