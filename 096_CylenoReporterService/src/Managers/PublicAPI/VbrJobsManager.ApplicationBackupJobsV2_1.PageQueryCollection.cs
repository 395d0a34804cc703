/*
 * Builds a paged list of application backup jobs with a computed status for each, using three
 * queries plus in-memory work. The first query finds the live job Uids on servers whose license
 * behaviour is in NonVmsOnlyLicenseSet. The next two queries find each job's latest session and
 * that session's state, result and task statuses. These become a Uid-to-status dictionary, which
 * the final paged projection reads.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Enums.Monitor.Backup;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.Jobs;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
	/// <summary>
	/// Typed int? so Contains can be checked against the nullable job.Type column inside the query.
	/// </summary>
	private static readonly HashSet<int?> ApplicationBackupJobTypeSet =
	[
		(int)BackupEntityType.BackupApplicationsJob,
		(int)BackupEntityType.BackupSureAppProtectGroupJob
	];

	public async Task<IPage<ApplicationBackupJobInfo, object>> FetchApplicationBackupJobsAsync(
		IPageQueryCollection<ApplicationBackupJobInfo, object> query,
		CancellationToken cancellationToken = default)
	{
		// A fresh context per call; it is disposed when the method returns.
		await using ReporterDbContext reporterContext = new();

		Guid[] jobUids = await reporterContext.BpJob
			.AsNoTracking()
			.Include(job => job.BpBackupServer)
			.Where(job => job.DeleteTime == null
				&& ApplicationBackupJobTypeSet.Contains(job.Type)
				&& VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
			.Select(job => job.Uid)
			.ToArrayAsync();

		// One row per job: the largest StartTime among its undeleted sessions. Jobs with no such
		// session produce no row.
		var jobIds = await reporterContext.BpJobSession
			.AsNoTracking()
			.Where(js => jobUids.Contains(js.JobId) && js.DeleteTime == null)
			.GroupBy(js => js.JobId)
			.Select(js => new
			{
				jobUid = js.Key,
				sessionStartTime = js.Max(js => js.StartTime)
			})
			.ToArrayAsync();

		// These start times are pooled across all jobs, so the next query can also return a
		// session of job A whose start time equals job B's latest one.
		var lastTimes = jobIds.Select(k => k.sessionStartTime).ToHashSet();

		var lastSessionStatuses = await reporterContext.BpJobSession
			.AsNoTracking()
			.Where(js => jobUids.Contains(js.JobId)
				&& js.DeleteTime == null
				&& lastTimes.Contains(js.StartTime))
			.Select(js => new
			{
				jobUid = js.JobId,
				sessionStartTime = js.StartTime,
				sessionState = js.State,
				sessionResult = js.Result,
				sessionTaskStatuses = js.BpSessionTasks
					.Where(task => task.DeleteTime == null)
					.Select(task => task.Status),
			})
			.ToArrayAsync();

		// Grouping by (job, start time) and keeping only keys equal to a row of jobIds removes
		// those cross-job matches. Both anonymous types have the same member names and types, so
		// they compare by value. Each job keeps at most one key, which is why ToDictionary below
		// gets no duplicate Uids.
		var jobStatuses = lastSessionStatuses
			.GroupBy(lsi => new
			{
				lsi.jobUid,
				lsi.sessionStartTime
			})
			.Where(g => jobIds.Contains(g.Key))
			.Select(g => new
			{
				g.Key.jobUid,
				getJobStatus = () =>
				{
					var sessionTaskStatuses = g.First()
						.sessionTaskStatuses.Select(s => s!.Value)
						.ToHashSet();

					// With no live tasks, the session itself decides: any active state means
					// Running, otherwise its numeric result is cast straight to the status enum,
					// with null becoming 0.
					if (!sessionTaskStatuses.Any())
					{
						var sessionState = g.First().sessionState;
						var sessionResult = g.First().sessionResult;

						if (new HashSet<int?>
							{
								(int)SessionState.Idle,
								(int)SessionState.Queued,
								(int)SessionState.Starting,
								(int)SessionState.Pending,
								(int)SessionState.Working,
								(int)SessionState.Stopping
							}
							.Contains(sessionState))
						{
							return ApplicationBackupJobStatus.Running;
						}

						return (ApplicationBackupJobStatus)sessionResult!.GetValueOrDefault();
					}

					// Running-type tasks are checked before stopped ones, so a mix of both reports
					// running or paused. Within this branch ResumedRunning wins over
					// ResumingAfterPause: a set of {Running, ResumingAfterPause} yields Paused,
					// but adding ResumedRunning yields Running.
					if (sessionTaskStatuses.Overlaps([
						    (short)TaskStatus.Running,
						    (short)TaskStatus.ResumedRunning,
						    (short)TaskStatus.ResumingAfterPause
					    ]))
					{
						if (sessionTaskStatuses.TryGetValue(
							    (short)TaskStatus.ResumedRunning,
							    out short rrs))
						{
							return ApplicationBackupJobStatus.Running;
						}
						else if (sessionTaskStatuses.TryGetValue(
							    (short)TaskStatus.ResumingAfterPause,
							    out short rap))
						{
							return ApplicationBackupJobStatus.Paused;
						}
						else if (sessionTaskStatuses.TryGetValue(
							    (short)TaskStatus.Running,
							    out short r))
						{
							return ApplicationBackupJobStatus.Running;
						}

						return ApplicationBackupJobStatus.NeverRun;
					}

					// Cancelling takes precedence over Stopped when both appear.
					if (sessionTaskStatuses.Overlaps([
						    (short)TaskStatus.Stopped,
						    (short)TaskStatus.Cancelling
					    ]))
					{
						if (sessionTaskStatuses.TryGetValue(
							    (short)TaskStatus.Cancelling,
							    out short c))
						{
							return ApplicationBackupJobStatus.Cancelling;
						}
						else if (sessionTaskStatuses.TryGetValue(
							    (short)TaskStatus.Stopped,
							    out short s))
						{
							return ApplicationBackupJobStatus.Stopped;
						}

						return ApplicationBackupJobStatus.Stopped;
					}

					// Any other mix of task statuses maps to NeverRun.
					return ApplicationBackupJobStatus.NeverRun;
				}
			})
			.ToDictionary(kv => kv.jobUid, kv => kv.getJobStatus());

		// Same job filter as the first query, with sessions and their tasks included for the
		// projection below.
		IQueryable<Entities.Monitor.Backup.BpJob> opt = reporterContext.BpJob
			.AsNoTracking()
			.Include(job => job.BpBackupServer)
			.Include(job => job.BpJobSessions)
			.ThenInclude(session => session.BpSessionTasks)
			.Where(job
				=> VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
			.Where(job => job.DeleteTime == null
				&& ApplicationBackupJobTypeSet.Contains(job.Type));

		// Disabled overrides any session status. Jobs missing from jobStatuses, having no live
		// session, get NeverRun. LastRun and LastTransferredDataBytes both come from the newest
		// undeleted session, the latter summing its undeleted tasks' Transferred values. Paging
		// follows query.
		var res = await opt
			.Select(job => new ApplicationBackupJobInfo
			{
				ApplicationBackupJobUid = job.Uid,
				BackupServerId = job.BpServerId,
				Status = job.DisabledTime != null
					? ApplicationBackupJobStatus.Disabled
					: (jobStatuses.ContainsKey(job.Uid)
						? jobStatuses[job.Uid]
						: ApplicationBackupJobStatus.NeverRun),
				Name = job.Name,
				Description = job.Description,
				Platform = CalculateApplicationJobPlatform(job.Platform, job.PlatformId),
				LastRun = job.BpJobSessions
					.Where(session => session.DeleteTime == null)
					.OrderByDescending(session => session.StartTime)
					.FirstOrDefault()!.StartTime,
				LastTransferredDataBytes = job.BpJobSessions.Where(session => session.DeleteTime == null)
					.OrderByDescending(session => session.StartTime)
					.FirstOrDefault()!.BpSessionTasks
					.Where(task => task.DeleteTime == null)
					.Sum(task => task.Transferred)
			})
			.ToPageWithSelectAsync(query);

		return res;
	}
}
