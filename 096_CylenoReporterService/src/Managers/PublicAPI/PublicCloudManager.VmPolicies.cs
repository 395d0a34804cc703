/*
 * Builds one page of cloud VM policy summaries, each with the list of its instances. The method
 * sets a fresh id on a new context and creates two dynamic tables in it. It fills them through a
 * call that can be narrowed to one policy, then left-joins policies to instances by backup server
 * and policy. The flat rows are staged in a temporary table, regrouped into one record per policy,
 * and then paged and sorted by the given query. Both dynamic tables are dropped in a finally
 * block, whether the query succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Procedures;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.TmpTables;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <inheritdoc />
public partial class PublicCloudManager : IPublicCloudManager
{
	/// <inheritdoc />
	public async Task<IPage<CloudVmPolicyInfo, object>> GetCloudVmPoliciesAsync(Guid? policyUid, SortAndFindQuery query = null)
	{
		// A new id is set on the context for each call, and the dynamic tables created below
		// belong to that context.
		Guid id = Guid.NewGuid();
		await using ReporterDbContext context = new ReporterDbContext().SetDynamicContextUid(id);
		try
		{
			await context.CreateDynamicTableAsync<DynamicCloudVmPolicyEntity>();
			// The parameter describing the instance table is kept so the fill call can pass it
			// along with any policy filter.
			IProcedureParameter parameter = await context.CreateDynamicTableAsync<DynamicCloudInstanceEntity>();
			// Without policyUid only the instance-table parameter is passed; with one, it is also
			// sent as the string-typed "@PolicyUid" parameter.
			IProcedureParameter[] cfg = policyUid.HasValue
				? new IProcedureParameter[] { parameter, new ProcedureParameter("@PolicyUid", DbType.String, policyUid) }
				: new IProcedureParameter[] { parameter };
			await context.FillDynamicTableAsync<DynamicCloudVmPolicyEntity>(cfg);
			// Only the two join keys and the two instance fields that end up in the result are
			// projected.
			var instances = (from e in context.CloudInstanceEntities
				select new
				{
					e.BackupServerId, 
					e.PolicyUid, 
					e.InstanceId, 
					e.InstanceName
				});
			// Policies whose backup server's license behaviour is not in NonVmsOnlyLicenseSet are
			// left out; Platform and InstanceType are both derived from PlatformUid and carried as
			// ints until the final projection.
			var policies = (from e in context.CloudVmPolicyEntities.AsNoTracking().Include((DynamicCloudVmPolicyEntity e) => e.BpBackupServer)
				where VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(e.BpBackupServer.LicenseBehaviour)
				select new
				{
					e.PolicyUid, 
					e.PolicyName, 
					e.State, 
					e.InstancesCount, 
					Platform = (int)TypeMappingHelper.CalculateCloudPlatform(e.PlatformUid), 
					InstanceType = (int)TypeMappingHelper.CalculateCloudVmInstanceType(e.PlatformUid), 
					e.BackupServerId, 
					e.BackupServerName, 
					e.LastSnapshotDate, 
					e.LastSnapshotStatus, 
					e.LastBackupDate, 
					e.LastBackupStatus, 
					e.LastReplicationDate, 
					e.LastReplicationStatus, 
					e.LastArchiveDate, 
					e.LastArchiveStatus
				});
			// GroupJoin followed by SelectMany over DefaultIfEmpty forms a left outer join on
			// (BackupServerId, PolicyUid). A policy with three instances gives three rows, and a
			// policy with none gives one row with empty instance fields.
			List<CloudPoliciesModel> policiesList = await policies
				.GroupJoin(instances,
					outerKeySelector => new
					{
						outerKeySelector.BackupServerId,
						outerKeySelector.PolicyUid
					},
					innerKeySelector => new
					{
						innerKeySelector.BackupServerId,
						innerKeySelector.PolicyUid
					},
					(policy, policyInstances) => new
					{
						policy,
						instances = policyInstances
					})
				.SelectMany(x => x.instances.DefaultIfEmpty(), (left, right) => new CloudPoliciesModel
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
					LastBackupDate = left.policy.LastBackupDate,
					LastBackupStatus = left.policy.LastBackupStatus,
					LastReplicationDate = left.policy.LastReplicationDate,
					LastReplicationStatus = left.policy.LastReplicationStatus,
					LastArchiveDate = left.policy.LastArchiveDate,
					LastArchiveStatus = left.policy.LastArchiveStatus,
					InstanceName = right.InstanceName,
					InstanceId = right.InstanceId
				})
				.ToListAsync(CancellationToken.None);
			// The joined rows are materialized and written to a temporary table, so the regrouping
			// and paging below run as a new query over those rows; the using disposes the table
			// context when the method ends.
			using var tmpPolicies = context.GetTmpTableContext<CloudPoliciesModel>(null);
			await tmpPolicies.CreateTable(policiesList, CancellationToken.None);
			// Grouping by every policy column folds the flat rows back into one group per policy;
			// for example, three rows for policy A become one group holding three CloudInstance
			// elements.
			var groupedPolicies = tmpPolicies.Table().GroupBy(policyKey => new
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
				instance => new CloudInstance
				{
					InstanceId = instance.InstanceId,
					InstanceName = instance.InstanceName
				});
			// The int columns are cast back to their enums, and paging plus the query's sort and
			// find settings are applied to the grouped result; query may be null, as the parameter
			// default allows.
			return await groupedPolicies.Select((g) => new CloudVmPolicyInfo
			{
				PolicyUid = g.Key.PolicyUid,
				PolicyName = g.Key.PolicyName,
				State = (PolicyState)g.Key.State,
				InstancesCount = g.Key.InstancesCount,
				Platform = (CloudPlatform)g.Key.Platform,
				InstanceType = (CloudVmInstanceType)g.Key.InstanceType,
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
			}).ToPageWithSelectWorkaroundAsync<CloudVmPolicyInfo>(query, CancellationToken.None);
		}
		finally
		{
			// These drops run only after the awaited page has been produced, so the tables stay
			// available until paging finishes.
			await context.DropDynamicTableAsync<DynamicCloudVmPolicyEntity>();
			await context.DropDynamicTableAsync<DynamicCloudInstanceEntity>();
		}
	}
}
