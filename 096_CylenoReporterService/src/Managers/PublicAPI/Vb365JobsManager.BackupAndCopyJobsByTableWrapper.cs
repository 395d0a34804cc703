/*
 * Serves paged, sortable lists of Vb365 backup jobs and copy jobs, then attaches organization
 * location data to each returned item. Each method opens its own context and rejects a query whose
 * requested fields include no key of FieldsMapping. It then builds its query through table
 * wrappers and runs it with SelectPageAsync. For a non-empty page it loads locations for just that
 * page's organization ids in one grouped query and maps them onto each item: location ids for
 * backup jobs, office names for copy jobs.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Service.Exceptions;
using Cyleno.Reporter.Service.Infrastructure.QueryUtility;
using Cyleno.Reporter.Service.Infrastructure.QueryUtility.Mapping.Vb365.BackupJob;
using Cyleno.Reporter.Service.Infrastructure.QueryUtility.Mapping.Vb365.CopyJob;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using EfModels = Cyleno.Reporter.Entities.Models;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class Vb365JobsManager: IVb365JobsManager
    {
        public async Task<IPage<Vb365BackupJob, object>> GetVb365BackupJobs(SortAndFindQuery query)
        {
            // The context is disposed when the method returns, so every query, including the
            // location lookup, must finish before then.
            await using ReporterDbContext dbContext = GetReporterDbContext();

            // This runs before any query is built, so a null list, or one like ["x"] with no
            // mapped name, fails without touching the database.
            if (query.RequestedFields == null || !query.RequestedFields.Any(f => FieldsMapping.ContainsKey(f)))
                throw new BadRequestException("Requested field list was not specified, nothing to sort by");
            TableWrapper<EfModels.Backup> backups = dbContext.Vb365Backups.GetRootWrapper();
            TableWrapper<EfModels.Organization> organization = backups.InnerJoin(o => o.Organization);

            // The same provider is passed to the session log, backup and LastRun joins, which ties
            // the last-run subquery to the root backups wrapper.
            Vb365BackupJobLastRunPropertyProvider propertyProvider =
                new Vb365BackupJobLastRunPropertyProvider(MinusInf, backups);

            // The sqWrapper produced here is what GetExportMethods receives when the page is
            // selected.
            TableWrapper<Vb365BackupJobLastRun> lastRun =
                dbContext.Vb365SessionLogs.GetWrapper(out SqWrapper sqWrapper);
            TableWrapper<EfModels.SessionLog> sessionLog = lastRun.InnerJoin(l => l.SessionLog, propertyProvider);
            TableWrapper<EfModels.Backup> lastRunBackups = sessionLog.InnerJoin(l => l.Backup, propertyProvider);

            IPage<Vb365BackupJob, object> page = await dbContext.Vb365ProxyAppliances.GetWrapper()
                .InnerJoin(p => p.Proxies)
                .InnerJoin(p => p.Repositories)?
                .InnerJoin(r => r.Repository)?
                .ThenInnerJoin(r => r.BackupJobs)?
                .InnerJoin(
                    j => j.LastRun,
                    propertyProvider
                ).SelectPageAsync(query, FieldsMapping, PropertiesToExclude, GetExportMethods(sqWrapper));

            // An empty page returns at once, skipping the location query.
            if (!page.Items.Any()) return page;

            // Several jobs can share an organization, so ids may repeat; Contains in the filter is
            // unaffected by duplicates.
            Guid[] orgIds = page.Items.Select(i => i.OrganizationId).ToArray();

            // Organizations without locations get no key here, so the mapper can meet an id that
            // is absent from the dictionary.
            Dictionary<Guid, IEnumerable<Guid>> orgIdLocationIdsDictionary =
                await dbContext.Vb365OrganizationLocations.Where(l => orgIds.Contains(l.OrganizationId))
                    .GroupBy(o => o.OrganizationId)
                    .Select(group => new
                    {
                        OrganizationId = group.Key,
                        LocationIds = group.Select(o => o.Id)
                    }).ToDictionaryAsync(i => i.OrganizationId, i => i.LocationIds);

            // Jobs are mapped one after another, each awaited before the next starts.
            foreach (Vb365BackupJob backupJob in page.Items)
                await MapVb365BackupJobLocations(backupJob, orgIdLocationIdsDictionary);

            return page;
        }

        public async Task<IPage<Vb365CopyJob2, object>> GetVb365CopyJobs(SortAndFindQuery query)
        {
            await using ReporterDbContext dbContext = GetReporterDbContext();

            if (query.RequestedFields == null || !query.RequestedFields.Any(f => FieldsMapping.ContainsKey(f)))
                throw new BadRequestException("Requested field list was not specified, nothing to sort by");

            Vb365CopyJobMappingHelper mappingHelper = new Vb365CopyJobMappingHelper()
                .Configure(dbContext);

            TableWrapper<Vb365CopyJob2> page = new TableWrapper<Vb365CopyJob2>(dbContext.GetQueryable());

            // The empty set means no properties are excluded, unlike the backup query's
            // PropertiesToExclude.
            IPage<Vb365CopyJob2, object> result = await page.SelectPageAsync(query, mappingHelper.GetMapping(),
                new HashSet<string>(), mappingHelper.GetSqlMethods());

            if (!result.Items.Any()) return result;

            Guid[] orgIds = result.Items.Select(i => i.OrganizationId).ToArray();

            // Grouping on the database side gives one entry per organization whose values are
            // office names, not location ids.
            Dictionary<Guid, IEnumerable<string>> orgIdLocationIdsDictionary =
                await dbContext.Vb365OrganizationLocations.Where(l => orgIds.Contains(l.OrganizationId))
                    .GroupBy(o => o.OrganizationId)
                    .ToDictionaryAsync(i => i.Key, i => i.Select(o => o.OfficeName));

            foreach (Vb365CopyJob2 backupJob in result.Items)
                MapCopyJobLocations(backupJob, orgIdLocationIdsDictionary);

            return result;
        }
    }
}
