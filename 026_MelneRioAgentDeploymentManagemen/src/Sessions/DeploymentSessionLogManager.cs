/*
 * Passes session log records to the repository and reads them back by session, wrapping every call
 * in a trace-level logging operation. On failure the exception is attached to the operation as its
 * error result and then rethrown unchanged. Callers therefore still receive the original exception
 * while the operation records it.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Management.Sessions;

public class DeploymentSessionLogManager : IDeploymentSessionLogManager
{
    private readonly ILogger<DeploymentSessionLogManager> _logger;
    private readonly IDeploymentSessionLogRepository _logRepository;

    public DeploymentSessionLogManager(
        IDeploymentSessionLogRepository logRepository,
        ILogger<DeploymentSessionLogManager> logger)
    {
        _logRepository = logRepository;
        _logger = logger;
    }

    /// <summary>
    /// Single-record counterpart of AddLogRecords; both use the same error handling.
    /// </summary>
    public void AddLogRecord(DeploymentSessionLogDto logRecord)
    {
        using (var operation = _logger.Operation(null, LogLevel.Trace))
        {
            try
            {
                _logRepository.Add(logRecord);
            }
            catch (Exception e)
            {
                operation.SetErrorResult(e);
                // Using a bare throw rather than throw e keeps the original stack trace.
                throw;
            }
        }
    }

    public void AddLogRecords(IReadOnlyCollection<DeploymentSessionLogDto> logRecordBatch)
    {
        using (var operation = _logger.Operation(null, LogLevel.Trace))
        {
            try
            {
                _logRepository.Add(logRecordBatch);
            }
            catch (Exception e)
            {
                operation.SetErrorResult(e);
                throw;
            }
        }
    }

    /// <summary>
    /// The operation scope ends when this method returns. If the repository returns a lazily
    /// evaluated sequence, an error raised while the caller enumerates it occurs outside the scope
    /// and is not recorded here.
    /// </summary>
    public IEnumerable<DeploymentSessionLogDto> GetSessionLogs(Guid sessionId)
    {
        using (var operation = _logger.Operation(null, LogLevel.Trace))
        {
            try
            {
                return _logRepository.GetSessionLogs(sessionId);
            }
            catch (Exception e)
            {
                operation.SetErrorResult(e);
                throw;
            }
        }
    }
}
