/*
 * Builds a page of agent policies, each with a combined backup status, its detail strings and the
 * set of worker jobs it currently maps to. Session history links each policy and agent to worker
 * jobs. Where one such pair links to several workers, only the worker whose latest session started
 * last is kept. The latest session of every kept worker is reduced to one status, and those
 * statuses are combined per policy. The resulting dictionaries are then looked up while projecting
 * the non-deleted policy jobs into the paged result.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using JetBrains.Annotations;
using Microsoft.EntityFrameworkCore;
using MelneRio.Enums.Enums;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Agent.Enums;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Inputs.PublicAPI;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Filter.PublicAPI.FilterCriterias.Infrastructure;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager : IVbrJobsManager
    {
        public async Task<IPage<AgentPolicyInfo2, object>>
            GetAgentPoliciesAsync(
                [NotNull] ParameterizedPageQuery<AgentPolicyPageFilter2, AgentPolicySortableProperties2> query)
        {
            // The context is disposed when the method returns, so every query, including the final
            // page query, must run before then.
            await using var context = new ReporterDbContext();
            // Sessions without a parent job session, deleted sessions, and null or empty
            // identifiers are dropped. Distinct collapses the many sessions of one policy, worker
            // and agent into a single triple.
            var sessions = context.BpMbaJobSessions
                .AsNoTracking()
                .Include(mjs => mjs.BpJobSession)
                .Where(mjs => mjs.BpJobSession != null &&
                              mjs.BpJobSession.DeleteTime == null &&
                              mjs.BpJobSession.JobId != Guid.Empty &&
                              mjs.JobUid != null &&
                              mjs.JobUid != Guid.Empty &&
                              mjs.AgentUid != Guid.Empty)
                .Select(mjs => new
                {
                    policyUid = mjs.JobUid,
                    workerUid = mjs.BpJobSession.JobId,
                    agentUid = mjs.AgentUid
                })
                .Distinct();


            var historyResult = await sessions.ToArrayAsync();

            // Groups the triples by policy and agent. A pair linked to more than one worker cannot
            // show from history alone which worker is current.
            var workerOfPolicyFromHistory = historyResult.GroupBy(
                sel => new
                {
                    sel.policyUid,
                    sel.agentUid
                },
                sel => sel.workerUid,
                (k, g) => new
                    { k.policyUid, k.agentUid, workerUids = g.ToHashSet() }).ToArray();

            // Collects every worker that appears in an ambiguous pair. Their latest session start
            // times pick the winner below.
            var undefinedWorkers = workerOfPolicyFromHistory
                .Where(sel => sel.workerUids.Count > 1)
                .SelectMany(sel => sel.workerUids)
                .ToHashSet();

            // looking for sessions of undefined workers
            var lastTimesSql = context.BpJobSession
                .AsNoTracking()
                .Where(js => undefinedWorkers.Contains(js.JobId))
                .GroupBy(js => js.JobId)
                .Select(g => new { workerUid = g.Key, startTime = g.Max(js => js.StartTime) });

            // Each ambiguous pair keeps only the candidate whose latest session started last: if
            // W1 last started after W2, the pair keeps W1. The pairs are then merged per policy,
            // so a policy with agent A on W1 and agent B on W3 maps to {W1, W3}.
            var startTimeOfUndefinedWorkers = await lastTimesSql.ToArrayAsync();

            // Remove undefined workers from policies
            var workersOfPolicy = workerOfPolicyFromHistory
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
                .GroupBy(
                    sel => sel.policyUid,
                    sel => sel.workerUid,
                    (k, g) => new { k, g })
                .ToDictionary(kv => kv.k, kv => kv.g.ToHashSet());

            // All workers which are not undefined
            var allWorkers = workersOfPolicy.SelectMany(sel => sel.Value).ToHashSet();


            // Get LastTimes
            var compositeKeysSql = context.BpJobSession
                .AsNoTracking()
                .Where(js => allWorkers.Contains(js.JobId))
                .GroupBy(js => js.JobId)
                .Select(g => new { JobId = g.Key, StartTime = g.Max(s => s.StartTime) });
            
            // Gives the latest start time of each kept worker; these JobId and StartTime pairs
            // identify each worker's last session.
            var compositeKeys = await compositeKeysSql.ToArrayAsync();

            // A flat set of start times also matches a session of one worker that happens to start
            // at another worker's latest time; such matches are removed after loading.
            var lastTimes = compositeKeys
                .Select(k => k.StartTime)
                .ToHashSet();

            // Get Statuses
            var statusSql = context.BpJobSession
                .AsNoTracking()
                .Where(js => allWorkers.Contains(js.JobId) && lastTimes.Contains(js.StartTime))
                .Select(js => new
                {
                    JobId = js.JobId,
                    StartTime = js.StartTime,
                    State = js.State,
                    Result = js.Result,
                    TaskStatuses = js.BpSessionTasks.Select(t => t.Status)
                });

            // Each row carries the task statuses of its session, which decide the worker status
            // below.
            var statusResult = await statusSql.ToArrayAsync();

            // Keeping only groups whose key equals a compositeKeys entry drops rows that matched
            // only through another worker's start time. Anonymous types with the same property
            // names and types compare by value, so Contains works here. Each worker then yields
            // one group and one dictionary entry.
            var lastStatusOfWorker = statusResult.GroupBy(d => new { d.JobId, d.StartTime })
                .Where(g => compositeKeys.Contains(g.Key))
                .Select(g => new
                {
                    workerUid = g.Key.JobId,
                    getLastSessionStatus = new Func<int>(() =>
                    {
                        // Only the first session of the group is read; when it has tasks, their
                        // statuses alone decide the result.
                        var statusSet = g.First().TaskStatuses.Select(s => s.Value).ToHashSet();

                        // A session without tasks is judged by its own state and result.
                        if (statusSet.Any() == false)
                        {
                            var state = g.First().State;
                            var result = g.First().Result;

                            // These in-progress states count as Working whatever the session
                            // result is.
                            if (new HashSet<int?>
                                {
                                    (int)BpJobSessionStates.Stopping, (int)BpJobSessionStates.Pausing,
                                    (int)BpJobSessionStates.Retrying, (int)BpJobSessionStates.Resuming,
                                    (int)BpJobSessionStates.WaitingRepository, (int)BpJobSessionStates.WaitingGateway
                                }
                                .Contains(state))
                            {
                                return (int)BackupStatus.Working;
                            }

                            // Any result other than Warning, Failed or Success maps to None.
                            return result switch
                            {
                                (int)BpSessionResults.Warning => (int)BackupStatus.Warning,
                                (int)BpSessionResults.Failed => (int)BackupStatus.Failed,
                                (int)BpSessionResults.Success => (int)BackupStatus.Success,
                                _ => (int)BackupStatus.None
                            };
                        }

                        // Failed, warning or running tasks take priority over finished ones.
                        if (statusSet.Overlaps(new short[]
                            {
                                (int)BpSessionTaskStatues.Running,
                                (int)BpSessionTaskStatues.Warning,
                                (int)BpSessionTaskStatues.Failed
                            }))
                        {
                            // Precedence is Failed, then Warning, then Running, and the task
                            // status value itself is returned. For example, tasks {Success,
                            // Warning} yield the Warning task status.
                            return statusSet.TryGetValue((int)BpSessionTaskStatues.Failed, out var failed)
                                ? failed
                                : statusSet.TryGetValue((int)BpSessionTaskStatues.Warning, out var warning)
                                    ? warning
                                    : statusSet.TryGetValue((int)BpSessionTaskStatues.Running, out var summarySessionType)
                                        ? summarySessionType
                                        : (int)BackupStatus.None;
                        }

                        if (statusSet.Overlaps(new short[]
                            {
                                (int)BpSessionTaskStatues.Success,
                                (int)BpSessionTaskStatues.NotRunning
                            }))
                        {
                            // When only Success and NotRunning tasks are present, NotRunning wins
                            // over Success.
                            return statusSet.TryGetValue((int)BpSessionTaskStatues.NotRunning, out var notRunning)
                                ? notRunning
                                : statusSet.TryGetValue((int)BpSessionTaskStatues.Success, out var success)
                                    ? success
                                    : (int)BackupStatus.None;
                        }

                        // Reached when tasks exist but none has any of the five statuses checked
                        // above.
                        return (int)BackupStatus.None;
                    })
                })
                .ToDictionary(kv => kv.workerUid, kv => kv.getLastSessionStatus());


            // Reduces the statuses of each policy's kept workers to one status per policy.
            var statusOfPolicy = workersOfPolicy.Select(kv => new
            {
                policyUid = kv.Key,
                getStatus = new Func<BackupJobStatus>(() =>
                {
                    var workers = kv.Value;

                    // Workers with no entry in lastStatusOfWorker are skipped, so they do not
                    // affect the policy status.
                    var workerStatuses = workers
                        .Where(lastStatusOfWorker.ContainsKey)
                        .Select(w => lastStatusOfWorker[w])
                        .ToArray();

                    // The first status present in the order Working, Success, Warning, Failed,
                    // None wins. A policy with one Failed and one Success worker is therefore
                    // Success, and a policy with no worker statuses is Disabled.
                    return workerStatuses.Contains((int)BackupStatus.Working) ? BackupJobStatus.Working :
                        workerStatuses.Contains((int)BackupStatus.Success) ? BackupJobStatus.Success :
                        workerStatuses.Contains((int)BackupStatus.Warning) ? BackupJobStatus.Warning :
                        workerStatuses.Contains((int)BackupStatus.Failed) ? BackupJobStatus.Failed :
                        workerStatuses.Contains((int)BackupStatus.None) ? BackupJobStatus.None :
                        BackupJobStatus.Disabled;
                })
            }).ToDictionary(kv => kv.policyUid, kv => kv.getStatus());

            // These are the policy keys, not the worker uids; the null-forgiving Value assumes no
            // policy key is null, which the JobUid filter on null guarantees.
            var allWorkersUids = workersOfPolicy.Select(worker => worker.Key!.Value).ToArray();
            // The returned dictionary is keyed by policy uid and supplies each policy's Details
            // below.
            var jobDetails = await GetJobDetailsAsync(context, allWorkersUids);

            // Only non-deleted agent-policy jobs on servers whose license behaviour is in
            // NonVmsOnlyLicenseSet are listed. A policy missing from the dictionaries gets
            // Disabled, no details and an empty child set. The projection is handed to
            // ToPageWithSelectAsync together with the caller's query.
            var page = await context.BpJob
                .AsNoTracking()
                .Where(job => job.DeleteTime == null && job.Type == AgentPolicyJobType)
                .Where(job => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
                .Select(job => new AgentPolicyInfo2
                {
                    AgentPolicyUid = (Guid?)job.Uid,
                    BackupServerId = job.BpServerId,
                    Status = statusOfPolicy.ContainsKey(job.Uid)
                        ? statusOfPolicy[(Guid?)job.Uid]
                        : BackupJobStatus.Disabled,
                    Details = jobDetails.ContainsKey(job.Uid)
                        ? jobDetails[job.Uid]
                        : Array.Empty<string>(),
                    Name = job.Name,
                    Description = job.Description,
                    Platform = CalculateAgentPlatform(job.Platform, job.PlatformId ?? default(Guid?)),
                    ChildJobUids = workersOfPolicy.ContainsKey((Guid?)job.Uid)
                        ? workersOfPolicy[(Guid?)job.Uid]
                        : new HashSet<Guid>()
                })
                .ToPageWithSelectAsync(query);

            return page;
        }
    }
}
