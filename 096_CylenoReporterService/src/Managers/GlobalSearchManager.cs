/*
 * Builds Lucene search indexes of the report templates, reports, dashboards, widgets and folders
 * that one user may see, then answers searches and hit counts against them. A setting picks the
 * mode. In short-lived mode each request builds its own index under a new Guid and clears it in
 * finally. In long-lived mode one IndexContext per user id is kept in a concurrent dictionary and
 * rebuilt lazily while its NeedToUpdate flag is 1. ClearIndexAsync raises that flag for every
 * cached index. Every loader resolves the user, filters by role and some also by infrastructure,
 * and maps rows through a lazily built static AutoMapper configuration.
 */
using MelneRio.Enums;
using SelvoVio;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using AutoMapper;
	using AutoMapper.QueryableExtensions;
	using Entities;
	using Entities.Common;
	using Entities.Reporter.Dashboards;
	using Entities.Reporter.Extensions;
	using Entities.Reporter.Reports;
	using Microsoft.EntityFrameworkCore;
	using Permissions;
	using ReportProcessing;
	using Shared.Enums;
	using Shared.Exceptions;
	using Shared.Infos.GlobalSearch;
	using Shared.Infos.GlobalSearch.SearchModels;
	using Shared.Infos.GlobalSearch.SearchResults;
	using Shared.Interfaces.Cache;
	using SortAndFind.Abstractions;
	using SortAndFind.Abstractions.Page;
	using SortAndFind.Extensions;
	using Utilities;

    public class GlobalSearchManager : IGlobalSearchManager, IDisposable
	{
		private readonly ILuceneService _luceneService;

		private readonly IInfrastructureServiceCache _infrastructureServiceCache;

		/// <summary>
		/// Keyed by user id and used only in long-lived mode; entries are added by GetOrAdd and
		/// removed only by Wipe.
		/// </summary>
		private readonly ConcurrentDictionary<int, IndexContext> _userIndexes;

		public GlobalSearchManager(ILuceneService luceneService, IInfrastructureServiceCache infrastructureServiceCache)
		{
			_luceneService = luceneService;
			_infrastructureServiceCache    = infrastructureServiceCache;
			_userIndexes                   = new ConcurrentDictionary<int, IndexContext>();
		}

		/// <summary>
		/// ExecutionAndPublication makes InitMapper run once even when the first searches arrive
		/// concurrently.
		/// </summary>
		private static readonly Lazy<IMapper> LazyMapper = new Lazy<IMapper>(InitMapper, LazyThreadSafetyMode.ExecutionAndPublication);
        /// <summary>
        /// AccessToken and PortalUser roles are not counted here, so they get the narrower checks
        /// below.
        /// </summary>
        private static readonly Func<CommonUser, bool> IsNormalUser = user => user.RoleType is AccessTokenRole.Administrator or AccessTokenRole.Operator or AccessTokenRole.ReadOnlyUser;
		/// <summary>
		/// Normal users read every dashboard. A portal user reads only published dashboards whose
		/// Sidvisibility is true (null fails the comparison). Any user reads a dashboard whose
		/// PublicAccess names their id; a null PublicAccess yields null, which never equals an id.
		/// </summary>
		private static readonly Func<Dashboard, CommonUser, bool> DashboardHaveReadAccess = (d, user) => IsNormalUser(user) || (user.RoleType == AccessTokenRole.PortalUser && d.Publish && d.Sidvisibility == true) || d.PublicAccess?.UserId == user.Id;
		private static IMapper Mapper => LazyMapper.Value;

		public async Task<IPage<SearchResult>> SearchAsync(SearchRequest request, int userId, SortAndFindQuery query = null, CancellationToken cancellationToken = default)
		{
			return  CommonSettings.SEUpdateIndexEachRequest
				? await ShortLiveSearchAsync(request, userId, query, cancellationToken)
				: await LongLiveSearchAsync(request, userId, query, cancellationToken);
		}

		/// <summary>
		/// In short-lived mode the count always indexes all five kinds of item, whatever the
		/// request asks for.
		/// </summary>
		public async Task<SearchCountResult> SearchCountAsync(SearchCountRequest request, int userId, CancellationToken cancellationToken = default)
		{
			return CommonSettings.SEUpdateIndexEachRequest
				? await ShortLiveSearchCountAsync(request, userId, cancellationToken)
				: await LongLiveSearchCountAsync(request, userId, cancellationToken);
		}


		/// <summary>
		/// Runs synchronously and removes no dictionary entries. It empties each index's content
		/// and raises its flag, so the next long-lived search for that user rebuilds it.
		/// </summary>
		public Task ClearIndexAsync()
        {
			// after each invalidation cache we need to signal that we need to update index
			// next search will update index
			foreach (var indexContext in _userIndexes.Values)
			{
				// Uses the same lock as the failed-build path in CheckOrCreateLongLiveIndex, so
				// clearing the index and raising the flag happen together.
				lock (indexContext)
				{
					_luceneService.ClearIndex(indexContext.IndexUid);
					// Set with Interlocked because CheckOrCreateLongLiveIndex reads and flips this
					// field with CompareExchange.
					Interlocked.Exchange(ref indexContext.NeedToUpdate, 1);
				}
			}

			return Task.CompletedTask;
		}

		/// <summary>
		/// After this, each user's next long-lived search creates a new context with a new Guid and
		/// builds from scratch.
		/// </summary>
		public void Wipe()
        {
	        _userIndexes?.Clear();
			_luceneService?.Wipe();
		}

		/// <summary>
		/// NeedToUpdate starts at 1 so the first search that wins the flags in
		/// CheckOrCreateLongLiveIndex builds the index.
		/// </summary>
		private static IndexContext IndexNotExistContext()
        {
	        return new IndexContext
	        {
		        IndexUid = Guid.NewGuid(),
		        CreationInProgress = 0,
		        NeedToUpdate = 1
	        };
        }

		/// <summary>
		/// The Lucene results are turned into a queryable so the optional SortAndFindQuery can sort
		/// and page them in memory. If the entry was removed by Wipe after the index check, an
		/// empty page with total 0 is returned.
		/// </summary>
		private async Task<IPage<SearchResult>> LongLiveSearchAsync(SearchRequest request, int userId, SortAndFindQuery query = null, CancellationToken cancellationToken = default)
		{
			await using var context = new ReporterDbContext();
			await CheckOrCreateLongLiveIndex(context, userId, cancellationToken);
			if (_userIndexes.TryGetValue(userId, out var indexObj))
			{
				return await _luceneService.Search(indexObj.IndexUid, request).AsQueryable().ToPageAsync(query, cancellationToken);
			}

			return new Page<SearchResult>(Array.Empty<SearchResult>(), 0);
		}

		public async Task<SearchCountResult> LongLiveSearchCountAsync(SearchCountRequest request, int userId, CancellationToken cancellationToken)
        {
	        await using var context = new ReporterDbContext();
            await CheckOrCreateLongLiveIndex(context, userId, cancellationToken);
			if (_userIndexes.TryGetValue(userId, out var indexObj))
			{
				return _luceneService.SearchCount(indexObj.IndexUid, request);
			}

			return new SearchCountResult();
        }

		/// <summary>
		/// Polls every 100 ms for up to 10 s while another caller builds. The caller then builds
		/// only if it flips NeedToUpdate from 1 to 0 and also CreationInProgress from 0 to 1.
		/// Afterwards it waits again, so callers that did not build wait for the one that did.
		/// Example: two requests for user 7 arrive together. The first wins both flags and builds.
		/// The second sees NeedToUpdate at 0, skips the build and polls the second loop until the
		/// flag drops or 10 s pass. After a timeout the search runs on whatever the index holds.
		/// Cancellation makes Task.Delay throw.
		/// </summary>
		private async Task CheckOrCreateLongLiveIndex(ReporterDbContext context, int userId, CancellationToken cancellationToken)
        {
            var indexObj = _userIndexes.GetOrAdd(userId, _ => IndexNotExistContext());
			// Wait if creation already in progress
			var timeoutForWaitIndex = DateTime.UtcNow.AddSeconds(10);
			while (CreationInProgress(indexObj) && DateTime.UtcNow < timeoutForWaitIndex)
			{
				await Task.Delay(100, cancellationToken);
			}

			// Create Index
			if (Interlocked.CompareExchange(ref indexObj.NeedToUpdate, 0, 1) == 1 && Interlocked.CompareExchange(ref indexObj.CreationInProgress, 1, 0) == 0)
			{
				try
				{
					await CreateGlobalIndex(context, indexObj.IndexUid, userId, cancellationToken);
				}
				catch
				{
					// A failed build leaves a partial index, so it is cleared and the flag is
					// raised before the exception is rethrown.
					lock (indexObj)
					{
						_luceneService.ClearIndex(indexObj.IndexUid);
						Interlocked.Exchange(ref indexObj.NeedToUpdate, 1);
					}

					throw;
				}
				finally
				{
					// Reset in finally so a failed or cancelled build does not leave the index
					// marked busy; a failed build clears the partial index and sets NeedToUpdate
					// back to 1, so the next search rebuilds it.
					Interlocked.Exchange(ref indexObj.CreationInProgress, 0);
				}

			}

			// Wait if creation already in progress
			timeoutForWaitIndex = DateTime.UtcNow.AddSeconds(10);
			while (CreationInProgress(indexObj) && DateTime.UtcNow < timeoutForWaitIndex)
			{
				await Task.Delay(100, cancellationToken);
			}
        }

		/// <summary>
		/// The five document sets go into the same index one after another. All loaders share one
		/// DbContext, and EF Core does not allow concurrent operations on a single context.
		/// </summary>
		private async Task CreateGlobalIndex(ReporterDbContext context, Guid indexUid, int userId, CancellationToken cancellationToken)
		{
			_luceneService.CreateIndex(indexUid, await GetReportTemplates(context, userId, cancellationToken));
			_luceneService.CreateIndex(indexUid, await GetReports(context, userId, cancellationToken));
			_luceneService.CreateIndex(indexUid, await GetDashboards(context, userId, cancellationToken));
			_luceneService.CreateIndex(indexUid, await GetWidgets(context, userId, cancellationToken));
			_luceneService.CreateIndex(indexUid, await GetFolders(context, userId, cancellationToken));
		}

        /// <summary>
        /// CompareExchange with equal value and comparand never changes the field; it serves as an
        /// atomic read.
        /// </summary>
        private static bool CreationInProgress(IndexContext indexContext)
        {
			return Interlocked.CompareExchange(ref indexContext.CreationInProgress, 1, 1) == 1;
        }

		/// <summary>
		/// Each request gets a fresh Guid, so concurrent requests never share an index.
		/// SearchMethod limits which sets are indexed, and Report indexes both templates and
		/// reports. An unknown method throws ArgumentOutOfRangeException. In every case, including
		/// failure and cancellation, finally clears the index.
		/// </summary>
		public async Task<IPage<SearchResult>> ShortLiveSearchAsync(SearchRequest request, int userId, SortAndFindQuery query = null, CancellationToken cancellationToken = default)
		{
			var indexUid = Guid.NewGuid();
			try
			{
				await using var context = new ReporterDbContext();
				switch (request.SearchMethod)
				{
					case SearchMethod.Global:
						await CreateGlobalIndex(context, indexUid, userId, cancellationToken);
						break;
					case SearchMethod.Report:
						_luceneService.CreateIndex(indexUid, await GetReportTemplates(context, userId, cancellationToken));
						_luceneService.CreateIndex(indexUid, await GetReports(context, userId, cancellationToken));
						break;
					case SearchMethod.Dashboard:
						_luceneService.CreateIndex(indexUid, await GetDashboards(context, userId, cancellationToken));
						break;
					case SearchMethod.Widget:
						_luceneService.CreateIndex(indexUid, await GetWidgets(context, userId, cancellationToken));
						break;
					case SearchMethod.Folder:
						_luceneService.CreateIndex(indexUid, await GetFolders(context, userId, cancellationToken));
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
				
				return await _luceneService.Search(indexUid, request).AsQueryable().ToPageAsync(query, cancellationToken);
			}
			finally
			{
				_luceneService.ClearIndex(indexUid);
			}
		}

		private async Task<SearchCountResult> ShortLiveSearchCountAsync(SearchCountRequest request, int userId, CancellationToken cancellationToken)
		{
			var indexUid = Guid.NewGuid();
			try
			{
				await using var context = new ReporterDbContext();
				await CreateGlobalIndex(context, indexUid, userId, cancellationToken);
				return _luceneService.SearchCount(indexUid, request);
			}
			finally
			{
				_luceneService.ClearIndex(indexUid);
			}
		}

		/// <summary>
		/// showOnlyVbm holds when VBM is the only installed infrastructure. The four chargeback
		/// templates are excluded when VirtualInfrastructure, Hyperv and Protect365 are all absent.
		/// In the Where clauses &amp;&amp; binds tighter than ||. Example: with installed [VBM],
		/// VBR templates are dropped, leaving VBM templates plus the report builder template. With
		/// [VBM, Hyperv], nothing is excluded and VBR, VBM and Hyperv templates all pass. A
		/// template with no object type always passes the object type check.
		/// </summary>
		private async Task<IEnumerable<ReportTemplateSearchModel>> GetReportTemplates(ReporterDbContext context, int userId, CancellationToken cancellationToken)
		{
			var user = await GetUserWithRoles(context, userId);
			var infrastructures = await _infrastructureServiceCache.GetInfrastructureTypesAsync(cancellationToken);
			var objectTypes = await _infrastructureServiceCache.GetObjectTypesAsync(cancellationToken);

			var showOnlyVbm = infrastructures.Length == 1 && infrastructures[0] is InfrastructureType.VBM;
			var excludedTemplates = !infrastructures.Contains(InfrastructureType.VirtualInfrastructure) && !infrastructures.Contains(InfrastructureType.Hyperv) && !infrastructures.Contains(InfrastructureType.Protect365) ?
				new[]
				{
						TemplateIdentities.VmPerformanceChargebackGuid,
						TemplateIdentities.VmConfigurationChargebackGuid,
						TemplateIdentities.HostConfigurationChargebackGuid,
						TemplateIdentities.HostResourceUsageChargebackGuid
				} : Array.Empty<Guid>();

			return await context.RsReportDefinitions.AsNoTracking()
					.Include(e => e.ExtensionItem).ThenInclude(i => i.ExtensionModule)
					.Where(e => e.ExtensionItem.Deleted == null && e.Visible == true)
					.Where(e => showOnlyVbm == false && e.Infrastructure == InfrastructureType.VBR || infrastructures.Contains(e.Infrastructure) || e.Uid == TemplateIdentities.ReportBuilderGuid)
					.Where(e => e.ExtensionItem.ObjectType == null || objectTypes.Contains(e.ExtensionItem.ObjectType.Value))
					.Where(e => showOnlyVbm == false && e.Infrastructure == InfrastructureType.VBR && excludedTemplates.Contains(e.Uid) == false || e.Uid == TemplateIdentities.ReportBuilderGuid || infrastructures.Contains(e.Infrastructure) && excludedTemplates.Contains(e.Uid) == false)
					.Where(e => user.RoleType == AccessTokenRole.AccessToken || user.RoleType == AccessTokenRole.Administrator || user.RoleType == AccessTokenRole.Operator || user.RoleType == AccessTokenRole.ReadOnlyUser || user.RoleType == AccessTokenRole.PortalUser && e.ExtensionItem.Sidvisibility == true && e.ExtensionItem.ExtensionModule.Sidvisibility == true)
					.ProjectTo<ReportTemplateSearchModel>(Mapper.ConfigurationProvider)
					.ToListAsync(cancellationToken);

		}

		/// <summary>
		/// Drops deleted reports and reports in deleted folders. Unless the permission context
		/// reports a normal user, a report is kept only if its folder belongs to FolderUserId, or
		/// if it is published and both its module and item have Sidvisibility true. The folder tree
		/// is built once and supplies each model's path.
		/// </summary>
		private static async Task<IEnumerable<ReportSearchModel>> GetReports(ReporterDbContext context, int userId, CancellationToken cancellationToken)
		{
			var user = await GetUserWithRoles(context, userId);
			var userContext = new UserPermissionContext(user.Id, user.DisplayName, user.Sid, user.RoleType);
			var viewAll = userContext.IsNormalUser;

			var reports = await context.RsReports.AsNoTracking()
				.Include(r => r.RsReportDefinition).ThenInclude(d => d.ExtensionItem).ThenInclude(i => i.ExtensionModule)
				.Where(r => r.Deleted == null && r.RsFolder.Deleted == null && (viewAll || r.RsFolder.UserId == userContext.FolderUserId || r.Publish && r.RsReportDefinition.ExtensionItem.ExtensionModule.Sidvisibility == true && r.RsReportDefinition.ExtensionItem.Sidvisibility == true))
				.ProjectTo<ReportSearchModel>(Mapper.ConfigurationProvider)
				.ToListAsync(cancellationToken);

			// Built after the report query finishes, so the shared DbContext is never used by two
			// operations at once.
			var folderTree = await FolderTree.Create(context);
			foreach (var folderModel in reports)
			{
				folderModel.FolderPath = folderTree.GetFolderPath(folderModel.FolderId, userContext);
			}

			return reports;
		}

		private async Task<IEnumerable<DashboardSearchModel>> GetDashboards(ReporterDbContext context, int userId, CancellationToken cancellationToken)
		{
			var user = await GetUserWithRoles(context, userId);
			var infrastructures = await _infrastructureServiceCache.GetInfrastructureTypesAsync(cancellationToken);

			// Casting to int? and substituting -1 lets a null infrastructure pass the < 0 test. So
			// dashboards without an infrastructure, VBR dashboards and dashboards for installed
			// infrastructures are kept.
			var dashboards = await context.Dashboards.AsNoTracking().Where(d => d.Deleted == null && d.IsBuiltIn == false && (((int?)d.Infrastructure ?? -1) < 0 || d.Infrastructure == InfrastructureType.VBR || infrastructures.Contains(d.Infrastructure.Value))).ToListAsync(cancellationToken);

			// The access check is a compiled delegate that EF cannot translate to SQL. The rows
			// are therefore loaded first and filtered and projected in memory through AsQueryable.
			return dashboards.AsQueryable()
				.Where(d => DashboardHaveReadAccess(d, user))
				.ProjectTo<DashboardSearchModel>(Mapper.ConfigurationProvider)
				.ToList();
		}

		/// <summary>
		/// Same dashboard filters as GetDashboards, but widgets are included. Deleted widgets are
		/// removed after flattening.
		/// </summary>
		private async Task<IEnumerable<WidgetSearchModel>> GetWidgets(ReporterDbContext context, int userId, CancellationToken cancellationToken)
		{
			var user = await GetUserWithRoles(context, userId);
			var infrastructures = await _infrastructureServiceCache.GetInfrastructureTypesAsync(cancellationToken);
			// Only widgets of dashboards the user can read are returned

			var dashboards = await context.Dashboards.AsNoTrackingWithIdentityResolution()
				.Include(d => d.DashboardWidgets)
				.Where(d => d.Deleted == null && d.IsBuiltIn == false && (((int?)d.Infrastructure ?? -1) < 0 || d.Infrastructure == InfrastructureType.VBR || infrastructures.Contains(d.Infrastructure.Value)))
				.ToListAsync(cancellationToken);

			return dashboards
				.Where(d => DashboardHaveReadAccess(d, user))
				.SelectMany(d => d.DashboardWidgets)
				.Where(w => w.Deleted == null)
				.AsQueryable()
				.ProjectTo<WidgetSearchModel>(Mapper.ConfigurationProvider)
				.ToList();
		}

		/// <summary>
		/// Normal users get every non-deleted folder; any other role gets only folders whose UserId
		/// is its own id.
		/// </summary>
		private static async Task<IEnumerable<FolderSearchModel>> GetFolders(ReporterDbContext context, int userId, CancellationToken cancellationToken)
		{
			var user = await GetUserWithRoles(context, userId);
			var userContext = new UserPermissionContext(user.Id, user.DisplayName, user.Sid, user.RoleType);

			var reports = await context.RsFolders.AsNoTracking()
				.Where(f => f.Deleted == null && (IsNormalUser(user) || f.UserId == user.Id))
				.ProjectTo<FolderSearchModel>(Mapper.ConfigurationProvider)
				.ToListAsync(cancellationToken);

			// The task starts only after the folder query has completed. Awaiting it inside the
			// loop builds the tree once, because a completed task keeps returning the same tree.
			var foldersListTask = FolderTree.Create(context);
			foreach (var folderModel in reports)
			{
				folderModel.FolderPath = (await foldersListTask).GetFolderPath(folderModel.FolderId, userContext);
			}

			return reports;
		}

		/// <summary>
		/// Soft-deleted users are treated as missing, and a missing user raises
		/// ObjectNotFoundException with code 404. SingleOrDefaultAsync throws if more than one row
		/// matches.
		/// </summary>
		private static async Task<CommonUser> GetUserWithRoles(ReporterDbContext context, int userId)
		{
			var user = await context.CommonUsers.AsNoTracking()
				.SingleOrDefaultAsync(u => u.Id == userId && u.Deleted == null);

			return user ?? throw new ObjectNotFoundException($"User with ID \"{userId}\" not found", 404, null);
        }

        /// <summary>
        /// Members are mapped explicitly because entity and model names differ, for example
        /// DisplayName to Name and Caption to Name. The same maps serve ProjectTo over SQL queries
        /// and over in-memory queryables.
        /// </summary>
        private static IMapper InitMapper()
        {
	        var mapper = new MapperConfiguration(cfg =>
	        {
		        cfg.CreateMap<RsReportDefinition, ReportTemplateSearchModel>()
			        .ForMember(dst => dst.ReportTemplateId, opt => opt.MapFrom(src => src.Id))
			        .ForMember(dst => dst.Name, opt => opt.MapFrom(src => src.DisplayName))
			        .ForMember(dst => dst.ReportPackId, opt => opt.MapFrom(src => src.ExtensionItem.ExtensionModuleId))
			        .ForMember(dst => dst.Description, opt => opt.MapFrom(src => src.Description))
			        .ForMember(dst => dst.Infrastructure, opt => opt.MapFrom(src => src.Infrastructure));

				cfg.CreateMap<RsReport, ReportSearchModel>()
					.ForMember(dst => dst.ReportId, opt => opt.MapFrom(src => src.Id))
					.ForMember(dst => dst.Name, opt => opt.MapFrom(src => src.DisplayName))
					.ForMember(dst => dst.ReportPackId, opt => opt.MapFrom(src => src.RsReportDefinition.ExtensionItem.ExtensionModuleId))
					.ForMember(dst => dst.ReportTemplateId, opt => opt.MapFrom(src => src.RsReportDefinitionId))
					.ForMember(dst => dst.FolderId, opt => opt.MapFrom(src => src.RsFolderId ?? 1))
					.ForMember(dst => dst.Description, opt => opt.MapFrom(src => src.Description))
					.ForMember(dst => dst.Infrastructure, opt => opt.MapFrom(src => src.RsReportDefinition.Infrastructure));

				cfg.CreateMap<Dashboard, DashboardSearchModel>()
					.ForMember(dst => dst.DashboardId, opt => opt.MapFrom(src => src.Id))
					.ForMember(dst => dst.Name, opt => opt.MapFrom(src => src.Name))
					.ForMember(dst => dst.Description, opt => opt.MapFrom(src => src.Description));

		        cfg.CreateMap<DashboardWidget, WidgetSearchModel>()
			        .ForMember(dst => dst.WidgetId, opt => opt.MapFrom(src => src.Id))
			        .ForMember(dst => dst.Name, opt => opt.MapFrom(src => src.Caption))
			        .ForMember(dst => dst.DashboardId, opt => opt.MapFrom(src => src.DashboardId))
			        .ForMember(dst => dst.DashboardName, opt => opt.MapFrom(src => src.Dashboard.Name));

				cfg.CreateMap<RsFolder, FolderSearchModel>()
					.ForMember(dst => dst.FolderId, opt => opt.MapFrom(src => src.Id))
					.ForMember(dst => dst.Name, opt => opt.MapFrom(src => src.Name));

			});

			return mapper.CreateMapper();
        }

		/// <summary>
		/// Public fields rather than properties, so the flags can be passed by ref to Interlocked.
		/// The instance also serves as the lock object in ClearIndexAsync and in the failed-build
		/// path.
		/// </summary>
		class IndexContext
        {
			// any id for index
			public Guid IndexUid;
			// 0 - not in progress; 1 - in progress
			public int CreationInProgress;
			// 0 - don't need to update; 1 - need to update
            public int NeedToUpdate;
        }

		/// <summary>
		/// Disposing clears the per-user contexts and also wipes the Lucene service through Wipe.
		/// </summary>
		public void Dispose()
		{
			Wipe();
		}
	}
}
