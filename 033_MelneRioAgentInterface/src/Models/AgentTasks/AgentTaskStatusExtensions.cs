/*
 * Success, Failed and Canceled count as finished. Running and any other value, including undefined
 * ones, do not.
 */
namespace MelneRio.Agent.Interface.Models.AgentTasks;

public static class AgentTaskStatusExtensions
{
    public static bool IsFinished(this EAgentTaskStatus taskStatus)
    {
        return taskStatus switch
        {
            EAgentTaskStatus.Running => false,
            EAgentTaskStatus.Success => true,
            EAgentTaskStatus.Failed => true,
            EAgentTaskStatus.Canceled => true,
            _ => false,
        };
    }
}
