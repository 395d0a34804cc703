/*
 * Declares an activity result contract that also exposes an agent task identifier.
 */
using System;
using Cyleno.Deployment.Abstract;

namespace MelneRio.Agent.Deployment.Management.ActivityResults.Results;

internal interface IVOneActivityResult : IActivityResult
{
    public Guid AgentTaskId { get; }
}
