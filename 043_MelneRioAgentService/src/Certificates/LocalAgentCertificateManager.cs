/*
 * Creates agent certificates signed by a root certificate that already exists in the local
 * certificate store, for an agent that runs on the same machine as the host. The thumbprint
 * provider names the root certificate, and the store lookup loads it. Identity comes from the
 * config: agent id, instance id, the resolved host name and the executing assembly's file version.
 * Together these go to the ServerCertificateGenerator. Thumbprint reading and installation are
 * inherited unchanged from AgentCertificateManager, so the installed thumbprint is still saved to
 * config.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Utils;
using MelneRio.Agent.Security.Certificates.Generators;
using MelneRio.Agent.Security.Config;
using MelneRio.Agent.Security.Models;
using MelneRio.Agent.Security.Utils;

namespace MelneRio.Agent.Service.Certificates;

internal class LocalAgentCertificateManager : AgentCertificateManager
{
    private readonly IOneAgentConfigProvider _configProvider;
    private readonly ICertificateStore _certificateStore;
    private readonly ServerCertificateGenerator _certificateGenerator;
    private readonly IAgentHostCertificateThumbprintProvider _rootCertificateThumbprintProvider;

    public LocalAgentCertificateManager(IOneAgentConfigProvider agentConfigProvider,
        ICertificateStore store,
        ServerCertificateGenerator certificateGenerator,
        IAgentHostCertificateThumbprintProvider rootCertificateThumbprintProvider,
        ILoggerFactory loggerFactory) :
        base(agentConfigProvider, store, loggerFactory)
    {
        _configProvider = agentConfigProvider;
        _certificateStore = store;
        _certificateGenerator = certificateGenerator;
        _rootCertificateThumbprintProvider = rootCertificateThumbprintProvider;
    }

    /// <summary>
    /// A null password is replaced by a freshly generated one, so the certificate is always created
    /// with some password.
    /// </summary>
    protected override async Task<X509Certificate2> DoCreateCertificateAsync(string? password,
        CancellationToken cancellationToken)
    {
        // The root certificate is disposed when this method returns, once the agent certificate
        // has been generated from it.
        using var rootCa = GetRootCertificate();
        var agentInfo = GetAgentInfo();

        return _certificateGenerator.GenerateAgentCertificate(rootCa, agentInfo,
            password ?? GenerateCertificatePassword());
    }

    private AgentInfo GetAgentInfo()
    {
        var config = _configProvider.GetAgentConfig();

        // The host name is resolved again on each call, not taken from the config.
        return new AgentInfo(config.AgentId, config.InstanceId, DnsNameResolver.ResolveHostName(), MelneRio.Agent.Core.OneAgentConstants.ExecutingAssemblyFileVersion);
    }

    private X509Certificate2 GetRootCertificate()
    {
        var thumbprint = _rootCertificateThumbprintProvider.GetThumbprint();
        // A missing root certificate raises an exception that includes the thumbprint, so creation
        // stops rather than producing an unsigned certificate.
        return _certificateStore.FindCertificate(thumbprint, true) ??
               throw new Exception(
                   $"Failed to retrieve the root certificate: {thumbprint} from the certificate store");
    }

    /// <summary>
    /// Delegates to PasswordGenerator. It is used only when the caller supplies no password.
    /// </summary>
    private string GenerateCertificatePassword()
    {
        return PasswordGenerator.GeneratePassword();
    }
}
