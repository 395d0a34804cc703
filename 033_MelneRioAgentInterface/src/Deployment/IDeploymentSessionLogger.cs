namespace MelneRio.Agent.Interface.Deployment;

/// <summary>
/// Writes individual log entries to a deployment session.
/// </summary>
public interface IDeploymentSessionLogger
{
    /// <summary>
    /// Appends a log entry to the session.
    /// </summary>
    /// <returns>The ID assigned to the log entry.</returns>
    Guid Log(Guid sessionId, string message, DateTime timeStamp);
}
