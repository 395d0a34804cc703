/*
 * Manages the server's root certificate and the certificates it issues to agents. New roots come
 * from a ServerCertificateGenerator; after the base class installs one, its thumbprint is written
 * to ICertificatesRepository, and DoGetCertificateThumbprint reads it back from there. Agent
 * certificates are generated and validated against the root loaded through the base class, and
 * each agent's registered thumbprints are tracked in IAgentCertificatesRepository. The logged
 * operations record any exception on their log operation and rethrow it unchanged.
 */
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Security.Certificates.Generators;
using MelneRio.Agent.Security.Certificates.Validation;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.Models;
using MelneRio.Agent.Security.Interfaces;
using System.Linq;
using MelneRio.Agent.Interface.Models;
using System;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Security.Certificates;

internal class ServerCertificateManager : CertificateManager, IServerCertificateManager
{
    private readonly ILogger _logger;
    private readonly CertificateValidator _certificateValidator;
    private readonly ServerCertificateGenerator _certificateGenerator;
    private readonly ICertificatesRepository _certificatesRepository;
    private readonly IAgentCertificatesRepository _agentCertificates;

    public ServerCertificateManager(ICertificateStore certificateStore, ICertificatesRepository certificatesRepository, IAgentCertificatesRepository agentCertificates, ILoggerFactory loggerFactory)
        : base(certificateStore, loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<ServerCertificateManager>();
        _certificateGenerator = new ServerCertificateGenerator(ServerCertificateGeneratorSettings.Default, _logger);
        _certificateValidator = new CertificateValidator(_logger);
        _certificatesRepository = certificatesRepository;
        _agentCertificates = agentCertificates;
    }

    public async Task<X509Certificate2> CreateAgentCertificateAsync(AgentInfo agentInfo, string password, CancellationToken cancellationToken)
    {
        using var logOp = _logger.Operation(nameof(CreateAgentCertificateAsync));
        try
        {
            // The root is loaded for every request and disposed when this scope ends, which is
            // after GenerateAgentCertificate has returned.
            using var rootCert = await GetCertificateAsync(cancellationToken);
            return _certificateGenerator.GenerateAgentCertificate(rootCert, agentInfo, password);
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
    }

    public bool IsValid(X509Certificate2 certificate)
    {
        using var logOp = _logger.Operation(nameof(IsValid));
        try
        {
            // The root is disposed once Validate returns, so the validator must not hold on to it.
            using var rootCert = GetCertificate();
            return _certificateValidator.Validate(rootCert, certificate);
        }
        catch (Exception ex)
        {
            logOp.SetErrorResult(ex);
            throw;
        }
    }

    protected override Task<X509Certificate2> DoCreateCertificateAsync(string password, CancellationToken cancellationToken)
    {
        return Task.FromResult(_certificateGenerator.GenerateCertificate(password));
    }

    protected override string DoGetCertificateThumbprint()
    {
        return _certificatesRepository.GetCertificateThumbprint();
    }

    protected override async Task<string> DoInstallCertificateAsync(X509Certificate2 certificate, CancellationToken cancellationToken)
    {
        // The thumbprint is saved only after the base install succeeds, so a failed install leaves
        // the stored thumbprint unchanged.
        var thumbprint = await base.DoInstallCertificateAsync(certificate, cancellationToken);
        _certificatesRepository.SaveCertificateThumbprint(thumbprint);
        return thumbprint;
    }

    public async Task RegisterAgentCertificateAsync(AgentInstanceId agentInstanceId, string certificateThumbprint, AgentCertificateType certificateType, CancellationToken cancellationToken)
    {
        var certs = await _agentCertificates.FindAsync(agentInstanceId, cancellationToken);
        // Thumbprints are compared ordinally and case-sensitively; an exact match means the
        // certificate is already registered and nothing changes.
        if (certs.FirstOrDefault(c => c.Thumbprint == certificateThumbprint) is null)
        {
            await _agentCertificates.AddAsync(new AgentCertificateInfo(
                agentInstanceId, certificateType, DateTime.UtcNow, certificateThumbprint), cancellationToken);
            // certs was read before the add, so only the earlier thumbprints are removed. Example:
            // an agent holding A and B that registers C ends up with C alone, while registering A
            // again changes nothing.
            if (certs.Length > 0)
            {
                await _agentCertificates.Remove([.. certs.Select(c => c.Thumbprint)], cancellationToken);
            }
        }
    }

    public Task<AgentCertificateInfo> FindAgentCertificateAsync(AgentInstanceId agentInstanceId, string thumbprint, CancellationToken cancellationToken)
    {
        return _agentCertificates.FindAsync(agentInstanceId, thumbprint, cancellationToken);
    }
}
