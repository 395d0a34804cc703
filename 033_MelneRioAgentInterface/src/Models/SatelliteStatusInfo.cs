/*
 * Heartbeat entry reporting one satellite's ID, version, status and optional free-text detail. It
 * has a plain string form and a column-padded log form.
 */
using System;
using System.Text;
using ProtoBuf;
using MelneRio.Enums;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public partial class SatelliteStatusInfo : AgentHeartbeatInfo.AbstractStatusInfo, IEquatable<SatelliteStatusInfo>
{
    [ProtoMember(1)]
    public SatelliteId SatelliteId { get; set; }

    [ProtoMember(2)]
    public Version Version { get; set; }

    [ProtoMember(3)]
    public SatelliteStatus Status { get; set; }

    [ProtoMember(4)]
    public string? StatusInfo { get; set; }

    public override string ToString()
    {
        // StatusInfo is appended after a single space only when NotEmpty holds for it; otherwise
        // the line ends at the version.
        return $"{SatelliteId} Status:{Status} Version:{Version}{(StatusInfo.NotEmpty() ? " " + StatusInfo : "")}";
    }

    /// <summary>
    /// pad1, pad2 and pad3 are passed to PadTo in turn after the agent label, the satellite ID and
    /// the status, so the columns line up across entries.
    /// </summary>
    public override string ToLogString(int pad1, int pad2, int pad3, AgentId? agentId)
    {
        return new StringBuilder()
               .Append($"Agent[{agentId}]").PadTo(pad1)
               .Append(SatelliteId.ToLogString(agentId)).PadTo(pad2)
               .Append("Status:" + Status).PadTo(pad3)
               .Append(" Version:" + Version)
               .AppendIf(StatusInfo.NotEmpty(), " " + StatusInfo)
               .ToString();
    }

    /// <summary>
    /// A non-matching or null argument becomes null and is handed to the typed overload.
    /// </summary>
    public override bool Equals(object obj)
    {
        return Equals(obj as SatelliteStatusInfo);
    }
}
