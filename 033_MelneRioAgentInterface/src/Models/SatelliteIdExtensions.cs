namespace MelneRio.Agent.Interface.Models;

public static class SatelliteIdExtensions
{
    /// <summary>
    /// The id for a log line that already names the agent: the "Agent[id]-" prefix of that agent is left out.
    /// </summary>
    public static string ToLogString(this SatelliteId satelliteId, AgentId? agentId)
    {
        var prefix = agentId == null ? null : $"Agent[{agentId.Value.Value}]-";
        return prefix != null && satelliteId.Value?.StartsWith(prefix, System.StringComparison.OrdinalIgnoreCase) == true
            ? satelliteId.Value.Substring(prefix.Length)
            : satelliteId.Value;
    }
}
