/*
 * Builds a page of agent policy records from several separate queries against the reporter
 * database. Agent backup sessions are reduced to distinct policy, agent and worker job triples.
 * Where one policy and agent pair has several workers, the worker whose sessions started most
 * recently is kept. Each chosen worker's latest session becomes an integer status, and a policy's
 * status is derived from all its workers. Policy jobs are then projected into AgentPolicyInfo
 * using these in-memory dictionaries and paged by the sort-and-find query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    /// <summary>
    /// Gets agent policies.
    /// The database query is split into several steps, because a single combined query fails when sorted.
    /// </summary>
    public async Task<IPage<AgentPolicyInfo, object>> GetAgentPoliciesAsync(SortAndFindQuery query = null)
    {
        // One context serves every query below and is disposed when the method returns.
        await using var context = new ReporterDbContext();

        // Rows without a parent job session, deleted sessions and null or empty ids are dropped,
        // and Distinct makes each policy, worker and agent triple appear once.
        var sessions = await context.BpMbaJobSessions
            .AsNoTracking()
            .Include(mjs => mjs.BpJobSession)
            .Where(mjs => mjs.BpJobSession != null
                && mjs.BpJobSession.DeleteTime == null
                && mjs.BpJobSession.JobId != Guid.Empty
                && mjs.JobUid != null
                && mjs.JobUid != Guid.Empty
                && mjs.AgentUid != Guid.Empty)
            .Select(mjs => new
            {
                policyUid = mjs.JobUid,
                workerUid = mjs.BpJobSession.JobId,
                agentUid = mjs.AgentUid
            })
            .Distinct()
            .ToArrayAsync();

        // Policy P seen for agent A under workers W1 and W2 becomes one group whose worker set
        // holds W1 and W2.
        var policyGroups = sessions
            .GroupBy(sel => new { sel.policyUid, sel.agentUid }, sel => sel.workerUid, (k, g) => new { k, g })
            .Select(kg => new { kg.k.policyUid, kg.k.agentUid, workerUids = kg.g.ToHashSet() })
            .ToArray();

        // Only pairs with more than one worker need start times to choose between them, because
        // single-worker pairs are resolved directly.
        var undefinedWorkers = policyGroups
            .Where(sel => sel.workerUids.Count > 1)
            .SelectMany(sel => sel.workerUids)
            .ToHashSet();

        // Finds the latest session start per ambiguous worker.
        var startTimeOfUndefinedWorkers = await context.BpJobSession
            .AsNoTracking()
            .Where(js => undefinedWorkers.Contains(js.JobId))
            .GroupBy(js => js.JobId)
            .Select(g => new
            {
                workerUid = g.Key,
                startTime = g.Max(js => js.StartTime)
            })
            .ToArrayAsync();

        // An ambiguous pair keeps the worker with the latest start: if W1 last started at 10:00
        // and W2 at 11:00, W2 is chosen. If none of its workers has a session, FirstOrDefault
        // yields Guid.Empty. The chosen workers are then merged per policy across all agents.
        var workersOfPolicy = policyGroups
            .Select(sel => new
            {
                sel.policyUid,
                workerUid = sel.workerUids.Count > 1
                    ? startTimeOfUndefinedWorkers
                        .Where(w => sel.workerUids.Contains(w.workerUid))
                        .OrderByDescending(w => w.startTime)
                        .Select(w => w.workerUid)
                        .FirstOrDefault()
                    : sel.workerUids.First(),
                sel.agentUid
            })
            .GroupBy(sel => sel.policyUid, sel => sel.workerUid, (k, g) => new { k, g })
            .ToDictionary(kv => kv.k, kv => kv.g.ToHashSet());

        var allWorkers = workersOfPolicy
            .SelectMany(sel => sel.Value)
            .ToHashSet();

        // Finds the latest session start per worker, giving one JobId and StartTime key each.
        var compositeKeys = await context.BpJobSession
            .AsNoTracking()
            .Where(js => allWorkers.Contains(js.JobId))
            .GroupBy(js => js.JobId)
            .Select(g => new
            {
                JobId = g.Key,
                StartTime = g.Max(s => s.StartTime)
            })
            .ToArrayAsync();

        // Start times are flattened into one set so the next query can filter on plain values. A
        // worker's session can match another worker's latest time, so such rows are removed by the
        // composite-key check below.
        var lastTimes = compositeKeys
            .Select(k => k.StartTime)
            .ToHashSet();

        var lastSessions = await context.BpJobSession
            .AsNoTracking()
            .Where(js => allWorkers.Contains(js.JobId) && lastTimes.Contains(js.StartTime))
            .Select(js => new
            {
                js.JobId,
                js.StartTime,
                js.State,
                js.Result,
                TaskStatuses = js.BpSessionTasks.Select(t => t.Status)
            })
            .ToArrayAsync();

        // Anonymous types with the same property names and types compare by value, so Contains
        // keeps only groups matching a worker's own latest start. Each worker keeps a single
        // group, which keeps the dictionary keys unique.
        var lastStatusOfWorker = lastSessions
            .GroupBy(d => new { d.JobId, d.StartTime })
            .Where(g => compositeKeys.Contains(g.Key))
            .Select(g => new
            {
                workerUid = g.Key.JobId,
                getLastSessionStatus = new Func<int>(() =>
                {
                    // If several sessions share the latest start time, only the first one's tasks
                    // and state are used.
                    var taskStatuses = g.First().TaskStatuses
                        .Select(s => s.Value)
                        .ToHashSet();

                    // Without tasks, the worker status comes from the session itself: any state in
                    // the listed set maps to 3 (running), otherwise the session result is mapped.
                    if (!taskStatuses.Any())
                    {
                        var state = g.First().State;
                        var sessionResult = g.First().Result;

                        if (new HashSet<int?> { 2, 3, 4, 5, 7, 8 }.Contains(state))
                        {
                            return 3;
                        }

                        return sessionResult switch
                        {
                            2 => 1,
                            3 => 2,
                            4 => 4,
                            _ => 0
                        };
                    }

                    // Failure takes priority over warning, and warning over success. For example,
                    // tasks {1, 3} give 2, and tasks {1, 2} give 4. A success status is returned
                    // unchanged as 1.
                    if (taskStatuses.Overlaps(new short[] { 1, 2, 3 }))
                    {
                        if (taskStatuses.TryGetValue(2, out var failedStatus))
                        {
                            return 4;
                        }
                        if (taskStatuses.TryGetValue(3, out var warningStatus))
                        {
                            return 2;
                        }
                        if (taskStatuses.TryGetValue(1, out var successStatus))
                        {
                            return successStatus;
                        }
                        return 0;
                    }

                    // This branch is only reached when no task has status 1 to 3. Pending returns
                    // 5 unchanged, and running maps to 3.
                    if (taskStatuses.Overlaps(new short[] { 4, 5 }))
                    {
                        if (taskStatuses.TryGetValue(5, out var pendingStatus))
                        {
                            return pendingStatus;
                        }
                        if (taskStatuses.TryGetValue(4, out var runningStatus))
                        {
                            return 3;
                        }
                        return 0;
                    }

                    // Tasks whose statuses fall outside 1 to 5 yield 0.
                    return 0;
                })
            })
            .ToDictionary(kv => kv.workerUid, kv => kv.getLastSessionStatus());

        var statusOfPolicy = workersOfPolicy
            .Select(kv => new
            {
                policyUid = kv.Key,
                getStatus = new Func<BackupJobStatus>(() =>
                {
                    var started = false;
                    var succeeded = false;
                    var failed = false;
                    var warning = false;

                    foreach (var worker in kv.Value)
                    {
                        // Workers with no latest session, including a Guid.Empty pick, add no
                        // flag.
                        if (!lastStatusOfWorker.TryGetValue(worker, out var status))
                        {
                            continue;
                        }

                        started = started || status == 3;
                        succeeded = succeeded || status == 1;
                        failed = failed || status == 4;
                        warning = warning || status == 2;
                    }

                    // Running outranks Failed, which outranks Success. A policy with one failed
                    // worker and one running worker is Running. Warnings count as Success, and
                    // workers with no mapped status leave None.
                    if (started)
                    {
                        return BackupJobStatus.Running;
                    }
                    if (failed)
                    {
                        return BackupJobStatus.Failed;
                    }
                    if (succeeded || warning)
                    {
                        return BackupJobStatus.Success;
                    }
                    return BackupJobStatus.None;
                })
            })
            .ToDictionary(kv => kv.policyUid, kv => kv.getStatus());

        // Policies missing from statusOfPolicy are reported as Unknown rather than None, and
        // policies without sessions get an empty child set.
        return await context.BpJob
            .AsNoTracking()
            .Where(job => job.DeleteTime == null && job.Type == AgentPolicyJobType)
            .Where(job => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
            .Select(job => new AgentPolicyInfo
            {
                AgentPolicyUid = job.Uid,
                BackupServerId = job.BpServerId,
                Status = statusOfPolicy.ContainsKey(job.Uid) ? statusOfPolicy[job.Uid] : BackupJobStatus.Unknown,
                Name = job.Name,
                Description = job.Description,
                Platform = CalculateAgentPlatform(job.Platform, job.PlatformId ?? default),
                ChildJobUids = workersOfPolicy.ContainsKey(job.Uid) ? workersOfPolicy[job.Uid] : new HashSet<Guid>()
            })
            .ToPageWithSelectAsync(query);
    }
}
