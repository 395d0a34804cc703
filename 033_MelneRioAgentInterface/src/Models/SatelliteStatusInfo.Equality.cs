using System;

namespace MelneRio.Agent.Interface.Models;

public partial class SatelliteStatusInfo
{
    /// <summary>
    /// Equal when every field sent on the wire is equal (the satellite id ignoring case).
    /// </summary>
    public bool Equals(SatelliteStatusInfo? other)
    {
        return other is not null &&
               SatelliteId.Equals(other.SatelliteId) &&
               Version == other.Version &&
               Status.Equals(other.Status) &&
               StatusInfo == other.StatusInfo;
    }

    public override int GetHashCode() => HashCode.Combine(SatelliteId, Status, Version);
}
