/*
 * Returns one page of failover plans read from the reporter database, with each stored plan row
 * mapped to a FailoverPlanInfo. Sorting, searching and paging follow the optional query, which is
 * handed to ToPageWithSelectAsync.
 */
namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.EntityFrameworkCore;
    using Cyleno.Reporter.Entities;
    using Cyleno.Reporter.SortAndFind.Abstractions;
    using Cyleno.Reporter.SortAndFind.Abstractions.Page;
    using Cyleno.Reporter.SortAndFind.Extensions;
    using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
    using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

    public class FailoverPlanManager : IFailoverPlanManager
    {
        public async Task<IPage<FailoverPlanInfo, object>> GetFailoverPlansAsync(SortAndFindQuery query = default(SortAndFindQuery))
        {
            // A new context is created for each call and disposed only after the awaited page
            // query finishes. Rows are read with AsNoTracking because nothing is modified.
            await using (var context = new ReporterDbContext())
            {
                // Rows whose LicenseBehaviour is 0 are excluded. Status is cast to
                // FailoverPlanState by its stored numeric value.
                return await context.RestFailoverPlanJobs.AsNoTracking().Where(p => p.LicenseBehaviour != 0).Select(p => new FailoverPlanInfo
                {
                    FailoverPlanUid = p.FailoverPlanJobUid,
                    BackupServerId = p.BackupServerId,
                    Name = p.Name,
                    Description = p.Description,
                    Status = (FailoverPlanState)p.Status,
                    LastRun = p.LastRun
                }).ToPageWithSelectAsync(query);
            }
        }
    }
}
