/*
 * Stores and looks up agent certificate records, each pairing an agent instance with a thumbprint,
 * certificate type and registration time. Every call runs against a context obtained through the
 * base class helper. Writes also take a one-slot semaphore, so within one repository instance adds
 * and removals run one at a time, while reads do not wait on it. Convert maps each entity back to
 * an AgentCertificateInfo.
 */
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.Host.Database.DbContexts;
using MelneRio.Agent.Host.Database.Entities;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.Database.Repositories;

internal class AgentCertificatesRepository(IServiceProvider serviceProvider) 
    : AgentHostDbRepositoryBase(serviceProvider), IAgentCertificatesRepository, IDisposable
{
    /// <summary>
    /// An initial count of 1 makes this a mutual-exclusion lock shared by every writing method;
    /// Dispose releases it.
    /// </summary>
    private readonly SemaphoreSlim _semaphore = new (1);

    public async Task AddAsync(AgentCertificateInfo agentCertificate, CancellationToken cancellationToken)
    {
        await _semaphore.WaitAsync(cancellationToken);
        try
        {
            await DoInScopedContextAsync(async ctx =>
            {
                // Each add gets a fresh Guid as its key, and existing rows are not checked, so the
                // same thumbprint can be stored more than once. AgentInstanceId must be set,
                // because the null-forgiving operator adds no check of its own.
                ctx.AgentCertificates.Add(new AgentCertificateEntity {
                    Uid = Guid.NewGuid(), 
                    AgentInstanceId = agentCertificate.AgentInstanceId!.Value, 
                    Thumbprint = agentCertificate.Thumbprint, 
                    CertificateType = agentCertificate.CertificateType, 
                    RegistrationTime = agentCertificate.RegistrationTime });
                await ctx.SaveChangesAsync(cancellationToken);
            });
        }
        finally
        {
            _semaphore.Release();
        }
    }

    public async Task<AgentCertificateInfo?> FindAsync(AgentInstanceId agentInstanceId, string thumbprint, CancellationToken cancellationToken)
    {
        return await DoInScopedContextAsync(async ctx =>
        {
            // Both thumbprint and instance id must match; when nothing matches the result is null.
            var entity = await ctx.AgentCertificates
                .FirstOrDefaultAsync(c => c.Thumbprint == thumbprint && c.AgentInstanceId == agentInstanceId.Value, cancellationToken);
            if (entity is not null)
                return Convert(entity);
            return null;
        });
    }

    public async Task<AgentCertificateInfo[]> FindAsync(AgentInstanceId agentInstanceId, CancellationToken cancellationToken)
    {
        return await DoInScopedContextAsync(async ctx =>
        {
            // The Where filter is part of the query, and AsEnumerable makes Convert run in memory
            // on each fetched row. When there are no rows the result is an empty array.
            return ctx.AgentCertificates.Where(c => c.AgentInstanceId == agentInstanceId.Value).AsEnumerable().Select(Convert).ToArray();
        });
    }

    public async Task Remove(string thumbprint, CancellationToken cancellationToken)
    {
        await _semaphore.WaitAsync(cancellationToken);
        try
        {
            await DoInScopedContextAsync(async ctx =>
            {
                // Matches on thumbprint alone, across all agent instances, and removes only the
                // first matching row. An unknown thumbprint does nothing.
                var entity = await ctx.AgentCertificates
                    .FirstOrDefaultAsync(c => c.Thumbprint == thumbprint, cancellationToken);
                if (entity is not null)
                {
                    ctx.AgentCertificates.Remove(entity);
                    await ctx.SaveChangesAsync(cancellationToken);
                }
            });
        }
        finally
        {
            _semaphore.Release();
        }
    }

    public async Task Remove(string[] thumbprints, CancellationToken cancellationToken)
    {
        await _semaphore.WaitAsync(cancellationToken);
        try
        {
            await DoInScopedContextAsync(async ctx =>
            {
                // The set collapses repeated thumbprints, and its Contains is applied in the
                // query. An empty input finds no rows and skips SaveChangesAsync.
                var thumbprintsHashSet = thumbprints.ToHashSet();
                var entities = ctx.AgentCertificates
                    .Where(c => thumbprintsHashSet.Contains(c.Thumbprint))
                    .ToArray();
                if (entities.Length != 0)
                {
                    ctx.AgentCertificates.RemoveRange(entities);
                    await ctx.SaveChangesAsync(cancellationToken);
                }
            });
        }
        finally
        {
            _semaphore.Release();
        }
    }

    public void Dispose() => _semaphore.Dispose();

    private AgentCertificateInfo Convert(AgentCertificateEntity entity)
    {
        return new AgentCertificateInfo(new AgentInstanceId(entity.AgentInstanceId), entity.CertificateType, entity.RegistrationTime, entity.Thumbprint);
    }
}
