/*
 * Builds paged lists of VM backup jobs and VM copy jobs, each call opening its own
 * ReporterDbContext with the configured command timeout. Both methods first load metadata for the
 * query and load job rows only when that metadata is non-empty. They then pass the rows, the query
 * and the metadata to GetPage. The copy-job path adds two steps: it loads backup composite keys,
 * merges them with UnitBackupKeys, and returns an empty page if either result is empty.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Serilog;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Contracts;
using Cyleno.Reporter.Entities.Managers;
using Cyleno.Reporter.Entities.Tasks;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Service.Services.Common;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI.Metadata;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Interfaces;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Infos.Contracts;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager : IVbrJobsManager
    {
        public async Task<IPage<VmBackupJobInfo, object>> GetVmBackupJobsAsync(SortAndFindQuery query)
        {
            // Declared before the context, so it is disposed after it and the trace covers the
            // whole call, early returns included.
            using var sl = new TraceFunctionScope(Log);

            using var dbContext = Make<ReporterDbContext>();
            // Set before any query runs, so the timeout covers every load below.
            dbContext.Database.SetCommandTimeout(Configuration.CommandTimeoutSeconds);

            var metaData = await LoadVmBackupJobsMetaDataAsync(query, dbContext);
            Log.Verbose($@"LoadVmBackupJobsMetaDataAsync {metaData.Count}");
            // Even with no metadata the result goes through GetPage, so callers get a page object
            // rather than null.
            if (metaData.Count < 1)
                return GetPage(new List<VmBackupJobInfo>(), query, metaData);

            var allJobs = await LoadVmBackupJobCollectionAsync(query, dbContext, metaData);
            Log.Verbose($@"LoadVmBackupJobCollectionAsync {allJobs.Count}");

            return GetPage(allJobs, query, metaData);
        }

        public async Task<IPage<VmCopyJobInfo2, object>> GetVmCopyJobsAsync(SortAndFindQuery query)
        {
            using var sl = new TraceFunctionScope(Log);

            using var dbContext = Make<ReporterDbContext>();
            dbContext.Database.SetCommandTimeout(Configuration.CommandTimeoutSeconds);

            var metaData = await LoadVmCopyJobsMetaDataAsync(query, dbContext);
            Log.Verbose($@"LoadVmCopyJobsMetaDataAsync {metaData.Count}");
            if (metaData.Count < 1)
                return GetPage(new List<VmCopyJobInfo2>(), query, metaData);

            // Each empty check from here on returns before the costlier GetVmCopyJobs2 load.
            var backupCompositeKeys = await LoadBackupCompositeKeysAsync(dbContext, query, metaData);
            if (backupCompositeKeys.Count == 0)
                return GetPage(new List<VmCopyJobInfo2>(), query, metaData);

            var unitedBackupKeys = UnitBackupKeys(backupCompositeKeys);
            if (unitedBackupKeys.Count == 0)
                return GetPage(new List<VmCopyJobInfo2>(), query, metaData);

            // Both the merged keys and the original composite keys are passed, so the loader can
            // use either form.
            var allJobs = await GetVmCopyJobs2(dbContext, query, unitedBackupKeys, backupCompositeKeys, metaData);
            Log.Verbose($@"LoadVmCopyJobCollectionAsync {allJobs.Count}");

            return GetPage(allJobs, query, metaData);
        }
    }
}
