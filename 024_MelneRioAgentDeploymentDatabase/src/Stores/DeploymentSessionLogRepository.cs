/*
 * Writes and reads deployment session log entries. A pair of Convert overloads translates between
 * DeploymentSessionLogDto and DeploymentSessionLogEntity, copying Id, SessionId, Details and
 * LogDateTime. Writes run inside DoInScopedContext, while List and GetSessionLogs return sequences
 * through EnumerateInScopedContext. The batch Add only inserts entries whose Id is not yet known
 * and never modifies existing rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Deployment.Database.Entities;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Agent.Deployment.Database.Stores;

internal class DeploymentSessionLogRepository<TContext>
    : AgentDeploymentSessionLogStoreBase<TContext>, IDeploymentSessionLogRepository
    where TContext : DbContext
{
    public DeploymentSessionLogRepository(IServiceProvider serviceProvider)
        : base(serviceProvider)
    {
    }

    public void Add(DeploymentSessionLogDto sessionLogDto)
    {
        DoInScopedContext(ctx =>
        {
            var entity = Convert(sessionLogDto);
            ctx.DeploymentSessionLogs.Add(entity);
            ctx.SaveChanges();
        });
    }

    public void Add(IReadOnlyCollection<DeploymentSessionLogDto> sessionLogBatch)
    {
        DoInScopedContext(ctx =>
        {
            foreach (var log in sessionLogBatch)
            {
                // NOTE: we shouldn't update existing logs as the batch could be sent within several requests.
                // It led to deadlocks when tried to update existing logs as the change tracker 
                // tries to detect changes by comparing all entries, including those which were not affected.
                if (ctx.DeploymentSessionLogs.Find(log.Id) == null)
                    ctx.DeploymentSessionLogs.Add(Convert(log));
            }
            // All new entries of the batch are written by one SaveChanges.
            ctx.SaveChanges();
        });
    }

    public DeploymentSessionLogDto Get(Guid id)
    {
        return DoInScopedContext(ctx =>
        {
            // An unknown id throws a plain Exception naming the id instead of returning null.
            var entity = ctx.DeploymentSessionLogs.Find(id) ??
                throw new Exception($"Unable to read the session log data: {id}");
            return Convert(entity);
        });
    }

    public IEnumerable<DeploymentSessionLogDto> List()
    {
        // Convert is a method group and cannot become an expression tree, so this Select binds to
        // the in-memory LINQ overload and every row is converted on the client.
        return EnumerateInScopedContext(ctx => ctx.DeploymentSessionLogs.Select(Convert));
    }

    public IEnumerable<DeploymentSessionLogDto> GetSessionLogs(Guid sessionId)
    {
        // Where stays on the query, so the SessionId filter runs in the database. AsEnumerable
        // then moves only the conversion into memory.
        return EnumerateInScopedContext(ctx => ctx.DeploymentSessionLogs
            .Where(l => l.SessionId == sessionId)
            .AsEnumerable()
            .Select(Convert));
    }

    private DeploymentSessionLogDto Convert(DeploymentSessionLogEntity entity)
    {
        return new DeploymentSessionLogDto
        {
            Id = entity.Id,
            SessionId = entity.SessionId,
            Details = entity.Details,
            LogDateTime = entity.LogDateTime
        };
    }

    private DeploymentSessionLogEntity Convert(DeploymentSessionLogDto dto)
    {
        return new DeploymentSessionLogEntity
        {
            Id = dto.Id,
            SessionId = dto.SessionId,
            Details = dto.Details,
            LogDateTime = dto.LogDateTime
        };
    }
}
