/*
 * Checks whether an agent is already present on a remote host. On Windows it queries the CylenoOAS
 * service under impersonated credentials. On Linux it asks the remote updater's REST endpoint for
 * installed cyleno-analytics packages. The injected identity-service factory and HTTP client
 * provider are used only on the Linux path, to build the updater connection.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Deployment.Scenarios.Activities.SharedResources.CylenoUpdater;
using MelneRio.Agent.Deployment.Updater;
using MelneRio.Agent.Http.Interfaces;
using MelneRio.Agent.Security.IdentityService.Interfaces;
using MelneRio.Net;

namespace MelneRio.Agent.Shell
{
    internal class AgentPresenceDetector : IAgentPresenceDetector
    {
        private IIdentityServiceClientFactory _identityServiceClientFactory;
        private IHttpClientProvider _httpClientProvider;

        /// <summary>
        /// The native code for a service that doesn't exist; only this error is treated as not
        /// installed.
        /// </summary>
        private const int Win32ErrorServiceDoesNotExists = 1060;

        public AgentPresenceDetector(IIdentityServiceClientFactory identityServiceClientFactory, IHttpClientProvider httpClientProvider)
        {
            _identityServiceClientFactory = identityServiceClientFactory;
            _httpClientProvider = httpClientProvider;
        }

        public bool IsWindowsAgentInstalled(string hostname, string username, string password)
        {
            Util.ParseUserName(username, out var domain, out var usernameWithoutDomain);

            // A NEW_CREDENTIALS logon keeps the local token but uses these credentials for
            // outgoing network access, which the remote service query needs.
            using var identity = Util.LogonUser(usernameWithoutDomain, domain, password, Util.Logon32LogonType.LOGON32_LOGON_NEW_CREDENTIALS, Util.Logon32LogonProvider.LOGON32_PROVIDER_WINNT50);

            var isInstalled = false;

            WindowsIdentity.RunImpersonated(identity, () =>
            {
                // Any other failure, such as access denied or an unreachable host, is thrown to
                // the caller instead of returning false.
                try
                {
                    using var srv = new ServiceController("CylenoOAS", hostname);
                    _ = srv.Status; // perform a status request to the real service handle
                    isInstalled = true;
                }
                catch (InvalidOperationException e) when (e.InnerException is Win32Exception w32 && w32.NativeErrorCode == Win32ErrorServiceDoesNotExists)
                {
                    // service does not exist on target machine
                }
            });

            return isInstalled;
        }

        public async Task<bool> IsLinuxAgentInstalledAsync(string hostname, string trustedCertificateThumbprint, string username, string password, CancellationToken cancel)
        {
            var url = new UriBuilder("https", hostname).ToString();

            var parameters = new UpdaterRestClientParameters(url, trustedCertificateThumbprint, url, trustedCertificateThumbprint, username, password, true);

            UpdaterRestConnectionFactory updaterRestConnectionFactory = new RemoteUpdaterRestConnectionFactory(_httpClientProvider, _identityServiceClientFactory);

            var result = await updaterRestConnectionFactory.Create(parameters, cancel);

            var updaterClient = result.Client;

            try
            {
                var packageList = await updaterClient.GetInstalledPackages("cyleno-analytics", cancel);

                // Any returned package counts as installed, and the finally block disposes the
                // client whether the query succeeds or throws.
                return (packageList.Count > 0);
            }
            finally
            {
                updaterClient?.Dispose();
            }
        }
    }
}
