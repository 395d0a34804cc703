using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Service.Utilities.Licensing.Extensions;
using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Utilities.Licensing
{
    /// <summary>
    /// The licence state the service works under: the signatures of the service's files (checked by the
    /// Sentry service; a failed check is reported in OperationModeInformation, as the web API's
    /// CheckSignatureAttribute reads it) and, once they are valid, the installed licence. The licence check
    /// refuses while the signatures are not valid. Restrictions per report, template and dashboard are not
    /// part of this build.
    /// </summary>
    public class LicenseInformationServiceFacade : ILicenseInformationService
    {
        private readonly ISentryService _sentryService;
        private readonly ILicenseService _licenseService;

        public LicenseInformationServiceFacade(ISentryService sentryService, ILicenseService licenseService)
        {
            _sentryService = sentryService;
            _licenseService = licenseService;
        }

        public async Task<OperationModeInformation> GetLicenseInfo(CancellationToken cancellationToken)
        {
            var files = new List<string> { typeof(LicenseInformationServiceFacade).Assembly.Location };
            var invalid = (await _sentryService.Verify(files)).Where(r => !r.valid).Select(r => r.filePath).ToList();
            if (invalid.Count > 0)
            {
                return new OperationModeInformation
                {
                    LicenseType = LicenseType.NotDefined,
                    SignatureCheckSuccessed = false,
                    SignatureCheckFailMessage = $"The signatures of the product files are not valid: {string.Join(", ", invalid)}"
                };
            }

            var license = await _licenseService.GetLicenseInfo(cancellationToken);
            var licenseType = license.MelneRioLicenseEdition.ConvertToLicenseType();
            // Dashboards and reports are made under any installed licence.
            return new OperationModeInformation
            {
                LicenseType = licenseType,
                DashboardCreationAvailable = licenseType != LicenseType.NotDefined,
                ReportCreationAvailable = licenseType != LicenseType.NotDefined,
                SignatureCheckSuccessed = true
            };
        }

        public async Task CheckLicenseAsyncAndThrow(CancellationToken cancellationToken)
        {
            var license = await GetLicenseInfo(cancellationToken);
            if (!license.SignatureCheckSuccessed)
                throw new InvalidSignatureException(license.SignatureCheckFailMessage);
        }

        public Task InitializeLicenseService() => throw new NotSupportedException("not part of this build");
        public Task InitializeRestrictionManager() => throw new NotSupportedException("not part of this build");
        public Task InvalidateCache() => throw new NotSupportedException("not part of this build");
        public Task ThrowIfReportRestricted(int reportId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task ThrowIfTemplateRestricted(int templateId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task ThrowIfDashboardRestricted(int dashboardId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task ThrowIfDashboardSchedulingRestricted(int dashboardId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task ThrowIfReportSchedulingRestricted(int reportId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<RestrictionsInfo> GetDashboardRestrictionsInfoAsync(int dashboardId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<RestrictionsInfo> GetReportRestrictionsInfoAsync(int reportId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<RestrictionsInfo> GetTemplateRestrictionsInfoAsync(int templateId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task UpdateRestrictions(params RestrictionObjectType[] restrictionObjectTypes) => throw new NotSupportedException("not part of this build");
    }
}
