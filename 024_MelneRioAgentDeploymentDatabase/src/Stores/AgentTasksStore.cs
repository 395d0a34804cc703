/*
 * Stores agent tasks in the AgentTasks table and hands them out as AgentTaskDto. The store is
 * registered as a singleton, so every public method opens its own service scope, resolves
 * IAgentTasksDb<TContext>, and works inside a lambda. Entities are converted to DTOs before the
 * scope closes. Get and Update throw when the id is unknown, while Find, FindByActivityId and
 * FindLatest return null. Remove also throws for an unknown id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Deployment.Database.Entities;
using MelneRio.Agent.Interface.Extensions;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Deployment.Database.Stores;

internal class AgentTasksStore<TContext> : IAgentTasksStore
    where TContext: DbContext
{
    private readonly ILogger<AgentTasksStore<TContext>> _logger;
    private readonly IServiceProvider _serviceProvider;

    public AgentTasksStore(IServiceProvider serviceProvider, ILogger<AgentTasksStore<TContext>> logger)
    {
        _serviceProvider = serviceProvider;
        _logger = logger;
    }

    /// <summary>
    /// This is a lazy iterator, so the scope opens only when enumeration starts and is disposed
    /// when enumeration ends. Convert is a method group and cannot become an expression tree.
    /// Select therefore binds to Enumerable, and rows are converted in memory as they stream.
    /// </summary>
    public IEnumerable<AgentTaskDto> List()
    {
        using var scope = _serviceProvider.GetScopedService<IAgentTasksDb<TContext>>();
        foreach (var task in scope.Service.AgentTasks.Select(Convert))
        {
            yield return task;
        }
    }

    /// <summary>
    /// Groups this type's tasks by AgentId and keeps the newest per agent. For example, tasks for
    /// agent A created at 10:00 and 11:00 yield only the 11:00 one. ToList materialises the results
    /// before the scope is disposed.
    /// </summary>
    public IEnumerable<AgentTaskDto> ListLatest(EAgentTaskType type)
    {
        return DoInScopedContext(ctx => ctx.AgentTasks
            .Where(task => task.Type == type)
            .GroupBy(task => task.AgentId)
            .Select(group => group.OrderByDescending(task => task.CreationTime).First())
            .Select(Convert)
            .ToList());
    }

    public AgentTaskDto Add(AgentTaskDto item)
    {
        using var _ = _logger.Operation();
        // Status is always set to Created and CreationTime to the current UTC time, whatever the
        // DTO carries. A null host name is stored as an empty string.
        return DoInScopedContext(ctx =>
        {
            var entity = new AgentTaskEntity
            {
                Id = item.TaskId,
                AgentId = item.AgentId,
                AgentInstanceId = item.AgentInstanceId,
                AgentHostName = item.AgentHostName ?? string.Empty,
                ActivityId = item.ActivityId,
                Type = item.Type,
                CreationTime = DateTime.UtcNow,
                Status = EAgentTaskStatus.Created
            };
            ctx.AgentTasks.Add(entity);
            ctx.SaveChanges();
            return Convert(entity);
        });
    }

    public AgentTaskDto Update(AgentTaskDto item)
    {
        using var _ = _logger.Operation();
        // Only the fields assigned below change. AgentId, AgentInstanceId and CreationTime keep
        // their stored values, and the host name is copied as given, including null.
        return DoInScopedContext(ctx =>
        {
            var entity = GetEntity(ctx, item.TaskId);
            entity.ActivityId = item.ActivityId;
            entity.Type = item.Type;
            entity.AgentHostName = item.AgentHostName;
            entity.Status = item.Status;
            entity.Error = item.Error;
            entity.RebootRequired = item.RebootRequired;
            ctx.SaveChanges();
            return Convert(entity);
        });
    }

    public void Remove(Guid taskId)
    {
        using var _ = _logger.Operation();
        // GetEntity throws InvalidOperationException for an unknown id, so nothing is removed or
        // saved in that case.
        DoInScopedContext(ctx =>
        {
            var entity = GetEntity(ctx, taskId);
            ctx.AgentTasks.Remove(entity);
            ctx.SaveChanges();
        });
    }

    public AgentTaskDto FindByActivityId(Guid activityId)
    {
        return DoInScopedContext(ctx =>
        {
            // Returns the first match with no ordering. If several tasks share an activity id,
            // which one comes back is not defined here.
            var entity = ctx.AgentTasks.FirstOrDefault(t => t.ActivityId == activityId);
            if (entity == null)
            {
                return null;
            }
            return Convert(entity);
        });
    }

    public AgentTaskDto Get(Guid agentTaskId)
    {
        // Strict lookup: an unknown id throws via GetEntity, whereas Find returns null.
        return DoInScopedContext(ctx =>
        {
            var entity = GetEntity(ctx, agentTaskId);
            return Convert(entity);
        });
    }

    public AgentTaskDto Find(Guid agentTaskId)
    {
        return DoInScopedContext(ctx =>
        {
            var entity = FindEntity(ctx, agentTaskId);
            if (entity == null)
            {
                return null;
            }
            return Convert(entity);
        });
    }

    /// <summary>
    /// Finds the latest agent task which corresponds specified conditions
    /// </summary>
    /// <param name="taskType">The required agent task type</param>
    /// <param name="agentId">The required agent deployment identifier (optional field and can be omitted)</param>
    /// <param name="agentHost">The required agent deployment host name (optional field and can be omitted)</param>
    /// <returns>Nullable instance of corresponding found agent task</returns>
    public AgentTaskDto FindLatest(EAgentTaskType taskType, Guid? agentId, string agentHost)
    {
        return DoInScopedContext(ctx =>
        {
            // A null agentId or agentHost turns its filter clause into true. For example, agentId
            // null and host "h1" yield the newest task of that type on host h1 for any agent.
            var entity = ctx.AgentTasks
                .Where(t =>
                    t.Type == taskType &&
                    (agentId == null || t.AgentId == agentId) &&
                    (agentHost == null || t.AgentHostName.Equals(agentHost)))
                .OrderByDescending(t => t.CreationTime)
                .FirstOrDefault();

            if (entity == null)
            {
                return null;
            }
            return Convert(entity);
        });
    }

    /// <summary>
    /// Shared by Get, Update and Remove, so all three throw the same InvalidOperationException
    /// naming the missing id.
    /// </summary>
    private AgentTaskEntity GetEntity(IAgentTasksDb<TContext> ctx, Guid taskId)
    {
        return FindEntity(ctx, taskId) ?? throw new InvalidOperationException(
            $"Cannot find the Cyleno Analytics service task: {taskId}");
    }

    private AgentTaskEntity FindEntity(IAgentTasksDb<TContext> ctx, Guid taskId)
    {
        return ctx.AgentTasks.FirstOrDefault(t => t.Id == taskId);
    }

    /// <summary>
    /// Copies every entity field into the DTO one-to-one; no value is defaulted or transformed.
    /// </summary>
    private AgentTaskDto Convert(AgentTaskEntity task)
    {
        return new AgentTaskDto(
            task.Id,
            task.AgentId,
            task.AgentInstanceId,
            task.AgentHostName,
            task.ActivityId,
            task.Type,
            task.Status,
            task.CreationTime,
            task.Error,
            task.RebootRequired
        );
    }

    /// <summary>
    /// Both overloads delegate to the provider's DoWithScopedService. Lambda results must be fully
    /// built inside the call, as Add and ListLatest do, before the scoped context goes away.
    /// </summary>
    protected void DoInScopedContext(Action<IAgentTasksDb<TContext>> action)
    {
        _serviceProvider.DoWithScopedService(action);
    }

    protected TResult DoInScopedContext<TResult>(Func<IAgentTasksDb<TContext>, TResult> func)
    {
        return _serviceProvider.DoWithScopedService(func);
    }
}
