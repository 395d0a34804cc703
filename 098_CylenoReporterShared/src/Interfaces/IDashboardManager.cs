/*
 * Declares the dashboard contract: listing, reading, creating, cloning, updating and deleting
 * dashboards, along with their widgets, widget layouts, style, public access and link sharing.
 * Most members take the dashboard id first and identify the caller by a user id or a UserIdentity.
 * Several reads also accept a nullable shared dashboard id. Paged listing returns an IPage built
 * from a SortAndFindQuery.
 */
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IDashboardManager
    {
        Task<DataProtectionDashboardInfo> GetDataProtectionDashboardId();
        /// <summary>
        /// The query defaults to null, so callers may omit sorting and filtering. The page's second
        /// type argument is object.
        /// </summary>
        Task<IPage<DashboardInfo, object>> GetDashboards(UserIdentity identity, CancellationToken cancel, SortAndFindQuery query = null);
        /// <summary>
        /// The nullable sharedDashboardId also appears on the restrictions, widget details, widget
        /// data source and public access reads, but not on the style or link share reads.
        /// </summary>
        Task<DashboardDetailsInfo> GetDashboard(int dashboardId, int? sharedDashboardId, UserIdentity identity, CancellationToken cancel);
        Task UpdateDashboardsPositions(PatchDashboardPositionsRequest updateParameters, int userId);
        Task<DashboardInfo> CreateDashboard(DashboardCreateRequest createParameters, UserIdentity identity, CancellationToken cancel);
        /// <summary>
        /// Unlike CreateDashboard, this takes no user identity. Its ids are long, entityId is
        /// optional, and it returns a list, so one call can yield several dashboards.
        /// </summary>
        Task<List<DashboardInfo>> CreateCrossAppDashboards(long crossAppId, long? entityId, bool forVDRO, CancellationToken cancellationToken);
        Task<CheckNameResult> CheckDashboardName(CheckNameRequest request);
        Task<RestrictionsInfo> GetDashboardRestrictions(int dashboardId, int? sharedDashboardId, int userId, CancellationToken cancellationTokens);
        Task<DashboardInfo> UpdateDashboard(int dashboardId, DashboardPatchRequest updateParameters, UserIdentity identity, CancellationToken cancel);
        Task<DashboardInfo> CloneDashboard(int dashboardId, DashboardCreateRequest cloneParameters, UserIdentity identity, CancellationToken cancel);
        /// <summary>
        /// The user id is nullable here. The other writes take either a plain int user id or a
        /// UserIdentity.
        /// </summary>
        Task DeleteDashboard(int dashboardId, int? userId);
        Task UpdateDashboardWidgetLayouts(int dashboardId, DashboardLayoutType layoutType, PatchLayoutRequest request, int userId);
        Task<WidgetDetailsInfo> GetDashboardWidgetDetails(int dashboardId, int widgetId, int? sharedDashboardId, int userId, CancellationToken cancellationToken);
        Task<WidgetDetailsInfo> CreateDashboardWidget(int dashboardId, WidgetCreateRequest request, int userId, CancellationToken cancellationToken);
        Task UpdateDashboardWidget(int dashboardId, int widgetId, WidgetUpdateRequest request, int userId, CancellationToken cancellationToken);
        Task DeleteWidget(int dashboardId, int widgetId, int userId);
        Task<IEnumerable<DataSourceInfo>> GetDashboardWidgetDataSource(int dashboardId, int widgetId, int? sharedDashboardId, int userId);
        Task<DashboardStyleInfo> GetDashboardStyle(int dashboardId);
        Task<DashboardStyleInfo> UpdateDashboardStyle(int dashboardId, DashboardStyleCreateRequest updateRequest, int userId);
        Task<bool> SetDashboardPublicAccess(int dashboardId, PublicAccessUpdateRequest updateRequest, int userId);
        Task<bool> GetDashboardPublicAccess(int dashboardId, int? sharedDashboardId, int userId);
        Task<LinkShareInfo> GetDashboardLinkShare(int dashboardId, int userId, CancellationToken cancellationToken);
        Task<LinkShareInfo> SetDashboardLinkShare(int dashboardId, LinkShareUpdateRequest updateRequest, int userId, CancellationToken cancellationToken);
        Task<DashboardColorsResult> GetDashboardColors();
    }
}
