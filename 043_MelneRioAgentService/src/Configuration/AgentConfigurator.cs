using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Config;
using MelneRio.Agent.Security.Models;
using MelneRio.Agent.Security.Utils;
using MelneRio.Agent.Service.Configuration.Init;

namespace MelneRio.Agent.Service.Configuration;

/// <summary>
/// Prepares the agent before its services start: takes over the one-time install files (agent_setup.json with
/// the agent's identity and handshake token, auth_config.json with a handshake token) into the saved config,
/// which removes them, and makes sure the agent has its storage folder and its client certificate.
/// </summary>
internal class AgentConfigurator : IAgentConfigurator
{
    private readonly IOneAgentConfigProvider _configProvider;
    private readonly IAgentInitialConfigProviderFactory _initialConfigProviderFactory;
    private readonly ICertificateManager _certificateManager;
    private readonly IAgentHostInfoProvider _hostInfoProvider;
    private readonly ILogger<AgentConfigurator> _logger;

    public AgentConfigurator(IOneAgentConfigProvider configProvider,
        IAgentInitialConfigProviderFactory initialConfigProviderFactory,
        ICertificateManager certificateManager,
        IAgentHostInfoProvider hostInfoProvider,
        ILogger<AgentConfigurator> logger)
    {
        _configProvider = configProvider;
        _initialConfigProviderFactory = initialConfigProviderFactory;
        _certificateManager = certificateManager;
        _hostInfoProvider = hostInfoProvider;
        _logger = logger;
    }

    public async Task ConfigureAgentAsync(CancellationToken cancellationToken)
    {
        using var logOp = _logger.Operation();
        try
        {
            // The holders delete their files when disposed, after the config that carries their content is saved.
            using var setupFile = await _initialConfigProviderFactory.GetSetupConfigProvider()
                .FindInitializationConfigAsync(cancellationToken);
            using var tokenFile = await _initialConfigProviderFactory.GetHandshakeTokenProvider()
                .FindInitializationConfigAsync(cancellationToken);

            if (setupFile != null || tokenFile != null)
            {
                var config = _configProvider.GetAgentConfig();
                if (setupFile != null)
                {
                    ApplySetupConfig(config, setupFile.Config);
                }

                var token = tokenFile?.Config ?? ReadHandshakeToken(setupFile?.Config);
                foreach (var updater in GetConfigUpdaters(config, token))
                {
                    config = await updater.UpdateAsync(config, cancellationToken);
                }

                _configProvider.SaveConfig(config);
                _logger.LogInformation("The agent configuration has been updated from the installation files");
            }

            await EnsureCertificateAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
    }

    private void ApplySetupConfig(OneAgentConfig config, AgentSetupConfig setupConfig)
    {
        if (!string.IsNullOrEmpty(setupConfig.AgentId))
        {
            config.AgentId = new AgentId(Guid.Parse(setupConfig.AgentId));
        }

        if (!string.IsNullOrEmpty(setupConfig.InstanceId))
        {
            config.InstanceId = new AgentInstanceId(Guid.Parse(setupConfig.InstanceId));
        }

        config.AgentType = setupConfig.GetAgentType() ?? config.AgentType;
        _logger.LogInformation("Agent ID: {AgentId}, instance ID: {InstanceId}, type: {AgentType}", config.AgentId, config.InstanceId, config.AgentType);
    }

    private static HandshakeToken? ReadHandshakeToken(AgentSetupConfig? setupConfig)
    {
        return string.IsNullOrEmpty(setupConfig?.HandshakeTokenString)
            ? null
            : HandshakeToken.FromEncodedString(setupConfig.HandshakeTokenString);
    }

    /// <summary>
    /// New installation settings start a fresh connection: the retry state is cleared, and the host's address
    /// and certificate come from the handshake token (a Master agent takes its host's port from the machine).
    /// </summary>
    private IEnumerable<IAgentConfigUpdater> GetConfigUpdaters(OneAgentConfig config, HandshakeToken? token)
    {
        yield return new ReconnectSettingsUpdater();

        if (token != null)
        {
            yield return new ServerCertificateThumbprintUpdater(token.ServerCertificateThumbprint, _logger);
        }

        yield return config.AgentType == AgentType.Master
            ? new MasterAgentConnectionSettingsUpdater(_hostInfoProvider, _logger)
            : new DefaultConnectionSettingUpdater(token?.ConnectionSettings, _logger);
    }

    /// <summary>
    /// An agent without an installed client certificate creates one and installs it, which saves its
    /// thumbprint into the config.
    /// </summary>
    private async Task EnsureCertificateAsync(CancellationToken cancellationToken)
    {
        // The certificate store keeps its files in the agent's storage folder.
        var storageFolder = _configProvider.GetAgentConfig().Folders?.StorageFolder?.ToString();
        if (!string.IsNullOrEmpty(storageFolder))
        {
            Directory.CreateDirectory(storageFolder);
        }

        if (await _certificateManager.FindCertificateAsync(cancellationToken) != null)
        {
            _logger.LogInformation("The agent certificate {Thumbprint} is installed", _certificateManager.GetCertificateThumbprint());
            return;
        }

        _logger.LogInformation("Creating the agent certificate");
        using var certificate = await _certificateManager.CreateCertificateAsync(PasswordGenerator.GeneratePassword(), cancellationToken);
        await _certificateManager.InstallCertificateAsync(certificate, cancellationToken);
        _logger.LogInformation("The agent certificate {Thumbprint} has been installed", certificate.Thumbprint);
    }
}
