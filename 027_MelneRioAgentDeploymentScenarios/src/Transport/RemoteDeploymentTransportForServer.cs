/*
 * A remote deployment transport with no services of its own, identified by its fixed Type Guid;
 * the logger reaches the base class through DeploymentLoggerAdapter.
 */
using Microsoft.Extensions.Logging;
using System;
using Cyleno.Deployment.Implementation;
using MelneRio.Agent.Interface;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    internal class RemoteDeploymentTransportForServer : DeploymentTransportBase
    {
        public RemoteDeploymentTransportForServer(ILogger log)
            : base(new DeploymentLoggerAdapter(log))
        { }

        public static readonly Guid Type = new Guid("C5FC2F76-2C82-4DC6-A21D-57BFA6076684");
    }
}
