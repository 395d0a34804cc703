/*
 * Returns one page of the transaction log backup jobs that sit under a given application backup
 * job. The method opens its own database context, runs the parent check, gathers detail strings
 * per job uid, then projects each matching child job into an info object and pages it with the
 * query. Status, last run and transferred bytes all come from each job's newest session by start
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.Entity.Enum;
using Cyleno.Reporter.Entities.Monitor.Entity.Platform;
using Cyleno.Reporter.Service.Contracts.Monitor.Extensions.Entities;
using Cyleno.Reporter.Service.Contracts.Monitor.Managers;
using Cyleno.Reporter.Service.Contracts.Monitor.Managers.BackupManager;
using Cyleno.Reporter.Service.Contracts.Monitor.Managers.StatusManager.BackupStatusManager;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using ApplicationTransactionLogBackupJobInfo2 = Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs.ApplicationTransactionLogBackupJobInfo2;
using Cyleno.Reporter.SortAndFind.Extensions;
namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
	public partial class VbrJobsManager : IVbrJobsManager
	{
		public async Task<IPage<ApplicationTransactionLogBackupJobInfo2, object>> GetApplicationTransactionLogBackupJobsAsync(Guid applicationJobUid, ApplicationTransactionLogBackupJobsQuery query)
		{
			IPage<ApplicationTransactionLogBackupJobInfo2, object> page;
			await using (ReporterDbContext db = new ReporterDbContext())
			{
				// Called first, on the same context, so the listing below only runs after this
				// check completes.
				await CheckApplicationBackupJobExistOrThrow(db, applicationJobUid);
				// The dictionary is read in the projection by each child job's uid; a uid with no
				// entry gets an empty array.
				Dictionary<Guid, IEnumerable<string>> jobDetails = await GetJobDetailsAsync(db, new Guid[1] { applicationJobUid });
				// Only jobs with no delete time, the log backup type, scheduling enabled and the
				// given parent are kept. Status takes the newest session: if its State is in
				// {2,3,4,5,7,8} the status is 5; otherwise, if its Result is in {2,3,4}, that
				// Result is used; otherwise the job's own Status is used. For example, State 1
				// with Result 3 gives 3, and a job with no sessions falls through to job.Status.
				page = await (from job in db.BpJob.AsNoTracking().Include((BpJob job) => job.BpChildJobRef).Include((BpJob job) => job.BpJobSessions).ThenInclude((BpJobSession session) => session.BpSessionTasks)
					where job.DeleteTime == default(DateTime?) && job.Type == ApplicationLogBackupJobType && job.ScheduleEnabled == true && job.BpChildJobRef.ParentJobId == applicationJobUid
					select new ApplicationTransactionLogBackupJobInfo2
					{
						// LastTransferredDataBytes sums Transferred over the tasks of the newest
						// session only.
						ApplicationTransactionLogBackupJobUid = job.Uid,
						ParentApplicationJobUid = job.BpChildJobRef.ParentJobId,
						BackupServerId = job.BpServerId,
						Status = (BackupJobStatus)(new int?[] { 2, 3, 4, 5, 7, 8 }.Contains(job.BpJobSessions.OrderByDescending((BpJobSession session) => session.StartTime).FirstOrDefault() != null ? job.BpJobSessions.OrderByDescending((BpJobSession session) => session.StartTime).FirstOrDefault().State : null)
							? 5
							: (new int?[] { 2, 3, 4 }.Contains(job.BpJobSessions.OrderByDescending((BpJobSession session) => session.StartTime).FirstOrDefault() != null ? job.BpJobSessions.OrderByDescending((BpJobSession session) => session.StartTime).FirstOrDefault().Result : null)
								? (job.BpJobSessions.OrderByDescending((BpJobSession session) => session.StartTime).FirstOrDefault() != null ? job.BpJobSessions.OrderByDescending((BpJobSession session) => session.StartTime).FirstOrDefault().Result : null)
								: job.Status)),
						Details = jobDetails.ContainsKey(job.Uid) ? jobDetails[job.Uid] : Array.Empty<string>(),
						Name = job.Name,
						Description = job.Description,
						Platform = CalculateApplicationJobPlatform(job.Platform, job.PlatformId),
						LastRun = job.BpJobSessions.OrderByDescending((BpJobSession session) => session.StartTime).FirstOrDefault().StartTime,
						LastTransferredDataBytes = job.BpJobSessions.Select((BpJobSession s) => new
						{
							StartTime = s.StartTime,
							TransferedData = s.BpSessionTasks.Sum((BpSessionTask t) => t.Transferred)
						}).OrderByDescending(s => s.StartTime).FirstOrDefault().TransferedData
					}).ToPageWithSelectAsync(query);
			}
			// The page was awaited inside the using block, so it is already filled when the
			// context is disposed.
			return page;
		}
	}
}
