/*
 * Builds a page of summaries for application transaction-log backup jobs. It first collects the
 * UIDs of undeleted, schedule-enabled jobs of the application log backup type on backup servers
 * whose license behaviour is in the non-VMs-only set. It then fetches their statuses in one batch,
 * projects each job with its server, parent-job reference and sessions into an info object, and
 * pages the result.
 */
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.Infrastructure;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using VbrJobProperties = Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs.VbrJobProperties;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
   #region [IVbrJobsManager] Members

   public async Task<IPage<ApplicationTransactionLogBackupJobInfo, object>> GetApplicationTransactionLogBackupJobsByStatusAsync(BackupJobStatus? status, VbrJobProperties include,
      MediaLinksFilteringOptions query = default)
   {
      // One context serves both queries and the status lookup, and it is disposed asynchronously
      // when the method returns.
      await using var db = new ReporterDbContext();
      // This untracked query returns only UIDs, so the status lookup and the projection below work
      // on the same fixed set of jobs.
      var jobUids = await db.BpJob
         .AsNoTracking()
         .Include(job => job.BpBackupServer)
         .Where(job => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
         .Where(job => job.DeleteTime == null
                       && job.Type == ApplicationLogBackupJobType
                       && job.ScheduleEnabled == true)
         .Select(job => job.Uid)
         .ToArrayAsync();
      // Jobs missing from the returned status map get NoState in the projection.
      var jobStatuses = await GetJobStatusesAsync(db, jobUids);
      // LastRun and LastTransferredDataBytes both use the newest undeleted session by StartTime.
      // For example, tasks of 100 and 250 bytes plus a deleted task of 50 give 350.
      var jobsQuery = db.BpJob
         .Include(job => job.BpBackupServer)
         .Include(job => job.BpChildJobRef)
         .Include(job => job.BpJobSessions)!.ThenInclude(session => session.BpSessionTasks)
         .AsNoTracking()
         .Where(job => jobUids.Contains(job.Uid))
         .Select((job) => new ApplicationTransactionLogBackupJobInfo
         {
            ApplicationTransactionLogBackupJobUid = job.Uid,
            ParentApplicationJobUid = job.BpChildJobRef!.ParentJobId,
            BackupServerId = job.BpServerId,
            Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : BackupJobStatus.NoState,
            Name = job.Name,
            Description = job.Description,
            Platform = CalculateApplicationJobPlatform(job.Platform, job.PlatformId),
            LastRun = job.BpJobSessions!.OrderByDescending(session => session.StartTime).FirstOrDefault(session => session.DeleteTime == null)!
               .StartTime,
            LastTransferredDataBytes = job.BpJobSessions!
               .OrderByDescending(session => session.StartTime).FirstOrDefault(session => session.DeleteTime == null)!
               .BpSessionTasks!.Where(task => task.DeleteTime == null)
               .Sum(task => task.Transferred)
         });
      // ToPageWithSelectAsync applies the caller's filtering and paging options to the projected
      // query.
      var result = await jobsQuery.ToPageWithSelectAsync(query);

      return result;
   }
   #endregion
}
