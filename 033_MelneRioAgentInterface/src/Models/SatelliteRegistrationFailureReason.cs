/*
 * Reasons a satellite registration fails; Unknown, implicitly zero, is the default.
 */
namespace MelneRio.Agent.Interface.Models;

public enum SatelliteRegistrationFailureReason
{
    Unknown,
    IncorrectPeerId,
    AgentIdMismatch
}
