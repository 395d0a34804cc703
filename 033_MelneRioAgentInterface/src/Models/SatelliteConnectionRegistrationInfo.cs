/*
 * Protobuf message identifying a satellite connection: its type, owning agent, version, host,
 * process id and peer id. ToString gives a one-line summary for logs.
 */
using System;
using MelneRio.Agent.Interface.Models;
using MelneRio.Enums;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public class SatelliteConnectionRegistrationInfo
{
    [ProtoMember(1)]
    public SatelliteType SatelliteType { get; set; }

    [ProtoMember(2)]
    public AgentId AgentId { get; set; }
    
    [ProtoMember(3)]
    public Version Version { get; set; }

    [ProtoMember(4)]
    public string HostName { get; set; }

    [ProtoMember(5)]
    public ProcessId ProcessId { get; set; }

    /// <summary>
    /// PeerId is a NetworkPierId, so it compares case-insensitively.
    /// </summary>
    [ProtoMember(6)]
    public NetworkPierId PeerId { get; set; }

    public override string ToString() => $"Satellite[{SatelliteType}]({Version}) AgentId[{AgentId}] Host:\"{HostName}\" ProcessId: \"{ProcessId}\" PeerId: \"{PeerId}\"";
}
