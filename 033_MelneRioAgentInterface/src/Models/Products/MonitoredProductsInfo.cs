/*
 * Groups the two product snapshots into one heartbeat status entry and gives it value equality and
 * log formatting. Both children start non-null, and Equals and ToString use them without null
 * checks.
 */
using System;
using System.Text;
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models.Products;

[ProtoContract]
public class MonitoredProductsInfo : AgentHeartbeatInfo.AbstractStatusInfo, IEquatable<MonitoredProductsInfo>
{
    [ProtoMember(1)]
    public VbrInstanceInfo Vbr { get; set; } = new();

    [ProtoMember(2)]
    public EnterpriseManagerInstanceInfo Em { get; set; } = new();

    public override bool Equals(object? obj)
    {
        return obj is MonitoredProductsInfo info && Equals(info);
    }

    public bool Equals(MonitoredProductsInfo? other)
    {
        // Delegates to each child's Equals, so two entries match only when both product snapshots
        // match.
        return other is not null && Vbr.Equals(other.Vbr) && Em.Equals(other.Em);
    }

    public override string ToString()
    {
        return $"{nameof(Vbr)}: [{Vbr}], {nameof(Em)}: [{Em}]";
    }

    /// <summary>
    /// Only pad1 is used: the agent label is passed to PadTo with pad1, then this object's ToString
    /// text follows. pad2 and pad3 have no effect.
    /// </summary>
    public override string ToLogString(int pad1, int pad2, int pad3, AgentId? agentId)
    {
        return new StringBuilder()
            .Append($"Agent[{agentId}]").PadTo(pad1)
            .Append(this)
            .ToString();
    }
}
