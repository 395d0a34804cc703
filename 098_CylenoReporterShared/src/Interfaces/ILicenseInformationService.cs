/*
 * Provides license information and restrictions on reports, templates and dashboards. Two
 * initialize members set up the license service and the restriction manager, and GetLicenseInfo
 * returns the operation mode information. The ThrowIf members return no value and signal a
 * restriction by throwing. The restriction info members return a RestrictionsInfo instead.
 */
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Common;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface ILicenseInformationService
    {
        Task InitializeLicenseService();
        Task InitializeRestrictionManager();
        Task<OperationModeInformation> GetLicenseInfo(CancellationToken cancellationToken);
        Task InvalidateCache();
        Task CheckLicenseAsyncAndThrow(CancellationToken cancellationToken);
        Task ThrowIfReportRestricted(int reportId, CancellationToken cancellationToken);
        Task ThrowIfTemplateRestricted(int templateId, CancellationToken cancellationToken);
        Task ThrowIfDashboardRestricted(int dashboardId, CancellationToken cancellationToken);
        /// <summary>
        /// Check CommunityEdition and throw if dashboard is restricted to scheduled processing.
        /// </summary>
        Task ThrowIfDashboardSchedulingRestricted(int dashboardId, CancellationToken cancellationToken);
        /// <summary>
        /// Check CommunityEdition and throw if report is restricted to scheduled processing.
        /// </summary>
        /// <param name="reportId">Report id.</param>
        Task ThrowIfReportSchedulingRestricted(int reportId, CancellationToken cancellationToken);
        Task<RestrictionsInfo> GetDashboardRestrictionsInfoAsync(int dashboardId, CancellationToken cancellationToken);
        Task<RestrictionsInfo> GetReportRestrictionsInfoAsync(int reportId, CancellationToken cancellationToken);
        Task<RestrictionsInfo> GetTemplateRestrictionsInfoAsync(int templateId, CancellationToken cancellationToken);
        /// <summary>
        /// params lets callers pass any number of RestrictionObjectType values, including none.
        /// </summary>
        Task UpdateRestrictions(params RestrictionObjectType[] restrictionObjectTypes);
    }
}
