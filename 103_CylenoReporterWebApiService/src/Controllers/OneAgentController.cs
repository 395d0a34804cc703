using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.OneAgents;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.WebApiService.Filters;
using static Cyleno.Reporter.WebApiService.SwaggerAPITags;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Interfaces.OneAgent;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// Controller for interaction with Cyleno ONE Agents.
    /// </summary>
    [Authorize]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    [Route("agents")]
    [Produces("application/json")]
    [Consumes("application/json")]
    public class OneAgentController : BaseController
    {
        /// <summary>
        /// IMonitorOneAgentAccessor instance.
        /// </summary>
        private readonly IMonitorOneAgentAccessor _oneAgentAccessor;

        /// <summary>
        /// This service handles the asynchronous task endpoints, setup package and logs. All other
        /// operations go through _oneAgentAccessor.
        /// </summary>
        private readonly IOneAgentService _oneAgentService;

        /// <summary>
        /// Initializes instance of <see cref="OneAgentController"/>.
        /// </summary>
        public OneAgentController(IMonitorOneAgentAccessor monitorAccessor, IOneAgentService oneAgentService)
        {
            // Both dependencies are stored as given, without null checks.
            _oneAgentAccessor = monitorAccessor;
            _oneAgentService = oneAgentService;
        }

        /// <summary>
        /// Returns OneAgents on Cyleno ONE servers.
        /// </summary>
        /// <param name="query">Paging, sorting and search parameters.</param>
        /// <returns>List of OneAgents</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("")]
        [AllowRoles(AccessTokenRole.ReadWrite, AccessTokenRole.Read)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<AgentSummaryInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> GetAgents([FromQuery] SortAndFindQueryModel query = null)
        {
            // The query parameter defaults to null. Because ToQuery is an extension method, it is
            // still invoked when query is null, so the handling of a missing model rests with
            // ToQuery.
            var page = await _oneAgentAccessor.GetAgentsAsync(query.ToQuery());
            return Ok(page);
        }

        /// <summary>
        /// Installs agent on VBR server by Cyleno One servers pool.
        /// </summary>
        /// <param name="request">Agent install information.</param>
        /// <returns>Error information if there is one.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("install")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(AgentInstallInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> InstallAgent(AgentInstallRequest request)
        {
            // The false flag selects a plain install. RepairAgent calls the same method with true.
            var result = await _oneAgentAccessor.InstallAgentAsync(request, false);
            return Ok(result);
        }

        /// <summary>
        /// Repairs agent on VBR server by Cyleno One servers pool.
        /// </summary>
        /// <param name="request">Agent install information.</param>
        /// <returns>Error information if there is one.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.3")]
        [Route("repair")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(AgentInstallInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> RepairAgent(AgentInstallRequest request)
        {
            // Repair shares the install path and differs only in the flag: true here, false in
            // InstallAgent. This route maps only to 2.3, so it cannot be reached under 2.2 even
            // though the class declares both versions.
            var result = await _oneAgentAccessor.InstallAgentAsync(request, true);
            return Ok(result);
        }

        /// <summary>
        /// Removes agent on VBR server by Cyleno One servers pool.
        /// </summary>
        /// <param name="request">Agent host id and full FQDN name.</param>
        /// <returns>Error information if there is one.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpDelete]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("remove")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> RemoveAgent([FromBody] AgentHostRequest request)
        {
            // This DELETE reads the AgentHostRequest from the body because of FromBody, so clients
            // must send a JSON body with the request. An empty 200 response is returned once the
            // accessor call completes.
            await _oneAgentAccessor.RemoveAgentAsync(request);
            return Ok();
        }

        /// <summary>
        /// Configures agent on VBR server by Cyleno One servers pool.
        /// </summary>
        /// <param name="request">Agent machine id and log collection period.</param>
        /// <returns>Error information if there is one.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("configure")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> ConfigureAgent(AgentConfigureRequest request)
        {
            await _oneAgentAccessor.ConfigureAgentAsync(request);
            return Ok();
        }

        /// <summary>
        /// Puts agent on VBR server on hold by Cyleno One servers pool.
        /// </summary>
        /// <param name="request">Agent machine data.</param>
        /// <returns>Error information if there is one.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.3")]
        [Route("putOnHold")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> PutAgentOnHold([FromBody] AgentHostRequest request)
        {
            // This route maps only to 2.3. The request is read from the body, like ResumeAgent.
            await _oneAgentAccessor.PutAgentOnHoldAsync(request);
            return Ok();
        }

        /// <summary>
        /// Resumes agent on VBR server on hold by Cyleno One servers pool.
        /// </summary>
        /// <param name="request">Agent machine data.</param>
        /// <returns>Error information if there is one.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.3")]
        [Route("resume")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> ResumeAgent([FromBody] AgentHostRequest request)
        {
            // This route maps only to 2.3 and is the counterpart of PutAgentOnHold. It takes the
            // same AgentHostRequest body.
            await _oneAgentAccessor.ResumeAgentAsync(request);
            return Ok();
        }

        /// <summary>
        /// Approves agent on VBR server by Cyleno One servers pool.
        /// </summary>
        /// <param name="request">Agent machine data.</param>
        /// <returns>Error information if there is one.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.3")]
        [Route("approve")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> Approve([FromBody] ApproveAgentRequest request)
        {
            // This route maps only to 2.3. It returns an empty 200 once the accessor call
            // completes.
            await _oneAgentAccessor.ApproveAgentAsync(request);
            return Ok();
        }

        /// <summary>
        /// Returns OneAgent master agent information.
        /// </summary>
        /// <returns>OneAgent master agent data.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("masterAgentData")]
        [AllowRoles(AccessTokenRole.ReadWrite, AccessTokenRole.Read)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<MasterAgentInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> GetMasterAgentData()
        {
            // This action takes no paging or search parameters, so the whole result comes from the
            // accessor in one call.
            var page = await _oneAgentAccessor.GetMasterAgentDataAsync();
            return Ok(page);
        }

        /// <summary>
        /// Starts Logan on VBR server by Cyleno One servers pool.
        /// </summary>
        /// <param name="request">Agent machine data.</param>
        /// <returns>Error information if there is one.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("logan/start")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> StartLogan(AgentHostRequest request)
        {
            // This action requires a ReadWrite token. It returns an empty 200 once the accessor
            // call completes.
            await _oneAgentAccessor.StartLoganAsync(request);
            return Ok();
        }

        /// <summary>
        /// Stops Logan on VBR server by Cyleno One servers pool.
        /// </summary>
        /// <param name="request">Agent machine data.</param>
        /// <returns>Error information if there is one.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("logan/stop")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> StopLogan(AgentHostRequest request)
        {
            // This action requires a ReadWrite token. It returns an empty 200 once the accessor
            // call completes.
            await _oneAgentAccessor.StopLoganAsync(request);
            return Ok();
        }

        /// <summary>
        /// Configures Logan schedule on VBR server by Cyleno One servers pool.
        /// </summary>
        /// <param name="request">Agent machine data.</param>
        /// <returns>Error information if there is one.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("logan/configure")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> ConfigureLoganSchedule(LoganScheduleConfigureRequest request)
        {
            // This action returns an empty 200 once the accessor call completes. Accessor errors
            // are not translated here.
            await _oneAgentAccessor.ConfigureLoganScheduleAsync(request);
            return Ok();
        }

        /// <summary>
        /// Returns OneAgent alarm signatures available actions (status + time).
        /// </summary>
        /// <returns>OneAgent alarm signatures availableActions.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("signatures/availableActions")]
        [AllowRoles(AccessTokenRole.ReadWrite, AccessTokenRole.Read)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<AgentSignaturesActionsInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> GetAgentSignatureActions()
        {
            // This action takes no paging or search parameters. It is readable with a Read token,
            // unlike the signature write operations below.
            var page = await _oneAgentAccessor.GetAgentSignaturesActionsAsync();
            return Ok(page);
        }

        /// <summary>
        /// Requests CheckPackageUpdates operation for OneAgent signatures.
        /// </summary>
        /// <returns>OneAgent signatures package updates data.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("signatures/checkPackageUpdates")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(AgentPackageUpdatesInfo))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> CheckPackageUpdates(AgentCheckPackageUpdatesRequest request)
        {
            // The accessor result is returned as the response body; Swagger documents it as
            // AgentPackageUpdatesInfo.
            var page = await _oneAgentAccessor.CheckPackageUpdatesAsync(request);
            return Ok(page);
        }

        /// <summary>
        /// Requests UpdateSignatures operation for OneAgent signatures.
        /// </summary>
        /// <returns>OneAgent signatures package updates data.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("signatures/update")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(string))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> UpdateSignatures(AgentSignaturesUpdateRequest request)
        {
            // The accessor result is returned as the response body; Swagger documents it as a
            // string.
            var page = await _oneAgentAccessor.UpdateSignaturesAsync(request);
            return Ok(page);
        }

        /// <summary>
        /// Requests ImportSignaturesAsync operation for OneAgent signatures.
        /// </summary>
        /// <returns>OneAgent signatures package updates data.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("signatures/import")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [Consumes("multipart/form-data")]
        [RequestSizeLimit(268435456)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(string))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> ImportSignatures(IFormFile formFile)
        {
            // The stream is disposed as soon as this action returns, so ImportSignaturesAsync has
            // to finish reading it before its task completes and must not keep it for later work.
            // Uploads are capped by the RequestSizeLimit above: 268435456 bytes = 256 × 1024 ×
            // 1024, which is 256 MiB. This action also accepts multipart/form-data, unlike the
            // class-wide JSON setting.
            await using var signaturesStream = formFile.OpenReadStream();

            // This is the only accessor call in this controller that receives RequestCancel. The
            // other operations run without a token from this controller. The client-supplied file
            // name is passed through unchanged.
            var page = await _oneAgentAccessor.ImportSignaturesAsync(signaturesStream, formFile.FileName, RequestCancel);
            return Ok(page);
        }

        /// <summary>
        /// Returns OneAgents statuses overview collection.
        /// </summary>
        /// <param name="query">Grid request parameters.</param>
        /// <returns>Collection of OneAgents statuses overviews.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("overview/byStatuses")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<AgentsStatusOverviewInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> GetAgentsStatusesOverview([FromQuery] SortAndFindQueryModel query = null)
        {
            // Although this is a POST, the grid parameters are bound from the query string, not
            // from the request body. Only ReadWrite tokens are admitted, unlike the GET listing,
            // which also allows Read.
            var page = await _oneAgentAccessor.GetOneAgentsStatusesOverviewAsync(query.ToQuery());
            return Ok(page);
        }

        /// <summary>
        /// Returns OneAgent signatures by alarms overview collection.
        /// </summary>
        /// <param name="query">Grid request parameters.</param>
        /// <returns>Collection of OneAgent signatures by alarms overviews.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("overview/topSignatures")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<TopAgentSignaturesByAlarmsOverviewInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> GetTopOneAgentSignaturesByAlarmsOverview([FromQuery] SortAndFindQueryModel query = null)
        {
            // Parameters come from the query string despite the POST verb, and only ReadWrite
            // tokens are admitted.
            var page = await _oneAgentAccessor.GetTopSignaturesByAlarmsOverviewAsync(query.ToQuery());
            return Ok(page);
        }

        /// <summary>
        /// Returns OneAgent servers by alarms overview collection.
        /// </summary>
        /// <param name="query">Grid request parameters.</param>
        /// <returns>Collection of OneAgent servers by alarms overviews.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("overview/topServers")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<TopAgentServersByAlarmsOverviewInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> GetTopOneAgentServersByAlarmsOverview([FromQuery] SortAndFindQueryModel query = null)
        {
            // Parameters come from the query string despite the POST verb, and only ReadWrite
            // tokens are admitted.
            var page = await _oneAgentAccessor.GetTopServersByAlarmsOverviewAsync(query.ToQuery());
            return Ok(page);
        }

        /// <summary>
        /// Returns OneAgent alarms by date collection.
        /// </summary>
        /// <param name="query">Grid request parameters.</param>
        /// <returns>Collection of OneAgent alarms by date.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("overview/alarmsByDate")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<AgentAlarmsByDateOverviewInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> GetOneAgentAlarmsByDateOverviewAsync([FromQuery] SortAndFindQueryModel query = null)
        {
            // Parameters come from the query string despite the POST verb, and only ReadWrite
            // tokens are admitted.
            var page = await _oneAgentAccessor.GetAlarmsByDateOverviewAsync(query.ToQuery());
            return Ok(page);
        }

        /// <summary>
        /// Creates an asynchronous task that returns a new OneAgent setup package creation status.
        /// </summary>
        /// <param name="request">Request arguments for Master agent ID for whose the agent setup package should be created.</param>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.3")]
        [Route("setupPackage")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Shared.AsyncTasks.AsyncTaskStatus))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> CreateAgentSetupPackageTaskAsync([FromQuery] AgentSetupPackageRequest request)
        {
            // Setup packages follow three steps. This call creates the task. The client then polls
            // the status route with the returned task id. Finally it fetches the file from
            // setupPackage/results using a resultId. This flow goes through _oneAgentService
            // rather than the accessor.
            var task = await _oneAgentService.CreateSetupPackageTaskAsync(request);
            return Ok(task);
        }

        /// <summary>
        /// Creates an asynchronous task that returns the specified OneAgent setup package creation status.
        /// </summary>
        /// <param name="taskId">The unique identifier for the OneAgent setup package creation task.</param>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.3")]
        [Route("setupPackage/tasks/{taskId:guid}/status")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Shared.AsyncTasks.AsyncTaskStatus))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> GetAgentSetupPackageStatusAsync(Guid taskId)
        {
            // The taskId route constraint is guid, so a non-GUID segment does not match this route
            // at all. The action reports progress only; the package bytes come from
            // GetAgentSetupPackageAsync.
            var status = await _oneAgentService.GetSetupPackageStatusAsync(taskId);
            return Ok(status);
        }

        /// <summary>
        /// Returns the OneAgent setup package file produced by the specified creation task.
        /// </summary>
        /// <param name="resultId">The unique identifier for the OneAgent setup package creation task result.</param>
        /// <response code="200">Success</response>
        /// <response code="400">Bad Request</response>
        [HttpGet]
        [MapToApiVersion("2.3")]
        [Route("setupPackage/results")]
        [IgnoreRoles]
        [IgnoreLicense]
        [AllowAnonymous]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(FileContentResult))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> GetAgentSetupPackageAsync([FromQuery] string resultId)
        {
            var setupPackage = await _oneAgentService.GetSetupPackageAsync(resultId);
            // This action opts out of authorization, role and license checks through
            // AllowAnonymous, IgnoreRoles and IgnoreLicense, so no access token is required. The
            // caller needs only the resultId obtained from the status of a setup package task. The
            // attachment is named by setupPackage.FileName, and the body is sent as a generic
            // octet-stream.
            return File(setupPackage.Data, "application/octet-stream", setupPackage.FileName);
        }

        /// <summary>
        /// Creates an asynchronous task that returns a new OneAgent logs retrieve status.
        /// </summary>
        /// <param name="request">Request arguments for the Agent ID for which the logs should be created.</param>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.3")]
        [Route("logs")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Shared.AsyncTasks.AsyncTaskStatus))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> CreateAgentLogsTaskAsync([FromQuery] AgentLogsRequest request)
        {
            // Logs use the same create, poll and fetch sequence as setup packages. Here the
            // request is bound from the query string, not from the body.
            var task = await _oneAgentService.CreateLogsTaskAsync(request);
            return Ok(task);
        }

        /// <summary>
        /// Creates an asynchronous task that returns the specified OneAgent logs retrieve status.
        /// </summary>
        /// <param name="taskId">The unique identifier for the OneAgent logs creation task.</param>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpPost]
        [MapToApiVersion("2.3")]
        [Route("logs/tasks/{taskId:guid}/status")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Shared.AsyncTasks.AsyncTaskStatus))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> GetAgentLogsStatusAsync(Guid taskId)
        {
            // The status is looked up by the GUID task id from CreateAgentLogsTaskAsync. The logs
            // themselves are downloaded separately by resultId.
            var status = await _oneAgentService.GetLogsStatusAsync(taskId);
            return Ok(status);
        }

        /// <summary>
        /// Returns the OneAgent logs file produced by the specified retrieve task.
        /// </summary>
        /// <param name="resultId">The unique identifier for the OneAgent logs retrieve task result.</param>
        /// <response code="200">Success</response>
        /// <response code="400">Bad Request</response>
        [HttpGet]
        [MapToApiVersion("2.3")]
        [Route("logs/results")]
        [IgnoreRoles]
        [IgnoreLicense]
        [AllowAnonymous]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(FileContentResult))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> GetAgentLogsAsync([FromQuery] string resultId)
        {
            var logs = await _oneAgentService.GetLogsAsync(resultId);
            // As with the setup package download, this action skips authorization, role and
            // license checks, so access rests on knowing the resultId. The logs are returned as an
            // octet-stream attachment under logs.FileName.
            return File(logs.Data, "application/octet-stream", logs.FileName);
        }

        /// <summary>
        /// Returns data collection task details for the specified OneAgent.
        /// </summary>
        /// <param name="agentId">The unique identifier of the OneAgent Master Agent.</param>
        /// <param name="query">Paging, sorting and search parameters.</param>
        /// <returns>Data collection task details paged collection data.</returns>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [HttpGet]
        [MapToApiVersion("2.3")]
        [Route("{agentId:guid}/taskdetails")]
        [AllowRoles(AccessTokenRole.ReadWrite)]
        [AllowLicense(LicenseType.Teams, LicenseType.Pro, LicenseType.Enterprise)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(SortAndFind.Abstractions.Page.Page<AgentTaskDetailInfo>))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { CylenoAnalyticsService })]
        public async Task<IActionResult> GetDataCollectionTaskDetails(Guid agentId, [FromQuery] SortAndFindQueryModel query)
        {
            // Unlike the other paged actions, query has no null default here. The agentId route
            // constraint is guid, so other values do not reach this action.
            var page = await _oneAgentAccessor.GetTaskDetailsAsync(agentId, query.ToQuery());
            return Ok(page);
        }
    }
}
