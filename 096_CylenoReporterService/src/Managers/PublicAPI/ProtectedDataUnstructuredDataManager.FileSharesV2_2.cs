/*
 * Builds one page of protected file shares from a temporary dynamic table. The table is created
 * and filled, then read twice: once loaded into memory as job lists keyed by share and backup
 * server, and once as a grouped query that yields one info item per distinct share row with its
 * jobs attached. The sort-and-find query pages that result, and the finally block drops the table.
 */
using System.Threading.Tasks;
using System;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Immutable;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common.ProtectedData;
using Cyleno.Reporter.Shared.Infos.PublicAPI;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Workloads;
using Cyleno.Reporter.Shared.Models;
using Cyleno.Reporter.Shared.Utilites;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare.ExtendedStats;
using Cyleno.Reporter.Shared.Infos.PublicAPI.TaskStatistics;
using Cyleno.Reporter.SortAndFind.Abstractions.Conditions;
using Cyleno.Reporter.SortAndFind.Abstractions.Filters;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Entities;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
	public partial class ProtectedDataUnstructuredDataManager: IProtectedDataUnstructuredDataManager
	{
		/// <summary>
		///     Get protected Unstructured data file shares from database
		/// </summary>
		public async Task<IPage<ProtectedFileShareInfo2, object>> GetProtectedFileSharesAsync2(SortAndFindQuery query = null)
		{
			// A new Guid for each call is given to SetDynamicContextUid before the dynamic table
			// is created and read.
			var dataContextUid = Guid.NewGuid();
			await using var dataContext = new ReporterDbContext().SetDynamicContextUid(dataContextUid);
			try
			{
				// This must run before either query below reads
				// UnstructuredDataFileSharesEntities.
				await dataContext.CreateAndFillDynamicTableAsync<DynamicUnstructuredDataFileShares>();

				// Loaded with ToListAsync and grouped in memory, so each (share uid, backup
				// server) key maps to an immutable list of its jobs; for example, two rows for one
				// share in jobs A and B give one key with [A, B].
				var jobs = (await dataContext.UnstructuredDataFileSharesEntities
					.AsNoTracking()
					.Select(j => new
					{
						Key = new BackupCompositeKey(j.FileShareUidInVbr, j.BackupServerId),
						Job = new Job
						{
							JobUid = j.JobId,
							JobName = j.JobName
						}
					})
					.ToListAsync())
					.GroupBy(k => k.Key)
					.ToDictionary(
					k => k.Key, 
					v => v.Select(x => x.Job)
						.ToImmutableList());
					

				// Grouping on LastProtectedDate as well means a share with two different dates
				// gives two items; a share with no dictionary entry gets an empty job array.
				var fileShares =
					dataContext.UnstructuredDataFileSharesEntities
						.AsNoTracking()
						.GroupBy(j => new
						{
							j.FileShareUidInVbr,
							j.BackupServerId,
							j.Name,
							j.BackupServerName,
							j.Type,
							j.LastProtectedDate
						})
						.Select(k => k.Key)
						.Select(j => new ProtectedFileShareInfo2
						{
							FileShareUidInVbr = j.FileShareUidInVbr,
							BackupServerId = j.BackupServerId,
							Name = j.Name,
							BackupServerName = j.BackupServerName,
							Type = TypeMappingHelper.GetFileShareType(j.Type),
							Jobs = jobs.ContainsKey(new BackupCompositeKey(j.FileShareUidInVbr, j.BackupServerId))
								? jobs[new BackupCompositeKey(j.FileShareUidInVbr, j.BackupServerId)]
								: Array.Empty<Job>(),
							LastProtectedDate = j.LastProtectedDate
						});
				// This is awaited inside try, so the table is dropped only after the page has been
				// read.
				return await fileShares.ToPageWithSelectAsync(query);
			}
			finally
			{
				//clear temporary tables
				await dataContext.DropDynamicTableAsync<DynamicUnstructuredDataFileShares>();
			}
		}
	}
}
