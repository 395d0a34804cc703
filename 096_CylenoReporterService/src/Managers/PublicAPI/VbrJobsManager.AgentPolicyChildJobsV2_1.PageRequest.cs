/*
 * Builds a page of child jobs for one agent policy, with each job's last session and average
 * duration. It resolves one worker job per agent from the policy's session rows. Where an agent
 * has several workers, it keeps the one with the newest session. It then loads the latest
 * sessions, average durations and agent details into dictionaries keyed by worker, joins them in
 * memory and pages the result. Every query runs on one context.
 */
using Microsoft.EntityFrameworkCore;

using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;

using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
	/// <summary>
	/// Gets a page of child jobs of the specified agent policy with information about their last sessions.
	/// </summary>
	public async Task<IPage<AgentPolicyChildJobInfo, object>> GetAgentPolicyChildJobs(Guid agentPolicyUid,
		IPageRequest query)
	{
		await using var context = new ReporterDbContext();

		// The policy is checked before any session data is read.
		await CheckAgentPolicyExistOrThrow(context, agentPolicyUid);

		// Rows with an empty job or agent uid, a deleted parent session or no parent session are
		// dropped; Distinct leaves one row per policy, worker and agent.
		var policySessions = await context.BpMbaJobSessions
			.AsNoTracking()
			.Include(mjs => mjs.BpJobSession)
			.Where(mjs => mjs.BpJobSession != null
				&& mjs.BpJobSession.DeleteTime == null
				&& mjs.BpJobSession.JobId != Guid.Empty
				&& mjs.AgentUid != Guid.Empty
				&& mjs.JobUid == agentPolicyUid)
			.Select(mjs => new
			{
				policyUid = mjs.JobUid,
				workerUid = mjs.BpJobSession.JobId,
				agentUid = mjs.AgentUid
			})
			.Distinct()
			.ToArrayAsync();

		var workersByPolicyAgent = policySessions
			.GroupBy(sel => new { sel.policyUid, sel.agentUid }, sel => sel.workerUid, (k, g) => new { k, g })
			.Select(kg => new { kg.k.policyUid, kg.k.agentUid, workerUids = kg.g.ToHashSet() })
			.ToArray();

		// An agent linked to more than one worker is ambiguous, so the latest start time of each
		// such worker is loaded to break the tie.
		var undefinedWorkers = workersByPolicyAgent
			.Where(sel => sel.workerUids.Count > 1)
			.SelectMany(sel => sel.workerUids)
			.ToHashSet();

		var startTimeOfUndefinedWorkers = await context.BpJobSession
			.AsNoTracking()
			.Where(js => undefinedWorkers.Contains(js.JobId))
			.GroupBy(js => js.JobId)
			.Select(g => new { workerUid = g.Key, startTime = g.Max(js => js.StartTime) })
			.ToArrayAsync();

		// For example, if an agent has worker W1 last started at 10:00 and W2 at 12:00, W2 is
		// kept; with no start time found, FirstOrDefault yields Guid.Empty.
		var agentWorkers = workersByPolicyAgent
			.Select(sel => new
			{
				sel.agentUid,
				workerUid = sel.workerUids.Count == 1
					? sel.workerUids.First()
					: startTimeOfUndefinedWorkers
						.Where(w => sel.workerUids.Contains(w.workerUid))
						.OrderByDescending(w => w.startTime)
						.Select(w => w.workerUid)
						.FirstOrDefault()
			})
			.ToArray();

		var allWorkers = agentWorkers.Select(sel => sel.workerUid).ToHashSet();

		var compositeKeys = await context.BpJobSession
			.AsNoTracking()
			.Where(js => allWorkers.Contains(js.JobId))
			.GroupBy(js => js.JobId)
			.Select(g => new { JobId = g.Key, StartTime = g.Max(s => s.StartTime) })
			.ToArrayAsync();

		// The filter matches start times only, so another worker's start time can let an older
		// session through; the composite-key check on the grouped rows removes it.
		var lastTimes = compositeKeys.Select(k => k.StartTime).ToHashSet();

		var lastSessions = await context.BpJobSession
			.AsNoTracking()
			.Where(js => allWorkers.Contains(js.JobId) && lastTimes.Contains(js.StartTime))
			.Select(js => new
			{
				js.JobId,
				js.JobName,
				js.StartTime,
				js.State,
				js.Result,
				TaskStatuses = js.BpSessionTasks.Select(t => t.Status),
				js.BpServerId,
				js.Duration,
				js.TransferredSize
			})
			.ToArrayAsync();

		// Anonymous types compare by value, so Contains matches on both JobId and StartTime; First
		// picks one row when sessions share a key.
		var workerLastSessionInfo = lastSessions
			.GroupBy(d => new { d.JobId, d.StartTime })
			.Where(g => compositeKeys.Contains(g.Key))
			.Select(g => new
			{
				workerUid = g.Key.JobId,
				workerName = g.First().JobName,
				backupServerId = g.First().BpServerId,
				getLastSessionStatus = new Func<BackupJobStatus>(() =>
				{
					var taskStatuses = g.First().TaskStatuses.Select(s => s.Value).ToHashSet();

					// With no tasks, the status comes from the session: states 2, 3, 4, 5, 7 and 8
					// mean Running, otherwise Result is cast, with null giving 0.
					if (!taskStatuses.Any())
					{
						var state = g.First().State;
						var result = g.First().Result;

						if (!new HashSet<int?> { 2, 3, 4, 5, 7, 8 }.Contains(state))
						{
							return (BackupJobStatus)result.GetValueOrDefault();
						}

						return BackupJobStatus.Running;
					}

					// The order of checks sets priority: statuses {1, 3} give Pending because 3 is
					// tested before 1.
					if (taskStatuses.Overlaps(new short[] { 1, 2, 3 }))
					{
						if (taskStatuses.Contains(2))
						{
							return BackupJobStatus.Stopped;
						}

						if (taskStatuses.Contains(3))
						{
							return BackupJobStatus.Pending;
						}

						if (taskStatuses.Contains(1))
						{
							return BackupJobStatus.Failed;
						}

						return BackupJobStatus.Success;
					}

					if (taskStatuses.Overlaps(new short[] { 4, 5 }))
					{
						if (taskStatuses.Contains(5))
						{
							return BackupJobStatus.Running;
						}

						if (taskStatuses.Contains(4))
						{
							return BackupJobStatus.Warning;
						}

						return BackupJobStatus.Warning;
					}

					return BackupJobStatus.Success;
				}),
				lastRun = g.Key.StartTime,
				lastRunDuration = g.First().Duration,
				lastTransferedDataBytes = g.First().TransferredSize
			})
			.ToDictionary(kv => kv.workerUid, kv => new
			{
				kv.workerName,
				kv.backupServerId,
				lastSessionStatus = kv.getLastSessionStatus(),
				kv.lastRun,
				kv.lastRunDuration,
				kv.lastTransferedDataBytes
			});

		// Only non-deleted sessions count toward the average, which is then converted to int?.
		var workerAvgDuration = await context.BpJobSession
			.AsNoTracking()
			.Where(js => js.DeleteTime == null && allWorkers.Contains(js.JobId))
			.GroupBy(js => js.JobId)
			.Select(g => new { workerUid = g.Key, avgDuration = g.Average(js => js.Duration) })
			.ToDictionaryAsync(kv => kv.workerUid, kv => (int?)kv.avgDuration);

		// Each agent already has exactly one entry in agentWorkers, so First just unwraps it.
		var workerByAgent = agentWorkers
			.GroupBy(sel => sel.agentUid)
			.ToDictionary(kv => kv.Key, kv => kv.First().workerUid);

		var allAgents = workerByAgent.Keys.ToHashSet();

		// The agent table is read by uid, and the result is keyed by worker so it can be looked up
		// in the final join.
		var workerAgentInfo = await context.BpAgents
			.AsNoTracking()
			.Where(a => allAgents.Contains(a.Uid))
			.Select(a => new
			{
				agentUid = a.Uid,
				workerUid = workerByAgent[a.Uid.Value],
				computerName = a.DisplayName,
				a.IpAddresses
			})
			.ToDictionaryAsync(kv => kv.workerUid, kv => new { kv.agentUid, kv.computerName, kv.IpAddresses });

		// Lookups that miss leave the related fields null; paging runs over this in-memory
		// sequence after all queries are done.
		return await allWorkers
			.Select(workerUid =>
			{
				workerLastSessionInfo.TryGetValue(workerUid, out var lastSession);
				workerAvgDuration.TryGetValue(workerUid, out var avgDuration);
				workerAgentInfo.TryGetValue(workerUid, out var agentInfo);

				return new AgentPolicyChildJobInfo
				{
					WorkerUid = workerUid,
					AgentUid = agentInfo?.agentUid,
					ComputerName = agentInfo?.computerName,
					IpAddresses = agentInfo?.IpAddresses,
					WorkerName = lastSession?.workerName,
					BackupServerId = lastSession?.backupServerId,
					LastSessionStatus = lastSession?.lastSessionStatus,
					LastRun = lastSession?.lastRun,
					LastRunDuration = lastSession?.lastRunDuration,
					AvgDuration = avgDuration,
					LastTransferredDataBytes = lastSession?.lastTransferedDataBytes
				};
			})
			.AsQueryable()
			.ToPageWithSelectAsync(query);
	}
}
