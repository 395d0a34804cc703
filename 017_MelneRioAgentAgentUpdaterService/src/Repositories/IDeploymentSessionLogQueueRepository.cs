/*
 * Persists a queue of deployment session log record ids along with the time each was queued. The
 * repository is registered as a singleton and keeps no context of its own; each method works
 * through DoInScopedContext from the base class. List projects the rows to DTOs and materialises
 * them with ToArray inside the callback. Add stamps the current UTC time and saves immediately.
 * Remove deletes every row whose id is in the given array with a single SaveChanges.
 */
using MelneRio.Agent.Deployment.Database.Stores;
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.AgentUpdaterService.Database.Entities;

namespace MelneRio.Agent.AgentUpdaterService.Database.Repositories;

public class DeploymentSessionLogQueueItemDto
{
    public Guid Id { get; set; }
    public DateTime TimeStamp { get; set; }
}

/// <summary>
/// The queue operations that the session log sender calls on the class registered behind it.
/// </summary>
internal interface IDeploymentSessionLogQueueRepository
{
    IReadOnlyCollection<DeploymentSessionLogQueueItemDto> List();
    void Add(Guid logSessionRecordId);
    void Remove(Guid[] logSessionRecordIds);
}

// Specific class implementation for the AgentUpdaterService
internal class DeploymentSessionLogQueueRepository(IServiceProvider serviceProvider)
    : RepositoryBase<AgentUpdaterDbContext>(serviceProvider), IDeploymentSessionLogQueueRepository
{
    public IReadOnlyCollection<DeploymentSessionLogQueueItemDto> List()
    {
        return DoInScopedContext(ctx => ctx.DeploymentSessionLogQueueItems.Select(i => new DeploymentSessionLogQueueItemDto
        {
            Id = i.Id,
            TimeStamp = i.TimeStamp
        }).ToArray());
    }

    public void Add(Guid logSessionRecordId)
    {
        DoInScopedContext(ctx =>
        {
            ctx.DeploymentSessionLogQueueItems.Add(new DeploymentSessionLogQueueEntity
            {
                Id = logSessionRecordId,
                TimeStamp = DateTime.UtcNow
            });
            ctx.SaveChanges();
        });
    }

    public void Remove(Guid[] logSessionRecordIds)
    {
        DoInScopedContext(ctx =>
        {
            // Ids missing from the table are ignored, and an empty array deletes nothing but still
            // calls SaveChanges.
            foreach (var id in ctx.DeploymentSessionLogQueueItems.Where(i => logSessionRecordIds.Contains(i.Id)).ToArray())
            {
                ctx.DeploymentSessionLogQueueItems.Remove(id);
            }
            ctx.SaveChanges();
        });
    }
}
