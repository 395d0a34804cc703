/*
 * Writes an updater session's state to the logger. It reads the session info and its log records
 * from the shared store under one key, logs the info first, and then logs each record in the order
 * returned, all at information level. The method completes synchronously. Cancellation is checked
 * after each record, so a cancelled run stops between records and never before the first one.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Updater.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Updater;

internal class LogUpdaterSessionLogsTask : DeploymentTaskBase
{
    private readonly ILogger _logger;
    private readonly string _sessionLogRecordsKey;

    public LogUpdaterSessionLogsTask(
        Guid guid,
        IContextAccessor ctxAccessor,
        string sessionLogRecordsKey,
        ILogger logger) : base(guid, ctxAccessor)
    {
        _logger = logger;
        _sessionLogRecordsKey = sessionLogRecordsKey;
    }
    
    protected override Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        // Pairs with WriteUpdaterSessionLog in PollUpdaterSessionTask, so both must be configured
        // with the same key for this task to see the records the poll stored.
        var (sessionInfo, sessionLogRecords) = store.ReadUpdaterSessionLog(_sessionLogRecordsKey);
        
        LogSessionInfo(sessionInfo);

        foreach (var logRecord in sessionLogRecords)
        {
            LogSessionLogRecord(logRecord);
            
            cancellationToken.ThrowIfCancellationRequested();
        }
        
        return Task.CompletedTask;
    }

    private void LogSessionInfo(SessionInfo sessionInfo)
    {
        // The logged text is whatever ToString returns for each model; no structured fields are
        // passed to the logger.
        _logger.LogInformation(sessionInfo.ToString());
    }

    private void LogSessionLogRecord(SessionLogRecord logRecord)
    {
        _logger.LogInformation(logRecord.ToString());
    }
}
