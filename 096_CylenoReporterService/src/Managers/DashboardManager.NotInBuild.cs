using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IDashboardManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class DashboardManager : IDashboardManager
    {
        public Task<DataProtectionDashboardInfo> GetDataProtectionDashboardId() => throw new NotSupportedException("not part of this build");
        public Task<IPage<DashboardInfo, object>> GetDashboards(UserIdentity identity, CancellationToken cancel, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<DashboardDetailsInfo> GetDashboard(int dashboardId, int? sharedDashboardId, UserIdentity identity, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task UpdateDashboardsPositions(PatchDashboardPositionsRequest updateParameters, int userId) => throw new NotSupportedException("not part of this build");
        public Task<DashboardInfo> CreateDashboard(DashboardCreateRequest createParameters, UserIdentity identity, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<List<DashboardInfo>> CreateCrossAppDashboards(long crossAppId, long? entityId, bool forVDRO, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<CheckNameResult> CheckDashboardName(CheckNameRequest request) => throw new NotSupportedException("not part of this build");
        public Task<RestrictionsInfo> GetDashboardRestrictions(int dashboardId, int? sharedDashboardId, int userId, CancellationToken cancellationTokens) => throw new NotSupportedException("not part of this build");
        public Task<DashboardInfo> UpdateDashboard(int dashboardId, DashboardPatchRequest updateParameters, UserIdentity identity, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task<DashboardInfo> CloneDashboard(int dashboardId, DashboardCreateRequest cloneParameters, UserIdentity identity, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task DeleteDashboard(int dashboardId, int? userId) => throw new NotSupportedException("not part of this build");
        public Task UpdateDashboardWidgetLayouts(int dashboardId, DashboardLayoutType layoutType, PatchLayoutRequest request, int userId) => throw new NotSupportedException("not part of this build");
        public Task<WidgetDetailsInfo> GetDashboardWidgetDetails(int dashboardId, int widgetId, int? sharedDashboardId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<WidgetDetailsInfo> CreateDashboardWidget(int dashboardId, WidgetCreateRequest request, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task UpdateDashboardWidget(int dashboardId, int widgetId, WidgetUpdateRequest request, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task DeleteWidget(int dashboardId, int widgetId, int userId) => throw new NotSupportedException("not part of this build");
        public Task<IEnumerable<DataSourceInfo>> GetDashboardWidgetDataSource(int dashboardId, int widgetId, int? sharedDashboardId, int userId) => throw new NotSupportedException("not part of this build");
        public Task<DashboardStyleInfo> GetDashboardStyle(int dashboardId) => throw new NotSupportedException("not part of this build");
        public Task<DashboardStyleInfo> UpdateDashboardStyle(int dashboardId, DashboardStyleCreateRequest updateRequest, int userId) => throw new NotSupportedException("not part of this build");
        public Task<bool> SetDashboardPublicAccess(int dashboardId, PublicAccessUpdateRequest updateRequest, int userId) => throw new NotSupportedException("not part of this build");
        public Task<bool> GetDashboardPublicAccess(int dashboardId, int? sharedDashboardId, int userId) => throw new NotSupportedException("not part of this build");
        public Task<LinkShareInfo> GetDashboardLinkShare(int dashboardId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<LinkShareInfo> SetDashboardLinkShare(int dashboardId, LinkShareUpdateRequest updateRequest, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<DashboardColorsResult> GetDashboardColors() => throw new NotSupportedException("not part of this build");
    }
}
