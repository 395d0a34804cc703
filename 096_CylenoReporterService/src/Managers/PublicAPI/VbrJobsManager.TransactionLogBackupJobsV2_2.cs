/*
 * Builds one page of transaction log backup jobs for the public API, covering the SQL, Oracle and
 * PostgreSQL log backup job types. A first query loads every non-deleted log job with its server
 * version and schedule flags, then keeps, in memory, only jobs whose relevant schedule is enabled.
 * The kept uids drive status and detail lookups and a second query that projects the rows, which
 * are then paged according to the caller's query.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.PagingSorting;
using Cyleno.Reporter.SortAndFind.Abstractions.PagingSortingFiltering.Fuzzy;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
	/// <summary>
	/// Returns a page of jobs whose schedule is enabled; when query is null, it is passed to
	/// ToPageWithSelectAsync as is.
	/// </summary>
	public async Task<IPage<TransactionLogBackupJobInfo2, object>> GetTransactionLogBackupJobsAsync2(SortAndFindQuery query = null)
	{
		// A single context serves both queries and both helper lookups and is disposed when the
		// method returns.
		await using var ctx = new ReporterDbContext();
		// The version test runs on the fetched array, not in the database. Because ?: binds looser
		// than &&, the legacy flags are used only when the version parses with major below 12:
		// "11.0.1" uses the legacy SQL or Oracle flag, while "12.1" or an unparseable version uses
		// the modern ScheduleEnabled flag.
		var compatibleTransactionLogJobs = (from sel in await ctx.BpJob
		                                                      .Include(job => job.BpBackupServer)
		                                                      .Include(job => job.BpSqlLogBackupJobLegacy)
		                                                      .Include(job => job.BpOracleLogBackupJobLegacy)
		                                                      .AsNoTracking()
		                                                      .Where(job => job.DeleteTime == null && new int?[] { (int)MelneRio.Proto.BpJobType.SqlLogBackup, (int)MelneRio.Proto.BpJobType.OracleLogBackup, (int)MelneRio.Proto.BpJobType.PostgreSqlLogBackup }.Contains(job.Type))
		                                                      .Select(job => new
		                                                                     {
			                                                                     jobUid = job.Uid,
			                                                                     serverVersion = job.BpBackupServer.Version,
			                                                                     modernScheduleEnabled = job.ScheduleEnabled,
			                                                                     sqlLegacyScheduleEnabled = job.BpSqlLogBackupJobLegacy.IsEnabled,
			                                                                     oracleLegacyScheduleEnabled = job.BpOracleLogBackupJobLegacy.IsEnabled
		                                                                     }).ToArrayAsync()
		                                    where Version.TryParse(sel.serverVersion, out var serverVersion) && serverVersion.Major < 12 ? sel.sqlLegacyScheduleEnabled == true || sel.oracleLegacyScheduleEnabled == true : sel.modernScheduleEnabled == true
		                                    select sel.jobUid).ToArray();
		// Statuses and details are keyed by job uid; jobs missing from either map get the default
		// BackupJobStatus or an empty detail array in the projection below.
		var jobStatuses = await GetJobStatusesAsync(ctx, compatibleTransactionLogJobs);
		// Details are looked up for the same uid set as the statuses, so both maps cover the same
		// jobs.
		var jobDetails = await GetJobDetailsAsync(ctx, compatibleTransactionLogJobs);
		// The uid filter is reapplied together with the license-behaviour filter, so a scheduled
		// job on a server whose license behaviour is outside VmsOnlyLicenseSet is dropped here.
		// LastRun takes the start time of the newest session, and LastTransferredDataBytes sums
		// Transferred over that newest session's tasks. The parent is resolved up to two levels:
		// if the direct parent has its own parent job, the grandparent's uid, name and type are
		// reported instead.
		var page = await (ctx.BpJob
		                    .AsNoTracking()
		                    .Include(job => job.BpJobSessions).ThenInclude(session => session.BpSessionTasks)
		                    .Include(job => job.BpBackupServer)
		                    .ThenInclude(server => server.BackupServerAsEntity)
		                    .Include(job => job.BpChildJobRef)
		                    .ThenInclude(jobRef => jobRef.ParentJob)
		                    .ThenInclude(parent => parent.BpChildJobRef)
		                    .ThenInclude(childRef => childRef.ParentJob)
		                    .Where(job => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
		                    .Where(job => compatibleTransactionLogJobs.Contains(job.Uid))
		                    .Select(job => new TransactionLogBackupJobInfo2
		                                   {
			                                   TransactionJobUid = job.Uid,
			                                   Name = job.Name,
			                                   Type = CalculateSqlLogBackupJobType(job.Type),
			                                   Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : default(BackupJobStatus),
			                                   Details = jobDetails.ContainsKey(job.Uid) ? jobDetails[job.Uid] : Array.Empty<string>(),
			                                   BackupServerId = job.BpServerId,
			                                   BackupServerName = job.BpBackupServer.BackupServerAsEntity.Name,
			                                   LastRun = job.BpJobSessions.OrderByDescending(session => session.StartTime).FirstOrDefault().StartTime,
			                                   LastTransferredDataBytes = job.BpJobSessions
					                                                                        .Select(s => new { StartTime = s.StartTime, TransferredData = s.BpSessionTasks.Sum(t => t.Transferred) })
					                                                                        .OrderByDescending(s => s.StartTime).First().TransferredData, 
			                                   ParentJob = new TransactionLogBackupParentJob
			                                               {
				                                               ParentJobUid = job.BpChildJobRef.ParentJob.BpChildJobRef.ParentJob != null ? job.BpChildJobRef.ParentJob.BpChildJobRef.ParentJob.Uid : job.BpChildJobRef.ParentJob.Uid,
				                                               ParentJobName = job.BpChildJobRef.ParentJob.BpChildJobRef.ParentJob != null ? job.BpChildJobRef.ParentJob.BpChildJobRef.ParentJob.Name : job.BpChildJobRef.ParentJob.Name,
				                                               ParentJobType = CalculateTransactionLogBackupParentJob(job.BpChildJobRef.ParentJob.BpChildJobRef.ParentJob != null ? job.BpChildJobRef.ParentJob.BpChildJobRef.ParentJob.Type : job.BpChildJobRef.ParentJob.Type),
			                                               }
		                                   }))
		          .ToPageWithSelectAsync(query);
		// The page is returned as built by ToPageWithSelectAsync, with no further changes.
		return page;
	}
}
