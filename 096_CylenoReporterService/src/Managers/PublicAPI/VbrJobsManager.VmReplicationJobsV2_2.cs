/*
 * Builds one page of VM replication job summaries for a sort-and-find query. A dynamic table is
 * created for a context marked with a fresh GUID, and the finally block drops it again. First, the
 * Failures, RawFailures and RawWarnings text is loaded into an in-memory map keyed by job UID and
 * backup server. Then job rows are reduced to their distinct descriptive columns, each row gets
 * its details from that map, and the result is paged.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Helpers;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.Query;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using BackupCompositeKey = Cyleno.Reporter.Service.Managers.PublicAPI.Helpers.BackupCompositeKey;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager : IVbrJobsManager
    {
        public async Task<IPage<VmReplicationJobInfo2, object>> GetVmReplicationJobsAsync2(SortAndFindQuery query = null)
        {
            // A new GUID per call gives each call its own dynamic context UID.
            var dynamicContextUid = Guid.NewGuid();
            await using var reporterDbContext = new ReporterDbContext().SetDynamicContextUid(dynamicContextUid);

            try
            {
                // This must run before the queries below, because the finally block drops this
                // table whatever happens.
                await reporterDbContext.CreateAndFillDynamicTableAsync<DynamicVmReplicationJobs>();

                // This query runs now, so the dictionary is complete before the job projection
                // below reads it.
                var jobDetails = await reporterDbContext
                        .VmReplicationJobEntities
                        .AsNoTracking()
                        .Select(j => new
                        {
                            Key = new BackupCompositeKey(j.VmReplicationJobUid, j.BackupServerId),
                            Failures = j.Failures,
                            RawFailures = j.RawFailures,
                            RawWarnings = j.RawWarnings
                        })
                        .ToListAsync();

                // The row count is an upper bound on the number of groups, so the dictionary never
                // has to grow.
                var jobDetailsResult = new Dictionary<BackupCompositeKey, ISet<string>>(jobDetails.Count);
                foreach (var group in jobDetails.GroupBy(k => k.Key))
                {
                    // This takes all three text columns from every row with the same key, skips
                    // null or empty values and removes duplicates. For example, one row with
                    // Failures "X" and another with RawWarnings "X" give the set {"X"}.
                    var details = group
                        .SelectMany(d => new[] { d.Failures, d.RawFailures, d.RawWarnings })
                        .Where(d => !string.IsNullOrEmpty(d))
                        .ToHashSet();
                    // GroupBy keys are distinct, so TryAdd never meets an existing key here.
                    jobDetailsResult.TryAdd(group.Key, details);
                }

                // Grouping by these columns and keeping only the key gives one row per distinct
                // combination. Rows for the same job and server that differ in Status or LastRun
                // still appear separately.
                var jobsQuery = reporterDbContext.VmReplicationJobEntities
                    .AsNoTracking()
                    .GroupBy(j => new
                    {
                        j.VmReplicationJobUid,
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
                    .Select(j => new VmReplicationJobInfo2()
                    {
                        VmReplicationJobUid = (Guid?)j.VmReplicationJobUid,
                        BackupServerId = j.BackupServerId,
                        Status = (BackupJobStatus)j.Status,
                        Details = jobDetailsResult.ContainsKey(new BackupCompositeKey(j.VmReplicationJobUid, j.BackupServerId))
                                ? (IEnumerable<string>)jobDetailsResult[new BackupCompositeKey(j.VmReplicationJobUid, j.BackupServerId)]
                                : Array.Empty<string>(),
                        Name = j.Name,
                        Description = j.Description,
                        Platform = CalculateVmReplicationJobPlatform(j.Platform, j.PlatformId ?? default(Guid?)),
                        LastRun = j.LastRun,
                        LastRunDurationSec = j.LastRunDurationSec,
                        AvgDurationSec = j.AvgDurationSec,
                        LastTransferredDataBytes = j.LastTransferredDataBytes,
                    });
                // Sorting, filtering and paging from the query are applied here, and only then
                // does the deferred query run.
                return await jobsQuery.ToPageWithSelectAsync(query);
            }
            finally
            {
                // The table is dropped only after the page has been awaited, and also when an
                // exception is thrown.
                await reporterDbContext.DropDynamicTableAsync<DynamicVmReplicationJobs>();
            }
        }
    }
}
