using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Banners;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using MelneRio.Enums;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The banners of reports and the web view: the licence's (exceeded when the Monitor reports more objects than it
    /// licenses, with its status message while it is not a full licence), the administrators' classified-data
    /// stripe, and those of the backup servers whose data a backup report holds: servers whose licence is not a
    /// full one, servers older than the oldest version the reports support, and servers whose data collection
    /// failed (their data is out of date).
    /// </summary>
    public class BannersProvider : IBannersProvider
    {
        private const int OldestSupportedBackupVersion = 12;
        private readonly IMonitorLicenseAccessor _licenseAccessor;
        private readonly IReporterConfiguration _configuration;

        public BannersProvider(IMonitorLicenseAccessor licenseAccessor, IReporterConfiguration configuration)
        {
            _licenseAccessor = licenseAccessor;
            _configuration = configuration;
        }

        public async Task<LicenseBannerSettingsInfo> GetLicenseBannerInfo(InfrastructureType infrastructureType, CancellationToken cancellationToken)
        {
            try
            {
                var usage = await _licenseAccessor.GetLicenseUsageEx();
                var message = usage.IsFullLicense ? null : usage.StatusMessage;
                return new LicenseBannerSettingsInfo
                {
                    LicenseExceeded = infrastructureType is InfrastructureType.Endpoint ? usage.AgentExceed > 0 : usage.VmExceed > 0 || usage.AgentExceed > 0,
                    LicenseEvaluationMessage = message,
                    LicenseWatermarkMessage = message
                };
            }
            catch (ObjectNotFoundException)
            {
                // No licence is installed: there is nothing to exceed.
                return new LicenseBannerSettingsInfo();
            }
        }

        public async Task<ClassifiedDataBannerSettingsInfo> GetClassifiedBannerInfo(CancellationToken cancellationToken)
        {
            var banners = await _configuration.GetBannersSettings();
            return new ClassifiedDataBannerSettingsInfo(banners.EnableSensitiveContentBanner, banners.SensitiveContentBannerText, banners.SensitiveContentBannerColor);
        }

        public async Task<BackupBannerSettingsInfo> GetBackupReportBannersSettings(ReportDto report, IReadOnlyDictionary<string, string> parameterValues, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var servers = await context.BpBackupServers.AsNoTracking()
                .Select(s => new { s.Id, s.Version, s.LicenseIsFull, s.LastErrorText, Name = context.Entity.Where(e => e.Id == s.Id).Select(e => e.Name).FirstOrDefault() })
                .ToListAsync(cancellationToken);
            BackupServerDto Dto(long id, string name) => new(id.ToString(), name ?? id.ToString(), EntityType.BackupServer);
            return new BackupBannerSettingsInfo(new BackupBannersDataDto(
                servers.Where(s => s.LicenseIsFull == false).Select(s => Dto(s.Id, s.Name)).ToList(),
                servers.Where(s => Version.TryParse(s.Version, out var version) && version.Major < OldestSupportedBackupVersion).Select(s => Dto(s.Id, s.Name)).ToList(),
                servers.Where(s => !string.IsNullOrEmpty(s.LastErrorText)).Select(s => Dto(s.Id, s.Name)).ToList()));
        }

        public async Task<WebViewBannersInfo> GetWebViewBanners(ReportDto report, IReadOnlyDictionary<string, string> parameterValues, CancellationToken cancellationToken)
        {
            var license = await GetLicenseBannerInfo(InfrastructureType.All, cancellationToken);
            var backup = await GetBackupReportBannersSettings(report, parameterValues, cancellationToken);
            static IEnumerable<string> Text(bool shown, Func<string> text) => shown ? [text()] : [];
            return new WebViewBannersInfo
            {
                MelneRioLicenseExceeded = license.LicenseExceeded,
                BackupLicensesBanner = Text(backup.HasIncompatibleLicense, backup.GetIncompatibleLicenseStripeText),
                BackupVersionsBanner = Text(backup.HasIncompatibleVersion, backup.GetIncompatibleVersionStripeText),
                DataCollectionBanner = Text(backup.HasOutDateData, backup.GetOutdatedDataStripeText)
            };
        }

        /// <summary>The banner of the first collection shows while a backup server of the scope has no data collected yet.</summary>
        public async Task<bool> ShowInitialCollectBanner(int[] backupScope, CancellationToken cancellationToken = default)
        {
            await using var context = new ReporterDbContext();
            var servers = context.BpBackupServers.AsNoTracking();
            if (backupScope is { Length: > 0 })
                servers = servers.Where(s => backupScope.Contains((int)s.Id));
            return await servers.AnyAsync(s => s.HighestUsn == null, cancellationToken);
        }
    }
}
