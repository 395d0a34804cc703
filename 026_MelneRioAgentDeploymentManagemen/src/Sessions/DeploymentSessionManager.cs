/*
 * Creates deployment sessions for agent tasks and moves them into an end state, reading and
 * writing them through IDeploymentSessionRepository. Completing, failing and cancelling all go
 * through UpdateSessionStatus, which throws if the stored session already reports IsFinished.
 * Lookups by task return sessions newest first by StartTime.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Management.Sessions;

internal class DeploymentSessionManager : IDeploymentSessionManager
{
    private readonly IDeploymentSessionRepository _repository;
    private readonly ILogger<DeploymentSessionManager> _logger;

    public DeploymentSessionManager(IDeploymentSessionRepository repository, ILogger<DeploymentSessionManager> logger)
    {
        _repository = repository;
        _logger = logger;
    }

    public DeploymentSessionDto CreateSession(AgentTaskDto deploymentTask)
    {
        using var operation = _logger.Operation();
        try
        {
            // Only the id, the UTC start time and the task link are set, so Status keeps the DTO's
            // initial value until an end method runs. The repository's returned instance is handed
            // back, not this local object.
            var deploymentSession = new DeploymentSessionDto
            {
                SessionId = Guid.NewGuid(),
                StartTime = DateTime.UtcNow,
                TaskId = deploymentTask.TaskId,
            };
            return _repository.Add(deploymentSession);
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            throw;
        }
    }

    public void CompleteSession(Guid sessionId)
    {
        using var operation = _logger.Operation(sessionId.ToString());
        try
        {
            UpdateSessionStatus(sessionId, DeploymentSessionStatus.Completed);
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            throw;
        }
    }

    public void FailSession(Guid sessionId)
    {
        using var operation = _logger.Operation(sessionId.ToString());
        try
        {
            UpdateSessionStatus(sessionId, DeploymentSessionStatus.Failed);
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            throw;
        }
    }

    public void CancelSession(Guid sessionId)
    {
        using var operation = _logger.Operation(sessionId.ToString());
        try
        {
            UpdateSessionStatus(sessionId, DeploymentSessionStatus.Cancelled);
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            throw;
        }
    }

    /// <summary>
    /// Returns null when the task has no sessions. When there are several, the one with the latest
    /// StartTime wins, so for a task started twice this returns the second session.
    /// </summary>
    public DeploymentSessionDto? FindLatestSession(Guid taskId)
    {
        return _repository.GetTaskSessions(taskId)
                .OrderByDescending(s => s.StartTime)
                .FirstOrDefault();
    }

    public IEnumerable<DeploymentSessionDto> GetSessions(Guid taskId)
    {
        // The ordering is deferred: it is applied each time the caller enumerates the result, not
        // when this method returns.
        return _repository.GetTaskSessions(taskId).OrderByDescending(s => s.StartTime);
    }

    private void UpdateSessionStatus(Guid sessionId, DeploymentSessionStatus status)
    {
        var session = _repository.Get(sessionId);
        // A second end call, for example CancelSession after CompleteSession, throws here if the
        // session reports finished; the public caller's operation records the exception and
        // rethrows it.
        if (session.IsFinished())
        {
            throw new Exception($"Session {sessionId} has been marked as finished");
        }

        session.Status = status;
        // EndTime marks this status change and is in UTC, like StartTime.
        session.EndTime = DateTime.UtcNow;
        _repository.Update(session);
    }
}
