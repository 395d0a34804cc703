/*
 * Decides which certificate manager the agent uses and builds it from shared dependencies. Create
 * reads the agent config and checks two things: whether it describes a master agent whose
 * connection host name is "localhost", and whether the host certificate thumbprint provider
 * returns a non-empty value. Only when both hold does it return the local manager, which signs
 * agent certificates with a root certificate from the store. In every other case it falls back to
 * the remote manager, which generates its own certificate.
 */
using System;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Certificates.Generators;
using MelneRio.Agent.Security.Config;

namespace MelneRio.Agent.Service.Certificates;

internal class AgentCertificateManagerFactory
{
    private readonly ILoggerFactory _loggerFactory;
    private readonly IOneAgentConfigProvider _configProvider;
    private readonly ICertificateStore _certificateStore;
    private readonly IAgentHostCertificateThumbprintProvider _hostCertificateThumbprintProvider;
    private readonly ILogger _logger;

    public AgentCertificateManagerFactory(
        IAgentHostCertificateThumbprintProvider hostCertificateThumbprintProvider,
        ICertificateStore certificateStore,
        IOneAgentConfigProvider configProvider,
        ILoggerFactory loggerFactory)
    {
        _hostCertificateThumbprintProvider = hostCertificateThumbprintProvider;
        _certificateStore = certificateStore;
        _configProvider = configProvider;
        _loggerFactory = loggerFactory;
        _logger = loggerFactory.CreateLogger<AgentCertificateManagerFactory>();
    }
    public AgentCertificateManager Create()
    {
        var agentConfig = _configProvider.GetAgentConfig();
        // A local-host check that passes but yields no thumbprint does not fail. It only logs a
        // warning and falls through to the remote manager below.
        if (IsRunningOnAgentHost(agentConfig))
        {
            _logger.LogInformation("Assuming that the agent runs on the same machine as the host");

            // The thumbprint is fetched here only to test that it is present. The local manager
            // asks the provider again when it needs the root certificate.
            if (!string.IsNullOrEmpty(_hostCertificateThumbprintProvider.GetThumbprint()))
            {
                _logger.LogInformation("Successfully acquired root certificate thumbprint");
                return CreateLocalAgentCertificateManager();
            }

            _logger.LogWarning("Couldn't retrieve root certificate thumbprint.");
            
        }

        // Reached when the config is not a localhost master, or when no root thumbprint was
        // available.
        return CreateRemoteAgentCertificateManager();
    }

    private AgentCertificateManager CreateRemoteAgentCertificateManager()
    {
        return new AgentCertificateManager(_configProvider, _certificateStore, _loggerFactory);
    }

    /// <summary>
    /// Gives the local manager its own ServerCertificateGenerator, with a logger typed to that
    /// generator.
    /// </summary>
    private LocalAgentCertificateManager CreateLocalAgentCertificateManager()
    {
        var serverCertificateGenerator = new ServerCertificateGenerator(
            _loggerFactory.CreateLogger<ServerCertificateGenerator>());

        return new LocalAgentCertificateManager(_configProvider, _certificateStore, serverCertificateGenerator,
            _hostCertificateThumbprintProvider, _loggerFactory);
    }

    private bool IsRunningOnAgentHost(OneAgentConfig? config)
    {
        var agentLogger = _logger;
        // Logs both values even when config is null, in which case they appear empty.
        agentLogger.LogInformation($"Agent type: {config?.AgentType}, HostName: {config?.Connection.HostName}");

        return config is { AgentType: AgentType.Master } &&
               config?.Connection.HostName?.Equals("localhost", StringComparison.OrdinalIgnoreCase) == true;
    }
}
