/*
 * Protobuf snapshot of a backup server instance: its status, version, installation and database
 * IDs, and a nested high-availability entry. The deserialization hooks move the shared Default out
 * of the way while protobuf-net fills the object, then put it back if nothing arrived. As a
 * result, HighAvailability is non-null after reading. Equality covers every field, including the
 * nested entry.
 */
using System;
using ProtoBuf;
using MelneRio.Enums;

namespace MelneRio.Agent.Interface.Models.Products;

[ProtoContract]
public class VbrInstanceInfo : IEquatable<VbrInstanceInfo>
{
    [ProtoMember(1)]
    public AgentMonitoredProductStatus Status { get; set; } = AgentMonitoredProductStatus.NotInstalled;

    [ProtoMember(2)]
    public Version? Version { get; set; }

    [ProtoMember(3)]
    public Guid? InstallationId { get; set; }

    [ProtoMember(4)]
    public Guid? DbInstanceId { get; set; }

    [ProtoMember(5)]
    public VbrHighAvailabilityInfo HighAvailability { get; set; } = VbrHighAvailabilityInfo.Default;

    /// <summary>
    /// protobuf-net merges a received sub-message into an existing object. Clearing the reference
    /// to the shared Default first makes a received HA entry build a fresh object instead of
    /// changing the instance every holder shares.
    /// </summary>
    [ProtoBeforeDeserialization]
    private void BeforeDeserialization()
    {
        if (ReferenceEquals(HighAvailability, VbrHighAvailabilityInfo.Default))
            HighAvailability = null!;
    }

    [ProtoAfterDeserialization]
    private void AfterDeserialization()
    {
        // When field 5 is absent from the message the property is still null here, so it falls
        // back to Default.
        HighAvailability ??= VbrHighAvailabilityInfo.Default;
    }

    public override bool Equals(object? obj)
    {
        return obj is VbrInstanceInfo info && Equals(info);
    }

    public bool Equals(VbrInstanceInfo? other)
    {
        return other is not null && Status == other.Status &&
               Version == other.Version &&
               (InstallationId == other.InstallationId || Equals(InstallationId, other.InstallationId)) &&
               (DbInstanceId == other.DbInstanceId || Equals(DbInstanceId, other.DbInstanceId)) &&
               HighAvailability.Equals(other.HighAvailability);
    }

    public override string ToString()
    {
        return $"{nameof(Status)}: {Status}, {nameof(Version)}: {Version?.ToString() ?? "-"}, {nameof(InstallationId)}: {InstallationId?.ToString() ?? "-"}, {nameof(DbInstanceId)}: {DbInstanceId?.ToString() ?? "-"}, {nameof(HighAvailability)}: [{HighAvailability}]";
    }

    /// <summary>
    /// Identity comes from DbInstanceId, not from InstallationId as in the Enterprise Manager
    /// model. It is null when unset.
    /// </summary>
    public string? ProductId => DbInstanceId?.ToString();
}
