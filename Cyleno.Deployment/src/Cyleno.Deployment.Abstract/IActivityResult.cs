using System;

namespace Cyleno.Deployment.Abstract;

/// <summary>
/// The outcome of one run of an activity, handed to the result acceptor.
/// </summary>
public interface IActivityResult
{
    Guid ActivityGuid { get; }

    Guid AgentGuid { get; }

    int TaskId { get; }
}
