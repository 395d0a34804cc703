/*
 * Builds a page of VM copy job summaries in three steps: it selects the uids of matching jobs,
 * loads their statuses, then reloads those jobs with servers, backups, VMs, sessions and session
 * tasks and projects each into a VmCopyJobInfo. The projection is paged through
 * ToPageWithSelectAsync using the optional query.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Extensions;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
	/// <summary>
	/// Manager for retrieving VBR job information for PublicAPI.
	/// </summary>
	public partial class VbrJobsManager : IVbrJobsManager
	{
		/// <see cref="IVbrJobsManager.GetVmCopyJobsAsync"/>
		public async Task<IPage<VmCopyJobInfo, object>> GetVmCopyJobsAsync(SortAndFindQuery query = null)
		{
			// The context lives until the method ends, so it stays open while the page query below
			// runs.
			await using ReporterDbContext dbContext = new();

			// Only non-deleted jobs of CopyVmJobType on servers whose LicenseBehaviour is in
			// AnyLicenseSet qualify: either Platform is in VmJobPlatformSet, or Platform is 8 and
			// PlatformId is in VmPlatformSet.
			Guid[] jobUids = await dbContext.BpJob
				.AsNoTracking()
				.Include(job => job.BpBackupServer)
				.Where(job => VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
				.Where(job => job.DeleteTime == null
					&& ((job.Type == CopyVmJobType
						&& VmJobPlatformSet.Contains(job.Platform))
					|| (job.Type == CopyVmJobType
						&& job.Platform == 8
						&& VmPlatformSet.Contains(job.PlatformId))))
				.Select(job => job.Uid)
				.ToArrayAsync();

			// Statuses are keyed by job uid; a job missing from the dictionary gets the default
			// status below.
			Dictionary<Guid, BackupJobStatus> jobStatuses = await GetJobStatusesAsync(dbContext, jobUids);

			// This query filters again by the uid set, so the paged jobs match the ones whose
			// statuses were loaded.
			IQueryable<BpJob> vmCopyJobs = dbContext.BpJob
				.AsNoTracking()
				.Include(job => job.BpBackupServer)
				.Include(job => job.BpBackups)
					.ThenInclude(backup => backup.BpVmInBackups)
						.ThenInclude(vm => vm.BpVm)
				.Include(job => job.BpJobSessions)
					.ThenInclude(session => session.BpSessionTasks)
				.Where(job => jobUids.Contains(job.Uid));

			// Several fields read the latest session by StartTime. LastRunDurationSec is null
			// while the job is Running, and sessions lasting 100 and 200 seconds give
			// AvgDurationSec 150.
			IPage<VmCopyJobInfo?, object> result = await vmCopyJobs
				.Select(job => new VmCopyJobInfo
				{
					VmCopyJobUid = job.Uid,
					BackupServerId = job.BpServerId,
					Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : default,
					Name = job.Name,
					Description = job.Description,
					LastRun = job.BpJobSessions
						.OrderBy(session => session.StartTime)
						.LastOrDefault()
						.StartTime,
					LastRunDurationSec = (jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Running) ? null :
						job.BpJobSessions
						.OrderByDescending(session => session.StartTime)
						.FirstOrDefault()
						.Duration,
					AvgDurationSec = (int?)job.BpJobSessions.Average(d => d.Duration),
					LastTransferredDataBytes =
						job.BpJobSessions
						.Select(s => new
						{
							s.StartTime,
							TransferedData = s.BpSessionTasks.Sum(t => t.Transferred)
						})
						.OrderByDescending(s => s.StartTime)
						.First().TransferedData
				})
				.ToPageWithSelectAsync(query);

			return result;
		}
	}
}
