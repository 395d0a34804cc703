namespace MelneRio.Agent.Interface.Network;

/// <summary>
/// Connection settings used by the agent client to reach the host.
/// </summary>
public class OneAgentVcfClientConfig
{
    public string? AgentHostName { get; set; }

    /// <summary>
    /// Null when no port is set.
    /// </summary>
    public int? AgentPort { get; set; }

    /// <summary>
    ///     Indicates if connection should be terminated on start.
    ///     This allows starting connection attempts from a clean state.
    /// </summary>
    public bool ForceReconnectOnStart { get; set; } = false;
    
    /// <summary>
    ///     Allows to override default agent delay between reconnect attempts.
    /// </summary>
    public TimeSpan? ReconnectDelay { get; set; } = TimeSpan.FromSeconds(10);

    /// <summary>
    ///     Non-null tags will override usual service properties:
    ///     <list type="bullet">
    ///         <item>
    ///             <term>VbrHaRole</term> replaced with value (value is treated as "active" or "standby" as defined by protocol)
    ///         </item>
    ///     </list>
    /// </summary>
    public Dictionary<string, string>? ClientTags { get; set; }
}
