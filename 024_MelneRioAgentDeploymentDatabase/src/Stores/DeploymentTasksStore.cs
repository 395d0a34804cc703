/*
 * Persists deployment task records keyed by activity GUID, with save-or-update, lookup and delete
 * operations. Each operation runs its query and changes inside a DoInScopedContext delegate, so no
 * context is held between calls. Save and Remove are wrapped in a logger operation scope, while
 * Find is not. Find copies the stored fields into a fresh model, so callers never receive an
 * entity from the context.
 */
using MelneRio.Agent.Deployment.Database.Entities;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.Deployment;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Linq;
using System;
using Microsoft.Extensions.DependencyInjection;

namespace MelneRio.Agent.Deployment.Database.Stores;

internal class DeploymentTasksStore<TContext> : AgentDeploymentStoreBase<TContext>, IDeploymentTaskStore
    where TContext : DbContext
{
    readonly ILogger<DeploymentTasksStore<TContext>> _logger;

    public DeploymentTasksStore(IServiceProvider serviceProvider, ILogger<DeploymentTasksStore<TContext>> logger)
        : base(serviceProvider)
    {
        _logger = logger;
    }

    public void Save(DeploymentTaskStoreItemModel item)
    {
        using var _ = _logger.Operation(nameof(Save));

        DoInScopedContext(ctx =>
        {
            // The lookup is by ActivityGuid, not by the entity key, so a second Save for the same
            // activity overwrites that row's fields instead of inserting another row.
            var entity = ctx.DeploymentTasks.FirstOrDefault(e => e.ActivityGuid == item.ActivityGuid);

            if (entity == null)
            {
                // The new entity is added to the set before its fields are filled; the context
                // tracks it, so the assignments below are still written by SaveChanges.
                entity = new DeploymentTaskEntity();
                ctx.DeploymentTasks.Add(entity);
            }

            // On an existing row this reassigns the value it was matched on, so the assignment
            // only changes anything for a new entity.
            entity.ActivityGuid = item.ActivityGuid;
            entity.CompletedTask = item.CompletedTask;
            entity.SerializedTaskSharedStore = item.SerializedTaskSharedStore;
            entity.Serializer = item.Serializer;
            entity.StartExecutorGuid = item.StartExecutorGuid;

            ctx.SaveChanges();
        });
    }

    public DeploymentTaskStoreItemModel? Find(Guid activityId)
    {
        return DoInScopedContext(ctx =>
        {
            var entity = ctx.DeploymentTasks.FirstOrDefault(e => e.ActivityGuid == activityId);

            // A missing activity yields null rather than an exception.
            if (entity == null)
                return null;

            return new DeploymentTaskStoreItemModel
            {
                ActivityGuid = entity.ActivityGuid,
                CompletedTask = entity.CompletedTask,
                SerializedTaskSharedStore = entity.SerializedTaskSharedStore,
                Serializer = entity.Serializer,
                StartExecutorGuid = entity.StartExecutorGuid
            };
        });
    }

    public void Remove(Guid activityId)
    {
        using var _ = _logger.Operation(nameof(Remove));

        DoInScopedContext(ctx =>
        {
            var entity = ctx.DeploymentTasks.FirstOrDefault(e => e.ActivityGuid == activityId);

            // Removing an unknown activity does nothing and skips SaveChanges.
            if (entity != null)
            {
                ctx.DeploymentTasks.Remove(entity);
                ctx.SaveChanges();
            }
        });
    }
}
