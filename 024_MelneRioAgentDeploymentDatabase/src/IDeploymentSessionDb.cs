/*
 * Narrows a DbContext to the deployment session and session log tables. A default SaveChanges
 * forwards to the wrapped Context without returning the affected-row count.
 */
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.Deployment.Database.Entities;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Security.EfCore;

namespace MelneRio.Agent.Deployment.Database
{
    public interface IDeploymentSessionDb<out TContext> : IAmContext<TContext> where TContext : DbContext
    {
        DbSet<DeploymentSessionEntity> DeploymentSessions { get; }
        DbSet<DeploymentSessionLogEntity> DeploymentSessionLogs { get; }

        void SaveChanges()
        {
            Context.SaveChanges();
        }
    }
}
