/*
 * Builds a page of replication job records for backup servers whose license behaviour is in a
 * VMs-only set. It first collects the matching job uids, then loads status and detail lookups for
 * them through helpers of the same partial class. It then projects each job, with its sessions and
 * tasks, into an info record that merges database values with those lookups.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Entities.VbrJobs;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.Managers;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.KnowledgeBases;
using SelvoVio.Utilities;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager : IVbrJobsManager
    {
        public async Task<IPage<CloudDirectorReplicationJobInfo2, object>> GetCloudDirectorReplicationJobsAsync2(SortAndFindQuery query = null)
        {
            // The context is disposed when the method ends, so the query must be run and awaited
            // before returning.
            await using var db = new ReporterDbContext();

            // Keeps jobs that are not deleted, have Type 2 and Platform 4, and belong to a server
            // with a listed LicenseBehaviour; these uids drive both lookups and the main query.
            var jobUids = await db.BpJob
                .AsNoTracking()
                .Include(job => job.BpBackupServer)
                .Where(job => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
                .Where(job => job.DeleteTime == null
                                && job.Type == 2
                                && job.Platform == 4)
                .Select(job => job.Uid)
                .ToArrayAsync();

            // Both lookups are keyed by job uid; a job missing from them gets Unknown status or an
            // empty details array below.
            var jobStatuses = await GetJobStatusesAsync(db, jobUids);
            var jobDetails = await GetJobDetailsAsync(db, jobUids);

            // For a Running job the duration keeps its default value, not the latest session's;
            // transferred bytes are the sum of Transferred over the tasks of the session with the
            // latest StartTime.
            var jobsQuery = db.BpJob
                .AsNoTracking()
                .Include(job => job.BpBackupServer)
                .Include(job => job.BpBackups)
                    .ThenInclude(vib => vib.BpVmInBackups)
                    .ThenInclude(vm => vm.BpVm)
                .Include(job => job.BpJobSessions)
                    .ThenInclude(session => session.BpSessionTasks)
                .Where(job => jobUids.Contains(job.Uid))
                .Select(job => new CloudDirectorReplicationJobInfo2
                {
                    CloudDirectorReplicationJobUid = job.Uid,
                    BackupServerId = job.BpServerId,
                    Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : BackupJobStatus.Unknown,
                    Details = jobDetails.ContainsKey(job.Uid) ? jobDetails[job.Uid] : Array.Empty<string>(),
                    Name = job.Name,
                    Description = job.Description,
                    LastRun = job.BpJobSessions.OrderBy(s => s.StartTime).LastOrDefault()!.StartTime,
                    LastRunDurationSec = jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Running
                        ? default
                        : job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault()!.Duration,
                    AvgDurationSec = (int?)job.BpJobSessions.Average(d => d.Duration),
                    LastTransferredDataBytes = job.BpJobSessions
                        .Select(s => new { s.StartTime, TransferedData = s.BpSessionTasks.Sum(t => t.Transferred) })
                        .OrderByDescending(s => s.StartTime)
                        .First().TransferedData
                });
            // Runs the query, applying the optional query's sorting, finding and paging.
            return await jobsQuery.ToPageWithSelectAsync(query);
        }
    }
}
