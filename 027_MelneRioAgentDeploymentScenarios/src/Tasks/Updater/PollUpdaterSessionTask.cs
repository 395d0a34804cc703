/*
 * Polls an updater session once per run. It parses the session id and the last-seen log record id
 * from the store, then fetches the session result and the full log list through an updater client.
 * Only records newer than the last-seen one are kept. It then stores the result as an int, the
 * advanced last-record id and the new records, so the next run starts after the records this run
 * passed on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using MelneRio.Agent.Deployment.Updater;
using MelneRio.Agent.Deployment.Updater.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Updater;

internal class PollUpdaterSessionTask : UpdaterClientTaskBase
{
    private readonly string _sessionIdKey;
    private readonly string _sessionLastLogRecordIdKey;
    private readonly string _sessionLogRecordsIdKey;
    private readonly string _sessionResultKey;

    public PollUpdaterSessionTask(
        Guid guid,
        IContextAccessor ctxAccessor,
        string identityServiceUrlKey,
        string identityServiceCertificateThumbprintKey,
        string updaterServiceUrlKey,
        string updaterServiceCertificateThumbprintKey,
        string userNameKey,
        string passwordKey,
        string sessionIdKey,
        string sessionLastLogRecordIdKey,
        string sessionLogRecordsId,
        string sessionResultKey)
        : base(guid, ctxAccessor, identityServiceUrlKey, identityServiceCertificateThumbprintKey,
            updaterServiceUrlKey, updaterServiceCertificateThumbprintKey, userNameKey, passwordKey)
    {
        _sessionIdKey = sessionIdKey;
        _sessionLastLogRecordIdKey = sessionLastLogRecordIdKey;
        _sessionLogRecordsIdKey = sessionLogRecordsId;
        _sessionResultKey = sessionResultKey;
    }

    protected override async Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
    {
        var sessionId = Guid.Parse(store.GetAs<string>(_sessionIdKey));
        // This must already be a valid GUID string before the first poll. An id that matches no
        // record makes GetNewRecords return every record.
        var sessionLogLastRecordId = Guid.Parse(store.GetAs<string>(_sessionLastLogRecordIdKey));

        var client = await GetUpdaterClient(store, ctx, true, cancellationToken);

        var sessionResult = await client.GetSessionResult(sessionId, cancellationToken);
        var sessionLogs = await client.GetSessionLogs(sessionId, cancellationToken);

        var newRecords = GetNewRecords(sessionLogs, sessionLogLastRecordId);
        // The id only advances when new records arrived; otherwise the previous id is kept, and
        // the next poll searches for the same record again.
        sessionLogLastRecordId = newRecords.Count > 0 ? newRecords.Last().Id : sessionLogLastRecordId;

        store.Set(_sessionResultKey, (int)sessionResult.Result);
        store.Set(_sessionLastLogRecordIdKey, sessionLogLastRecordId.ToString());
        store.WriteUpdaterSessionLog(_sessionLogRecordsIdKey, sessionResult, newRecords);
    }

    /// <summary>
    /// Sorts all records by creation time and returns everything after the last known id, so the
    /// result keeps chronological order.
    /// </summary>
    private List<SessionLogRecord> GetNewRecords(List<SessionLogRecord> records, Guid lastKnownRecordId)
    {
        var orderedRecords = records
            .OrderBy(r => r.CreatedAtUtc)
            .ToList();

        // Example: records created A, B, C with lastKnownRecordId equal to B gives index 1 and
        // returns only C. An unknown id gives -1, so Skip(0) returns all three.
        var lastKnownRecordIndex =
            orderedRecords.FindIndex(r => r.Id == lastKnownRecordId);

        return orderedRecords
            .Skip(lastKnownRecordIndex + 1)
            .ToList();
    }
}
