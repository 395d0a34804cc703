/*
 * Uninstalls the agent on Linux by asking a local updater service to remove its package. It builds
 * an updater client for the local host that authorizes with JWT tokens from the local identity
 * service. It refreshes the installed package list, picks the first package matching a wildcard
 * name, starts an uninstall session for it, then asks the host to stop. Any failure is recorded on
 * the operation and rethrown.
 */
using MelneRio.Agent.Security.Certificates.Validation;
using MelneRio.Agent.Security.IdentityService.Interfaces;
using MelneRio.Agent.Deployment.Updater.Auth;
using MelneRio.Agent.Deployment.Updater;
using MelneRio.Agent.Http.Interfaces;
using Microsoft.Extensions.Hosting;
using System.Linq;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;
using System.Threading;
using MelneRio.Agent.Interface;
using System.Collections.Generic;

namespace MelneRio.Agent.Service.Removal;

internal class LinuxAgentUninstaller : IAgentUninstaller
{
    private const string Localhost = "https://localhost";
    private readonly ILogger<LinuxAgentUninstaller> _logger;
    private readonly IHostApplicationLifetime   _applicationLifetime;
    private readonly IHttpClientProvider     _httpClientProvider;
    private readonly IIdentityServiceClientFactory   _identityServiceClientFactory;

    public LinuxAgentUninstaller(IHostApplicationLifetime appLifetime, IHttpClientProvider httpClientProvider, IIdentityServiceClientFactory identityServiceClientFactory, ILogger<LinuxAgentUninstaller> logger)
    {
        _logger = logger;
        _applicationLifetime = appLifetime;
        _httpClientProvider = httpClientProvider;
        _identityServiceClientFactory = identityServiceClientFactory;
    }

    public async Task UninstallAgentAsync(CancellationToken cancellationToken)
    {
        using var logOp = _logger.Operation("Uninstalling Linux agent...");

        try
        {
            using var cylenoUpdateApi = GetCylenoUpdaterClient();
            // Package collection runs before the query below reads the installed packages.
            await cylenoUpdateApi.CollectInstalledPackages(cancellationToken);

            // Only the first match is used. No match throws, and the catch records and rethrows
            // that to the caller.
            var analyticsPackage = (await cylenoUpdateApi.GetInstalledPackages("cyleno-analytics*", cancellationToken)).FirstOrDefault()
                                ?? throw new System.Exception("Failed to uninstall the Cyleno ONE agent. The Cyleno Analytics service package was not found.");

            // The returned session id is only logged; this method does not wait on the session.
            var sessionId =await cylenoUpdateApi.UninstallPackages(new[] { analyticsPackage.Id }, false, new Dictionary<string, string>(), cancellationToken);
         _logger.LogInformation($"Started package removal session {sessionId} in Cyleno Updater. Stopping Cyleno Analytics service.");
            // Stops the host right after the session starts. AgentRemovalManager also calls
            // StopApplication once this method returns.
            _applicationLifetime.StopApplication();
        }
        catch (System.Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
    }

   /// <summary>
   /// A new client is built on each call, and the caller's using statement disposes it.
   /// </summary>
   private ICylenoUpdaterClient GetCylenoUpdaterClient()
   {
      var authorizationTokenProvider = GetTokenProvider();
      return new CylenoUpdaterClientBuilder(Localhost, _httpClientProvider, LocalServiceCertificateValidator.Instance)
                     .WithJwtTokenAuthorization(authorizationTokenProvider)
                     .Build();
   }

   /// <summary>
   /// The token provider uses the same local host address, HTTP client provider and local
   /// certificate validator as the client it authorizes.
   /// </summary>
   private IAuthorizationTokenProvider GetTokenProvider()
   {
      return new UpdaterAuthorizationTokenProviderFromLocalIdentityService(
         _identityServiceClientFactory, _httpClientProvider, Localhost, LocalServiceCertificateValidator.Instance
         );
   }
}
