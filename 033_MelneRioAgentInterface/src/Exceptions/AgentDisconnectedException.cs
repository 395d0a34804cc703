namespace MelneRio.Agent.Interface.Exceptions;

using System;
using Models;

/// <summary>
/// The exception that is thrown when agent with specific ID is disconnected.
/// </summary>
[Serializable]
public class AgentDisconnectedException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AgentDisconnectedException">AgentDisconnectedException</see> class with
    /// information about the instance ID represented by an agent.
    /// </summary>
    /// <param name="agentInstanceId"> Disconnected agent instance ID.</param>
    public AgentDisconnectedException(AgentInstanceId agentInstanceId)
        : base($"Failed to connect to the Cyleno Analytics service with instance ID: {agentInstanceId}")
    {
    }
}
