/*
 * Produces an agent certificate ready for export. It generates a fresh password, asks the server
 * certificate manager to create the agent certificate protected by that password, and hands the
 * certificate and the same password to the exporter. A semaphore with one slot serializes
 * CreateAsync, so concurrent callers queue and only one certificate is created at a time. Dispose
 * frees the semaphore, so no call may be running or start after it.
 */
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Certificates.X509Extensions;
using MelneRio.Agent.Security.Models;
using MelneRio.Agent.Security.Utils;

namespace MelneRio.Agent.Security.Certificates.Deployment;

using System;
using System.Threading;
using System.Threading.Tasks;

public interface IAgentCertificateFactory
{
    Task<ExportableCertificate> CreateAsync(AgentInfo agentInfo, CancellationToken cancellationToken);
}

class AgentCertificateFactory : IAgentCertificateFactory, IDisposable
{
    private const int MaxParallelTasks = 1;
    private readonly ServerCertificateManager _certificateManager;
    private readonly X509CertificateExporter _exporter = new();
    private readonly SemaphoreSlim _semaphore = new(MaxParallelTasks);

    public AgentCertificateFactory(ServerCertificateManager certificateManager)
    {
        _certificateManager = certificateManager;
    }

    public async Task<ExportableCertificate> CreateAsync(
        AgentInfo agentInfo, CancellationToken cancellationToken)
    {
        // If cancellation happens while a call is queued, it throws here, before the try, so
        // Release is not reached and the count stays at one.
        await _semaphore.WaitAsync(cancellationToken);
        try
        {
            return await DoCreateCertificate(agentInfo, cancellationToken);
        }
        finally
        {
            _semaphore.Release();
        }
    }

    private async Task<ExportableCertificate> DoCreateCertificate(
        AgentInfo agentInfo, CancellationToken cancellationToken)
    {
        var password = GenerateCertificatePassword();
        var cert = await _certificateManager.CreateAgentCertificateAsync(agentInfo, password, cancellationToken);
        return _exporter.ExportCertificate(cert, password);
    }

    public void Dispose()
    {
        _semaphore.Dispose();
    }

    private string GenerateCertificatePassword()
    {
        return PasswordGenerator.GeneratePassword();
    }
}
