using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Banners;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IBannersProvider
    {
        /// <summary>
        /// License banner settings depend on the type of infrastructure.
        /// </summary>
        Task<LicenseBannerSettingsInfo> GetLicenseBannerInfo(InfrastructureType infrastructureType, CancellationToken cancellationToken);

        Task<ClassifiedDataBannerSettingsInfo> GetClassifiedBannerInfo(CancellationToken cancellationToken);

        /// <summary>
        /// Parameter values are the report's chosen parameters, keyed by name.
        /// </summary>
        Task<BackupBannerSettingsInfo> GetBackupReportBannersSettings(ReportDto report, IReadOnlyDictionary<string, string> parameterValues, CancellationToken cancellationToken);

        Task<WebViewBannersInfo> GetWebViewBanners(ReportDto report, IReadOnlyDictionary<string, string> parameterValues, CancellationToken cancellationToken);

        /// <summary>
        /// Determines whether data exists for the current RH instance.
        /// </summary>
        /// <remarks>This method is equivalent to querying whether the RH instance has been collected.</remarks>
        /// <param name="backupScope">Backup scope of the reporting infrastructure to use to determine.</param>
        /// <param name="cancellationToken">A <see cref="CancellationToken"/> that may be used to cancel the asynchronous operation.</param>
        /// <returns>True, if there is no data and false if there is enough data for the current RH instance.</returns>
        Task<bool> ShowInitialCollectBanner(int[] backupScope, CancellationToken cancellationToken = default);
    }
}
