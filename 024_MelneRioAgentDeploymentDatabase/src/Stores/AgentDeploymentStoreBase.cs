/*
 * Abstract base that fixes RepositoryBase to the deployment database view for a TContext, only
 * forwarding the service provider.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Agent.Deployment.Database.Stores
{
    internal abstract class AgentDeploymentStoreBase<TContext>
        : RepositoryBase<IAgentDeploymentDb<TContext>> where TContext : DbContext
    {
        protected AgentDeploymentStoreBase(IServiceProvider serviceProvider) : base(serviceProvider)
        {
        }
    }
}
