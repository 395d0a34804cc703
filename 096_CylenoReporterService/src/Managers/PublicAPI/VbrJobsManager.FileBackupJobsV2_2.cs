/*
 * Builds a page of file backup job summaries from a dynamic table that is created and filled for
 * this call only. The table is read twice: once in full to collect each job's distinct failure and
 * warning texts, keyed by job UID and backup server, and once grouped to get one row per job. The
 * optional query drives paging, and the table is dropped on exit.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    public async Task<IPage<FileBackupJobInfo2, object>> GetFileBackupJobsAsync2(SortAndFindQuery query = null)
    {
        // The new GUID gives this call its own dynamic table, so the fill, reads and drop act on
        // one table.
        await using ReporterDbContext context = new ReporterDbContext().SetDynamicContextUid(Guid.NewGuid());
        try
        {
            await context.CreateAndFillDynamicTableAsync<DynamicFileBackupJobs>();

            IQueryable<DynamicFileBackupJobs> jobsQuery = context.FileBackupJobsEntities.AsNoTracking();
            // A job can span several rows, one per message.
            var jobDetailsResultTmp = await jobsQuery.Select(j => new { Key = new BackupCompositeKey(j.FileBackupJobUid, j.BackupServerId), j.Failures, j.RawFailures, j.RawWarnings }).ToListAsync();
            IDictionary<BackupCompositeKey, ISet<string>> jobDetailsResult = new Dictionary<BackupCompositeKey, ISet<string>>(jobDetailsResultTmp.Count);
            foreach (var group in jobDetailsResultTmp.GroupBy(k => k.Key))
            {
                // Nulls and empties are dropped and the set removes repeats, so two rows both
                // reporting "x" give one entry.
                ISet<string> set = group.SelectMany(d => new[] { d.Failures, d.RawFailures, d.RawWarnings }).Where(d => !string.IsNullOrEmpty(d)).ToHashSet();
                jobDetailsResult.TryAdd(group.Key, set);
            }

            // A job's rows merge into one; rows differing in any listed field stay separate and
            // share one Details set.
            var projectionQuery = context.FileBackupJobsEntities.AsNoTracking()
                .GroupBy(j => new
                {
                    j.FileBackupJobUid,
                    j.BackupServerId,
                    j.Status,
                    j.Name,
                    j.Description,
                    j.LastRun,
                    j.LastRunDurationSec,
                    j.AvgDurationSec,
                    j.LastTransferredDataBytes
                })
                .Select(k => k.Key);

            return await projectionQuery
                .Select(j => new FileBackupJobInfo2
                {
                    FileBackupJobUid = j.FileBackupJobUid,
                    BackupServerId = j.BackupServerId,
                    Status = (BackupJobStatus)j.Status,
                    Details = jobDetailsResult.ContainsKey(new BackupCompositeKey(j.FileBackupJobUid, j.BackupServerId)) ? jobDetailsResult[new BackupCompositeKey(j.FileBackupJobUid, j.BackupServerId)] : Array.Empty<string>(),
                    Name = j.Name,
                    Description = j.Description,
                    LastRun = j.LastRun,
                    LastRunDurationSec = j.LastRunDurationSec,
                    AvgDurationSec = j.AvgDurationSec,
                    LastTransferredDataBytes = j.LastTransferredDataBytes
                })
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            // Runs even if creating, filling or reading fails.
            await context.DropDynamicTableAsync<DynamicFileBackupJobs>();
        }
    }
}
