/*
 * Acceptance states of an agent; zero, the default, is PendingAcceptance.
 */
namespace MelneRio.Agent.Interface.Models;

public enum AgentAcceptanceStatus
{
    PendingAcceptance = 0,
    Accepted          = 1,
    Rejected          = 2,
}
