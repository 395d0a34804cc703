/*
 * Turns a message and a caller-supplied timestamp into a session log record with a fresh Id,
 * stores it through IDeploymentSessionLogManager, and returns that Id so the caller can refer to
 * the record.
 */
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Management.Sessions;

public class DeploymentSessionLogger : IDeploymentSessionLogger
{
    private readonly IDeploymentSessionLogManager _logManager;

    public DeploymentSessionLogger(IDeploymentSessionLogManager logManager)
    {
        _logManager = logManager;
    }

    public Guid Log(Guid sessionId, string message, DateTime timeStamp)
    {
        // The timestamp comes from the caller, not from the clock, so a record can carry the time
        // the event itself happened.
        DeploymentSessionLogDto logRecord = new()
        {
            Id = Guid.NewGuid(),
            SessionId = sessionId,
            Details = message,
            LogDateTime = timeStamp
        };

        _logManager.AddLogRecord(logRecord);

        return logRecord.Id;
    }
}
