/*
 * Declares persistence for deployment session log records: single and batch Add overloads, Get by
 * record id, a full List, and the logs of one session by session id.
 */
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Interface.Deployment;

public interface IDeploymentSessionLogRepository
{
    void Add(DeploymentSessionLogDto sessionLogDto);

    void Add(IReadOnlyCollection<DeploymentSessionLogDto> sessionLogBatch);

    DeploymentSessionLogDto Get(Guid id);

    IEnumerable<DeploymentSessionLogDto> List();

    IEnumerable<DeploymentSessionLogDto> GetSessionLogs(Guid sessionId);
}
