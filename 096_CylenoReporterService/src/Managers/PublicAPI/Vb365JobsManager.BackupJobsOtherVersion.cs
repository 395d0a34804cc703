/*
 * Returns one page of Vb365BackupJob records from the session, with the caller's SortAndFindQuery
 * used for the find step, for page and size, and again when building the returned page.
 */
using AutoMapper.QueryableExtensions;
using Cyleno.Reporter.DataFormatting.Pagination;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Entities.Audit.BackupInfrastructure;
using Cyleno.Reporter.GrpcShared.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Service.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class Vb365JobsManager : IVb365JobsManager
{
	public async Task<IPage<Vb365BackupJob, object>> GetBackupJobsAsync(
		SortAndFindQuery query, 
		CancellationToken cancellationToken = default)
	{
		// Paging runs after FindByAsync and the mapper projection, so Page and Size count only the
		// rows that step keeps.
		var organizations = await session.Query<Vb365BackupJob>()
			.FindByAsync(query, cancellationToken)
			.ProjectTo<Vb365BackupJob>(mapper.ConfigurationProvider)
			.PaginatedAsync(query.Page, query.Size)
			.ConfigureAwait(false);
		
		// The query is passed again so ToPage can build the page result from it.
		return organizations.ToPage(query);
	}
}
