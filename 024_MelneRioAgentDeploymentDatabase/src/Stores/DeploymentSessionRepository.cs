/*
 * Creates, updates and reads deployment session records. It maps the DeploymentSessionDto's
 * SessionId and TaskId to the entity's Id and DeploymentTaskId. Each operation runs through
 * DoInScopedContext or EnumerateInScopedContext. Lookups by id go through GetSession, which throws
 * when no row exists. Add and Update return the stored entity converted back, not the input dto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.Models.Deployment;
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.Deployment.Database.Entities;

namespace MelneRio.Agent.Deployment.Database.Stores;

internal class DeploymentSessionRepository<TContext>
    : AgentDeploymentSessionLogStoreBase<TContext>, IDeploymentSessionRepository
    where TContext : DbContext
{
    public DeploymentSessionRepository(IServiceProvider serviceProvider)
        : base(serviceProvider)
    {
    }

    public DeploymentSessionDto Add(DeploymentSessionDto sessionDto)
    {
        return DoInScopedContext(ctx =>
        {
            ctx.DeploymentSessions.Add(Convert(sessionDto));
            ctx.SaveChanges();
            // Find returns the entity just saved from the change tracker.
            return Convert(GetSession(ctx, sessionDto.SessionId));
        });
    }

    public DeploymentSessionDto Update(DeploymentSessionDto sessionDto)
    {
        return DoInScopedContext(ctx =>
        {
            // Only Status and EndTime are copied, so TaskId and StartTime on the dto are ignored.
            // A missing session throws before anything is saved.
            var entity = GetSession(ctx, sessionDto.SessionId);
            entity.Status = sessionDto.Status;
            entity.EndTime = sessionDto.EndTime;
            ctx.SaveChanges();
            return Convert(GetSession(ctx, sessionDto.SessionId));
        });
    }

    public DeploymentSessionDto Get(Guid id)
    {
        return DoInScopedContext(ctx => Convert(GetSession(ctx, id)));
    }

    public IEnumerable<DeploymentSessionDto> List()
    {
        // Because Convert is a method group, Select binds to the in-memory overload and every
        // session is converted on the client.
        return EnumerateInScopedContext(ctx => ctx.DeploymentSessions.Select(Convert));
    }

    public IEnumerable<DeploymentSessionDto> GetTaskSessions(Guid taskId)
    {
        // The task filter runs in the database, and AsEnumerable moves only the conversion into
        // memory.
        return EnumerateInScopedContext(ctx => ctx.DeploymentSessions
            .Where(s => s.DeploymentTaskId == taskId)
            .AsEnumerable()
            .Select(Convert));
    }

    private DeploymentSessionEntity GetSession(
        IDeploymentSessionDb<TContext> ctx, Guid id)
    {
        // Find checks tracked entities first and then the database. A missing id becomes a plain
        // Exception that carries the id.
        return ctx.DeploymentSessions.Find(id) ??
            throw new Exception($"Unable to read the session data: {id}");
    }

    private DeploymentSessionDto Convert(DeploymentSessionEntity entity)
    {
        return new DeploymentSessionDto
        {
            SessionId = entity.Id,
            TaskId = entity.DeploymentTaskId,
            Status = entity.Status,
            StartTime = entity.StartTime,
            EndTime = entity.EndTime
        };
    }

    private DeploymentSessionEntity Convert(DeploymentSessionDto dto)
    {
        return new DeploymentSessionEntity
        {
            Id = dto.SessionId,
            DeploymentTaskId = dto.TaskId,
            Status = dto.Status,
            StartTime = dto.StartTime,
            EndTime = dto.EndTime
        };
    }
}
