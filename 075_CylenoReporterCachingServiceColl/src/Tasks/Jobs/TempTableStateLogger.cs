using Cyleno.Reporter.CachingService.Common.Models.Reports;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs;

/// <summary>
/// A utility class acting as a middleman between reporter's temp table manager and an event log
/// notifying an organizer about changes in the reporter's actual state.
/// </summary>
internal sealed class TempTableStateLogger : ITempTableNotificationAcceptor
{
    /// <summary>
    /// Passed to every log write, so cancelling it stops pending table-state messages.
    /// </summary>
    private readonly CancellationToken _cancellationToken;
    private IJobSessionLog? _createResourcesJobLog;
    private IJobSessionLog? _waitResourcesInUseJobLog;
    
    public TempTableStateLogger(CancellationToken cancellationToken)
    {
        _cancellationToken = cancellationToken;
    }
    
    /// <summary>
    /// Set an external log for logging active comments and errors.
    /// </summary>
    /// <param name="log"> A log to use. </param>
    public void SetCreateResourcesJobLog(IJobSessionLog? log)
    {
        _createResourcesJobLog = log;
    }

    /// <summary>
    /// Set an external log for logging wait resources comments and errors.
    /// </summary>
    /// <param name="log"> A log to use. </param>
    public void SetWaitResourcesInUseJobLog(IJobSessionLog? log)
    {
        _waitResourcesInUseJobLog = log;
    }

    /// <inheritdoc />
    public void TableCreated(string tableName)
    {
        // The log call is not awaited, so the message is written in the background and its
        // failures are not seen here; with no log set, the event is dropped.
        _createResourcesJobLog?
            .LogInfoAsync($"Table {tableName} created in the database", _cancellationToken);
    }

    /// <inheritdoc />
    public void TableDeleted(string tableName)
    {
        // Deletions go to the wait-resources log, not the create log; with no log set, the event
        // is dropped and the call is not awaited.
        _waitResourcesInUseJobLog?
            .LogInfoAsync($"Table {tableName} deleted from the database", _cancellationToken);
    }
}
