/*
 * Declares a manager that takes deployment session log records one at a time or in batches and
 * lists the records of one session.
 */
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Interface.Deployment;

public interface IDeploymentSessionLogManager
{
    void AddLogRecord(DeploymentSessionLogDto logRecord);

    void AddLogRecords(IReadOnlyCollection<DeploymentSessionLogDto> logRecordBatch);

    IEnumerable<DeploymentSessionLogDto> GetSessionLogs(Guid sessionId);
}
