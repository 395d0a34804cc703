/*
 * Serves read-only information about the running reporter service and starts and polls
 * log-collection tasks under the "about" route. GetAbout and GetGrpcInfo build their responses
 * directly from static settings and the injected configuration. Both resolve the machine name the
 * same way: the configured local machine name, or the host name lookup when that setting is empty.
 * The installation-info and log endpoints only delegate to injected accessors and services,
 * passing the caller's UserId and the RequestCancel token inherited from BaseController. The two
 * log endpoints are mapped only to API version 2.3 and are limited to the Administrator role.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Autofac;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Serilog;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using SelvoVio;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Licensing;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    [Authorize]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    [PublicApi]
    [Route("about")]
    [Produces("application/json")]
    [Consumes("application/json")]
    public class AboutController : BaseController
    {
        /// <summary>
        /// Supplies the communication certificate whose public part GetGrpcInfo returns to callers.
        /// </summary>
        private readonly ICertProviderService _certProvider;
        private readonly IReporterConfiguration _reporterConfiguration;
        /// <summary>
        /// Starts log-collection tasks and reports their status for the two "logs" routes.
        /// </summary>
        private readonly IMelneRioLogsService _melneRioLogsService;
        private readonly ILogger _logger;
        private readonly IMonitorAccessor _monitorAccessor;

        public AboutController(
            ICertProviderService certProvider,
            IReporterConfiguration reporterConfiguration,
            IMelneRioLogsService melneRioLogsService,
            IMonitorAccessor monitorAccessor)
        {
            _certProvider = certProvider;
            _reporterConfiguration = reporterConfiguration;
            _melneRioLogsService = melneRioLogsService;
            // The logger comes from LogProvider, not from the constructor's parameters.
            _logger = LogProvider.GetLogger();
            _monitorAccessor = monitorAccessor;
        }

        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [IgnoreSignature]
        [AllowWithoutSync] // available before site initialization
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Operator, AccessTokenRole.Tenant)]
        [AllowLicense(LicenseType.Evaluation, LicenseType.Rental, LicenseType.Perpetual)]
        [UsedForIntegration("VSPC")]
        [Route("")]
        [SwaggerOperation(Tags = new[] { "About" })]
        [SwaggerResponse(200, "Success", typeof(ServerInformation))]
        [SwaggerResponse(403)]
        public IActionResult GetAbout()
        {
            // EmptyToNull turns an empty configured machine name into null, so the ?? falls
            // through to the host name lookup.
            return Ok(new ServerInformation
            {
                Name = ReporterWebApiService.Name,
                Version = _reporterConfiguration.GetServiceVersion(),
                Machine = ReporterSettings.LocalMachineName.EmptyToNull() ?? HostNameUtils.GetLocalMachineName(),
                LogPath = SharedConstants.LogDirectory
            });
        }

        /// <summary>
        /// Anonymous and hidden from the API explorer; this returns the product version, where
        /// GetAbout returns the service version.
        /// </summary>
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [AllowAnonymous]
        [ApiExplorerSettings(IgnoreApi = true)]
        [IgnoreSignature]
        [AllowWithoutSync] // available before site initialization
        [IgnoreLockAccess]
        [Route("grpc")]
        [SwaggerResponse(200, "Success", typeof(GrpcInformation))]
        [SwaggerResponse(403)]
        public IActionResult GetGrpcInfo()
        {
            // Exporting with X509ContentType.Cert yields only the DER-encoded public certificate
            // without a private key, and Base64 makes it a JSON-safe string.
            return Ok(new GrpcInformation
            {
                Machine = ReporterSettings.LocalMachineName.EmptyToNull() ?? HostNameUtils.GetLocalMachineName(),
                Version = _reporterConfiguration.GetProductVersion(),
                GrpcPort = ReporterSettings.GrpcPort,
                GrpcCert = Convert.ToBase64String(_certProvider.GetOrCreateCommunicationCert().Export(X509ContentType.Cert))
            });
        }

        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.Tenant, AccessTokenRole.Operator)]
        [AllowLicense(LicenseType.Evaluation, LicenseType.Rental, LicenseType.Perpetual)]
        [UsedForIntegration("VSPC")]
        [Route("installationInfo")]
        [SwaggerOperation(Tags = new[] { "About" })]
        [SwaggerResponse(200, "Success", typeof(MelneRioServiceInfo))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> GetServiceInfo()
        {
            // The accessor's result becomes the response body unchanged.
            return Ok(await _monitorAccessor.GetServiceInfo());
        }

        [MapToApiVersion("2.3")]
        [HttpPost]
        [AllowRoles(AccessTokenRole.Administrator)]
        [AllowLicense(LicenseType.Evaluation, LicenseType.Rental, LicenseType.Perpetual)]
        [Route("logs")]
        [SwaggerOperation(Tags = new[] { "About" })]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> StartMelneRioLogsTaskAsync(MelneRioLogsRequest request)
        {
            // The returned status describes the task that was just started; its id is what the
            // status route below expects.
            AsyncTaskStatus taskStatus = await _melneRioLogsService.StartMelneRioLogsTask(request, UserId, RequestCancel);
            return Ok(taskStatus);
        }

        [MapToApiVersion("2.3")]
        [HttpPost]
        [AllowRoles(AccessTokenRole.Administrator)]
        [AllowLicense(LicenseType.Evaluation, LicenseType.Rental, LicenseType.Perpetual)]
        [Route("logs/tasks/{taskId:guid}/status")]
        [SwaggerOperation(Tags = new[] { "About" })]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> GetMelneRioLogsTaskStatusAsync(Guid taskId)
        {
            // The {taskId:guid} route constraint keeps non-GUID ids from reaching this action; the
            // caller's UserId is passed along with the id.
            AsyncTaskStatus taskStatus = await _melneRioLogsService.GetMelneRioLogsTaskStatus(taskId, UserId, RequestCancel);
            return Ok(taskStatus);
        }
    }
}
