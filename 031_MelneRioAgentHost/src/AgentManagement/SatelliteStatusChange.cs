using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.AgentManagement;

/// <summary>
/// Represents a change in satellite status.
/// </summary>
public record struct SatelliteStatusChange(SatelliteStatusInfo OldStatus, SatelliteStatusInfo NewStatus);
