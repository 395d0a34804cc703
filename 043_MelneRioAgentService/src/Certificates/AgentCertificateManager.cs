/*
 * Supplies the agent's client certificate for the base certificate manager, using agent
 * configuration for both input and output. New certificates come from a generator built on first
 * use from the configured instance id and the resolved DNS host name. The current thumbprint is
 * read from the connection section of the config. After the base install step returns a
 * thumbprint, that thumbprint is written back into the config and saved, so the next thumbprint
 * lookup finds it.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Utils;
using MelneRio.Agent.Security.Certificates;
using MelneRio.Agent.Security.Certificates.Generators;

namespace MelneRio.Agent.Service.Certificates;

internal class AgentCertificateManager : CertificateManager
{
    private readonly ILogger _logger;
    private readonly IOneAgentConfigProvider _configProvider;
    /// <summary>
    /// Null until the first GetGenerator call, then reused for the lifetime of this manager.
    /// </summary>
    private AgentCertificateGenerator? _certificateGenerator;

    public AgentCertificateManager(IOneAgentConfigProvider configProvider, ICertificateStore store,
        ILoggerFactory loggerFactory) : base(store, loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<AgentCertificateManager>();
        _configProvider = configProvider;
    }

    protected override Task<X509Certificate2> DoCreateCertificateAsync(string password,
        CancellationToken cancellationToken)
    {
        return Task.FromResult(GetGenerator().GenerateCertificate(password));
    }

    protected override string? DoGetCertificateThumbprint()
    {
        var thumbprint = GetAgentConfig().Connection.ClientCertThumbprint;
        // An empty configured thumbprint is reported as null, so the base class sees "no
        // certificate" for both cases.
        return string.IsNullOrEmpty(thumbprint) ? null : thumbprint;
    }

    protected override async Task<string> DoInstallCertificateAsync(X509Certificate2 certificate,
        CancellationToken cancellationToken)
    {
        var thumbprint = await base.DoInstallCertificateAsync(certificate, cancellationToken);

        // The base install has already finished at this point, so a failure here only affects
        // saving the thumbprint to config.
        using var operation = _logger.Operation("Updating certificate thumbprint");

        try
        {
            // save new thumbprint
            var config = GetAgentConfig();
            config.Connection.ClientCertThumbprint = thumbprint;
            _configProvider.SaveConfig(config);
            return thumbprint;
        }
        catch (Exception ex)
        {
            // Marks the logged operation as failed before rethrowing, so the error is recorded and
            // still reaches the caller.
            operation.SetErrorResult(ex);
            throw;
        }
    }

    private ICertificateGenerator GetGenerator()
    {
        if (_certificateGenerator == null)
        {
            // Config is read only once, so a later change to InstanceId does not reach the cached
            // generator.
            var config = GetAgentConfig();

            _certificateGenerator = new AgentCertificateGenerator(AgentCertificateGeneratorSettings.Default,
                config.InstanceId, null, DnsNameResolver.ResolveHostName());
        }

        // The logging wrapper is applied again on each call, around the same cached generator.
        return _certificateGenerator.WithLogging(_logger);
    }

    private OneAgentConfig GetAgentConfig()
    {
        return _configProvider.GetAgentConfig();
    }
}
