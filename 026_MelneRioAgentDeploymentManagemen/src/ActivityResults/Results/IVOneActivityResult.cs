using System;
using Cyleno.Deployment.Abstract;

namespace MelneRio.Agent.Deployment.Management.ActivityResults.Results
{
    /// <inheritdoc />
    internal interface IVOneActivityResult : IActivityResult
    {
        /// <summary>
        /// Agent task identifier.
        /// </summary>
        Guid AgentTaskId { get; }
    }
}
