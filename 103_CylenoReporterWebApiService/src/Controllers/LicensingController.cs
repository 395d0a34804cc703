/*
 * Exposes the license endpoints under the license route as thin ASP.NET Core actions. Each action
 * awaits one call on the injected license accessor and wraps the outcome in a 200 response. Read
 * actions return the accessor's object as the body, and write actions return an empty 200 once the
 * accessor's task completes. No action catches exceptions, so an accessor failure skips the Ok
 * call and leaves the error to the rest of the request pipeline. The route, verb, API versions,
 * roles and license types for each action come from attributes, and the controller keeps no state
 * beyond what the constructor stores.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.Threading.Tasks;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Licensing;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// These attributes apply to every action: authorization, JSON in and out, and versions 2.1 to
    /// 2.3, with 2.1 flagged deprecated even though each action still maps to it. Across the
    /// actions, every GET lists Global, backup and tenantbackup, and every POST or PATCH lists only
    /// Global and backup. All actions list the same three license types. Keep that split when
    /// adding an endpoint.
    /// </summary>
    [Authorize]
    [Route("license")]
    [PublicApi]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class LicensingController : BaseController
    {
        #region Fields

        /// <summary>
        /// This is the single collaborator behind every action, and each action makes exactly one
        /// awaited call on it and adds no logic of its own. It is assigned in the constructor and
        /// not reassigned anywhere in this class.
        /// </summary>
        private IMonitorLicenseAccessor _licenseManager;

        #endregion

        #region Constructor

        /// <summary>
        /// Both dependencies are supplied by the dependency injection container. Neither is checked
        /// here, so a missing accessor would only show up when an action first calls it.
        /// </summary>
        public LicensingController(IMonitorLicenseAccessor licenseManager, ITaskManager taskManager)
        {
            _licenseManager = licenseManager;
            // The task manager is stored through a get-only property, which can only be set here
            // in the constructor.
            TaskManager = taskManager;
        }

        #endregion

        #region Properties

        public ITaskManager TaskManager { get; }

        #endregion


        #region Actions

        /// <summary>
        /// Get license info
        /// </summary>
        /// <returns>License info</returns>
        [HttpGet]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(MelneRioLicenseInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [UsedForIntegration(["VSPC"])]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("")]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.tenantbackup, AccessTokenRole.backup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> GetInfo()
        {
            // The argument is fixed to false, so callers of this endpoint cannot reach the
            // accessor's other setting of that flag. Route("") makes the bare license path itself
            // the address of this action.
            var result = await _licenseManager.GetLicenseInfo(false);

            // If the accessor returns null, ASP.NET Core's default formatters answer 204 No
            // Content instead of 200 with a body. The same applies to every Ok(result) below.
            return Ok(result);
        }

        /// <summary>
        /// Get license content
        /// </summary>
        /// <returns>License content</returns>
        [HttpGet]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(byte[]))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("content")]
        [PrivateApi]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.backup, AccessTokenRole.tenantbackup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> GetLicenseContent()
        {
            // Swagger documents the payload as byte[]. Under the JSON output this endpoint
            // produces, a byte array is written as a base64 string rather than as raw bytes.
            var result = await _licenseManager.GetLicenseContent();

            return Ok(result);
        }

        /// <summary>
        /// Get license current usage
        /// </summary>
        /// <returns>License usage</returns>
        [HttpGet]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(MelneRioLicenseUsageTotal))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("currentUsage")]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.tenantbackup, AccessTokenRole.backup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> GetCurrentUsage()
        {
            // This endpoint returns totals only. The per-item breakdown lives on the literal child
            // path currentUsage/details handled by the next action, which is not a route
            // parameter.
            var result = await _licenseManager.GetCurrentLicenseUsage();

            return Ok(result);
        }

        /// <summary>
        /// Get license current usage details
        /// </summary>
        /// <returns>License usage</returns>
        [HttpGet]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(MelneRioLicenseUsageCurrent))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("currentUsage/details")]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.tenantbackup, AccessTokenRole.backup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> GetCurrentUsageDetails()
        {
            // The details route returns its own type, which Swagger documents as
            // MelneRioLicenseUsageCurrent, not the totals type above.
            var result = await _licenseManager.GetCurrentLicenseUsageDetails();

            return Ok(result);
        }

        /// <summary>
        /// Get license usage report
        /// </summary>
        /// <returns>License usage</returns>
        [HttpGet]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(MelneRioLicenseUsageReport))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerResponse(StatusCodes.Status422UnprocessableEntity)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("usageReport")]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.tenantbackup, AccessTokenRole.backup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> GetUsageReport()
        {
            // This GET shares the usageReport path with ApproveUsageReport below, and the HTTP
            // verb alone decides which action runs. The 422 listed in the attributes is never
            // returned by this method itself.
            var result = await _licenseManager.GetLicenseUsageReport();

            return Ok(result);
        }

        /// <summary>
        /// Confirm license deployment
        /// </summary>
        [HttpPost]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerResponse(StatusCodes.Status422UnprocessableEntity)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("usageReport")]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.backup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> ApproveUsageReport(MelneRioLicenseUsageReportApprove report)
        {
            // The approval body is bound and handed to the accessor unchanged. Unlike the GET on
            // the same path, the role list leaves out tenantbackup.
            await _licenseManager.ApproveLicenseUsageReport(report);

            // Ok() is reached only after the awaited approval completes. If the accessor throws,
            // the client does not receive this 200.
            return Ok();
        }

        /// <summary>
        /// Get license settings
        /// </summary>
        /// <returns>Current license settings</returns>
        [HttpGet]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(MelneRioLicenseSettings))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("settings")]
        [UsedForIntegration(["VSPC"])]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.backup, AccessTokenRole.tenantbackup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> GetSettings()
        {
            // The GET and the POST on settings share one path and are told apart by the HTTP verb.
            // The GET also accepts tenantbackup, while the POST does not.
            var result = await _licenseManager.GetLicenseSettings();

            return Ok(result);
        }

        /// <summary>
        /// Set license settings
        /// </summary>
        /// <param name="settings">License settings</param>
        [HttpPost]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("settings")]
        [UsedForIntegration(["VSPC"])]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.backup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> SetSettings(MelneRioLicenseSettings settings)
        {
            // The posted settings are forwarded as bound, and any check behind the documented 400
            // happens outside this method.
            await _licenseManager.SetLicenseSettings(settings);

            // The response is an empty 200, so a caller that needs the stored settings afterwards
            // must issue the GET on the same path.
            return Ok();
        }

        /// <summary>
        /// Update license from web
        /// </summary>
        [HttpPatch]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("update")]
        [UsedForIntegration(["VSPC"])]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.backup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> UpdateFromWeb()
        {
            // PATCH with no body: the whole update runs inside the accessor, and nothing from it
            // is returned to the caller.
            await _licenseManager.UpdateLicenseFromWeb();

            return Ok();
        }

        /// <summary>
        /// Remove license
        /// </summary>
        [HttpPost]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("remove")]
        [UsedForIntegration(["VSPC"])]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.backup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> Remove()
        {
            // Removal takes no input and is exposed as POST on remove rather than as DELETE, so
            // clients must use POST.
            await _licenseManager.RemoveLicense();

            // As with the other write actions, success means only that the accessor's awaited call
            // finished without throwing.
            return Ok();
        }

        /// <summary>
        /// Install new license
        /// <br/>
        /// <br/>
        /// <remarks>
        /// You can send only <see cref="InstallMelneRioLicenseRequest.License" />
        /// via body request to support old versions of /license/install API endpoint,
        /// but <see cref="InstallMelneRioLicenseRequest.TimeSensitiveBackup" /> value will be ignored
        /// in this case. 
        /// </remarks>
        /// </summary>
        /// <param name="request">License and TimeSensitiveBackup info</param>
        [HttpPost]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("install")]
        [UsedForIntegration(["VSPC"])]
        [IgnoreSignature]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.backup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> Install(InstallMelneRioLicenseRequest request)
        {
            // Only the License member of the request is forwarded. TimeSensitiveBackup is not
            // passed to the accessor from this action, whatever value the caller sends.
            await _licenseManager.InstallLicense(request.License);

            return Ok();
        }

        /// <summary>
        /// Renew installation id
        /// </summary>
        [HttpPost]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("installationId/renew")]
        [PrivateApi]
        [UsedForIntegration(["VSPC"])]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.backup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> RenewInstallationId()
        {
            // The call takes no input and produces no output, so a caller sees either 200 or the
            // error raised by the accessor.
            await _licenseManager.RenewInstallationId();

            return Ok();
        }

        /// <summary>
        /// Get licensing platform info for statistic
        /// </summary>
        [HttpGet]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(LicensingPlatformInfo))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("statistic/platform")]
        [PrivateApi]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.backup, AccessTokenRole.tenantbackup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> GetLicensingPlatformInfo()
        {
            // The statistic platform and usage routes sit beside the versioned usage-report pair
            // below, and all of them are marked PrivateApi.
            var result = await _licenseManager.GetLicensingPlatformInfo();

            return Ok(result);
        }

        /// <summary>
        /// Get license usage info for statistic
        /// </summary>
        [HttpGet]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(LicenseUsageInfo))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("statistic/usage")]
        [PrivateApi]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.backup, AccessTokenRole.tenantbackup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> GetLicensingUsageInfo()
        {
            // This action follows the same read pattern as the platform endpoint, but its
            // documented result type is LicenseUsageInfo.
            var result = await _licenseManager.GetLicensingUsageInfo();

            return Ok(result);
        }

        /// <summary>
        /// Get last usage report data
        /// </summary>
        [HttpGet]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(LicenseUsageReportInfo))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [Route("statistic/usageReport")]
        [PrivateApi]
        [AllowRoles(AccessTokenRole.tenantbackup, AccessTokenRole.backup, AccessTokenRole.Global)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> GetLicensingUsageReportInfo()
        {
            // This action maps only to 2.1 and 2.2. For example, a 2.2 request on
            // statistic/usageReport lands here, while the same path at 2.3 lands on
            // GetLicensingUsageReportInfo2. Adding 2.3 here would leave two actions for one route,
            // verb and version, which routing cannot choose between.
            var result = await _licenseManager.GetLicensingUsageReportInfo();

            return Ok(result);
        }

        /// <summary>
        /// Get last usage report data
        /// </summary>
        [HttpGet]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(LicenseUsageReportInfo))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.3")]
        [Route("statistic/usageReport")]
        [PrivateApi]
        [AllowRoles(AccessTokenRole.tenantbackup, AccessTokenRole.backup, AccessTokenRole.Global)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> GetLicensingUsageReportInfo2()
        {
            // This action calls the accessor's second variant. Swagger names the same
            // LicenseUsageReportInfo type as the 2.1 and 2.2 action, so any difference between the
            // two versions lies in what the accessor returns.
            var result = await _licenseManager.GetLicensingUsageReportInfo2();

            // The result is wrapped exactly as in the earlier-version action, so clients switching
            // to 2.3 keep the same status handling.
            return Ok(result);
        }

        /// <summary>
        /// Adjusting current usage report by hour
        /// </summary>
        [HttpPost]
        [SwaggerOperation(Tags = ["Licensing"])]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("statistic/adjustUsageReport")]
        [PrivateApi]
        [AllowRoles(AccessTokenRole.Global, AccessTokenRole.backup)]
        [AllowLicense(LicenseType.ServiceProvider, LicenseType.BackupEdition, LicenseType.ReplicationEdition)]
        public async Task<IActionResult> AdjustLicensingUsageReportInfo(AdjustLicensingUsageReportRequest adjust)
        {
            // The adjustment request is a POST with its body passed straight through. Only Global
            // and backup are listed, in line with the other write endpoints.
            await _licenseManager.AdjustLicensingUsageReportInfo(adjust);

            // The response has no body, and nothing here reports how the report was changed.
            return Ok();
        }

        #endregion
    }
}
