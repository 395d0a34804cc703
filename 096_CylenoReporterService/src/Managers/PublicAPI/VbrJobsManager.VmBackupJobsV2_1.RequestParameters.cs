/*
 * Builds one page of VM backup job summaries from the reporter database. It first collects the
 * distinct uids of jobs that are not hidden and are not secured archive copy or logs backup jobs.
 * It then loads the statuses for those uids, and queries the jobs again, restricted to that uid
 * set. Each job is projected into a VmBackupJobInfo from its sessions and their tasks, then paged
 * by the request parameters.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ManagedServer;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Entities.Enums;
using System.Linq.Expressions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager : IVbrJobsManager
    {
        public async Task<IPage<VmBackupJobInfo, object>> GetVmBackupJobInfosAsync(
            GetVbrVmBackupJobsRequestParameters query)
        {
            // One context serves the uid query, the status lookup and the paged query, and is
            // disposed when the method returns.
            await using var _ReporterDbContext = new ReporterDbContext();

            var jobUids = await _ReporterDbContext.BpJob
                .AsNoTracking()
                .Include(job => job.BpBackupServer)
                .Where(job => !job.IsHidden)
                .Where(job => job.Type != JobType.SecuredArchiveCopy && job.Type != JobType.LogsBackup)
                .Select(job => job.Uid)
                .Distinct()
                .ToArrayAsync();

            // Status is looked up by uid, so a job with no entry gets the default BackupJobStatus.
            var jobStatuses = await GetJobStatusesAsync(_ReporterDbContext, jobUids);

            var jobsQuery = _ReporterDbContext.BpJob
                .AsNoTracking()
                .Include(job => job.BpBackupServer)
                .Include(job => job.BpRepository)
                .Include(job => job.BpJobSessions)
                .ThenInclude(session => session.BpSessionTasks)
                .Where(job => jobUids.Contains(job.Uid));

            // Metrics come from the newest session by StartTime. A job whose status is Working
            // gets a null last duration. With session durations of 100 and 250, AvgDurationSec is
            // 175.
            var result = await jobsQuery
                .Select(job => new VmBackupJobInfo
                {
                    VmBackupJobUid = job.Uid,
                    BackupServerId = job.BpServerId,
                    Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : default(BackupJobStatus),
                    Name = job.Name,
                    Description = job.Description,
                    Platform = CalculateVmPlatform(
                        job.Platform, 
                        job.PlatformId ?? null),
                    LastRun = job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault().StartTime,
                    LastRunDurationSec = jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Working
                        ? null
                        : job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault().Duration,
                    AvgDurationSec = (int?)job.BpJobSessions.Average(d => d.Duration),
                    LastTransferredDataBytes = job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault().BpSessionTasks.Sum(t => t.Transferred)
                })
                .ToPageWithSelectAsync(query);

            return result;
        }
    }
}
