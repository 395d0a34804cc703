/*
 * Returns one page of undeleted backup jobs whose type equals ObjectStorageJobType and whose
 * backup server's license behaviour is in NonVmsOnlyLicenseSet. A first query collects the
 * matching job Uids. Those Uids then drive two lookups, one for status and one for details, and
 * also bound a second query. That second query projects each job, its sessions and their tasks
 * into ObjectStorageBackupJobInfo, and ToPageWithSelectAsync applies the caller's query.
 */
#nullable enable
namespace Cyleno.Reporter.Service.Managers.PublicAPI;

using Cyleno.Reporter.SortAndFind.Abstractions;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.EntityFrameworkCore;

using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

public partial class VbrJobsManager : IVbrJobsManager
{
    /// <summary>
    /// The query argument is passed unchanged to ToPageWithSelectAsync, which decides how to sort,
    /// filter and page.
    /// </summary>
    public async Task<IPage<ObjectStorageBackupJobInfo, object>> GetAllObjectStorageBackupJobsAsync(SortAndFindQuery query = null)
    {
        // The context must stay open until ToPageWithSelectAsync has run the projection, because
        // the query is only executed inside that awaited call.
        await using var context = new Entities.ReporterDbContext();
        
        // Jobs with no Type or with a DeleteTime are dropped here. Every later step works only on
        // this Uid set, and no call in the method can be cancelled.
        var jobUids = await context.BpJob
                                   .AsNoTracking()
                                   .Include(job => job.BpBackupServer)
                                   .Where(job => Entities.Utilities.VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
                                   .Where(job => job.DeleteTime == null && job.Type.HasValue && job.Type == ObjectStorageJobType)
                                   .Select(job => job.Uid)
                                   .ToArrayAsync(CancellationToken.None);

        // Both lookups are keyed by job Uid and loaded once before projecting. A job missing from
        // them gets BackupJobStatus.Unknown or an empty details array.
        var jobStatuses = await GetJobStatusesAsync(context, jobUids);
        var jobDetails = await GetJobDetailsAsync(context, jobUids);

        // Sessions and their tasks are included so that the duration and transferred-data columns
        // below can be computed.
        var q = context.BpJob
                       .AsNoTracking()
                       .Include(job => job.BpBackupServer)
                       .Include(job => job.BpJobSessions)
                       .ThenInclude(session => session.BpSessionTasks)
                       .Where(job => jobUids!.Contains(job.Uid));

        // While a job's status is Running, LastRunDurationSec is null. LastTransferredDataBytes
        // sums Transferred over the tasks of the newest session only: for tasks of 5 and 7 bytes
        // in that session, the value is 12.
        return await q.Select(job => new ObjectStorageBackupJobInfo
                                     {
                                         ObjectStoraBackupJobUid = job.Uid,
                                         BackupServerId = job.BpServerId,

                                         Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : BackupJobStatus.Unknown,
                                         Details = jobDetails.ContainsKey(job.Uid) ? jobDetails[job.Uid] : Array.Empty<string>(),
                                         Name = job.Name,
                                         Description = job.Description,
                                         LastRun = job.BpJobSessions.OrderBy(s => s.StartTime).LastOrDefault()!.StartTime,
                                         LastRunDurationSec = jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Running ? null : job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault()!.Duration,
                                         AvgDurationSec = (int?)job.BpJobSessions.Average(d => d.Duration),

                                         LastTransferredDataBytes = job.BpJobSessions
                                                                       .Select(s => new
                                                                                    {
                                                                                        s.StartTime,
                                                                                        TransferedData = s.BpSessionTasks.Sum(t => t.Transferred)
                                                                                    })
                                                                       .OrderByDescending(s => s.StartTime)
                                                                       .First().TransferedData
                                     })
                      .ToPageWithSelectAsync(query, CancellationToken.None);
    }
}
