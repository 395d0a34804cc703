/*
 * Builds a page of Cloud Director backup jobs for the public API. It first reads the uids of
 * non-deleted backup jobs on the Vcd platform whose server license behaviour is in
 * VmsOnlyLicenseSet. Their statuses are then fetched with GetJobStatusesAsync on the same context,
 * and a second query projects those jobs into CloudDirectorBackupJobInfo rows.
 * ToPageWithSelectAsync applies the caller's sorting, filtering and paging, and its errors become
 * a bad-request error.
 */
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.SortAndFind.Abstractions.Exceptions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions;
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.CachingService.Client;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.SortAndFind.Abstractions.Dto;
using Cyleno.Reporter.SortAndFind.Abstractions.Filter.Exceptions;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Interfaces.Services.Resolver;
using Cyleno.Reporter.Shared.Infos.PublicAPI.SortAndFind;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    public async Task<IPage<CloudDirectorBackupJobInfo, object>> GetCloudDirectorBackupJobsAsync(SortAndFindQuery query = null)
    {
        // The context lives until the method returns. This matters because the projection below is
        // deferred and only runs inside ToPageWithSelectAsync.
        await using var context = new ReporterDbContext();
        // Reading the uids first lets the status lookup and the second query use the same fixed
        // set. Deleted jobs, non-backup jobs, jobs on other platforms and servers outside the
        // license set are dropped here.
        var jobUids = await context.BpJob
            .AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Where(job => VbrLicenseBehaviourHelper.VmsOnlyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour) 
                && job.DeleteTime == null && job.Type == (int)MelneRio.Proto.BpJobType.Backup && job.Platform == (int)MelneRio.Proto.BpPlatformType.Vcd)
            .Select(job => job.Uid)
            .ToArrayAsync();

        // Статусы
        var jobStatuses = await GetJobStatusesAsync(context, jobUids);

        // Запрос
        var queryable = context.BpJob
            .AsNoTracking()
            .Include(job => job.BpJobSessions).ThenInclude(session => session.BpSessionTasks)
            .Include(job => job.BpBackups).ThenInclude(backup => backup.BpVmInBackups).ThenInclude(vm => vm.BpVm)
            .Include(job => job.BpBackupServer)
            .Where(job => jobUids.Contains(job.Uid))
            .Select(job => new CloudDirectorBackupJobInfo
            {
                CloudDirectorBackupJobUid = job.Uid,
                BackupServerId = job.BpServerId,
                Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : default,
                Name = job.Name,
                Description = job.Description,
                LastRun = job.BpJobSessions.OrderBy(s => s.StartTime).LastOrDefault().StartTime,
                LastRunDurationSec = jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Running
                    ? null
                    : job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault().Duration,
                AvgDurationSec = (int?)job.BpJobSessions.Average(d => d.Duration),
                LastTransferredDataBytes = job.BpJobSessions
                        .Select(s => new { s.StartTime, TransferedData = s.BpSessionTasks.Sum(t => t.Transferred)})
                        .OrderByDescending(s => s.StartTime)
                        .First().TransferedData
            });

        SortAndFind.Abstractions.Page.IPage<CloudDirectorBackupJobInfo, object> pageResult;
        try
        {
            // The projection runs here. A job with no status entry gets the enum default. A
            // running job reports a null last-run duration, so its unfinished session is not shown
            // as the run's length.
            pageResult = await queryable.ToPageWithSelectAsync(query);
        }
        catch (SortAndFindException v)
        {
            // Sort or filter errors keep their UI text as the message and the original exception
            // as the inner one.
            throw new BadRequestException(v.TextForUi, v);
        }

        return pageResult;
    }
}
