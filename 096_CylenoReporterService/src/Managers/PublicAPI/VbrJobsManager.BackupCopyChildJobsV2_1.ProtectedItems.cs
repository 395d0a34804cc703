/*
 * Lists one page of the child jobs of a backup copy job, identified by that job's uid. It reads
 * schedule option rows whose job belongs to the copy job and applies the query's filters and sort
 * order. It then loads a Skip/Take slice and the total row count. For the job ids in that slice it
 * fetches latest rates and durations, statuses and retentions in separate lookups. These are
 * merged per row into BackupCopyChildJobInfo objects that also carry resource details and a
 * derived retention type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

using Cyleno.Reporter.Entities;
using Cyleno.Reporter.SortAndFind;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Shared.Exceptions.NotFound;
using Cyleno.Reporter.Shared.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.MetadataProvider;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.CachingServices.Metadata;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Models;
using Cyleno.Reporter.Shared.Queries.PublicAPI;
using Cyleno.Reporter.Shared.System;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager : IVbrJobsManager
    {
		/// <summary>
		/// Each attribute maps a sortable BackupCopyChildJobInfo property to a column, which may
		/// sit in a joined table such as job states, hosts or repositories.
		/// </summary>
		[SortColumnMapping(nameof(BackupCopyChildJobInfo.Enabled), Entities.CylenoBackup.Tables.BJobs.Fields.IsBackupCopyEnabled)]
		[SortColumnMapping(nameof(BackupCopyChildJobInfo.Name), Entities.CylenoBackup.Tables.BJobs.Fields.Name)]
		[SortColumnMapping(nameof(BackupCopyChildJobInfo.Description), Entities.CylenoBackup.Tables.BJobs.Fields.Description)]
		[SortColumnMapping(nameof(BackupCopyChildJobInfo.Type), Entities.CylenoBackup.Tables.BJobs.Fields.Type)]
		[SortColumnMapping(nameof(BackupCopyChildJobInfo.ScheduleEnabled), Entities.CylenoBackup.Tables.BJobsScheduleOptions.Fields.IsEnabled)]
		[SortColumnMapping(nameof(BackupCopyChildJobInfo.Status), Entities.CylenoBackup.Tables.BJobStates.Fields.Status)]
		[SortColumnMapping(nameof(BackupCopyChildJobInfo.Platform), Entities.CylenoBackup.Tables.Hosts.Fields.Type)]
		[SortColumnMapping(nameof(BackupCopyChildJobInfo.LatestResult), Entities.CylenoBackup.Tables.BJobStates.Fields.LastResult)]
		[SortColumnMapping(nameof(BackupCopyChildJobInfo.LatestRun), Entities.CylenoBackup.Tables.BJobStates.Fields.LastRun)]
		[SortColumnMapping(nameof(BackupCopyChildJobInfo.NextRun), Entities.CylenoBackup.Tables.BJobStates.Fields.NextRun)]
		[SortColumnMapping(nameof(BackupCopyChildJobInfo.Repository), Entities.CylenoBackup.Tables.BackupRepositories.Fields.Name)]
		[SortColumnMapping(nameof(BackupCopyChildJobInfo.RestorePoints), Entities.CylenoBackup.Tables.BJobs.RetentionInfo.Fields.RestorePoints)]
		public async Task<IPage<BackupCopyChildJobInfo, object>> GetProtectedItemsAsync(SortAndFindQuery query, Guid backupCopyJobUid)
		{
			// The context is disposed when the method returns, so every query against it is
			// awaited inside this block.
			await using (ReporterDbContext db = this.dbContextFactory.Create())
			{
				// The filter and sort configuration is looked up for BackupJobInfo, not for
				// BackupCopyChildJobInfo.
				var sortAndFilterConfiguration = this.sortAndFilterConfigurationProvider.GetConfigWithFilterMethodMapping(typeof(BackupJobInfo));

				// The nested include on the last line loads each repository's host together with
				// the repository.
				var includeFactory = new ListIncludeFactory<BackupJobScheduleOptions>(Activator.CreateInstance);
				includeFactory.Include(nameof(BackupJobScheduleOptions.Job));
				includeFactory.Include(nameof(BackupJobScheduleOptions.BackupRepository));
				includeFactory.Include(nameof(BackupJobScheduleOptions.BackupRepository), nameof(BackupJobScheduleOptions.BackupRepository.Host));

				// The uid filter comes first, so user filters and sorters only narrow and order
				// this copy job's children.
				var queryable = db.VbrBackupJobScheduleOptions
					.Include(includeFactory)
					.Where(scheduleOptions => scheduleOptions.Job.BackupCopyJobUid == backupCopyJobUid)
					.ApplyFilter(db, query.Filters)
					.ApplyFilterMethodsMapping(db, query.Filters, sortAndFilterConfiguration)
					.ApplySort(query.Sorters)
					.ApplySortColumnMappingAndMethodSorters(query.Sorters, query.Filters, sortAndFilterConfiguration);

				switch (query.PageQueryType)
				{
					case PageQueryType.Skip:
					{
						// The sort has already been applied, so Skip/Take cuts a stable page. The
						// slice is materialized into an array before the per-job lookups run.
						var viewEntities = await queryable.Skip(query.Skip).Take(query.Take).ToArrayAsync();
						// The count runs on the same filtered query without Skip/Take, so total
						// covers all pages, at the cost of a second database round trip.
						var total = await queryable.CountAsync();
						// This is a deferred projection over the in-memory array, so each helper
						// below re-reads the same loaded rows.
						var jobIds = viewEntities.Select(viewEntity => viewEntity.JobId);

						// Keying by job and task session means a row below only gets the rate and
						// duration of its own last session.
						var ratesNDurations = (await this.GetLatestRatesNDurationsOfJobsAsync(jobIds)).ToDictionary(d => (d.jobUid, d.taskSessionUid));
						var statuses = await this.GetStatusesOfJobsAsync(jobIds);
						// Retentions are keyed by the job uid stored in each record, which matches
						// the viewEntity.JobUid lookup below.
						var retentions = (await this.GetRetentionsOfJobAsync(jobIds)).ToDictionary(retention => (Guid)retention[nameof(BackupCopyJob<IUidFilterAndBackupJobInfo>.JobUid)]);

						var backupJobInfos = viewEntities
							.Select(
								viewEntity =>
								{
									// A missing key yields the default tuple, which the
									// constructor call below turns into a null rate and a default
									// duration.
									var existingDurationInfo = ratesNDurations.TryGetValueOrDefault((viewEntity.JobId, viewEntity.LastSessionId));

									// Each detail is set as a deferred string producer, read from
									// the already loaded entity.
									var resourceDetailsRetrieveOptions = new ResourceDetailsRetrieveOptions();
									resourceDetailsRetrieveOptions.Set(nameof(BackupJobInfo.DetailsInfo.Capacity), () => viewEntity.OrganizationCapacity.ToString());
									resourceDetailsRetrieveOptions.Set(nameof(BackupJobInfo.DetailsInfo.FreeSpace), () => viewEntity.OrganizationFreeSpace.ToString());
									resourceDetailsRetrieveOptions.Set(nameof(BackupJobInfo.DetailsInfo.IsMultiOSTenant), () => (viewEntity.BitnessCode == BitnessCode.MultiBit).ToString());
									resourceDetailsRetrieveOptions.Set(nameof(BackupJobInfo.DetailsInfo.IsTenantSupported), () => viewEntity.IsTenantSupported.ToString());
									resourceDetailsRetrieveOptions.Set(nameof(BackupJobInfo.DetailsInfo.BackupSize), () => viewEntity.BackupSize.ToString());
									resourceDetailsRetrieveOptions.Set(nameof(BackupJobInfo.DetailsInfo.AvailableRestorePoints), () => viewEntity.AvailableRestorePoints.ToString());
									resourceDetailsRetrieveOptions.Set(nameof(BackupJobInfo.DetailsInfo.NextRun), () => viewEntity.NextRun);

									// Retention type: if all five retention fields are null, it is
									// NotSet. Otherwise the IsUsingDefaultRetention flag chooses
									// Default or Custom. For example, RestorePoints of 7 with the
									// flag false gives Custom.
									return new BackupCopyChildJobInfo(viewEntity, resourceDetailsRetrieveOptions.GetResourceDetailsInfo(ResourceTypeEnum.Job),
										status: statuses.GetValueOrDefault(viewEntity.JobId),
										averageRate: existingDurationInfo != default ? existingDurationInfo.rate : null,
										duration: existingDurationInfo != default ? existingDurationInfo.duration : default,
										retention: retentions.GetValueOrDefault(viewEntity.JobUid),
										defaultRetentionType: viewEntity.RestorePoints == null && viewEntity.Days == null && viewEntity.Months == null && viewEntity.Weeks == null && viewEntity.Years == null
										? BackupCopyChildJobInfo.RetentionType.NotSet
										: viewEntity.IsUsingDefaultRetention
											? BackupCopyChildJobInfo.RetentionType.Default
											: BackupCopyChildJobInfo.RetentionType.Custom
									);
								}
							);

						// The page echoes the requested Skip and Take values together with the
						// unpaged total.
						return new DefaultPage<BackupCopyChildJobInfo>(backupJobInfos, query.Skip, query.Take, total);
					}

					// Until paging and any unknown page type both fall through to the exception.
					case PageQueryType.Until:
					default:
						throw new NotSupportedException($"Only page queries of type {nameof(PageQueryType.Skip)} are supported for an instance of type {this.GetType().SafeFullName()}!");
				}
			}
		}
    }
}
