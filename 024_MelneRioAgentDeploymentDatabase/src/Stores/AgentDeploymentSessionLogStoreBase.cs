/*
 * Abstract base that fixes RepositoryBase to the session database view for a given TContext, only
 * passing the service provider through.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Agent.Deployment.Database.Stores
{
    internal abstract class AgentDeploymentSessionLogStoreBase<TContext>
        : RepositoryBase<IDeploymentSessionDb<TContext>> where TContext : DbContext
    {
        protected AgentDeploymentSessionLogStoreBase(IServiceProvider serviceProvider) : base(serviceProvider)
        {
        }
    }
}
