using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Banners;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IBannersProvider in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class BannersProvider : IBannersProvider
    {
        public Task<LicenseBannerSettingsInfo> GetLicenseBannerInfo(InfrastructureType infrastructureType, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ClassifiedDataBannerSettingsInfo> GetClassifiedBannerInfo(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<BackupBannerSettingsInfo> GetBackupReportBannersSettings(ReportDto report, IReadOnlyDictionary<string, string> parameterValues, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<WebViewBannersInfo> GetWebViewBanners(ReportDto report, IReadOnlyDictionary<string, string> parameterValues, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<bool> ShowInitialCollectBanner(int[] backupScope, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
    }
}
