using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Interface.Deployment;

/// <summary>
/// Manages the persistence lifecycle of <see cref="DeploymentSessionDto"/> records.
/// </summary>
public interface IDeploymentSessionRepository
{
    /// <summary>
    /// Add and Update return the stored instance, which may differ from the argument, so callers
    /// should use the result.
    /// </summary>
    DeploymentSessionDto Add(DeploymentSessionDto sessionDto);

    DeploymentSessionDto Update(DeploymentSessionDto sessionDto);

    DeploymentSessionDto Get(Guid id);

    IEnumerable<DeploymentSessionDto> List();

    IEnumerable<DeploymentSessionDto> GetTaskSessions(Guid taskId);
}
