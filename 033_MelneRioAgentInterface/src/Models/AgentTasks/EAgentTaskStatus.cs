/*
 * Lifecycle states of an agent task, numbered explicitly from Created at zero.
 */
namespace MelneRio.Agent.Interface.Models.AgentTasks;

public enum EAgentTaskStatus
{
    Created = 0,
    Running = 1,
    Success = 2,
    Failed = 3,
    Canceled = 4,
}
