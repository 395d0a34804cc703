/*
 * Builds one page of cloud database policy summaries, each with the cloud instances it covers. The
 * method works in three stages. First it creates and fills two dynamic tables on a context with
 * its own fresh uid. Then it left-joins policies to instances by backup server and policy uid into
 * flat rows, and copies those rows into a temp table. Last it groups the rows back to one entry
 * per policy and pages the result with the caller's sort-and-find query. The dynamic tables are
 * dropped in a finally block however the query ends.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Shared.Helpers.ObjectMapping.PublicAPI;
using Cyleno.Reporter.Entities.DynamicRest.Extensions;
using System.Data;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using System.Linq.Expressions;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Entities.TmpTables;
using Cyleno.Reporter.Entities.Details;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Entities.TmpTables.TableModels;
using Cyleno.Reporter.Entities.DynamicRest.Models.ValueModels;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class PublicCloudManager : IPublicCloudManager {
        public async Task<IPage<CloudDatabasePolicyInfo, object>> GetCloudDatabasePoliciesAsync(Guid? policyUid, SortAndFindQuery query = null)
        {
            // Each call sets a new Guid as the dynamic context uid, so the tables created below
            // belong to this call's context only.
            await using var dbContext = new ReporterDbContext()
                .SetDynamicContextUid(Guid.NewGuid());

            // The finally block drops both dynamic tables even when creating, filling, querying or
            // paging throws.
            try
            {
                {
                    await dbContext.CreateDynamicTableAsync<DynamicCloudDatabasePolicyEntity>();
                    // The instance table is created after the policy table, and its returned value
                    // is passed as a parameter to the policy fill below.
                    var instanceContext = await dbContext.CreateDynamicTableAsync<DynamicCloudInstanceEntity>();
                    // The null entry for a missing policyUid is filtered out, so the array holds
                    // one or two parameters; that is why ctx is marked with ! when passed on.
                    var ctx = new[]
                    {
                        instanceContext,
                        policyUid != null
                            ? new ProcedureParameter("@PolicyUid", DbType.String, policyUid)
                            : null
                    }.Where(x => x != null).ToArray();
                    await dbContext.FillDynamicTableAsync<DynamicCloudDatabasePolicyEntity>(ctx!);

                    // Only these four key and display columns of the instances are needed for the
                    // join.
                    var instancesKeys = dbContext.CloudInstanceEntities.Select(e => new { e.BackupServerId, e.PolicyUid, e.InstanceId, e.InstanceName });

                    // Only policies whose backup server's LicenseBehaviour is in
                    // NonVmsOnlyLicenseSet are kept. Platform and InstanceType are derived from
                    // PlatformUid and SourceCollectionType and held as int until the enum casts at
                    // the end.
                    var policies = dbContext.CloudDatabasePolicyEntities.AsNoTracking()
                        .Include(e => e.BpBackupServer)
                        .Where(e => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(e.BpBackupServer.LicenseBehaviour))
                        .Select(e => new
                        {
                            PolicyUid = e.PolicyUid,
                            PolicyName = e.PolicyName,
                            State = e.State,
                            InstancesCount = e.InstancesCount,
                            Platform = (int)TypeMappingHelper.CalculateCloudPlatform(e.PlatformUid),
                            InstanceType = (int)TypeMappingHelper.CalculateCloudDatabaseInstanceType(e.PlatformUid, e.SourceCollectionType),
                            BackupServerId = e.BackupServerId,
                            BackupServerName = e.BackupServerName,
                            LastSnapshotDate = e.LastSnapshotDate,
                            LastSnapshotStatus = e.LastSnapshotStatus,
                            LastBackupDate = e.LastBackupDate,
                            LastBackupStatus = e.LastBackupStatus,
                            LastReplicationDate = e.LastReplicationDate,
                            LastReplicationStatus = e.LastReplicationStatus,
                            LastArchiveDate = e.LastArchiveDate,
                            LastArchiveStatus = e.LastArchiveStatus
                        });

                    // GroupJoin followed by SelectMany over DefaultIfEmpty acts as a left outer
                    // join on (BackupServerId, PolicyUid). A policy on server 1 with instances A
                    // and B gives two rows, and a policy with no matching instance still gives one
                    // row. The same PolicyUid on two servers is kept apart. ToListAsync loads all
                    // joined rows into memory.
                    var instancesPolicies = await policies
                        .GroupJoin(
                            instancesKeys,
                            outerKeySelector => new { outerKeySelector.BackupServerId, outerKeySelector.PolicyUid },
                            innerKeySelector => new { innerKeySelector.BackupServerId, innerKeySelector.PolicyUid },
                            (policy, instances) => new { policy, instances }
                        )
                        .SelectMany(
                            x => x.instances.DefaultIfEmpty(),
                            (policy, instances) => new CloudPoliciesModel
                            {
                                PolicyUid = policy.policy.PolicyUid,
                                PolicyName = policy.policy.PolicyName,
                                State = policy.policy.State,
                                InstancesCount = policy.policy.InstancesCount,
                                Platform = policy.policy.Platform,
                                InstanceType = policy.policy.InstanceType,
                                BackupServerId = policy.policy.BackupServerId,
                                BackupServerName = policy.policy.BackupServerName,
                                LastSnapshotDate = policy.policy.LastSnapshotDate,
                                LastSnapshotStatus = policy.policy.LastSnapshotStatus,
                                LastBackupDate = policy.policy.LastBackupDate,
                                LastBackupStatus = policy.policy.LastBackupStatus,
                                LastReplicationDate = policy.policy.LastReplicationDate,
                                LastReplicationStatus = policy.policy.LastReplicationStatus,
                                LastArchiveDate = policy.policy.LastArchiveDate,
                                LastArchiveStatus = policy.policy.LastArchiveStatus,
                                InstanceName = instances.InstanceName,
                                InstanceId = instances.InstanceId
                            })
                        .ToListAsync();
                        
                    // The temp table is disposed at the end of this inner block, which comes
                    // before the dynamic tables are dropped in finally.
                    using var tmpTable = dbContext.GetTmpTableContext<CloudPoliciesModel>();
                    // The flat rows are written into the temp table so that grouping and paging
                    // run as a query on it rather than in memory.
                    await tmpTable.CreateTable(instancesPolicies);

                    // Every policy column forms the key, and all of them come from the same policy
                    // row, so the joined rows of one policy fall into one group. For example, rows
                    // (P, A) and (P, B) collapse to one key P with elements A and B.
                    var collapsedInstances = tmpTable.Table().GroupBy(policyKey => new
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
                        policyKey.LastBackupDate,
                        policyKey.LastBackupStatus,
                        policyKey.LastReplicationDate,
                        policyKey.LastReplicationStatus,
                        policyKey.LastArchiveDate,
                        policyKey.LastArchiveStatus
                    },
                    instances => new CloudInstance
                    {
                        InstanceId = instances.InstanceId,
                        InstanceName = instances.InstanceName,
                    }
                    );

                    // The int columns are cast back to their enums, and each group's elements
                    // become the Instances array. Sorting, filtering and paging are applied to
                    // this projection with no cancellation.
                    return await collapsedInstances.Select(g => new CloudDatabasePolicyInfo
                    {
                        PolicyUid = g.Key.PolicyUid,
                        PolicyName = g.Key.PolicyName,
                        State = (PolicyState)g.Key.State,
                        InstancesCount = g.Key.InstancesCount,
                        Platform = (CloudPlatform)g.Key.Platform,
                        InstanceType = (CloudDatabaseInstanceType)g.Key.InstanceType,
                        BackupServerId = g.Key.BackupServerId,
                        BackupServerName = g.Key.BackupServerName,
                        LastSnapshotDate = g.Key.LastSnapshotDate,
                        LastSnapshotStatus = (BackupJobStatus)g.Key.LastSnapshotStatus,
                        LastBackupDate = g.Key.LastBackupDate,
                        LastBackupStatus = (BackupJobStatus)g.Key.LastBackupStatus,
                        LastReplicationDate = g.Key.LastReplicationDate,
                        LastReplicationStatus = (BackupJobStatus)g.Key.LastReplicationStatus,
                        LastArchiveDate = g.Key.LastArchiveDate,
                        LastArchiveStatus = (BackupJobStatus)g.Key.LastArchiveStatus,
                        Instances = g.ToArray()
                    })
                    .ToPageWithSelectWorkaroundAsync(query, CancellationToken.None);
                }
            }
            finally
            {
                // Both drops run in creation order after the page has been read.
                await dbContext.DropDynamicTableAsync<DynamicCloudDatabasePolicyEntity>();
                await dbContext.DropDynamicTableAsync<DynamicCloudInstanceEntity>();
            }
        }
    }
}
