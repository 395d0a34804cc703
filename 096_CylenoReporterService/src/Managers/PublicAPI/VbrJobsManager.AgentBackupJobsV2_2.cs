/*
 * Returns one page of agent backup jobs, each with the set of its failure and warning texts. A
 * dynamic table is created and filled first, and it is dropped in the finally block whether or not
 * the later steps succeed. All job rows are read into memory, and their message texts are grouped
 * by job uid and backup server id. A second grouped query then builds one result per distinct job
 * row and looks up its details by that same key. The paging call applies the caller's query.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager : IVbrJobsManager
    {
        public async Task<IPage<AgentBackupJobInfo2, object>> GetAgentBackupJobsAsync2(SortAndFindQuery query = null)
        {
            await using var reporterDbContext = new ReporterDbContext().SetDynamicContextUid(Guid.NewGuid());
            try
            {
                // Because this call is inside the try, the drop in the finally block still runs if
                // filling the table fails.
                await reporterDbContext.CreateAndFillDynamicTableAsync<DynamicAgentBackupJobs>();

                var jobDetails = await reporterDbContext.AgentBackupJobEntities
                    .AsNoTracking()
                    .Select(j => new {
                        Key = new BackupCompositeKey(j.AgentBackupJobUid, j.BackupServerId),
                        j.Failures,
                        j.RawFailures,
                        j.RawWarnings
                    })
                    .ToListAsync();

                // The row count is an upper bound on the number of keys, because grouping can only
                // merge rows.
                var jobDetailsResult = new Dictionary<BackupCompositeKey, ISet<string>>(jobDetails.Count);

                foreach (var jobDetailGroup in jobDetails.GroupBy(k => k.Key))
                {
                    // Null and empty texts are skipped, and repeated texts collapse. For example,
                    // two rows whose Failures are "x" and "y" and whose RawWarnings is "x" give
                    // the set {"x", "y"}.
                    var details = jobDetailGroup
                        .SelectMany(d => new[] { d.Failures, d.RawFailures, d.RawWarnings })
                        .Where(d => !string.IsNullOrEmpty(d))
                        .ToHashSet();
                    // Keys are unique after GroupBy, so this call never meets a duplicate key.
                    jobDetailsResult.TryAdd(jobDetailGroup.Key, details);
                }


                var jobsQuery = reporterDbContext.AgentBackupJobEntities
                .AsNoTracking()
                .GroupBy(j => new { j.AgentBackupJobUid, j.BackupServerId, j.Status, j.Name, j.Description, j.Platform, j.PlatformId, j.LastRun, j.LastRunDurationSec, j.AvgDurationSec, j.LastTransferredDataBytes })
                .Select(k => k.Key)
                .Select(j => new AgentBackupJobInfo2
                {
                    AgentBackupJobUid = j.AgentBackupJobUid,
                    BackupServerId = j.BackupServerId,
                    Status = (BackupJobStatus)j.Status,
                    Details = jobDetailsResult.ContainsKey(new BackupCompositeKey(j.AgentBackupJobUid, j.BackupServerId))
                    ? jobDetailsResult[new BackupCompositeKey(j.AgentBackupJobUid, j.BackupServerId)]
                    : Array.Empty<string>(),
                    Name = j.Name,
                    Description = j.Description,
                    Platform = CalculateAgentPlatform(j.Platform, j.PlatformId ?? null),
                    LastRun = j.LastRun,
                    LastRunDurationSec = j.LastRunDurationSec,
                    AvgDurationSec = j.AvgDurationSec,
                    LastTransferredDataBytes = j.LastTransferredDataBytes,
                });

                // The page is read before the finally block drops the dynamic table.
                return await jobsQuery.ToPageWithSelectAsync<AgentBackupJobInfo2>(query);
            }
            finally
            {
                await reporterDbContext.DropDynamicTableAsync<DynamicAgentBackupJobs>();
            }
        }
    }
}
