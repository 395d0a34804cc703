/*
 * Builds a pageable list of file-to-tape jobs. A first query collects the qualifying job Uids,
 * status and detail lookups are loaded for exactly those Uids, and a second query projects each
 * job and its session history into FileToTapeJobInfo2 before ToPageWithSelectAsync applies the
 * caller's query.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.SortAndFind.Abstractions.SortAndFilter;
using Cyleno.Reporter.SortAndFind.Utils;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Utils;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager : IVbrJobsManager
    {
        
        public async Task<IPage<FileToTapeJobInfo2, object>> GetFileToTapeJobsAsync2(SortAndFindQuery query = null)
        {
            await using var context = new ReporterDbContext();
            // Only jobs with no DeleteTime and of type FileTapeBackup count, and only on backup
            // servers whose licence behaviour is in NonVmsOnlyLicenseSet.
            var jobUids = await context.BpJob
                .AsNoTracking()
                .Include(job => job.BpBackupServer)
                .Where(job => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
                .Where(job => job.DeleteTime == null && 
                              job.Type.HasValue && 
                              job.Type == (int)MelneRio.Proto.BpJobType.FileTapeBackup)
                .Select(job => job.Uid)
                .ToArrayAsync();
            // Both lookups are keyed by job Uid; a job missing from them gets Unknown status and
            // an empty details array in the projection below.
            var jobStatuses = await GetJobStatusesAsync(context, jobUids);
            var jobDetails = await GetJobDetailsAsync(context, jobUids);
            var queryable = context.BpJob
                .AsNoTracking()
                .Include(job => job.BpBackupServer)
                .Include(job => job.BpJobSessions)
                .ThenInclude(session => session.BpSessionTasks)
                .Where(job => jobUids.Contains(job.Uid))
                .Select(job => new FileToTapeJobInfo2
                {
                    FileToTapeJobUid = job.Uid,
                    BackupServerId = job.BpServerId,
                    Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : BackupJobStatus.Unknown,
                    Details = jobDetails.ContainsKey(job.Uid) ? jobDetails[job.Uid] : Array.Empty<string>(),
                    Name = job.Name,
                    Description = job.Description,
                    LastRun = job.BpJobSessions.OrderBy(s => s.StartTime).LastOrDefault()!.StartTime,
                    LastRunDurationSec = jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Running ? null : job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault()!.Duration,
                    AvgDurationSec = (int?)job.BpJobSessions.Average(d => d.Duration),
                    LastTransferredDataBytes = job.BpJobSessions
                        .Select(s => new { s.StartTime, TransferedData = s.BpSessionTasks.Sum(t => t.Transferred) })
                        .OrderByDescending(s => s.StartTime)
                        .First().TransferedData
                });
            return await queryable.ToPageWithSelectAsync(query);
        }
    }
}
