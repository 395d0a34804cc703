/*
 * Builds a page of VM copy jobs for the public API, one entry per distinct job state, each with
 * its set of failure and warning texts. A per-call context is tagged with a fresh identifier, and
 * a dynamic table is created and filled before any query runs. The detail texts are read into an
 * in-memory lookup first, and then merged into the grouped job projection. The table is always
 * dropped in the finally block.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// Manages qurying data for jobs
/// </summary>
public partial class VbrJobsManager : IVbrJobsManager
{
    /// <summary>
    /// Returns a list of VM Copy jobs
    /// </summary>
    /// <param name="query">Query parameters</param>
    public async Task<IPage<VmCopyJobInfo2, object>> GetVmCopyJobsAsync2(SortAndFindQuery query = null)
    {
        // A new identifier per call keeps this call's dynamic table apart from the tables of
        // concurrent calls.
        var contextUid = Guid.NewGuid();
        await using ReporterDbContext context = new ReporterDbContext().SetDynamicContextUid(contextUid);
        try
        {
            await context.CreateAndFillDynamicTableAsync<DynamicVmCopyJobEntity>();

            // Only the key and the three detail columns are loaded, so that texts can be merged
            // across every row of a job.
            var jobDetailsResult = await context.VmCopyJobEntities
                .AsNoTracking()
                .Select(j => new
                {
                    Key = new BackupCompositeKey(j.VmCopyJobUid, j.BackupServerId),
                    j.Failures,
                    j.RawFailures,
                    j.RawWarnings
                })
                .ToListAsync();

            // The row count is an upper bound on the number of distinct keys.
            var keyToJobDetailsLookup = new Dictionary<BackupCompositeKey, ISet<string>>(jobDetailsResult.Count);
            foreach (var grouppedDetails in jobDetailsResult.GroupBy(k => k.Key))
            {
                // Rows with the same key are flattened into one set, with empty and null texts
                // dropped and duplicates merged: rows ("A", null, "A") and ("B", "", null) give
                // {A, B}.
                var detailsSet = grouppedDetails
                    .SelectMany(d => new[] { d.Failures, d.RawFailures, d.RawWarnings })
                    .Where(d => !string.IsNullOrEmpty(d))
                    .ToHashSet();

                keyToJobDetailsLookup.TryAdd(grouppedDetails.Key,detailsSet);
            }

            // Rows that differ only in detail columns collapse into one entry. A key that is
            // missing from the lookup gets an empty Details array.
            return await context.VmCopyJobEntities.AsNoTracking()
                .GroupBy(j => new
                {
                    j.VmCopyJobUid,
                    j.BackupServerId,
                    j.Status,
                    j.Name,
                    j.Description,
                    j.LastRun,
                    j.LastRunDurationSec,
                    j.AvgDurationSec,
                    j.LastTransferredDataBytes,
                })
                .Select(k => k.Key)
                .Select(j => new VmCopyJobInfo2
                    {
                        VmCopyJobUid = j.VmCopyJobUid,
                        BackupServerId = j.BackupServerId,
                        Status = (BackupJobStatus)j.Status,
                        Details = keyToJobDetailsLookup.ContainsKey(new BackupCompositeKey(j.VmCopyJobUid, j.BackupServerId))
                            ? keyToJobDetailsLookup[new BackupCompositeKey(j.VmCopyJobUid, j.BackupServerId)]
                            : Array.Empty<string>(),
                        Name = j.Name,
                        Description = j.Description,
                        LastRun = j.LastRun,
                        LastRunDurationSec = j.LastRunDurationSec,
                        AvgDurationSec = j.AvgDurationSec,
                        LastTransferredDataBytes = j.LastTransferredDataBytes,
                    }
                )
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            // The finally block drops the table even when a query throws, and it runs before the
            // context is disposed.
            await context.DropDynamicTableAsync<DynamicVmCopyJobEntity>();
        }
    }
}
