/*
 * Builds a paged list of summaries for undeleted NAS-type backup jobs on servers whose license
 * behaviour is in the non-VMs-only set. It first collects the matching job uids, then gets a
 * status for each uid from GetJobStatusesAsync, then projects each job together with its sessions
 * and session tasks into a FileBackupJobInfo. Paging and sorting come from the caller's query
 * through ToPageWithSelectAsync.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Requests.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
	public async Task<IPage<FileBackupJobInfo, object>> GetFileBackupJobsAsync(SortAndFindQuery query = null)
	{
		// Both queries and the status lookup use this one context, which is disposed when the
		// method returns.
		await using ReporterDbContext db = new();
		Guid[] jobUids = await db.BpJob
									 .AsNoTracking()
									 .Include(job => job.BpBackupServer)
									 .Where(job => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
									 .Where(job => job.DeleteTime == null && job.Type.HasValue && job.Type == (int)MelneRio.Proto.BpJobType.Nas)
									 .Select(job => job.Uid)
									 .ToArrayAsync();
		// Jobs with no entry in this dictionary get the status Unknown in the projection below.
		Dictionary<Guid, BackupJobStatus> jobStatuses = await GetJobStatusesAsync(db, jobUids);

		IQueryable<BpJob> q = db.BpJob
								.AsNoTracking()
								.Include(job => job.BpBackupServer)
								.Include(job => job.BpJobSessions)
								.ThenInclude(session => session.BpSessionTasks)
								.Where(job => jobUids.Contains(job.Uid));

		// While a job is Running, LastRunDurationSec is null. AvgDurationSec averages all session
		// durations, so durations of 60 and 120 give 90.
		return await q.Select(job => new FileBackupJobInfo
		{
			FileBackupJobUid = job.Uid,
			BackupServerId = job.BpServerId,
			Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : BackupJobStatus.Unknown,
			Name = job.Name,
			Description = job.Description,
			LastRun = job.BpJobSessions.OrderBy(s => s.StartTime).LastOrDefault().StartTime,
			LastRunDurationSec = (jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Running)
									 ? null : job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault().Duration,
			AvgDurationSec = (int?)job.BpJobSessions.Average(d => d.Duration),
			LastTransferredDataBytes = job.BpJobSessions.Select(s => new { s.StartTime, TransferedData = s.BpSessionTasks.Sum(t => t.Transferred) }).OrderByDescending(s => s.StartTime).First().TransferedData,
		}).ToPageWithSelectAsync(query);
	}
}
