/*
 * Builds a page of backup copy jobs, each carrying the set of failure and warning texts recorded
 * for it. It fills a dynamic table on a fresh context, reads every job's failure fields into a
 * dictionary keyed by job uid and backup server id, then groups job rows by their identity and
 * display columns and attaches each group's text set before paging with the query. The dynamic
 * table is dropped in the finally block whether paging succeeds or throws.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using AutoMapper;
using Cyleno.Reporter.Entities;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.Procedures;
using Cyleno.Reporter.Permissions.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    public async Task<IPage<BackupCopyJobInfo2, object>> GetBackupCopyJobsAsync2(SortAndFindQuery query = null)
    {
        // Each call gets its own uid, which is set on the context before the dynamic table is
        // created.
        Guid contextUid = Guid.NewGuid();
        await using ReporterDbContext context = new ReporterDbContext().SetDynamicContextUid(contextUid);
        try
        {
            // Runs before both queries read BackupCopyJobEntities; the matching drop is in the
            // finally block.
            await context.CreateAndFillDynamicTableAsync<DynamicBackupCopyJobEntity>();

            var jobDetails = await context.BackupCopyJobEntities.AsNoTracking()
                .Select(j => new
                {
                    Key = new BackupCompositeKey(j.BackupCopyJobUid, j.BackupServerId),
                    j.Failures,
                    j.RawFailures,
                    j.RawWarnings
                })
                .ToListAsync();

            var jobDetailsResult = new Dictionary<BackupCompositeKey, ISet<string?>>(jobDetails.Count);
            // Rows sharing a key are merged and duplicate texts collapse, so two rows with
            // Failures "a" and RawWarnings "a" give the set {"a"}; null and empty values are
            // dropped.
            foreach (var jobDetail in jobDetails.GroupBy(k => k.Key))
            {
                var details = jobDetail.SelectMany(d => new[] { d.Failures, d.RawFailures, d.RawWarnings })
                    .Where(d => !string.IsNullOrEmpty(d))
                    .ToHashSet();
                
                jobDetailsResult.TryAdd(jobDetail.Key, details);
            }
            
            // Grouping also covers LastRun, Description, Name and Status, so a job whose rows
            // differ in those yields several items sharing one detail set.
            return await context.BackupCopyJobEntities.AsNoTracking()
                .GroupBy(j => new
                {
                    j.BackupCopyJobUid,
                    j.BackupServerId,
                    j.LastRun,
                    j.Description,
                    j.Name,
                    j.Status
                })
                .Select(k => new BackupCopyJobInfo2
                {
                    BackupCopyJobUid = k.Key.BackupCopyJobUid,
                    BackupServerId = k.Key.BackupServerId,
                    Status = (BackupJobStatus)k.Key.Status,
                    Details = jobDetailsResult.ContainsKey(new BackupCompositeKey(k.Key.BackupCopyJobUid, k.Key.BackupServerId)) 
                         ? jobDetailsResult[new BackupCompositeKey(k.Key.BackupCopyJobUid, k.Key.BackupServerId)]
                         : Array.Empty<string>(),
                    Name = k.Key.Name,
                    Description = k.Key.Description,
                    LastRun = k.Key.LastRun
                })
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            await context.DropDynamicTableAsync<DynamicBackupCopyJobEntity>();
        }
    }
}
