using System;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.Exceptions;

/// <summary>
/// The exception that is thrown when one agent is already registered, but another one wants to connect
/// </summary>
[Serializable]
public class AnotherPrimaryAgentIsConnected : Exception
{
    /// <summary>
    /// The first placeholder receives the database instance ID and the second the agent ID.
    /// </summary>
    private const string MessageFormat =
        "Failed to register the Cyleno Analytics service. " +
        "The Cyleno Analytics service installed on the backup cluster primary node {0} is already registered with ID {1}.";

    /// <summary>
    /// Initializes a new instance of the <see cref="AnotherPrimaryAgentIsConnected"/> class with
    /// information about a connected agent ID.
    /// </summary>
    /// <param name="agentId">A connected agent ID.</param>
    /// <param name="vbrDbInstanceId">Registered VBR DB instance ID.</param>
    public AnotherPrimaryAgentIsConnected(AgentId agentId, Guid vbrDbInstanceId)
        : base(string.Format(MessageFormat, vbrDbInstanceId, agentId))
    {
    }
}
