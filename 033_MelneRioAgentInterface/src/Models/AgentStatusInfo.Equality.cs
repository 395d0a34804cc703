using System;

namespace MelneRio.Agent.Interface.Models;

public partial class AgentStatusInfo
{
    /// <summary>
    /// Equal when every field sent on the wire is equal.
    /// </summary>
    public bool Equals(AgentStatusInfo? other)
    {
        // String fields are compared with ==, which is ordinal and case-sensitive, and two null
        // values count as equal.
        return other is not null &&
               AgentId.Equals(other.AgentId) &&
               AgentType.Equals(other.AgentType) &&
               ComputerUid == other.ComputerUid &&
               HostName == other.HostName &&
               Version == other.Version &&
               Status == other.Status &&
               AgentWorkMode == other.AgentWorkMode &&
               StatusInfo == other.StatusInfo &&
               InstanceId.Equals(other.InstanceId) &&
               LogAnalyzerVersion == other.LogAnalyzerVersion;
    }

    /// <summary>
    /// The hash uses a subset of the fields compared in Equals, so equal objects still hash equal.
    /// Adding a field here that Equals does not compare would break that rule.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(AgentId, InstanceId, Status, AgentWorkMode, Version);
}
