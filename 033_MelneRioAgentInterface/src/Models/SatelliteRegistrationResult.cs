/*
 * Reply to a satellite registration, carrying a status, the agent's status, an optional failure
 * reason and two text fields. Data and Message start empty rather than null. The two static
 * factories build the success reply and the wrong-peer-ID failure, filling each field consistently
 * for that case.
 */
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public class SatelliteRegistrationResult
{
    /// <summary>
    /// Registration status
    /// </summary>
    [ProtoMember(1)]
    public SatelliteRegistrationStatus Status { get; set; }

    /// <summary>
    /// Agent status info
    /// </summary>
    [ProtoMember(2)]
    public AgentStatusInfo? AgentStatus { get; set; }

    /// <summary>
    /// Failure reason in case of <see cref="SatelliteRegistrationStatus.Failure"/>
    /// </summary>
    [ProtoMember(3)]
    public SatelliteRegistrationFailureReason? FailureReason { get; set; }

    /// <summary>
    /// The IncorrectPeerId factory places the expected peer ID here; the success reply leaves it
    /// empty.
    /// </summary>
    [ProtoMember(4)]
    public string Data { get; set; } = string.Empty;

    [ProtoMember(5)]
    public string Message { get; set; } = string.Empty;

    /// <summary>
    /// Leaves FailureReason null and Data empty, and sets Message to "OK".
    /// </summary>
    public static SatelliteRegistrationResult Success(AgentStatusInfo agentStatus)
    {
        return new SatelliteRegistrationResult
        {
            Status = SatelliteRegistrationStatus.Success,
            AgentStatus = agentStatus,
            Message = "OK"
        };
    }

    /// <summary>
    /// agentStatus may be null. For example, received P2 with expected P1 gives Data "P1" and a
    /// message naming both IDs.
    /// </summary>
    public static SatelliteRegistrationResult IncorrectPeerId(AgentStatusInfo? agentStatus, NetworkPierId receivedPeerId, NetworkPierId expectedPeerId)
    {
        return new SatelliteRegistrationResult
        {
            Status = SatelliteRegistrationStatus.Failure,
            AgentStatus = agentStatus,
            FailureReason = SatelliteRegistrationFailureReason.IncorrectPeerId,
            Data = expectedPeerId.Value,
            Message = $"Failed to register satellite with the network peer ID: {receivedPeerId.Value}. The peer ID: {expectedPeerId.Value} is expected."
        };
    }
}
