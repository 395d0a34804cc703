/*
 * Maps each requested job UID to a BackupJobStatus by combining the job's stored status with its
 * most recent session. Two no-tracking queries run first: one for non-deleted jobs and one for the
 * latest non-deleted session per job. An in-memory pass then picks a status for each found job;
 * jobs not found are absent from the result.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Queries.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Interfaces.Sorting;
using Cyleno.Reporter.Service.Managers.PublicAPI.SortingStrategies.VbrJobs;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
	/// <summary>
	/// Public API Cyleno Backup and Replication managed jobs manager
	/// </summary>
	public partial class VbrJobsManager : IVbrJobsManager
	{
		public async Task<Dictionary<Guid, BackupJobStatus>> GetLatestSessionJobStatus(IEnumerable<Guid> jobUids, ReporterDbContext context)
		{
			var sourcedata = await context.BpJob
				.AsNoTracking()
				.Where(j => j.DeleteTime == null && jobUids.Contains(j.Uid))
				.Select(j => new { jobUid = j.Uid, jobStatus = j.Status })
				.ToArrayAsync();

			var jobStatus = sourcedata.ToDictionary(k => k.jobUid, v => v.jobStatus);

			// Groups sessions by job and keeps the one with the greatest StartTime, so each job
			// has at most one entry here.
			var lastSessionJobStatus = (await context.BpJobSession
				.AsNoTracking()
				.Where(j => j.DeleteTime == null && jobUids.Contains(j.JobId))
				.GroupBy(js => js.JobId)
				.Select(g => g.OrderByDescending(s => s.StartTime).FirstOrDefault())
				.ToArrayAsync()).ToDictionary(k => k.JobId, v => new
				{
					sessionState = v.State,
					sessionResult = v.Result,
				});

			var result = new Dictionary<Guid, BackupJobStatus>(); 
			// Any of these session states makes the job report Running, whatever its stored
			// status.
			var inProgressSessionStates = new int?[] { (int)BpSessionState.Starting, (int)BpSessionState.Working, (int)BpSessionState.Stopping,
					(int)BpSessionState.Postprocessing, (int)BpSessionState.WaitingRepository, (int)BpSessionState.WaitingTape };
			var inProgressSessionResults = new int?[] { (int)BpSessionStatus.Warning, (int)BpSessionStatus.Failed, (int)BpSessionStatus.Running };

			foreach ((Guid jobId, int? status) in jobStatus)
			{
				if (!result.ContainsKey(jobId))
				{
					var lastSession = lastSessionJobStatus.TryGetValue(jobId, out var value) ? value : null;

					// Example: latest session in Working gives Running; a finished session with
					// result Failed passes that integer through; a job with no session skips both
					// checks, since the arrays hold no null, and uses its own status.
					var session = !inProgressSessionStates.Contains(lastSession?.sessionState)
						? inProgressSessionResults.Contains(lastSession?.sessionResult) ? lastSession?.sessionResult : status
						: (int)BackupJobStatus.Running;

					// The integer is cast directly to BackupJobStatus, and a null status falls
					// back to 1.
					result.Add(jobId, (BackupJobStatus)(session ?? 1));
				}
			}

			return result;
		}
	}
}
