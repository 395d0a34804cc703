/*
 * Holds the fixed pier ids for the monitor and agent host services, and the tag keys that identify
 * services and agents.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.Network;

public static class OneAgentNetworkConstants
{
    public static NetworkPierId MonitorServicePierId = new NetworkPierId("MonitorService");
    public static NetworkPierId AgentHostPierId      = new NetworkPierId("AgentHostService");
    /// <summary>
    /// Consumers match the string value, which can differ from the constant's name: TagAgentTypeId
    /// holds "AgentType".
    /// </summary>
    public const string         TagServiceId         = "ServiceId";
    public const string         TagAgentId           = "AgentId";
    public const string         TagAgentInstanceId   = "InstanceId";
    public const string         TagAgentPeerId       = "AgentPeerId";
    public const string         TagAgentHost         = "AgentHost";
    public const string         TagSatelliteType     = "SatelliteType";
    public const string         TagSatellitePeerId   = "SatellitPeerId";
    public const string         TagAgentTypeId       = "AgentType";
    public const string         TagAgentVersion      = "AgentVersion";
    public const string         TagVbrHaRole         = "TagVbrHaRole";
    public const string         TagVbrDbInstanceId   = "TagVbrDbInstanceId";
}
