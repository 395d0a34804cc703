/*
 * Synchronizes data read from a versioned REST API into collector collections for one host,
 * picking older non-paged or per-organization calls or newer paged calls by ApiVersion. Most
 * methods share one bracket. BeginUpdate on the collection comes first, and the method returns
 * early if it refuses. Then a generic single, array or paged fetch runs, whose parse callback
 * returns a keep flag with the parsed item. DeleteOutdatedRecords runs only when the fetch
 * reported Ok, and EndUpdate runs last. Copy job sync takes a backup job dictionary of the kind
 * SyncJobs returns, and events are written through the event manager's cursor and state rather
 * than a collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Newtonsoft.Json.Linq;
using Serilog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Enums;
using SelvoVio;
using Cyleno.StructuredLogging;
using MelneRio.NetSec;


namespace MelneRio.Collector.Vbm.Rest;

internal partial class VbmLoader(RestClient restClient, int apiVersion, ILogger log)
    : VbmLoaderBase(restClient, apiVersion, log)
{
    /// <summary>
    /// Fetches one License object and stores it parsed with hostId; the keep flag is always true,
    /// so the parsed item is never filtered out.
    /// </summary>
    public async Task SyncLicense(
        Endpoint endpoint,
        Guid hostId, 
        IVbmCollectionStateful collection,
        CancellationToken cancel
    )
    {
        using var logOp = Log.Operation();
        // A false BeginUpdate returns before any fetch and without calling EndUpdate, so EndUpdate
        // is only paired with a successful BeginUpdate; the other collection-based methods repeat
        // this bracket.
        if (!await collection.BeginUpdate(ApiVersion, cancel))
            return;

        (var result, _) = await SyncGenericSingle(
            endpoint, "License",
            collection, src => Task.FromResult((true, VbmLicense.Parse(ApiVersion, src, hostId))),
            cancel
        );

        // Stale rows are removed only when the fetch reported Ok, so a failed request leaves
        // earlier stored records in place; EndUpdate still runs in both cases.
        if (result.Ok)
        {
            await collection.DeleteOutdatedRecords(cancel);
        }
        await collection.EndUpdate(cancel);
    } // SyncLicense()

    /// <summary>
    /// Licensed users arrive page by page, with the page size taken from MonitorServiceSettings.
    /// </summary>
    public async Task SyncLicensedUsers(
        Endpoint endpoint,
        IReadOnlyDictionary<Guid, VbmOrganization> organizations,
        IVbmCollectionStateful collection,
        CancellationToken cancel
    )
    {
        using var logOp = Log.Operation();
        if (!await collection.BeginUpdate(ApiVersion, cancel))
            return;

        var result = await SyncGenericArrayPaged(
            endpoint, "LicensedUsers",
            MonitorServiceSettings.CollectorVbmRestRecordsPerPage,
            collection,
            src =>
            {
                // A user is kept only when it has an OrganizationId and that id is a key of
                // organizations; with OrganizationId null the flag is false before ContainsKey is
                // reached.
                var item = VbmLicensedUser.Parse(ApiVersion, src);
                return Task.FromResult(
                    (item.OrganizationId.HasValue && organizations.ContainsKey(item.OrganizationId.Value), item)
                );
            },
            cancel
        );

        if (result.Ok)
        {
            await collection.DeleteOutdatedRecords(cancel);
        }
        await collection.EndUpdate(cancel);
    } // SyncLicensedUsers()

    /// <summary>
    /// allOrgsCached may be null and is handed straight to the parser together with hostId.
    /// </summary>
    public async Task SyncServiceInstance(
        Endpoint endpoint,
        Guid hostId,
        bool? allOrgsCached,
        IVbmCollectionStateful collection,
        CancellationToken cancel
    )
    {
        using var logOp = Log.Operation();
        if (!await collection.BeginUpdate(ApiVersion, cancel))
            return;

        (var result, _) = await SyncGenericSingle(
            endpoint, "ServiceInstance",
            collection, src => Task.FromResult((true, VbmServiceInstance.Parse(ApiVersion, src, hostId, allOrgsCached))),
            cancel
        );

        if (result.Ok)
        {
            await collection.DeleteOutdatedRecords(cancel);
        }
        await collection.EndUpdate(cancel);
    } // SyncServiceInstance()

    /// <summary>
    /// The health fetch passes extra arguments: a handler matching only the invalid content type
    /// error, zero retry attempts, and a failure callback that logs.
    /// </summary>
    public async Task SyncHealthReport(
        Endpoint endpoint,
        Guid hostId, 
        IVbmCollectionStateful collection,
        CancellationToken cancel
    )
    {
        // Used twice: as the exception handler argument and inside the failure logger below.
        bool malformedJsonExceptionHandler(Exception ex)
        {
            return ex is RestException re &&
                re.ErrorCode is VbmErrorCode.InvalidResponseContentType;
        }

        using var logOp = Log.Operation();
        if (!await collection.BeginUpdate(ApiVersion, cancel))
            return;

        (var result, _) = await SyncGenericSingle(
            endpoint, "Health",
            collection,
            src => Task.FromResult((true, VbmHealthReport.Parse(ApiVersion, src, hostId))),
            cancel,
            null,
            malformedJsonExceptionHandler,
            null,
            null,
            0, // No attempts if HTTP request failed.
            true,
            ex =>
            {
                // For the invalid content type case, null is passed instead of the exception, so
                // only the message is logged at Information level; any other failure is logged
                // with the exception attached.
                Log.Information(malformedJsonExceptionHandler(ex) ? null : ex, $"HTTP request failed : {ex.Message}");
            }
        );

        if (result.Ok)
        {
            await collection.DeleteOutdatedRecords(cancel);
        }
        await collection.EndUpdate(cancel);
    } // SyncHealthReport()

    /// <summary>
    /// Chooses one of two restore point loaders and delegates the work to it; this method does no
    /// BeginUpdate or EndUpdate itself.
    /// </summary>
    public async Task SyncRestorePoints(
        Endpoint endpoint,
        OrganizationManager organizationManager,
        EventManager eventManager,
        Guid hostId,
        IReadOnlyDictionary<Guid, VbmOrganization> organizations,
        IVbmCollectionStateful rpCollection,
        IVbmCollectionStateful rpSitesCollection,
        IVbmCollectionStateful rpTeamsCollection,
        IVbmCollectionStateful rpUsersCollection,
        IVbmCollectionStateful rpGroupsCollection,        
        CancellationToken cancel
    )
    {
        // The V8 loader is used unless the API is exactly version 7, or the collection was last
        // filled by an API below 8, has a MaxObjectDate and no StartDate. Example: ApiVersion 8,
        // LastApiVersion 7, MaxObjectDate set and StartDate null gives the V7 loader; the same
        // with StartDate set gives V8.
        if (
                !(ApiVersion == 7) &&
                !(rpCollection.LastApiVersion < 8 && rpCollection.MaxObjectDate.HasValue && !rpCollection.StartDate.HasValue)
        )
        {
            await new VbmRestorePointLoaderV8(
                RestClient, endpoint, ApiVersion,
                hostId, organizations, rpCollection, rpSitesCollection, rpTeamsCollection, rpUsersCollection, rpGroupsCollection,
                Log
            ).SyncRestorePoints(organizationManager, eventManager, cancel);
        }
        else
        {
            // Unlike the V8 loader, this one is not given ApiVersion.
            await new VbmRestorePointLoaderV7(
                RestClient, endpoint, 
                hostId, organizations, rpCollection, rpSitesCollection, rpTeamsCollection, rpUsersCollection, rpGroupsCollection,
                Log
            ).SyncRestorePoints(organizationManager, eventManager, cancel);
        }

    } // SyncRestorePoints()

    /// <summary>
    /// Reads events newest first by startDate, converts each one through VbmEventAttachedData,
    /// appends the results to the event manager's cursor, and in finally saves cursor and counters
    /// even when paging throws.
    /// </summary>
    public async Task SyncEvents(
        Endpoint endpoint,
        CollectorConfig collectorConfig,
        EventManager eventManager,
        Guid hostId,
        CancellationToken cancel
    )
    {
        using var logOp = Log.Operation();

        // This logger carries the host scope and is used for event conversion and the messages
        // below, while Log is used for the operation.
        var log = Log.ForContext(new SemanticLogScope(hostId));
        // Cursor and state are created before the fetch so the finally block can save whatever was
        // added before a failure.
        var eventsCursor = eventManager.GetCursor();

        // Only ActualCount is changed in this method; BaseCount is only read back for the summary
        // text.
        var itemsState = CollectionStateBasicFactory.Create(
            hostId,
            CollectorModels.VbmSchema.PropertyNames.actualCount, 
            eventManager.Sequence
        );

        // Per-item tracker handed to the paged fetch: it yields the event id as int for events of
        // unknown type and -1 for all others.
        int trackLastUnknownEvent(VbmEvent e)
        {
            if (e.Type.IsUnknown)
            {
                return (int)e.EventId;
            }
            else
            {
                return -1;
            }
        }

        // Called with each fetched batch. It returns -1 when the whole batch was handled, or an
        // event's database id when the budget for non-alarm or non-repository events runs out.
        int syncProc(IEnumerable<VbmEvent> items)
        {
            // The budget restarts at the configured maximum offset on every call, so it limits
            // such events per batch, not across the whole sync.
            var unknownTypeEventOffset = MonitorServiceSettings.CollectorVbmEventsMaxOffset;

            // Only those events that successfully populates reference lists
            // should be saved to database.

            var eventsToAdd = new List<CollectorModels.VbmEvent>();
            // ToList materializes the batch once before iterating.
            foreach (var ev in items.ToList())
            {
                // Passing null organizations means no organization data is attached to these
                // events.
                var eventData = VbmEventAttachedData.Create(log, ev, collectorConfig, eventManager, organizations: null); // no org related data processed.

                // Empty conversions are skipped without using up the budget and are not saved.
                if (eventData.IsEmpty)
                {
                    continue;
                }

                // An event counts against the budget when its entity is not registered in alarms
                // or its decision is anything but RegisterInDataRepo. Example with budget 2 and
                // three such events: the first two bring it to 1 and 0 and are still added, and
                // the third makes it -1 and returns its EventIdDb. The entries gathered so far are
                // not appended, because the return comes before the add below.
                if ((!eventData.Entity.IsRegisteredInAlarms()) || eventData.Decision != EntityRegisterDecision.RegisterInDataRepo)
                {
                    unknownTypeEventOffset -= 1;
                    if (unknownTypeEventOffset < 0)
                    {
                        return eventData.EventIdDb;
                    }
                }

                eventsToAdd.Add(eventData.EventEntry);
            }

            // Nothing is appended for a batch with no entries; otherwise the cursor and
            // ActualCount grow by the same count.
            if (eventsToAdd.Count != 0)
            {
                eventsCursor.Add(eventsToAdd);

                itemsState.ActualCount += eventsToAdd.Count;
            }

            return -1;
        } // syncProc()

        try
        {
            int maxOffset = MonitorServiceSettings.CollectorVbmEventsMaxOffset;
            int recordsPerRequest = MonitorServiceSettings.CollectorVbmEventsRecordsPerPage;
            
            // offsetCap counts pages: with maxOffset 1000 and 300 records per request, 1000 /
            // 300.0 = 3.33 rounds up to 4. recordCap is three times the offset, here 3000. The
            // filter and sort strings are passed through unchanged, and TimeSpan.Zero is given as
            // the time argument.
            var eventsResult = await SyncGenericArrayPagedV2
            (
                endpoint,
                "Events",
                $"count eq 13",
                "startDate desc",
                recordsPerRequest,
                syncProc,
                trackLastUnknownEvent,
                offsetCap: (int)Math.Ceiling(maxOffset / (double)recordsPerRequest),
                recordCap: 3 * maxOffset,
                TimeSpan.Zero,
                cancel
            );

            // A non-Ok result is only logged with ProcessedCount; no exception is raised.
            if (!eventsResult.Ok)
            {
                log.Error($"Cannot process {eventsResult.ProcessedCount} events");
            }
        }
        finally
        {
            // lastError holds the count summary even after a successful run, and it is stored with
            // the state as its error text.
            var lastError = $"Got {itemsState.ActualCount} from {itemsState.BaseCount} records";

            // Store syncronization statistics.
            await eventManager.UpdateAndSaveCursorAndState(
                eventsCursor,
                itemsState,
                lastError,
                cancel
            );

            log.Information($"Finished vBM365 events synchronization: {itemsState.ActualCount} from {itemsState.BaseCount} records");
        } // finally

    } // SyncEvents()


    /// <summary>
    /// API version 7 and below uses the one-shot array call, and higher versions use the paged
    /// call; both return copy jobs keyed by Id.
    /// </summary>
    public async Task<IReadOnlyDictionary<Guid, VbmCopyJob>> SyncCopyJobs(
        Endpoint endpoint,
        IReadOnlyDictionary<Guid, VbmJob> backupJobs,
        IVbmCollection collection,
        CancellationToken cancel
    )
    {
        // Copy jobs are synchronized with or as a part for backup job
        // Version 8 supports paging

        if (ApiVersion <= 7)
        {
            return await SyncCopyJobsV7(endpoint, backupJobs, collection, cancel);
        }
        else
        {
            return await SyncCopyJobsV8(endpoint, backupJobs, collection, cancel);
        }
    } // SyncCopyJobs()

    protected async Task<IReadOnlyDictionary<Guid, VbmCopyJob>> SyncCopyJobsV7(
        Endpoint endpoint, 
        IReadOnlyDictionary<Guid, VbmJob> backupJobs,
        IVbmCollection collection,
        CancellationToken cancel
    )
    {
        using var logOp = Log.Operation();
        // A refused BeginUpdate yields an empty dictionary, not null.
        if (!await collection.BeginUpdate(ApiVersion, cancel))
            return new Dictionary<Guid, VbmCopyJob>();

        (var result, var items) = await SyncGenericArray(
            endpoint, "CopyJobs",
            collection, src => {
                // A copy job is kept only when BackupJobId is set and is a key of backupJobs.
                var item = VbmCopyJob.Parse(ApiVersion, src);
                return Task.FromResult(
                    (item.BackupJobId.HasValue && backupJobs.ContainsKey(item.BackupJobId.Value), item)
                );
            },
            cancel
        );

        if (result.Ok)
        {
            await collection.DeleteOutdatedRecords(cancel);
        }
        await collection.EndUpdate(cancel);

        // The dictionary is built from whatever SyncGenericArray returned, whether or not result
        // was Ok; a repeated Id makes ToDictionary throw.
        return items.ToDictionary(j => j.Id);
    } // SyncCopyJobsV7()

    protected async Task<IReadOnlyDictionary<Guid, VbmCopyJob>> SyncCopyJobsV8(
        Endpoint endpoint,
        IReadOnlyDictionary<Guid, VbmJob> backupJobs,
        IVbmCollection collection,
        CancellationToken cancel
    )
    {
        using var logOp = Log.Operation();
        if (!await collection.BeginUpdate(ApiVersion, cancel))
            return new Dictionary<Guid, VbmCopyJob>();

        // The paged call returns only a result, so the parse callback collects the kept items
        // here, and only those that pass the backup job check.
        var items = new List<VbmCopyJob>();
        var result = await SyncGenericArrayPaged(
            endpoint, "CopyJobs",
            MonitorServiceSettings.CollectorVbmRestRecordsPerPage,
            collection,
            src => {
                var item = VbmCopyJob.Parse(ApiVersion, src);
                bool added = item.BackupJobId.HasValue && backupJobs.ContainsKey(item.BackupJobId.Value);
                if (added)
                    items.Add(item);

                return Task.FromResult(
                    (added, item)
                );
            },
            cancel
        );

        if (result.Ok)
        {
            await collection.DeleteOutdatedRecords(cancel);
        }
        await collection.EndUpdate(cancel);

        // Built even when result is not Ok, so it then holds only the copy jobs seen before the
        // failure.
        return items.ToDictionary(j => j.Id);
    } // SyncCopyJobsV8()

    public Task SyncGroups(
        Endpoint endpoint,
        OrganizationManager organizationManager,
        EventManager eventManager,
        IReadOnlyDictionary<Guid, VbmOrganization> organizations,
        IReadOnlyDictionary<Guid, VbmOrganizationSyncState> organizationSyncStates,
        Guid hostId,
        IVbmCollectionStateful collection,
        CancellationToken cancel
    )
    {
        // The version 7 path syncs each organization separately and ignores the managers, sync
        // states and hostId; higher versions take the history-aware path.
        if (ApiVersion <= 7)
        {
            return SyncGroupsV7(endpoint, organizations, collection, cancel);
        }
        else
        {
            return SyncGroupsV8(endpoint, organizationManager, eventManager, organizations, organizationSyncStates, hostId, collection, cancel);
        }
    } // SyncGroups()

    protected async Task SyncGroupsV7(
        Endpoint endpoint,
        IReadOnlyDictionary<Guid, VbmOrganization> organizations,
        IVbmCollectionStateful collection,
        CancellationToken cancel
    )
    {
        using var logOp = Log.Operation();
        if (!await collection.BeginUpdate(ApiVersion, cancel))
            return;

        // allOk starts true, so with no organizations the final global delete still runs.
        var allOk = true;
        var recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg;
        // Every group request carries dataSource=PreferLocal.
        var urlQuery = new Dictionary<string, string>() { { "dataSource", "PreferLocal" } };

        foreach (var organization in organizations.Values)
        {
            // Each organization has its own URL path built from its Id, and exceptionOnErrorResult
            // is set for these requests.
            var syncResult = await SyncGenericArrayPaged(
                endpoint, $"Organizations/{organization.Id}/Groups",
                recordsPerPage,
                collection,
                src => Task.FromResult((true, VbmGroup.Parse(ApiVersion, src, organization.Id))),
                cancel,
                urlQuery,
                null,
                exceptionOnErrorResult: true
            );

            // Per-organization cleanup, keyed by organization.Key.Uid, runs only for organizations
            // whose fetch was Ok. The global delete waits until every organization succeeded.
            if (syncResult.Ok)
            {
                await collection.DeleteOutdatedRecords(organization.Key.Uid, cancel);
            }
            allOk &= syncResult.Ok;
        }

        if (allOk)
        {
            await collection.DeleteOutdatedRecords(cancel);
        }
        await collection.EndUpdate(cancel);
    } // SyncGroupsV7()

    /// <summary>
    /// First ensures a collection start date, using a callback that seeds sync-state rows, and
    /// skips the whole sync if there is none. Then it either collects history inside a start date
    /// window or refreshes fully, depending on HistoryCollected.
    /// </summary>
    protected async Task SyncGroupsV8(
        Endpoint endpoint,
        OrganizationManager organizationManager,
        EventManager eventManager,
        IReadOnlyDictionary<Guid, VbmOrganization> organizations,
        IReadOnlyDictionary<Guid, VbmOrganizationSyncState> organizationSyncStates,
        Guid hostId,
        IVbmCollectionStateful collection,
        CancellationToken cancel
    )
    {
        using var logOp = Log.Operation();

        // Groups are synchronized with Organizations

        async Task<DbTransaction> prepareDatabaseAsync(CollectorDbContext dbContext)
        {
            var collectorDb = dbContext.Database;
            // The transaction is begun but not committed here; the underlying DbTransaction is
            // returned to EnsureCollectionStartDate.
            var txLogCollection = await collectorDb.BeginTransactionAsync(cancel);

            // One sync-state record per organization, keyed by hostId and the organization's
            // Key.Uid.
            VbmOrganizationSyncStateRecord[] syncStateRecords = organizations
                .Select(o => new VbmOrganizationSyncStateRecord(hostId, o.Value.Key.Uid))
                .ToArray();

            var sqlCollect = "INSERT INTO [dbo].[Collected_Vbm_Organizations_Sync_State] (HostId, OrganizationId, HistoryCollected) VALUES (@HostId, @OrganizationId, @HistoryCollected)";
            // The three insert parameters are created once and their values are reassigned for
            // each row; HostId is set once below because it does not change.
            DbParameter[] paramsCollect = [
                collectorDb.MakeParameter("HostId", SqlDbType.UniqueIdentifier, managed: false),
                collectorDb.MakeParameter("OrganizationId", SqlDbType.UniqueIdentifier, managed: false),
                collectorDb.MakeParameter("HistoryCollected", SqlDbType.Int, value: false, managed: true)
            ];
            paramsCollect[0].Value = hostId;

            const int batchSize = 200;
            // Example: 450 organizations give 450 / 200 = 2.25, rounded up to 3 batches of 200,
            // 200 and 50. Zero organizations give no batch and run no SQL, leaving only the open
            // transaction.
            var batchCnt = (int)Math.Ceiling((double)syncStateRecords.Length / batchSize);
            for (int batchN = 0; batchN < batchCnt; batchN++)
            {
                int batchShift = batchN * batchSize;

                // Only the first batch deletes the host rows whose organization is outside it.
                // Later batches insert their rows after that delete, so their rows are kept.
                var sqlTr = $"DELETE [dbo].[Collected_Vbm_Organizations_Sync_State] WHERE HostId = @HostId AND OrganizationId NOT IN (";
                var paramsTr = new List<DbParameter> { collectorDb.MakeParameter("HostId", SqlDbType.UniqueIdentifier, value: hostId) };

                // Math.Min trims the last batch to the remaining records (450 - 400 = 50). Each
                // pass adds one @OrganizationIdN placeholder to the DELETE and inserts one
                // sync-state row with HistoryCollected false.
                for (int j = 0; j < Math.Min(batchSize, syncStateRecords.Length - batchShift); j++)
                {
                    // Names restart at OrganizationId0 in every batch, and each batch builds its
                    // own parameter list, so they do not clash.
                    var organizationParamName = $"OrganizationId{j}";

                    sqlTr += (j != 0 ? ", " : string.Empty) + $"@{organizationParamName}";
                    paramsTr.Add(collectorDb.MakeParameter(organizationParamName, SqlDbType.UniqueIdentifier, value: syncStateRecords[batchShift + j].OrganizationId));

                    // This parameters will be carried in the transaction to different methods:
                    paramsCollect[1].Value = syncStateRecords[batchShift + j].OrganizationId;
                    paramsCollect[2].Value = false;

                    await collectorDb.ExecuteSqlRawAsync(
                        sqlCollect,
                        paramsCollect,
                        cancel
                    );
                } // for records

                // A batch exists only for at least one record, so the NOT IN list is never empty.
                sqlTr += ")";

                if (batchN == 0)
                    await collectorDb.ExecuteSqlRawAsync(sqlTr,
                        paramsTr,
                        cancel
                    );
            }
            return txLogCollection.GetDbTransaction();
        } // prepareDatabaseAsync()

        // A null start time comes back when no collection start date could be set.
        var historySyncTime = await EnsureCollectionStartDate(
            collection, eventManager, hostId, cancel, prepareDatabaseAsync
        );

        // A missing start date is noted on the operation text and the sync is skipped.
        if (historySyncTime is null)
        {
            logOp.FinishOperationText = "skip, events not synced";
            return;
        }
        // BeginUpdate comes after the start date check, so a skipped sync never opens an update.
        if (! await collection.BeginUpdate(ApiVersion, cancel))
            return;

        // The sync-state repair runs only while history is not yet collected, through the
        // organization manager's writable task.
        if (collection.HistoryCollected == false)
        {
            // Immidiate part requires DBWriter transaction.
            await organizationManager.RunWritableTask(
                $"Organizations/Groups/Sync-State",
                async (dbContext, token) =>
                {
                    // If system was rebooted during synchronization - let's try to adjust for edge time:
                    var currentTime = DateTimeOffset.UtcNow;

                    // Set true when either statement below changes any rows.
                    bool hasMissingOrganizations;
                    {
                        // One @KnownOrganizationIdN parameter is made per known organization. With
                        // none, the NOT IN filter is left out entirely, because SQL does not
                        // accept an empty IN list.
                        var knownOrganizationIds = organizations.Values.Select(o => o.Key.Uid).ToArray();
                        var sqlKnownOrganizationIds = string.Join(",", 
                            knownOrganizationIds.Select((_, i) => $"@KnownOrganizationId{i}"));
                        var sqlKnownOrganizationsFilter = knownOrganizationIds.Length != 0
                            ? $"and Id NOT IN ({sqlKnownOrganizationIds}) "
                            : string.Empty;
                        var sqlParamSyncTime = "@SyncingTime";
                        var sqlParamForceUtcSyncTime = "@ForceUtcSyncStartTime";

                        // Stub values in column order: HistoryCollected 0, ApiVersion 8, the
                        // current time for UtcStartDate, ForceUtcStartDate and UtcSyncStartDate,
                        // ErrorCode 0 and empty WarningDetails.
                        var sqlStubProperties = $"0, 8, {sqlParamSyncTime}, {sqlParamForceUtcSyncTime}, {sqlParamSyncTime}, 0, ''";

                        var sqlParams = new List<object>
                        {
                            CollectorStoredProcedureHelper.MakeParameter(sqlParamSyncTime, SqlDbType.DateTime2, value: currentTime.UtcDateTime),
                            CollectorStoredProcedureHelper.MakeParameter(sqlParamForceUtcSyncTime, SqlDbType.DateTime2, value: currentTime.UtcDateTime),
                            CollectorStoredProcedureHelper.MakeParameter("HostId", SqlDbType.UniqueIdentifier, value: hostId)
                        };
                        sqlParams.AddRange(knownOrganizationIds.Select((id, i) =>
                            (object)CollectorStoredProcedureHelper.MakeParameter($"@KnownOrganizationId{i}", SqlDbType.UniqueIdentifier, value: id)));

                        // Inserts a stub row for each organization of this host that is in the
                        // organizations table, is not among the known ids and has no sync-state
                        // row yet. A positive affected count means some were missing.
                        var organizationFoundInSyncStateCmd = await dbContext.Database.ExecuteSqlRawAsync(
                            $"INSERT INTO [dbo].[Collected_Vbm_Organizations_Sync_State] (HostId, OrganizationId, HistoryCollected, ApiVersion, UtcStartDate, ForceUtcStartDate, UtcSyncStartDate, ErrorCode, WarningDetails) " +
                            $"SELECT @HostId, Id, {sqlStubProperties} " +
                            $"FROM [dbo].[Collected_Vbm_Organizations] new " +
                            $"WHERE HostId = @HostId {sqlKnownOrganizationsFilter}" +
                            $"and not exists (select 1 from [dbo].[Collected_Vbm_Organizations_Sync_State] where HostId = @HostId AND Collected_Vbm_Organizations_Sync_State.OrganizationId = new.Id)",
                            sqlParams,
                            token
                        );

                        hasMissingOrganizations = (organizationFoundInSyncStateCmd > 0);
                    } // Missing organizations re-write

                    {
                        var sqlStubHistory = $"HistoryCollected = 0, ApiVersion = 8, UtcStartDate = @SyncingTime, ForceUtcStartDate = @ForceUtcSyncStartTime, UtcSyncStartDate = @SyncingTime, ErrorCode = 0, WarningDetails = ''";
                        var sqlStubHistorySyncTime = CollectorStoredProcedureHelper.MakeParameter("@SyncingTime", SqlDbType.DateTime2, value: currentTime.UtcDateTime);
                        var sqlStubHistoryForceSyncTime = CollectorStoredProcedureHelper.MakeParameter("@ForceUtcSyncStartTime", SqlDbType.DateTime2, value: currentTime.UtcDateTime);

                        // Rows already marked collected that still carry a ForceUtcStartDate are
                        // reset to the same stub values with the current time.
                        var organizationBackMarkRowsCmd = await dbContext.Database.ExecuteSqlRawAsync(
                            $"UPDATE [dbo].[Collected_Vbm_Organizations_Sync_State] SET {sqlStubHistory} WHERE HostId = @HostId AND HistoryCollected = 1 AND ForceUtcStartDate IS NOT NULL",
                            [
                                CollectorStoredProcedureHelper.MakeParameter("HostId", SqlDbType.UniqueIdentifier, value: hostId),
                                sqlStubHistorySyncTime,
                                sqlStubHistoryForceSyncTime
                            ],
                            token
                        );

                        hasMissingOrganizations = hasMissingOrganizations || (organizationBackMarkRowsCmd > 0);
                    }

                    // Memoized state is reset only when either statement changed rows.
                    if (hasMissingOrganizations)
                    {
                        dbContext.ResetStateMemoized();
                    }

                    // The task's result is not used, so null is returned.
                    return (int?)null;
                },
                cancel
            );
        }

        // HistoryCollected is read again here, after the writable task has run.
        if (!collection.HistoryCollected)
        {
            VbmSyncProcedureResult syncResult;
            {
                #region Local function block

                // Deletes the host and organization rows whose UtcStartDate lies in
                // [UtcForceSyncStartDate, UtcSyncStartDate) and whose VBO_Id is not among the
                // fetched ids. The ids are written into the SQL text as quoted literals, so ids A
                // and B give NOT IN ('A','B'); the @ placeholders are not bound here.
                async Task<int?> syncProcDel(AsyncRef<IEnumerable<VbmGroup>> itemsRef)
                {
                    (var items, var areExhausted) = itemsRef;
                    await collection.SaveRecords(items: [], $"DELETE [dbo].[{collection.TableName}] WHERE HostId = @HostId AND OrganizationId = @OrganizationId AND UtcStartDate < @UtcSyncStartDate AND UtcStartDate >= @UtcForceSyncStartDate AND VBO_Id NOT IN (" + string.Join(',', items.Select(o => $"'{o.Id}'")) + ")", cancel);
                    return null;
                } // syncProcDel()

                // The delete step is wrapped with option changes: one call per batch once data is
                // collected, supplemental while no results arrive, and a supplemental terminator
                // with value int.MinValue on success.
                VbmSyncInstruction syncProcDelInstr = new(
                    syncProcDel,
                    CollectProceduresByPropNames: options => options with {SingleCallPerBatch = true},
                    ProceduresWhileNoResults: options => options with { IsSupplemental = true },
                    // results are not used..
                    TerminatorsOnSuccess: options => options with { IsSupplemental = true, TerminatorValue = int.MinValue }
                );

                // The main step saves each fetched page of groups as it arrives.
                async Task<int?> syncProc(AsyncRef<IEnumerable<VbmGroup>> itemsRef)
                {
                    (var items, var areExhausted) = itemsRef;
                    await collection.SaveRecords(items, cancel);
                    return null;
                } // syncProc()

                // The post step calls SaveRecords with null items and a null statement.
                async Task<int?> syncProcPost(AsyncRef<IEnumerable<VbmGroup>> itemsRef)
                {
                    await collection.SaveRecords(items: null, null, cancel);
                    return null;
                } // syncProcPost()

                #endregion

                // Versions never synced before and should be collected in full:
                bool singleSync = (ApiVersion == 7);
                // The fifth callback throws BrokenLogicException, so if the paged routine ever
                // invokes its filter callback on this path, the sync fails.
                syncResult = await SyncGenericArrayPagedV2(
                    endpoint, "Organizations/Groups",
                    MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg,
                    syncProc, syncProcDelInstr,
                    syncProcPost, number => throw new BrokenLogicException("Group Sync :: Not implemented for apiVer >= 8 :: filtering.."),
                    singleSync: singleSync,
                    cancel: cancel
                );
            }

            // After success, rows from the sync start onward, meaning UtcStartDate at or after
            // both UtcSyncStartDate and UtcForceSyncStartDate, are marked HistoryCollected = 1.
            if (syncResult.Ok)
            {
                await collection.SaveRecords(items: [], $"UPDATE [dbo].[{collection.TableName}] SET HistoryCollected = 1 WHERE HostId = @HostId AND OrganizationId = @OrganizationId AND UtcStartDate >= @UtcSyncStartDate AND UtcStartDate >= @UtcForceSyncStartDate", cancel);
            }
        } // if (!collection.HistoryCollected)
        else
        {
            VbmSyncProcedureResult syncResult;
            {
                #region Local function block

                async Task<int?> syncProcDel(AsyncRef<IEnumerable<VbmGroup>> itemsRef)
                {
                    (var items, var areExhausted) = itemsRef;
                    // Once history is collected, the delete has no date window: any stored group
                    // of the host and organization that is not among the fetched ids is removed.
                    await collection.SaveRecords(items: [], $"DELETE [dbo].[{collection.TableName}] WHERE HostId = @HostId AND OrganizationId = @OrganizationId AND VBO_Id NOT IN (" + string.Join(',', items.Select(o => $"'{o.Id}'")) + ")", cancel);
                    return null;
                } // syncProcDel()
                
                // Unlike the history branch, the no-results option turns ASideEnabled off instead
                // of marking the step supplemental, and no post step is passed.
                VbmSyncInstruction syncProcDelInstr = new(
                    syncProcDel,
                    ProceduresWhileNoResults: options => options with { ASideEnabled = false },
                    CollectProceduresByPropNames: options => options with { SingleCallPerBatch = true }, // call the instruction once we've got the data.
                    // results are not used..
                    TerminatorsOnSuccess: options => options with { IsSupplemental = true, TerminatorValue = int.MinValue }
                );

                async Task<int?> syncProc(AsyncRef<IEnumerable<VbmGroup>> itemsRef)
                {
                    (var items, var areExhausted) = itemsRef;
                    await collection.SaveRecords(items, cancel);
                    return null;
                } // syncProc()

                #endregion

                // Versions never synced before and should be collected in full:
                bool singleSync = (ApiVersion == 7);
                syncResult = await SyncGenericArrayPagedV2(
                    endpoint, "Organizations/Groups",
                    MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg,
                    syncProc, syncProcDelInstr,
                    null, number => throw new BrokenLogicException("Group Sync :: Not implemented for apiVer >= 8 :: filtering.."),
                    singleSync: singleSync, cancel: cancel
                );
            }

            if (syncResult.Ok)
            {
                // Marks every row of the host and organization as collected, with no date
                // condition.
                await collection.SaveRecords(items: [], $"UPDATE [dbo].[{collection.TableName}] SET HistoryCollected = 1 WHERE HostId = @HostId AND OrganizationId = @OrganizationId", cancel);
            }
        }

        // EndUpdate runs after either branch, also when syncResult was not Ok.
        await collection.EndUpdate(cancel);
    } // SyncGroupsV8()


    public async Task<IReadOnlyDictionary<Guid, VbmJob>> SyncJobs(
        Endpoint endpoint, 
        IReadOnlyDictionary<Guid, VbmOrganization> organizations,
        IVbmCollection collection,
        CancellationToken cancel
    )
    {
        /*
            Jobs synchronization vs CopyJobs

             - Version 7 Does not supports paging for those requests
        */
        if (ApiVersion <= 7)
        {
            return await SyncJobsV7(endpoint, organizations, collection, cancel);
        }
        else
        {
            return await SyncJobsV8(endpoint, organizations, collection, cancel);
        }
    } // SyncJobs()

    protected async Task<IReadOnlyDictionary<Guid, VbmJob>> SyncJobsV7(
        Endpoint endpoint,
        IReadOnlyDictionary<Guid, VbmOrganization> organizations, 
        IVbmCollection collection, 
        CancellationToken cancel
    )
    {
        using var logOp = Log.Operation();
        if (!await collection.BeginUpdate(ApiVersion, cancel))
            return new Dictionary<Guid, VbmJob>();

        (var result, var items) = await SyncGenericArray(
            endpoint, "Jobs",
            collection, src => {
                // A job is kept only when its OrganizationId is a key of organizations.
                var item = VbmJob.Parse(ApiVersion, src);
                return Task.FromResult(
                    (organizations.ContainsKey(item.OrganizationId), item)
                );
            },
            cancel
        );

        if (result.Ok)
        {
            await collection.DeleteOutdatedRecords(cancel);
        }
        await collection.EndUpdate(cancel);

        // Built whether or not result was Ok; a repeated Id makes ToDictionary throw.
        return items.ToDictionary(j => j.Id);
    } // SyncJobsV7()

    protected async Task<IReadOnlyDictionary<Guid, VbmJob>> SyncJobsV8(
        Endpoint endpoint,
        IReadOnlyDictionary<Guid, VbmOrganization> organizations,
        IVbmCollection collection,
        CancellationToken cancel
    )
    {
        using var logOp = Log.Operation();
        if (!await collection.BeginUpdate(ApiVersion, cancel))
            return new Dictionary<Guid, VbmJob>();

        // The paged call returns no items, so the callback gathers kept jobs here, and they become
        // the returned dictionary even after a failed page.
        var items = new List<VbmJob>();
        var result = await SyncGenericArrayPaged(
            endpoint, "Jobs",
            MonitorServiceSettings.CollectorVbmRestRecordsPerPage,
            collection, 
            src => {
                var item = VbmJob.Parse(ApiVersion, src);
                var added = organizations.ContainsKey(item.OrganizationId);
                if (added)
                    items.Add(item);

                return Task.FromResult(
                    (added, item)
                );
            },
            cancel
        );

        if (result.Ok)
        {
            await collection.DeleteOutdatedRecords(cancel);
        }
        await collection.EndUpdate(cancel);

        return items.ToDictionary(j => j.Id);

    } // SyncJobsV8()

} // class VbmLoader
