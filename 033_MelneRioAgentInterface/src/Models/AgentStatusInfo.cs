/*
 * Protobuf contract describing one agent's reported status: its identity, type, host, versions,
 * status and work mode. ToString gives a one-line form, ToLogString gives a column-aligned form,
 * and Clone gives a deep copy. Equals(object) defers to the typed Equals from
 * IEquatable<AgentStatusInfo>.
 */
using System;
using System.Text;
using ProtoBuf;
using MelneRio.Enums;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public partial class AgentStatusInfo : AgentHeartbeatInfo.AbstractStatusInfo, IEquatable<AgentStatusInfo>
{
    /// <summary>
    /// ProtoMember numbers are the wire tags, and changing or reusing one breaks exchange with
    /// peers that use the old numbering.
    /// </summary>
    [ProtoMember(1)]
    public AgentId AgentId { get; set; }

    [ProtoMember(2)]
    public AgentType AgentType { get; set; }

    [ProtoMember(3)]
    public ComputerUid? ComputerUid { get; set; }

    [ProtoMember(4)]
    public string HostName { get; set; }

    [ProtoMember(5)]
    public Version Version { get; set; }

    [ProtoMember(6)]
    public AgentStatus Status { get; set; }

    [ProtoMember(7)]
    public AgentWorkMode AgentWorkMode { get; set; }

    [ProtoMember(8)]
    public string StatusInfo { get; set; }

    /// <summary>
    ///     Unique agent instance ID
    /// </summary>
    [ProtoMember(9)]
    public AgentInstanceId InstanceId { get; set; }

    /// <summary>
    ///     VidAnalyzer version
    /// </summary>
    [ProtoMember(10)]
    public Version LogAnalyzerVersion { get; set; }

    public override string ToString() => $"Agent[{AgentId}] on \"{HostName}\", InstanceId \"{InstanceId}\" " +
                                         $"Status \"{Status}-{AgentWorkMode}\", Version \"{Version}\"" +
                                         $", ComputerUid \"{ComputerUid}\"{(StatusInfo.NotEmpty() ? " " + StatusInfo : "")}, LogAnalyzerVersion \"{LogAnalyzerVersion}\"";

    /// <summary>
    /// The PadTo calls after the id, type and status columns take pad1, pad2 and pad3 in turn, so
    /// lines built with the same widths line up.
    /// </summary>
    public override string ToLogString(int pad1, int pad2, int pad3, AgentId? agentId) =>
        new StringBuilder()
            .Append($"Agent[{AgentId}]").PadTo(pad1)
            .Append($"{AgentType}Agent").PadTo(pad2)
            .Append($"AgentStatus:{Status}-{AgentWorkMode}").PadTo(pad3)
            .Append($" Version:{Version}   Host:\"{HostName}\" InstanceId:\"{InstanceId}\"")
            .Append($" VidVersion:{LogAnalyzerVersion}")
            .AppendIf(StatusInfo.NotEmpty(), " " + StatusInfo)
            .ToString();

    public override bool Equals(object obj) => Equals(obj as AgentStatusInfo);

    /// <summary>
    /// Copies through a protobuf-net serialize and deserialize round trip, so only members carried
    /// by the contract reach the clone.
    /// </summary>
    public AgentStatusInfo Clone() => Serializer.DeepClone(this);
}
