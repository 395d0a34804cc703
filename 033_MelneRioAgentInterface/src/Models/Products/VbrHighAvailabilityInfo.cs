/*
 * Protobuf model of a server's high-availability role and an enabled flag. A shared Default with
 * role Unknown serves as the starting value elsewhere.
 */
using System;
using ProtoBuf;
using MelneRio.Enums;

namespace MelneRio.Agent.Interface.Models.Products;

[ProtoContract]
public class VbrHighAvailabilityInfo : IEquatable<VbrHighAvailabilityInfo>
{
    #region Predefined

    /// <summary>
    /// Shared by reference: VbrInstanceInfo starts with this exact object and checks for it with
    /// ReferenceEquals.
    /// </summary>
    public static readonly VbrHighAvailabilityInfo Default = new()
    {
        Role = VbrHighAvailabilityRole.Unknown
    };

    #endregion

    [ProtoMember(1)]
    public VbrHighAvailabilityRole Role { get; set; }

    [ProtoMember(2)]
    public bool HighAvailabilityEnabled { get; set; }

    public override bool Equals(object? obj)
    {
        return obj is VbrHighAvailabilityInfo info && Equals(info);
    }

    public bool Equals(VbrHighAvailabilityInfo? other)
    {
        // HighAvailabilityEnabled is not compared, so two infos that differ only in that flag are
        // equal.
        return other is not null && Role == other.Role;
    }

    public override string ToString()
    {
        return $"{nameof(Role)}: {Role}, {nameof(HighAvailabilityEnabled)}: {HighAvailabilityEnabled}";
    }
}
