namespace MelneRio.Agent.Interface.Exceptions;

using System;

/// <summary>
/// The exception that is thrown when agent is deleted and its ID belongs to a blacklist storage.
/// </summary>
[Serializable]
public class DeletedAgentException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeletedAgentException"/> class with
    /// information about an agent ID that was removed and should not be connected.
    /// </summary>
    /// <param name="agentId">A removed agent ID.</param>
    public DeletedAgentException(Models.AgentId agentId)
        : base($"Failed to perform the operation. The Cyleno Analytics service with ID {agentId} was deleted.")
    {
    }
}
