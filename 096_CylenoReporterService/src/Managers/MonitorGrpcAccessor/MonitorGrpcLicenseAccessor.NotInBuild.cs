using System.Threading.Tasks;using Cyleno.Reporter.Shared.Dtos.Accessor;using Cyleno.Reporter.Shared.Infos.Licensing;
using System;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces.Accessor;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor
{
    /// <summary>
    /// IMonitorLicenseAccessor in this build: the Monitor's licensing messages (License.proto, 19 of 21) are not in the tree (068 leaves them out); no job of this build reaches it. Each member throws NotSupportedException.
    /// </summary>
    public class MonitorGrpcLicenseAccessor : IMonitorLicenseAccessor
    {
        public Task<byte[]> GetLicenseContent() => throw new NotSupportedException("not part of this build");
        public Task<byte[]> GetChatbotLicenseContent() => throw new NotSupportedException("not part of this build");
        public Task<MelneRioLicenseInfo> GetLicenseInfo(bool useServiceToken = false) => throw new NotSupportedException("not part of this build");
        public Task<LicenseUsageExDto> GetLicenseUsageEx() => throw new NotSupportedException("not part of this build");
        public Task<MelneRioLicenseUsageReport> GetLicenseUsageReport() => throw new NotSupportedException("not part of this build");
        public Task ApproveLicenseUsageReport(MelneRioLicenseUsageReportApprove report) => throw new NotSupportedException("not part of this build");
        public Task<MelneRioLicenseUsageTotal> GetCurrentLicenseUsage() => throw new NotSupportedException("not part of this build");
        public Task<MelneRioLicenseUsageCurrent> GetCurrentLicenseUsageDetails() => throw new NotSupportedException("not part of this build");
        public Task UpdateLicenseFromWeb() => throw new NotSupportedException("not part of this build");
        public Task InstallLicense(byte[] license) => throw new NotSupportedException("not part of this build");
        public Task RenewInstallationId() => throw new NotSupportedException("not part of this build");
        public Task RemoveLicense() => throw new NotSupportedException("not part of this build");
        public Task<MelneRioLicenseSettings> GetLicenseSettings() => throw new NotSupportedException("not part of this build");
        public Task SetLicenseSettings(MelneRioLicenseSettings settings) => throw new NotSupportedException("not part of this build");
        public Task<LicensingPlatformInfo> GetLicensingPlatformInfo() => throw new NotSupportedException("not part of this build");
        public Task<LicenseUsageInfo> GetLicensingUsageInfo() => throw new NotSupportedException("not part of this build");
        public Task<LicenseUsageReportInfo> GetLicensingUsageReportInfo() => throw new NotSupportedException("not part of this build");
        public Task<LicenseUsageReportInfo> GetLicensingUsageReportInfo2() => throw new NotSupportedException("not part of this build");
        public Task AdjustLicensingUsageReportInfo(AdjustLicensingUsageReportRequest adjust) => throw new NotSupportedException("not part of this build");
    }
}
