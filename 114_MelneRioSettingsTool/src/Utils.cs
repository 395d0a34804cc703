using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using Microsoft.Data.SqlClient;
using Microsoft.Win32.SafeHandles;
using SelvoVio;

namespace MelneRio.SettingsTool
{
    internal static class Utils
    {
        /// <summary>
        /// SetLastError lets the Win32Exception thrown in the public LogonUser report this call's
        /// failure code.
        /// </summary>
        [DllImport("advapi32", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(
            string lpszUsername,
            string lpszDomain,
            string lpszPassword,
            int dwLogonType,
            int dwLogonProvider,
            out SafeAccessTokenHandle phToken);

        /// <summary>
        /// Runs AppCmd from the system inetsrv folder and returns its full output, error text and
        /// exit code once it has exited.
        /// </summary>
        public static (string stdOut, string stdErr, int exitCode) ExecIisAppCmd(string args)
        {
            using (var process = new Process())
            {
                process.StartInfo.FileName =
                    Environment.ExpandEnvironmentVariables("%SystemRoot%\\system32\\inetsrv\\AppCmd.exe");
                process.StartInfo.Arguments = args;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;

                process.Start();
                // Standard error is drained asynchronously while standard output is read to the
                // end, so a full error pipe cannot stall the child while this thread waits on
                // output.
                var errorTask = process.StandardError.ReadToEndAsync();
                var result = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                var error = errorTask.Result;

                return (result, error, process.ExitCode);
            }
        }

        public static void ParseUserName(string userName, out string user, out string domain)
        {
            if (userName is null)
            {
                user = domain = null;
                return;
            }

            int idx = userName.IndexOf('\\');
            if (idx > 0)
            {
                domain = userName.Substring(0, idx);
                user = userName.Substring(idx + 1);
                return;
            }

            idx = userName.LastIndexOf('@');
            if (idx > 0)
            {
                domain = userName.Substring(idx + 1);
                user = userName.Substring(0, idx);
                return;
            }

            domain = null;
            user = userName;
        }

        public static bool IsFullyQualifiedUsersEqual(string username1, string username2)
        {
            ParseUserName(username1, out string unameUser1, out string unameDomain1);
            ParseUserName(username2, out string unameUser2, out string unameDomain2);

            // True only when both names carry a non-empty user and domain and both match ignoring
            // case: "DOM\Alice" equals "alice@dom", but a bare "alice" never matches. Domains are
            // compared as text, so "DOM" and "dom.example" differ.
            return
                !String.IsNullOrEmpty(unameDomain1) &&
                !String.IsNullOrEmpty(unameUser1) &&
                !String.IsNullOrEmpty(unameDomain2) &&
                !String.IsNullOrEmpty(unameUser2) &&
                unameDomain1.Equals(unameDomain2, StringComparison.OrdinalIgnoreCase) &&
                unameUser1.Equals(unameUser2, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsCurrentFullyQualifiedUser(string username)
        {
            // The current Windows identity's name is compared with the given name under the same
            // rules.
            return IsFullyQualifiedUsersEqual(WindowsIdentity.GetCurrent().Name, username);
        }

        public static string CheckUrl(string url, out X509Certificate2Collection untrustedChain, out SslPolicyErrors errors)
        {
            X509Certificate2Collection tmpChain = null;
            var tmpSslPolicyErrors = SslPolicyErrors.None;

            // When validation reports errors, the callback copies the presented chain into new
            // certificates, records the errors and rejects the connection, so the request fails
            // instead of returning a body.
            var handler = new HttpClientHandler
            {
                SslProtocols = SslProtocols.None,
                ServerCertificateCustomValidationCallback = (sender, cert, chain, policyErrors) =>
                {
                    if (policyErrors != SslPolicyErrors.None)
                    {
                        tmpChain = new X509Certificate2Collection(chain.ChainElements.Cast<X509ChainElement>().Select(c => new X509Certificate2(c.Certificate)).ToArray());
                        tmpSslPolicyErrors = policyErrors;
                        return false;
                    }

                    return true;
                }
            };

            using (var client = new HttpClient(handler))
            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                try
                {
                    // Both .Result calls block, and failures surface wrapped in
                    // AggregateException.
                    return client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
                }
                finally
                {
                    // Assigned in finally so the caller's variables get the recorded chain and
                    // errors even when the request throws; both stay null and None when validation
                    // passed or never ran.
                    untrustedChain = tmpChain;
                    errors = tmpSslPolicyErrors;
                }
            }
        }

        public static string BuildConnectionString(bool sqlAuth, string servername, string database, string username, string password, bool msFailOver)
        {
            var sqlConnectionStringBuilder = new SqlConnectionStringBuilder
            {
                IntegratedSecurity = !sqlAuth,
                DataSource = servername.Trim('"'),
                InitialCatalog = database.Trim('"'),
                MultiSubnetFailover = msFailOver,
                TrustServerCertificate = CommonSettings.DatabaseTrustServerCertificate,
            };

            // Encrypt is set only for the three listed modes; any other value leaves the builder's
            // default.
            switch (CommonSettings.DatabaseConnectionEncryptionMode)
            {
                case SqlEncryptMode.Optional:
                    sqlConnectionStringBuilder.Encrypt = SqlConnectionEncryptOption.Optional;
                    break;
                case SqlEncryptMode.Mandatory:
                    sqlConnectionStringBuilder.Encrypt = SqlConnectionEncryptOption.Mandatory;
                    break;
                case SqlEncryptMode.Strict:
                    sqlConnectionStringBuilder.Encrypt = SqlConnectionEncryptOption.Strict;
                    break;
            }

            // Credentials are written only for SQL authentication; otherwise integrated security
            // uses the process's Windows identity.
            if (sqlAuth)
            {
                sqlConnectionStringBuilder.UserID = username;
                sqlConnectionStringBuilder.Password = password;
            }

            return sqlConnectionStringBuilder.ToString();

        }

        /// <summary>
        /// Logs the user on interactively with the default provider and returns the token, which
        /// the caller then owns. A name without a domain passes a null domain, and a failed logon
        /// throws a Win32Exception built from the last Win32 error.
        /// </summary>
        public static SafeAccessTokenHandle LogonUser(string username, string password)
        {
            ParseUserName(username, out string user, out string domain);

            const int LOGON32_PROVIDER_DEFAULT = 0;
            const int LOGON32_LOGON_INTERACTIVE = 2;

            if (!LogonUser(user, domain, password, LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, out var token))
                throw new Win32Exception();

            return token;
        }
    }
}
