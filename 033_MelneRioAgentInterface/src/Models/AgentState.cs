/*
 * States of an agent; zero, the default value, is Unspecified.
 */
namespace MelneRio.Agent.Interface.Models;

public enum AgentState
{
    Unspecified = 0,
    OnHold,
    Deleted,
    Normal
}
