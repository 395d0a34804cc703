/*
 * Narrows a DbContext to its AgentTasks table for AgentTasksStore. The default SaveChanges
 * forwards to the underlying Context and drops its result.
 */
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.Deployment.Database.Entities;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Security.EfCore;

namespace MelneRio.Agent.Deployment.Database
{
    public interface IAgentTasksDb<out TContext> : IAmContext<TContext> where TContext : DbContext
    {
        DbSet<AgentTaskEntity> AgentTasks { get; }

        void SaveChanges()
        {
            Context.SaveChanges();
        }
    }
}
