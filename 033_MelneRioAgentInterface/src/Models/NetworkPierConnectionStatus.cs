/*
 * Protobuf message telling whether a network peer is connected or disconnected, along with the
 * agent, the instance, and an optional satellite and process behind it. The two factory methods
 * fill in the fields for their case.
 */
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public class NetworkPierConnectionStatus
{
    /// <summary>
    /// The public parameterless constructor lets protobuf-net and object initialisers create
    /// instances.
    /// </summary>
    public NetworkPierConnectionStatus() { }

    public enum StatusEnum
    {
        /// <summary>
        /// Disconnected is zero, so a default or unset Status reads as Disconnected.
        /// </summary>
        Disconnected,
        Connected,
    }

    [ProtoMember(1)]
    public NetworkPierId NetworkPierId { get; set; }

    [ProtoMember(2)]
    public StatusEnum Status { get; set; }

    [ProtoMember(3)]
    public AgentId AgentId { get; set; }

    /// <summary>
    /// Despite its name, this holds a SatelliteType, and it is null unless a satellite type is
    /// given.
    /// </summary>
    [ProtoMember(4)]
    public SatelliteType? SatelliteId { get; set; }

    [ProtoMember(5)]
    public ProcessId? ProcessId { get; set; }

    [ProtoMember(6)]
    public AgentInstanceId AgentInstanceId { get; set; }
    [ProtoMember(7)]
    public bool IsPrimaryInstance { get; set; }

    public static NetworkPierConnectionStatus ConnectedStatus(AgentId agentId, AgentInstanceId agentInstanceId, bool isPrimaryInstance, NetworkPierId peerId, SatelliteType? satelliteId = null, ProcessId? processId = null)
        => new()
        {
            Status = StatusEnum.Connected,
            NetworkPierId = peerId,
            AgentId = agentId,
            AgentInstanceId = agentInstanceId,
            SatelliteId = satelliteId,
            ProcessId = processId,
            IsPrimaryInstance = isPrimaryInstance
        };
    /// <summary>
    /// Takes no process id, so ProcessId stays null in a disconnected status.
    /// </summary>
    public static NetworkPierConnectionStatus DisconnectedStatus(AgentId agentId, AgentInstanceId agentInstanceId, bool isPrimaryInstance, NetworkPierId peerId, SatelliteType? satelliteId = null)
        => new()
        {
            Status = StatusEnum.Disconnected,
            NetworkPierId = peerId,
            AgentId = agentId,
            AgentInstanceId = agentInstanceId,
            SatelliteId = satelliteId,
            IsPrimaryInstance = isPrimaryInstance
        };
}
