/*
 * Builds one page of VM backup job summaries for the public API. Each call tags a new context with
 * a fresh Guid, creates and fills a dynamic table through it, and drops that table in the finally
 * block. The failure and warning texts are first loaded into memory and merged per job and backup
 * server pair. The job rows are then grouped into summaries that pick up those merged texts, and
 * the query is sorted and paged by the query object.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.JobSessions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Models.Filters.PublicAPI.Jobs.VmBackupJob;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// Manager for public API endpoints related to VBR jobs data access.
/// </summary>
public partial class VbrJobsManager : IVbrJobsManager
{
    /// <inheritdoc cref="IVbrJobsManager.GetJobsAsync"/>
    public async Task<IPage<VmBackupJobInfo2, object>> GetVmBackupJobsAsync2(SortAndFindQuery query = null)
    {
        // A new Guid on each call gives this context its own dynamic context id before the table
        // is created.
        Guid dynamicTableUid = Guid.NewGuid();
        await using ReporterDbContext dbContext = new ReporterDbContext()
            .SetDynamicContextUid(dynamicTableUid);

        // The finally block drops the dynamic table even when a query or the paging throws.
        try
        {
            // This must finish before the queries below run.
            await dbContext.CreateAndFillDynamicTableAsync<DynamicVmBackupJobs>();

            // All rows are loaded with no filter or paging, so the detail merge happens in memory.
            var jobDetailsResult = await dbContext.VmBackupJobEntities
                    .AsNoTracking()
                    .Select(j => new
                    {
                        Key = new BackupCompositeKey(j.VmBackupJobUid, j.BackupServerId),
                        j.Failures,
                        j.RawFailures,
                        j.RawWarnings,
                    })
                    .ToListAsync();

            // The row count is only an upper bound on the number of distinct keys.
            var jobDetails = new Dictionary<BackupCompositeKey, ISet<string>>(jobDetailsResult.Count);

            foreach (var jobDetailGroup in jobDetailsResult.GroupBy(k => k.Key))
            {
                // Failures, RawFailures and RawWarnings from every row with this key go into one
                // set, and empty or null texts are skipped. For example, Failures "x" on one row
                // and RawWarnings "x" on another give a single "x".
                var details = jobDetailGroup
                    .SelectMany(d => new[] { d.Failures, d.RawFailures, d.RawWarnings })
                    .Where(d => !string.IsNullOrEmpty(d))
                    .ToHashSet();

                // GroupBy already makes the keys distinct, so TryAdd never meets an existing key
                // here.
                jobDetails.TryAdd(jobDetailGroup.Key, details);
            }

            // Rows that match in every listed column become one summary. Two rows for the same job
            // that differ in Status or LastRun give two summaries. Jobs with no detail entry get
            // an empty array.
            var jobs = dbContext.VmBackupJobEntities
                .AsNoTracking()
                .GroupBy(j => new
                    {
                        j.VmBackupJobUid,
                        j.BackupServerId,
                        j.Status,
                        j.Name,
                        j.Description,
                        j.Platform,
                        j.PlatformId,
                        j.LastRun,
                        j.LastRunDurationSec,
                        j.AvgDurationSec,
                        j.LastTransferredDataBytes,
                    })
                .Select(k => k.Key)
                .Select(j => new VmBackupJobInfo2
                {
                    VmBackupJobUid = (Guid?)j.VmBackupJobUid,
                    BackupServerId = j.BackupServerId,
                    Status = (BackupJobStatus)j.Status,
                    Details = jobDetails.ContainsKey(new BackupCompositeKey(j.VmBackupJobUid, j.BackupServerId))
                        ? jobDetails[new BackupCompositeKey(j.VmBackupJobUid, j.BackupServerId)]
                        : Array.Empty<string>(),
                    Name = j.Name,
                    Description = j.Description,
                    Platform = CalculateVmPlatform(j.Platform, j.PlatformId ?? default),
                    LastRun = j.LastRun,
                    LastRunDurationSec = j.LastRunDurationSec,
                    AvgDurationSec = j.AvgDurationSec,
                    LastTransferredDataBytes = j.LastTransferredDataBytes
                });

            // The query runs only here, with the sorting and paging taken from query.
            return await jobs
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            // The await in the try finishes the paging before this drop runs.
            await dbContext.DropDynamicTableAsync<DynamicVmBackupJobs>();
        }
    }
}
