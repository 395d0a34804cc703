/*
 * Registration result starting at one, so the default zero matches neither member.
 */
namespace MelneRio.Agent.Interface.Models;

public enum SatelliteRegistrationStatus
{
    Success = 1,
    Failure = 2,
}
