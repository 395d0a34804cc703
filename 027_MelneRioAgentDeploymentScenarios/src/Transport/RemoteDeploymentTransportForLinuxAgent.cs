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
    internal class RemoteDeploymentTransportForLinuxAgent : DeploymentTransportBase
    {
        public RemoteDeploymentTransportForLinuxAgent(ILogger log)
            : base(new DeploymentLoggerAdapter(log))
        { }

        public static readonly Guid Type = new Guid("390FD258-403D-47E4-AB73-FCCBB9D435D0");
    }
}
