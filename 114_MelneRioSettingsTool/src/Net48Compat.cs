using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;

namespace MelneRio.SettingsTool
{
    /// <summary>
    /// The members of later .NET versions that the tool's files call, for net48 (the tool runs under Mono):
    /// each does what the later member does.
    /// </summary>
    internal static class Net48Compat
    {
        extension(Environment)
        {
            public static int ProcessId => System.Diagnostics.Process.GetCurrentProcess().Id;
        }

        [DllImport("libc")]
        private static extern uint getuid();

        /// <summary>
        /// The user's security identifier: Windows' own; elsewhere (Mono has no SIDs) the one that Unix
        /// users are given in Windows networks, S-1-22-1-uid.
        /// </summary>
        public static SecurityIdentifier UserSid(this WindowsIdentity identity)
            => Environment.OSVersion.Platform == PlatformID.Win32NT ? identity.User : new SecurityIdentifier($"S-1-22-1-{getuid()}");

        public static string[] Split(this string value, char separator, StringSplitOptions options) => value.Split(new[] { separator }, options);

        public static bool Contains(this string value, string part, StringComparison comparison) => value.IndexOf(part, comparison) >= 0;

        public static TValue GetValueOrDefault<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
            => dictionary.TryGetValue(key, out TValue value) ? value : defaultValue;

        public static string ExportCertificatePem(this X509Certificate2 certificate)
            => "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(certificate.RawData, Base64FormattingOptions.InsertLineBreaks).Replace("\r\n", "\n")
               + "\n-----END CERTIFICATE-----";

        public static Task CommitAsync(this SqlTransaction transaction, CancellationToken cancel)
        {
            cancel.ThrowIfCancellationRequested();
            transaction.Commit();
            return Task.CompletedTask;
        }

        public static Task RollbackAsync(this SqlTransaction transaction, CancellationToken cancel)
        {
            cancel.ThrowIfCancellationRequested();
            transaction.Rollback();
            return Task.CompletedTask;
        }
    }
}
