/*
 * Stores and reads a per-agent state row, optionally narrowed to one agent instance, through a
 * database context that the base class helper supplies to each call. Reads and writes share the
 * same lookup order: they first try the row for the exact instance, then fall back to a second
 * query. Writes and removals are serialized through one semaphore owned by the repository
 * instance, while reads run without it. A missing row reads as the Normal state with no update
 * time, so callers always get a value back.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.Host.Database.Entities;
using MelneRio.Agent.Host.Database.DbContexts;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.Database.Repositories;

internal class AgentsStateRepository : AgentHostDbRepositoryBase, IAgentsStateRepository, IDisposable
{
    /// <summary>
    /// A count of one lets only one write or remove on this instance run at a time, so two
    /// concurrent updates cannot both see no row and both insert one.
    /// </summary>
    private readonly SemaphoreSlim _semaphore = new(1);

    public AgentsStateRepository(IServiceProvider serviceProvider) : base(serviceProvider)
    { }

    public void Dispose()
    {
        _semaphore.Dispose();
    }

    public async Task UpdateAsync(AgentStateInfo agentState, CancellationToken cancellationToken)
    {
        // The wait happens before the try block, so a cancelled wait throws without reaching
        // Release and never gives up a slot it did not take.
        await _semaphore.WaitAsync(cancellationToken);

        try
        {
            await DoInScopedContextAsync(async ctx =>
            {
                AgentStateEntity entity = null;

                // The exact instance match is only attempted when an instance id is given; without
                // one, the query below is the only lookup.
                if (agentState.InstanceId.HasValue)
                {
                    entity = await ctx.AgentStates.FirstOrDefaultAsync(a => a.AgentId == agentState.AgentId.Value &&
                        a.InstanceId == agentState.InstanceId.Value.Value, cancellationToken);
                }

                if (entity == null)
                {
                    // This fallback compares the stored instance id with the nullable id as given,
                    // unlike GetAsync, which explicitly looks for the row with a null instance id.
                    entity = await ctx.AgentStates.FirstOrDefaultAsync(a =>
                        a.AgentId == agentState.AgentId.Value &&
                        a.InstanceId == agentState.InstanceId, cancellationToken);
                }

                if (entity == null)
                {
                    ctx.AgentStates.Add(new AgentStateEntity
                    {
                        AgentId = agentState.AgentId.Value,
                        InstanceId = agentState.InstanceId,
                        State = agentState.State,
                        UpdateTime = agentState.UpdateTime ?? DateTime.UtcNow
                    });
                }
                else
                {
                    entity.State = agentState.State;
                    entity.UpdateTime = agentState.UpdateTime ?? DateTime.UtcNow;
                }

                // Both the insert and the in-place update are persisted by this one save.
                await ctx.SaveChangesAsync(cancellationToken);
            });
        }
        finally
        {
            // Release runs in finally so that a failing query or save does not leave later writers
            // blocked.
            _semaphore.Release();
        }
    }

    public async Task<AgentStateInfo> GetAsync(AgentId agentId, AgentInstanceId? instanceId, CancellationToken cancellationToken)
    {
        return await DoInScopedContextAsync(async ctx =>
        {
            AgentStateEntity entity = null;
            if (instanceId.HasValue)
            {
                entity = await ctx.AgentStates.FirstOrDefaultAsync(a => a.AgentId == agentId.Value &&
                    a.InstanceId == instanceId.Value.Value, cancellationToken);
            }
            if (entity == null)
            {
                entity = await ctx.AgentStates.FirstOrDefaultAsync(a =>
                    a.AgentId == agentId.Value &&
                    a.InstanceId == null, cancellationToken);
            }

            if (entity == null)
            {
                // When no row exists, the reply echoes the requested ids with the Normal state and
                // a null time, rather than returning null.
                return new AgentStateInfo(agentId, instanceId, AgentState.Normal, null);
            }

            // The instance id comes from the row, so a reply from the agent-wide fallback row
            // carries a null instance id even when one was requested.
            return new AgentStateInfo(agentId, entity.InstanceId, entity.State, entity.UpdateTime);
        });
    }

    public async Task Remove(AgentId agentId, AgentInstanceId? instanceId, CancellationToken cancellationToken)
    {
        await _semaphore.WaitAsync(cancellationToken);

        try
        {
            await DoInScopedContextAsync(async ctx =>
            {
                AgentStateEntity entity = null;
                if (instanceId.HasValue)
                {
                    entity = await ctx.AgentStates.FirstOrDefaultAsync(a =>
                        a.AgentId == agentId.Value &&
                        a.InstanceId == instanceId.Value.Value, cancellationToken);
                }
                if (entity == null)
                {
                    entity = await ctx.AgentStates.FirstOrDefaultAsync(a =>
                        a.AgentId == agentId.Value &&
                        a.InstanceId == instanceId, cancellationToken);
                }

                // Removing a row that does not exist does nothing and skips the save.
                if (entity != null)
                {
                    ctx.AgentStates.Remove(entity);
                    await ctx.SaveChangesAsync(cancellationToken);
                }
            });
        }
        finally
        {
            _semaphore.Release();
        }
    }
}
