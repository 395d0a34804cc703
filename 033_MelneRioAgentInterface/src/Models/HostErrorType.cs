/*
 * Host error kinds; the members are unnumbered, so Unknown is zero and the default.
 */
namespace MelneRio.Agent.Interface.Models;

public enum HostErrorType
{
    Unknown,
    ServerIsBusy,
    IncorrectAgentId
}
