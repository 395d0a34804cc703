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
    internal class RemoteDeploymentTransportForWindowsAgent : DeploymentTransportBase
    {
        public RemoteDeploymentTransportForWindowsAgent(ILogger log)
            : base(new DeploymentLoggerAdapter(log))
        { }

        public static readonly Guid Type = new Guid("998CE6DB-E9AE-44E4-9D80-469607CD8802");
    }
}
