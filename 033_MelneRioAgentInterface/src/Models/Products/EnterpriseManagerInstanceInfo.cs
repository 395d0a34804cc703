/*
 * Protobuf-serialized snapshot of one monitored product instance, holding its install status,
 * version and installation ID. Equality compares all three fields by value, and ToString gives a
 * readable form.
 */
using System;
using ProtoBuf;
using MelneRio.Enums;

namespace MelneRio.Agent.Interface.Models.Products;

[ProtoContract]
public class EnterpriseManagerInstanceInfo : IEquatable<EnterpriseManagerInstanceInfo>
{
    /// <summary>
    /// A new instance starts as NotInstalled until a status is set or read.
    /// </summary>
    [ProtoMember(1)]
    public AgentMonitoredProductStatus Status { get; set; } = AgentMonitoredProductStatus.NotInstalled;

    [ProtoMember(2)]
    public Version? Version { get; set; }

    [ProtoMember(3)]
    public Guid? InstallationId { get; set; }

    public override bool Equals(object? obj)
    {
        return obj is EnterpriseManagerInstanceInfo info && Equals(info);
    }

    public bool Equals(EnterpriseManagerInstanceInfo? other)
    {
        // System.Version's == compares components, and a null Version equals only another null; a
        // null InstallationId likewise matches only null.
        return other is not null &&
               Status == other.Status &&
               Version == other.Version && (InstallationId == other.InstallationId || Equals(InstallationId, other.InstallationId));
    }

    public override string ToString()
    {
        return $"{nameof(Status)}: {Status}, {nameof(Version)}: {Version?.ToString() ?? "-"}, {nameof(InstallationId)}: {InstallationId?.ToString() ?? "-"}";
    }

    /// <summary>
    /// Null when InstallationId is unset; otherwise the GUID's default hyphenated text.
    /// </summary>
    public string? ProductId => InstallationId?.ToString();
}
