using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace MelneRio.Net
{
    /// <summary>
    /// Windows logon for impersonation (advapi32 LogonUser). Windows only: elsewhere LogonUser throws
    /// PlatformNotSupportedException.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// LOGON32_LOGON_* values; the deployment scenarios and the agent shell name them differently.
        /// </summary>
        public enum Logon32LogonType
        {
            Interactive = 2,
            Network = 3,
            Batch = 4,
            Service = 5,
            Unlock = 7,
            NetworkCleartext = 8,
            NewCredentials = 9,

            LOGON32_LOGON_INTERACTIVE = Interactive,
            LOGON32_LOGON_NETWORK = Network,
            LOGON32_LOGON_NEW_CREDENTIALS = NewCredentials
        }

        /// <summary>
        /// LOGON32_PROVIDER_* values.
        /// </summary>
        public enum Logon32LogonProvider
        {
            Default = 0,
            WinNt35 = 1,
            WinNt40 = 2,
            WinNt50 = 3,

            LOGON32_PROVIDER_DEFAULT = Default,
            LOGON32_PROVIDER_WINNT50 = WinNt50
        }

        /// <summary>
        /// Logs the account on and returns its token (for WindowsIdentity.RunImpersonated); the caller disposes it.
        /// </summary>
        public static SafeAccessTokenHandle LogonUser(string userName, string domain, string password,
            Logon32LogonType logonType, Logon32LogonProvider logonProvider)
        {
            if (!OperatingSystem.IsWindows())
                throw new PlatformNotSupportedException("Logging on a Windows account is not possible on this platform.");
            if (!NativeLogonUser(userName, domain, password, (int)logonType, (int)logonProvider, out var token))
                throw new Win32Exception(Marshal.GetLastWin32Error(), $"Failed to log on {domain}\\{userName}");
            return token;
        }

        /// <summary>
        /// Splits "DOMAIN\user" or "user@domain" into user and domain; a name with neither gives a null domain.
        /// </summary>
        public static void ParseUserName(string fullName, out string userName, out string domain)
        {
            int slash = fullName.IndexOf('\\');
            int at = fullName.LastIndexOf('@');
            if (slash >= 0)
            {
                domain = fullName.Substring(0, slash);
                userName = fullName.Substring(slash + 1);
            }
            else if (at >= 0)
            {
                userName = fullName.Substring(0, at);
                domain = fullName.Substring(at + 1);
            }
            else
            {
                userName = fullName;
                domain = null;
            }
        }

        /// <summary>
        /// True when the name, with its domain, is the account this process runs as.
        /// </summary>
        public static bool IsCurrentFullyQualifiedUser(string fullName)
        {
            if (string.IsNullOrEmpty(fullName))
                return false;
            ParseUserName(fullName, out string userName, out string domain);
            return domain != null
                && string.Equals(userName, Environment.UserName, StringComparison.OrdinalIgnoreCase)
                && string.Equals(domain, Environment.UserDomainName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// "host:port", with an IPv6 address in brackets ("[::1]:443").
        /// </summary>
        public static string FormatIpEndpoint(string host, int port) =>
            (System.Net.IPAddress.TryParse(host, out var address) && address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6
                ? "[" + host + "]" : host) + ":" + port;

        /// <summary>
        /// Walks a COM-style (non-generic) enumerator as a sequence of T, casting each item.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<T> ToEnumerable<T>(this System.Collections.IEnumerator enumerator)
        {
            while (enumerator.MoveNext())
                yield return (T)enumerator.Current;
        }

        [DllImport("advapi32.dll", EntryPoint = "LogonUserW", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool NativeLogonUser(string userName, string domain, string password, int logonType,
            int logonProvider, out SafeAccessTokenHandle token);
    }
}
