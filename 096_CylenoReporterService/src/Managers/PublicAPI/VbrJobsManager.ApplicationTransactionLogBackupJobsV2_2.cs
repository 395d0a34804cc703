/*
 * Builds a paged list of application transaction log backup jobs. It first collects the UIDs of
 * jobs that qualify, then loads status and detail lookups keyed by those UIDs from the same
 * context. Finally it projects each matching job into an info record and pages the result with the
 * caller's sort-and-find query.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Data.Sorting;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager : IVbrJobsManager
    {
        public async Task<IPage<ApplicationTransactionLogBackupJobInfo2, object>> GetApplicationTransactionLogBackupJobsAsync2(SortAndFindQuery query = null)
        {
            Guid[] jobUids;

            await using var dbContext = new ReporterDbContext();
            {
                // A job qualifies only if its backup server's license behaviour is in
                // NonVmsOnlyLicenseSet, the job is not deleted, it has the application log backup
                // type, and both its own schedule and its parent job's schedule are enabled.
                jobUids = await dbContext.BpJob
                    .AsNoTracking()
                    .Include(job => job.BpBackupServer)
                    .Include(job => job.BpChildJobRef)
                    .ThenInclude(childJobRef => childJobRef!.ParentJob)
                    .Where(job => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
                    .Where(job => job.DeleteTime == null
                        && job.Type == ApplicationLogBackupJobType
                        && job.ScheduleEnabled == true
                        && job.BpChildJobRef!.ParentJob!.ScheduleEnabled == true)
                    .Select(job => job.Uid)
                    .ToArrayAsync();
            }

            // Both lookups are built from the same UID array, so the projection below can look up
            // every job it emits.
            var jobStatuses = await GetJobStatusesAsync(dbContext, jobUids);
            var jobDetails = await GetJobDetailsAsync(dbContext, jobUids);

            var jobsQuery = dbContext.BpJob
                .AsNoTracking()
                .Include(job => job.BpBackupServer)
                .Include(job => job.BpChildJobRef)
                .Include(job => job.BpJobSessions)
                .ThenInclude(session => session.BpSessionTasks)
                .Where(job => jobUids.Contains(job.Uid));

            return await jobsQuery
                .Select(job => new ApplicationTransactionLogBackupJobInfo2
                {
                    ApplicationTransactionLogBackupJobUid = job.Uid,
                    ParentApplicationJobUid = job.BpChildJobRef!.ParentJobId,
                    BackupServerId = job.BpServerId,
                    Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : default(BackupJobStatus),
                    Details = jobDetails.ContainsKey(job.Uid) ? jobDetails[job.Uid] : Array.Empty<string>(),
                    Name = job.Name,
                    Description = job.Description,
                    Platform = CalculateApplicationJobPlatform(job.Platform, job.PlatformId),
                    LastRun = job.BpJobSessions.OrderByDescending(session => session.StartTime).FirstOrDefault(session => session.DeleteTime == null)!.StartTime,
                    LastTransferredDataBytes = job.BpJobSessions.OrderByDescending(session => session.StartTime).FirstOrDefault(session => session.DeleteTime == null)!.BpSessionTasks.Where(task => task.DeleteTime == null).Sum(task => task.Transferred)
                })
                .ToPageWithSelectAsync(query);
        }
    }
}
