/*
 * Builds a paged list of cloud file share policies, each carrying its cloud instances, for the
 * public API. Each call creates its own dynamic policy and instance tables under a fresh context
 * uid and fills the policy table, optionally filtered to one policy. It left-joins policies to
 * instances, copies the joined rows into a temporary table, and groups them back into one record
 * per policy. The caller's sort, filter and paging query is then applied. Both dynamic tables are
 * dropped whatever the outcome.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.TmpTables;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class PublicCloudManager : IPublicCloudManager
    {
        /// <summary>
        /// Returns policies restricted to backup servers whose license behaviour is in the
        /// non-VMs-only set; a null policyUid returns every policy, and a null query is passed on
        /// unchanged to the paging step.
        /// </summary>
        public async Task<IPage<CloudFileSharePolicyInfo, object>> GetCloudFileSharePoliciesAsync(
            Guid? policyUid, SortAndFindQuery query = null)
        {
            // Every call tags its context with a new Guid, so the dynamic tables it creates and
            // drops are the ones for this call.
            var contextUidGuid = Guid.NewGuid();
            await using var context = new ReporterDbContext().SetDynamicContextUid(contextUidGuid);

            try
            {
                // Both dynamic tables must exist before the fill and before the entity sets below
                // are queried; the instance table's creation returns the parameter that carries
                // the context uid.
                await context.CreateDynamicTableAsync<DynamicCloudFileSharePolicyEntity>();
                IProcedureParameter contextUidParameter =
                    await context.CreateDynamicTableAsync<DynamicCloudInstanceEntity>();

                // The filter parameter is always built but is only passed to the fill when a
                // policy uid was given.
                var filterByPolicyUidParameter = new ProcedureParameter("@PolicyUid", DbType.String, policyUid);

                // For example, with policyUid null the fill receives only the context uid
                // parameter, so the policy table is filled without a policy filter.
                var fillParameters = policyUid != null
                    ? new[] { contextUidParameter, filterByPolicyUidParameter }
                    : [contextUidParameter];

                await context.FillDynamicTableAsync<DynamicCloudFileSharePolicyEntity>(fillParameters);

                // Only composed here; the query runs as part of the join below.
                var instances = context.CloudInstanceEntities
                    .Select(e => new
                    {
                        e.BackupServerId,
                        e.PolicyUid,
                        e.InstanceId,
                        e.InstanceName,
                    });

                // The platform and instance type are computed from the platform uid and source
                // collection type and held as ints, then cast back to their enums after grouping.
                var policies = context.CloudFileSharePolicyEntities
                    .AsNoTracking()
                    .Include(e => e.BpBackupServer)
                    .Where(e => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(e.BpBackupServer.LicenseBehaviour))
                    .Select(e => new
                    {
                        e.PolicyUid,
                        e.PolicyName,
                        e.State,
                        e.InstancesCount,
                        Platform = (int)TypeMappingHelper.CalculateCloudFileSharesPlatform(e.PlatformUid),
                        InstanceType = (int)TypeMappingHelper.CalculateCloudFileShareInstanceType(e.PlatformUid, e.SourceCollectionType),
                        e.BackupServerId,
                        e.BackupServerName,
                        e.LastSnapshotDate,
                        e.LastSnapshotStatus,
                        e.LastReplicationDate,
                        e.LastReplicationStatus
                    });


                // GroupJoin followed by SelectMany with DefaultIfEmpty is a left outer join on the
                // backup server id and policy uid pair, so a policy with no matching instance
                // still yields a row. A policy with three instances yields three rows that repeat
                // the policy columns.
                var selectedList = await policies
                    .GroupJoin(instances,
                        outerKeySelector: policy => new { policy.BackupServerId, policy.PolicyUid },
                        innerKeySelector: instance =>
                            new { instance.BackupServerId, instance.PolicyUid }, // inner key selector
                        resultSelector: (policy, instances) => new { policy, instances })
                    .SelectMany(x => x.instances.DefaultIfEmpty(),
                        (left, right) =>
                            new CloudPoliciesModel()
                            {
                                PolicyUid = left.policy.PolicyUid,
                                PolicyName = left.policy.PolicyName,
                                State = left.policy.State,
                                InstancesCount = left.policy.InstancesCount,
                                Platform = left.policy.Platform,
                                InstanceType = left.policy.InstanceType,
                                BackupServerId = left.policy.BackupServerId,
                                BackupServerName = left.policy.BackupServerName,
                                LastSnapshotDate = left.policy.LastSnapshotDate,
                                LastSnapshotStatus = left.policy.LastSnapshotStatus,
                                LastReplicationDate = left.policy.LastReplicationDate,
                                LastReplicationStatus = left.policy.LastReplicationStatus,
                                InstanceName = right.InstanceName,
                                InstanceId = right.InstanceId,
                            })
                    .ToListAsync();

                
                // The materialized join rows are written to a temporary table so that the grouping
                // and paging below run as one query over that table.
                using var tableContext = context.GetTmpTableContext<CloudPoliciesModel>();
                await tableContext.CreateTable(selectedList);

                var tableRecords = tableContext.Table();

                // Grouping on all twelve policy columns folds the repeated join rows back into one
                // result per policy. The three rows from the example above become one policy whose
                // Instances array holds three id and name pairs.
                var query2 = tableRecords.GroupBy(
                    policyKey => new
                    {
                        policyKey.PolicyUid,
                        policyKey.PolicyName,
                        policyKey.State,
                        policyKey.InstancesCount,
                        policyKey.Platform,
                        policyKey.InstanceType,
                        policyKey.BackupServerId,
                        policyKey.BackupServerName,
                        policyKey.LastSnapshotDate,
                        policyKey.LastSnapshotStatus,
                        policyKey.LastReplicationDate,
                        policyKey.LastReplicationStatus
                    },
                    instances => new CloudInstance
                    {
                        InstanceId = instances.InstanceId,
                        InstanceName = instances.InstanceName
                    }).Select(g => new CloudFileSharePolicyInfo
                {
                    PolicyUid = g.Key.PolicyUid,
                    PolicyName = g.Key.PolicyName,
                    State = (PolicyState)g.Key.State,
                    InstancesCount = g.Key.InstancesCount,
                    Platform = (CloudFileSharesPlatform)g.Key.Platform,
                    InstanceType = (CloudFileShareInstanceType)g.Key.InstanceType,
                    BackupServerId = g.Key.BackupServerId,
                    BackupServerName = g.Key.BackupServerName,
                    LastSnapshotDate = g.Key.LastSnapshotDate,
                    LastSnapshotStatus = (BackupJobStatus)g.Key.LastSnapshotStatus,
                    LastReplicationDate = g.Key.LastReplicationDate,
                    LastReplicationStatus = (BackupJobStatus)g.Key.LastReplicationStatus,
                    Instances = g.ToArray()
                });

                // !!! policyKey.State property was sparked NRE here, so used explicit cast to PolicyState
                var result = await query2.ToPageWithSelectWorkaroundAsync(query, CancellationToken.None);

                // The page is fully awaited before this return, so the finally block can drop the
                // dynamic tables without affecting the result.
                return result;
            }
            finally
            {
                // This runs on success and on any exception, so neither dynamic table outlives the
                // call.
                await context.DropDynamicTableAsync<DynamicCloudFileSharePolicyEntity>();
                await context.DropDynamicTableAsync<DynamicCloudInstanceEntity>();
            }
        }
    }
}
