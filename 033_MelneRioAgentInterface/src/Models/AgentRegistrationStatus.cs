/*
 * Registration outcomes of an agent; the default zero value is Unknown.
 */
namespace MelneRio.Agent.Interface.Models;

public enum AgentRegistrationStatus
{
    Unknown = 0,
    Registered,
    AgentDeleted,
    Guest,
    RegistrationFailed
}
