/*
 * Declares session handling for a deployment task. A session is created from an AgentTaskDto,
 * found as the latest or as all sessions for a task id, and closed as completed, failed or
 * cancelled by session id.
 */
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Interface.Deployment;

public interface IDeploymentSessionManager
{
    DeploymentSessionDto CreateSession(AgentTaskDto deploymentTask);

    DeploymentSessionDto FindLatestSession(Guid taskId);

    IEnumerable<DeploymentSessionDto> GetSessions(Guid taskId);

    void CompleteSession(Guid sessionId);

    void FailSession(Guid sessionId);

    void CancelSession(Guid sessionId);
}
