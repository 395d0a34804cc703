using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.Predicate;

#nullable enable

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
	/// <summary>
	/// Represents a manager responsible for retrieving and managing protected data and unstructured data, such as file shares.
	/// </summary>
	public partial class ProtectedDataUnstructuredDataManager : IProtectedDataUnstructuredDataManager
	{
		/// <inheritdoc cref="IProtectedDataUnstructuredDataManager.GetProtectedFileSharesAsync(SortAndFindQuery, CancellationToken)" />
		public async Task<IPage<ProtectedFileShareInfo2, object>> GetProtectedFileSharesAsync(SortAndFindQuery query, CancellationToken cancellationToken)
		{
			// Select backup jobs, objects and repositories.
			var backups = await ProtectedDataUnstructuredDataHelper.GetBackupJobsAsync(query, cancellationToken);
			// Job IDs are collected before unknown backups are extracted, so jobs of extracted
			// backups still count in the storage query and in group filtering. Repository and
			// object IDs are taken afterwards and cover only the remaining backups.
			var jobIds = backups.Select(b => b.Key.JobId).Distinct().ToHashSet();
			// Runs by reference and may replace the list, so the repository and object sets below
			// must be read after this call.
			ProtectedDataUnstructuredDataHelper.ExtractUnknownBackups(query, ref backups);
			var repoIds = backups.Select(b => b.Key.RepositoryId).ToHashSet();
			var objectIds = backups.Select(b => b.Key.ObjectId).ToHashSet();
			var storageQueryModel = new StorageUnstructuredDataQueryModel(jobIds, objectIds, repoIds);
			// Disposed when the method exits, which is after paging has finished using
			// bundle.DbContext.
			await using var dbContext = ProtectedDataUnstructuredDataHelper.CreateDbContext();
			var bundle = await ProtectedDataUnstructuredDataHelper.CreateQueryBundleAsync(
				query: query,
				referencedRepositories: storageQueryModel.ReferencedRepositories,
				referencedObjects: storageQueryModel.ReferencedObjects,
				referencedJobs: storageQueryModel.ReferencedJobs,
				dbContext: dbContext,
				cancellationToken: cancellationToken);

			// rawPagingInfo is produced here and later filled by ProcessBackupJobsAsync, so that
			// call must come after grouping.
			var resultsGroups = ProtectedDataUnstructuredDataHelper.GroupResultsByIdentity(bundle.Query, backups, out var rawPagingInfo);

			// Process file shares and backup jobs concurrently.
			await Task.WhenAll(
				ProcessFileSharesAsync(resultsGroups, bundle, cancellationToken),
				ProcessBackupJobsAsync(backups, rawPagingInfo, cancellationToken));

			// Runs only after both processing tasks finish, because the groups must first be
			// marked for deleted entities.
			var result = await ProtectedDataUnstructuredDataHelper.FilterGroupsAsync<ProtectedFileShareInfo2>(bundle.DbContext, jobIds, objectIds, resultsGroups, cancellationToken);
			// Weight order is set here, before paging, so the page slices an already ordered list.
			ProtectedDataUnstructuredDataHelper.SortGroupsByWeight(ref result);

			// IgnoreDeletedDataAsync is awaited while the arguments are evaluated, so it runs
			// before paging and uses the same context as the query.
			return await ProtectedDataUnstructuredDataHelper.ExecutePagingAsync(query, resultsGroups, result, rawPagingInfo, [], await ProtectedDataUnstructuredDataHelper.IgnoreDeletedDataAsync(bundle.DbContext, bundle.Query));
		}

		/// <inheritdoc cref="IProtectedDataUnstructuredDataManager.GetProtectedFileShareBackupRestorePointsAsync(SortAndFindQuery, CancellationToken)" />
		public async Task<IPage<ProtectedFileShareBackupRestorePointInfo, object>> GetProtectedFileShareBackupRestorePointsAsync(SortAndFindQuery query, CancellationToken cancellationToken)
		{
			// Process Backup jobs, Objects and Repositories
			var backups = await ProtectedDataUnstructuredDataHelper.GetBackupJobsAsync(query, cancellationToken);
			// Collected before extraction, as in GetProtectedFileSharesAsync, so jobs of unknown
			// backups are still included.
			var jobIds = backups
				.Select(t => t.Key.JobId)
				.ToHashSet();

			// The list may be replaced by reference, so the repository and object sets below read
			// the list as it is after extraction.
			ProtectedDataUnstructuredDataHelper.ExtractUnknownBackups(query, ref backups);

			var repoIds = backups
				.Select(t => t.Key.RepositoryId)
				.ToHashSet();
			var objectIds = backups
				.Select(t => t.Key.ObjectId)
				.ToHashSet();

			var storageQueryModel = new StorageUnstructuredDataQueryModel(jobIds, objectIds, repoIds);
			var bundle = await ProtectedDataUnstructuredDataHelper.CreateQueryBundleAsync(query,
				referencedRepositories: storageQueryModel.ReferencedRepositories,
				referencedObjects: storageQueryModel.ReferencedObjects,
				referencedJobs: storageQueryModel.ReferencedJobs,
				dbContext: ProtectedDataUnstructuredDataHelper.CreateDbContext(),
				cancellationToken: cancellationToken);

			// Group results by Entity Identifiers
			var resultsGroups = ProtectedDataUnstructuredDataHelper.GroupResultsByIdentity(bundle.Query, backups, out var rawPagingInfo);

			// Process file shares and backup jobs concurrently
			await Task.WhenAll(
				ProcessFileShareBackupRestorePointsAsync(resultsGroups, bundle, cancellationToken),
				ProcessBackupJobsAsync(backups, rawPagingInfo, cancellationToken));

			// Needs the restore points filled by the concurrent tasks, so it runs after
			// Task.WhenAll.
			var resultsGroupsWithEntries = await ProtectedDataUnstructuredDataHelper.FilterGroupsAsync<ProtectedFileShareBackupRestorePointInfo>(bundle.DbContext, jobIds, objectIds, resultsGroups, cancellationToken);
			ProtectedDataUnstructuredDataHelper.SortGroupsByWeight(ref resultsGroupsWithEntries);

			return await ProtectedDataUnstructuredDataHelper.ExecutePagingAsync(query, resultsGroups, resultsGroupsWithEntries, rawPagingInfo, [], await ProtectedDataUnstructuredDataHelper.IgnoreDeletedDataAsync(bundle.DbContext, bundle.Query));
		}

		/// <summary>
		/// This method processes the results groups for file shares, filters them, and finds the last restore point for each group
		/// </summary>
		/// <param name="resultsGroups">The results groups to be processed. It is a generic collection that holds enumerable items.</param>
		/// <param name="bundle">The query bundle to be used for processing the results groups.</param>
		/// <param name="cancellationToken">The cancellation token used for canceling the operation. It is an optional parameter and defaults to default(CancellationToken).</param>
		/// <returns>A task that represents the operation and asynchronously returns the processed results groups.</returns>
		private static async Task ProcessFileSharesAsync(Dictionary<EntityIdentifiersKey, IEnumerable<Sif2GroupResult>> resultsGroups, QueryBundle bundle, CancellationToken cancellationToken = default)
		{
			// Filter data and run processing.
			await bundle.DbContext.DetectAndFillDeletedEntitiesByGroupingAsync(
				resultsGroups,
				bundle.Query.GroupBundle.Additional.AdditionalKeysLazyInfo,
				cancellationToken);
		}

		/// <summary>
		/// This method processes the results groups for file share restore points, filters them, and finds the last restore point for each group
		/// </summary>
		/// <param name="resultsGroups">The results groups to be processed. It is a generic collection that holds enumerable items.</param>
		/// <param name="bundle">The query bundle to be used for processing the results groups.</param>
		/// <param name="cancellationToken">The cancellation token used for canceling the operation. It is an optional parameter and defaults to default(CancellationToken).</param>
		/// <returns>A task that represents the operation and asynchronously returns the processed results groups.</returns>
		private static async Task ProcessFileShareBackupRestorePointsAsync(Dictionary<EntityIdentifiersKey, IEnumerable<Sif2GroupResult>> resultsGroups, QueryBundle bundle, CancellationToken cancellationToken = default)
		{
			// Fills restore points into the groups in place through bundle.DbContext, which is
			// shared with the caller.
			await IProtectedDataUnstructuredDataManager.DetectAndFillRestorePointsAsync(resultsGroups, bundle.Query, bundle.DbContext, cancellationToken);
		}

		/// <summary>
		/// This method processes the backups for backup jobs, filters them, and finds the last restore point for each backup.
		/// </summary>
		/// <param name="backups">The backups to be processed. It is a generic collection that holds enumerable items.</param>
		/// <param name="rawPagingInfo">The raw paging information used for paging the results.</param>
		/// <param name="cancellationToken">The cancellation token used for canceling the operation. It is an optional parameter and defaults to default(CancellationToken).</param>
		/// <returns>A task that represents the operation and asynchronously returns the processed backups.</returns>
		private static async Task ProcessBackupJobsAsync(List<global::KeyValueEntry<BackupCompositeKey, Job>> backups, IPage<ProtectedFileShareBackupRestorePointInfo, object> rawPagingInfo, CancellationToken cancellationToken)
		{
			// Uses its own context because this runs at the same time as group processing on
			// bundle.DbContext. An EF Core DbContext must not serve concurrent operations.
			using var dbContext = ProtectedDataUnstructuredDataHelper.CreateDbContext();
			// Lazy info is loaded for every backup, not only for those on the page, so each page
			// key can be matched to its Guid.
			var filterLazyInfo = await IProtectedDataUnstructuredDataManager.GetBackupslazyInfoAsync(
				backups.Select(t => t.Key.BackupId),
				[],
				t => t.Id,
				dbContext,
				cancellationToken);
			// Only entries for keys on the current page are built, so FillBackupJobsAsync fills
			// the page and not the whole backup list.
			var pageBackups = new List<global::KeyValueEntry<BackupCompositeKey, Job>>();
			// Each page key needs a non-null ChildGroupId that matches a loaded backup Id.
			// Otherwise .Value or First throws and the whole request fails.
			foreach (var key in rawPagingInfo.Result.Keys)
				pageBackups.Add(new global::KeyValueEntry<BackupCompositeKey, Job>(filterLazyInfo.First(t => key.ChildGroupId.Value.Equals(t.Id)).Guid, key.Value));
			// Fills rawPagingInfo in place, and the caller later passes it to ExecutePagingAsync.
			await ProtectedDataUnstructuredDataHelper.FillBackupJobsAsync(pageBackups, rawPagingInfo, cancellationToken: cancellationToken);
		}
	}
}
