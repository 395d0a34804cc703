/*
 * Builds one page of status rows for the child jobs of a single agent policy. It reads the
 * distinct policy, agent and worker triples from MBA session records, then settles each agent on
 * one worker: when several workers are bound to an agent, the one with the latest session wins.
 * From the same context it then loads each worker's latest session, average duration, agent
 * details and job descriptions. These are joined in memory by worker UID and handed to the paging
 * extension along with the caller's query. CheckAgentPolicyExistOrThrow runs before any of this,
 * and GetJobDetailsAsync supplies the descriptions.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Model.Shared.PublicApi;
using Cyleno.Reporter.Model.Shared.PublicApi.Filter;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// Manager for managing VBR jobs.
    /// </summary>
    public partial class VbrJobsManager : IVbrJobsManager
    {
        /// <summary>
        /// Gets the agent policy child jobs by agent policy ID.
        /// </summary>
        /// <param name="agentPolicyUid">The agent policy ID.</param>
        /// <param name="query">The query parameters.</param>
        /// <returns>The page of agent policy child jobs statuses.</returns>
        public async Task<IPage<AgentPolicyChildJobInfo2, object>> GetAgentPolicyChildJobsStatusAsync(Guid agentPolicyUid,
            QueryParams2 query)
        {
            // One context is created per call and disposed asynchronously when the method ends;
            // every query below, including the helper calls, shares it.
            await using var context = new ReporterDbContext();

            // Runs before any session data is read, on the same context the later queries use.
            await CheckAgentPolicyExistOrThrow(context, agentPolicyUid);

            // The related job session is included because its JobId is the worker UID and its
            // DeleteTime decides whether a row counts at all.
            var mjs = context.BpMbaJobSessions.AsNoTracking().Include(mjs => mjs.BpJobSession);

            // let's get all agent policy child jobs
            var agentPolicyJobNamesPairs = (await mjs.Where(
                    mjs =>
                        mjs.BpJobSession != null &&
                        mjs.BpJobSession.DeleteTime == null &&
                        mjs.BpJobSession.JobId != Guid.Empty &&
                        mjs.AgentUid != Guid.Empty &&
                        mjs.JobUid == agentPolicyUid
                )
                .Select(mjs => new
                {
                    policyUid = mjs.JobUid,
                    workerUid = mjs.BpJobSession!.JobId,
                    agentUid = mjs.AgentUid
                })
                .Distinct()
                .ToArrayAsync())
                .GroupBy(sel => new { sel.policyUid, sel.agentUid },
                    sel => sel.workerUid,
                    (k, g) => new { k, g })
                .Select(kg => new { kg.k.policyUid, kg.k.agentUid, workerUids = kg.g.ToHashSet() })
                .ToArray();

            // collect worker UIDs which are not enough bound to an agent according to BpMbaJobSessions table
            // 1 agent -> N jobs is expected here according to this configuration:
            // NOT "Allow job run simultaneously" 
            // NOT "Perform incremental forever backup"
            var undefinedWorkers = agentPolicyJobNamesPairs
                .Where(sel => sel.workerUids.Count > 1)
                .SelectMany(sel => sel.workerUids)
                .ToHashSet();

            // next step will be finding the actual workers ids for just created ones, first pass can give unbound workers
            // so the worker with the latest started session is taken for such agents
            var startTimeOfUndefinedWorkers = await context.BpJobSession.AsNoTracking()
                .Where(js => undefinedWorkers.Contains(js.JobId))
                .GroupBy(js => js.JobId)
                .Select(g => new
                {
                    workerUid = g.Key,
                    startTime = g.Max(js => js.StartTime)
                })
                .ToArrayAsync();

            // Each group holds at least one worker. A single worker is used directly. Otherwise
            // the worker with the greatest latest StartTime is taken: with W1 last started at
            // 10:00 and W2 at 11:00, the agent maps to W2.
            var workerAgentPairs = agentPolicyJobNamesPairs.Select(sel => new
                {
                    // for agent
                    agentUid = sel.agentUid,
                    // for worker
                    workerUid = sel.workerUids.Count == 1
                        ? sel.workerUids.First()
                        : startTimeOfUndefinedWorkers
                            .Where(w => sel.workerUids.Contains(w.workerUid))
                            .MaxBy(w => w.startTime)!.workerUid
                })
                .ToArray();

            // The set removes duplicates, so two agents resolving to the same worker produce a
            // single row.
            var allWorkers = workerAgentPairs.Select(sel => sel.workerUid).ToHashSet();

            // Finds the latest StartTime per worker, which later serves as the key that identifies
            // its last session.
            var compositeKeys = await context.BpJobSession.AsNoTracking()
                .Where(js => allWorkers.Contains(js.JobId))
                .GroupBy(js => js.JobId)
                .Select(g => new
                {
                    JobId = g.Key,
                    StartTime = g.Max(s => s.StartTime)
                })
                .ToArrayAsync();

            // Only the times are kept, so the next query matches sessions by time alone. A session
            // of one worker can share a time that is the latest for a different worker, so extra
            // rows may be fetched here.
            var lastTimes = compositeKeys.Select(k => k.StartTime).ToHashSet();

            // Loads every session of the chosen workers whose start matches any latest time,
            // together with the raw statuses of its tasks.
            var lastSessions = await context.BpJobSession.AsNoTracking()
                .Where(js => allWorkers.Contains(js.JobId) && lastTimes.Contains(js.StartTime))
                .Select(js => new
                {
                    js.JobId,
                    js.JobName,
                    js.StartTime,
                    js.State,
                    js.Result,
                    TaskStatuses = js.BpSessionTasks!.Select(t => t.Status),
                    js.BpServerId,
                    js.Duration,
                    js.TransferredSize
                })
                .ToArrayAsync();

            // Grouping by JobId and StartTime and keeping only keys found in compositeKeys drops
            // the extra rows; anonymous types compare by value, so Contains matches the pairs.
            // When several rows share a key, the first row supplies every value. The status is
            // wrapped in a delegate that ToDictionary invokes once per worker.
            var workerLastSessionInfo = lastSessions
                .GroupBy(d => new { d.JobId, d.StartTime })
                .Where(g => compositeKeys.Contains(g.Key))
                .Select(
                    g =>
                        new
                        {
                            workerUid = g.Key.JobId,
                            workerName = g.First().JobName,
                            backupServerId = g.First().BpServerId,
                            getLastSessionStatus = new Func<BackupJobStatus>(() =>
                            {
                                // Collapses the task statuses into a distinct set; each status is
                                // read with Value, so null statuses are not expected here.
                                var ctaskStatus = g.First().TaskStatuses.Select(s => s!.Value).ToHashSet();

                                // With no task statuses, the session state and result decide the
                                // status instead.
                                if (ctaskStatus.Any() == false)
                                {
                                    var lastSessionState = g.First().State;
                                    var lastSessionResult = g.First().Result;
                                    // States 2, 3, 4, 5, 7 and 8 give Idle. Any other state casts
                                    // the session Result to BackupJobStatus, and a null Result
                                    // becomes 0 before the cast.
                                    return lastSessionState switch
                                    {
                                        2 or 3 or 4 or 5 or 7 or 8 => BackupJobStatus.Idle,
                                        _ => (BackupJobStatus)lastSessionResult.GetValueOrDefault()
                                    };
                                }

                                // Among statuses 1 to 3, precedence is 2 (Failed), then 3
                                // (Warning), then 1 (InProgress). For example, {1, 3} gives
                                // Warning and {1, 2, 3} gives Failed.
                                if (ctaskStatus.Overlaps(new short[] { 1, 2, 3 }))
                                {
                                    if (ctaskStatus.TryGetValue(2, out short _))
                                        return BackupJobStatus.Failed;
                                    if (ctaskStatus.TryGetValue(3, out short _))
                                        return BackupJobStatus.Warning;
                                    return ctaskStatus.TryGetValue(1, out short _)
                                        ? BackupJobStatus.InProgress
                                        : BackupJobStatus.Undefined;
                                }

                                // Any 5 gives Idle; otherwise 4 gives Success.
                                if (ctaskStatus.Overlaps(new short[] { 4, 5 }))
                                {
                                    if (ctaskStatus.TryGetValue(5, out short _))
                                        return BackupJobStatus.Idle;
                                    return ctaskStatus.TryGetValue(4, out short _)
                                        ? BackupJobStatus.Success
                                        : BackupJobStatus.Idle;
                                }

                                // Reached only when no task status falls in 1 to 5; for example,
                                // {6} gives Undefined.
                                return BackupJobStatus.Undefined;
                            }),
                            lastRun = g.Key.StartTime,
                            lastRunDuration = g.First().Duration,
                            lastTransferedDataBytes = g.First().TransferredSize
                        })
                .ToDictionary(kv => kv.workerUid,
                    kv => new
                    {
                        kv.workerName,
                        kv.backupServerId,
                        lastSessionStatus = kv.getLastSessionStatus(),
                        kv.lastRun,
                        kv.lastRunDuration,
                        kv.lastTransferedDataBytes
                    });
            // Unlike the last-session queries, this average skips deleted sessions. The int cast
            // truncates, so 90.7 seconds becomes 90. A worker with no non-null durations gets
            // null.
            var workerAvgDuration = await context.BpJobSession.AsNoTracking()
                .Where(js => js.DeleteTime == null && allWorkers.Contains(js.JobId))
                .GroupBy(js => js.JobId)
                .Select(g => new
                {
                    workerUid = g.Key,
                    avgDuration = g.Average(js => js.Duration)
                })
                .ToDictionaryAsync(kv => kv.workerUid,
                    kv => !kv.avgDuration.HasValue ? null : (int?)(int)kv.avgDuration.Value);
            // Groups were built per policy and agent with one fixed policy, so each agent has
            // exactly one resolved entry and First returns it.
            var workerByAgent = workerAgentPairs.GroupBy(sel => sel.agentUid).ToDictionary(kv => kv.Key,
                kv => kv.First().workerUid);
            var allAgents = workerByAgent.Keys.ToHashSet();
            // Agent name and addresses are re-keyed by worker UID through workerByAgent, so each
            // row can look them up with the same key as the other dictionaries.
            var workerAgentInfo = await context.BpAgents.AsNoTracking()
                .Where(a => allAgents.Contains(a.Uid))
                .Select(a => new
                {
                    agentUid = a.Uid,
                    workerUid = workerByAgent[a.Uid!.Value],
                    computerName = a.DisplayName,
                    a.IpAddresses
                })
                .ToDictionaryAsync(kv => kv.workerUid,
                    kv => new
                    {
                        kv.agentUid,
                        kv.computerName,
                        kv.IpAddresses
                    });
            // Descriptions are fetched for all resolved workers in one call and indexed by worker
            // UID below.
            var jobDetails = await GetJobDetailsAsync(context, allWorkers.ToArray());

            // Each row is assembled by indexing every dictionary with the worker UID, so each
            // worker must appear in all of them; otherwise the indexer throws
            // KeyNotFoundException. All rows are built in memory before ToPageWithSelectAsync
            // applies the query's paging to the resulting sequence.
            var page = await allWorkers.Select(sel => new AgentPolicyChildJobInfo2
                {
                    WorkerUid = sel,
                    WorkerName = workerLastSessionInfo[sel].workerName,
                    AgentUid = workerAgentInfo[sel].agentUid,
                    WorkerIpAddresses = workerAgentInfo[sel].IpAddresses,
                    LastRun = workerLastSessionInfo[sel].lastRun,
                    LastRunDuration = workerLastSessionInfo[sel].lastRunDuration,
                    LastTransferredDataBytes = workerLastSessionInfo[sel].lastTransferedDataBytes,
                    ComputerName = workerAgentInfo[sel].computerName,
                    LastRunStatus = workerLastSessionInfo[sel].lastSessionStatus,
                    JobDescriptions = jobDetails[sel],
                    AvgRunDuration = workerAvgDuration[sel]
                })
                .AsQueryable()
                .ToPageWithSelectAsync(query);
                
            return page;
        }
    }
}
