/*
 * Builds a paged list of backup-to-tape jobs, each with the failure and warning texts gathered
 * from all of its rows. A dynamic table is created and filled for a fresh context id, then read
 * twice. The first read builds a dictionary of detail texts per job and server. The second read
 * removes repeated rows and looks up each job's details in that dictionary. The table is dropped
 * whether or not the reads succeed.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Commands.EnterpriseManager.VbrJobs;
using Cyleno.Reporter.Shared.Commands.PublicAPI.AssetsManager.VbrJobs;
using Cyleno.Reporter.Shared.Infos.EnterpriseManager.VbrJobs;
using Cyleno.Reporter.Shared.Infos.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Entities.DynamicRest.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    public async Task<IPage<BackupToTapeJobInfo2, object>> GetBackupToTapeJobsAsync2(SortAndFindQuery query = null)
    {

        // A new Guid per call gives this context its own dynamic table id.
        await using var context = new ReporterDbContext().SetDynamicContextUid(Guid.NewGuid());

        Dictionary<BackupCompositeKey, ISet<string>> jobDetailsResult;
        try
        {
            // The table must be filled before either read below, because both reads query it.
            await context.CreateAndFillDynamicTableAsync<DynamicBackupToTapeJobEntity>();
            var detailsQuery = context.BackupToTapeJobEntities
                .AsNoTracking()
                .Select(j => new
                {
                    Key = new BackupCompositeKey(j.BackupToTapeJobUid, j.BackupServerId),
                    j.Failures,
                    j.RawFailures,
                    j.RawWarnings
                });

            // The rows are loaded into memory so that grouping and the hash sets below run on the
            // client.
            var jobDetailsTask = await detailsQuery.ToListAsync();

            jobDetailsResult = new Dictionary<BackupCompositeKey,ISet<String>>(jobDetailsTask.Count);

            // A job that appears in several rows gets one set: for example, two rows whose
            // failures are "x" and "x" and whose warnings are "y" and "" give {"x","y"}.
            foreach (var job in jobDetailsTask.GroupBy(k=>k.Key))
            {
                HashSet<string> hashSet =
                [
                    .. job
                        .SelectMany(d => new[] { d.Failures, d.RawFailures, d.RawWarnings })
                        .Where(d => !string.IsNullOrEmpty(d))
                ];
                // Keys are already distinct after GroupBy, so each TryAdd adds its set.
                jobDetailsResult.TryAdd(job.Key, hashSet);
            }

            // Grouping on every listed column turns rows that match in all of them into one job
            // entry.
            var jobsQuery = context.BackupToTapeJobEntities
                .AsNoTracking()
                .GroupBy(j => new
                {
                    j.BackupToTapeJobUid,
                    j.BackupServerId,
                    j.LastRun,
                    j.AvgDurationSec,
                    j.LastRunDurationSec,
                    j.Description,
                    j.Name,
                    j.Status,
                    j.LastTransferredDataBytes
                })
                .Select(k => k.Key)
                .Select(j => new BackupToTapeJobInfo2()
                {
                    BackupToTapeJobUid = j.BackupToTapeJobUid,
                    BackupServerId = j.BackupServerId,
                    Status = (BackupJobStatus)j.Status,
                    Details = jobDetailsResult.ContainsKey(new BackupCompositeKey(j.BackupToTapeJobUid, j.BackupServerId))
                        ? jobDetailsResult[new BackupCompositeKey(j.BackupToTapeJobUid, j.BackupServerId)]
                        : Array.Empty<string>(),
                    Name = j.Name,
                    Description = j.Description,
                    LastRun = j.LastRun,
                    LastRunDurationSec = j.LastRunDurationSec,
                    AvgDurationSec = j.AvgDurationSec,
                    LastTransferredDataBytes = j.LastTransferredDataBytes,
                });

            // This is awaited inside the try, so the query runs before finally drops the table.
            return await jobsQuery.ToPageWithSelectAsync(query);
        }
        finally
        {
            // Runs in finally, so the table is dropped even when filling or querying throws.
            await context.DropDynamicTableAsync<DynamicBackupToTapeJobEntity>();
        }


    }
}
