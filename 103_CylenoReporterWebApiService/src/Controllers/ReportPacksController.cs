using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Serilog;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.Shared.Infos.ExtensionItems;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.WebApiService.Binders;
using Cyleno.Reporter.WebApiService.Extensions;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// Exposes reportPacks REST API.
    /// </summary>
    [Authorize]
    [Route("reportPacks")]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class ReportPacksController : BaseController
    {
        private static readonly ILogger Log = LogProvider.GetLogger();

        private readonly IDataSourceManager dataSourceManager;
        private readonly IReportViewLinkManager reportViewLinkManager;
        private readonly IExtensionModuleManager extensionModuleManager;

        /// <summary>
        /// All three managers come from dependency injection. The tag, pack, template, detail,
        /// restriction and parameter endpoints use the extension module manager. The preview,
        /// offline build, build status and monitor link endpoints use the report view link manager.
        /// The data source manager serves the parameter type endpoints.
        /// </summary>
        public ReportPacksController(IDataSourceManager dataSourceManager,
            IReportViewLinkManager reportViewLinkManager,
            IExtensionModuleManager extensionModuleManager)
        {
            this.dataSourceManager = dataSourceManager;
            this.reportViewLinkManager = reportViewLinkManager;
            this.extensionModuleManager = extensionModuleManager;
        }

        /// <summary>
        /// Gets the list of tags.
        /// </summary>
        /// <param name="query">Page number and size as well as filter and order.</param>
        /// <response code="200">Success.</response>
        [HttpGet]
        [Route("tags")]
        [AllowRoles(AccessTokenRole.Administrator,
           AccessTokenRole.PortalUser,
           AccessTokenRole.ReportManager,
           AccessTokenRole.ReportAnalyst,
           AccessTokenRole.ReportApp,
           AccessTokenRole.AppPortalUser)]
        [AllowLicense(LicenseType.STANDARD, LicenseType.ENTERPRISE, LicenseType.PARTNER)]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ReportTagListInfo>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetTagList([FromQuery] SortAndFindQueryModel query = null)
        {
            // The tag list is requested without UserId, unlike the pack and template lists, so it
            // is not narrowed to the caller. ToQuery is an extension method, so it is called even
            // when no query string was bound and query keeps its null default.
            var tags = await extensionModuleManager.GetTagList(query.ToQuery());
            return Ok(tags);
        }

        /// <summary>
        /// Get the Report Packs for custom reports.
        /// </summary>
        /// <param name="query">Page number and size as well as filter and order.</param>
        /// <returns>
        /// The list of report packages.
        /// </returns>
        /// <response code="200">Success.</response>
        [HttpGet]
        [Route("")]
        [AllowRoles(AccessTokenRole.Administrator,
           AccessTokenRole.PortalUser,
           AccessTokenRole.ReportManager,
           AccessTokenRole.ReportAnalyst,
           AccessTokenRole.AppPortalUser)]
        [AllowLicense(LicenseType.STANDARD, LicenseType.ENTERPRISE, LicenseType.PARTNER)]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ExtensionModuleInfo>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetReportpacks([FromQuery] SortAndFindQueryModel query = null)
        {
            // Packs are fetched for the calling UserId, so two users with the same query can get
            // different pages.
            var reportpacks = await extensionModuleManager.GetReportpacks(UserId, query.ToQuery());
            return Ok(reportpacks);
        }

        /// <summary>
        /// Get the Report Pack templates for custom reports.
        /// </summary>
        /// <param name="packId">Report pack identifier.</param>
        /// <param name="query">Page number and size as well as filter and order.</param>
        /// <returns>
        /// The list of report templates.
        /// </returns>
        /// <response code="200">Success.</response>
        [HttpGet]
        [Route("{packId:int}/templates")]
        [AllowRoles(AccessTokenRole.Administrator,
           AccessTokenRole.PortalUser,
           AccessTokenRole.ReportManager,
           AccessTokenRole.ReportAnalyst,
           AccessTokenRole.AppPortalUser)]
        [AllowLicense(LicenseType.STANDARD, LicenseType.ENTERPRISE, LicenseType.PARTNER)]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ExtensionItemReportInfo>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetReportpackTemplates(int packId,
            [FromQuery] SortAndFindQueryModel query = null)
        {
            // The int route constraint means a non-numeric packId does not match this route at
            // all, rather than reaching the action and failing binding.
            var templates = await extensionModuleManager.GetReportpackTemplates(packId, UserId, query.ToQuery());
            return Ok(templates);
        }

        /// <summary>
        /// Gets the existing Custom reports templates list.
        /// </summary>
        /// <param name="query">Page number and size as well as filter and order.</param>
        /// <param name="userContextId">Target user context VAC ID.</param>
        /// <returns>
        /// The list of report templates.
        /// </returns>
        /// <response code="200">Success.</response>
        [HttpGet]
        [Route("templates")]
        [AllowRoles(AccessTokenRole.Administrator,
           AccessTokenRole.PortalUser,
           AccessTokenRole.ReportManager,
           AccessTokenRole.ReportAnalyst,
           AccessTokenRole.AppPortalUser,
           AccessTokenRole.License)]
        [AllowLicense(LicenseType.STANDARD, LicenseType.ENTERPRISE, LicenseType.PARTNER)]
        [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<ExtensionItemReportInfo>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetAllReportpackTemplates([FromQuery] Guid? userContextId = default,
            [FromQuery] SortAndFindQueryModel query = null)
        {
            // userContextId is optional and is passed on as null when absent. The License role is
            // allowed here but not on the per-pack template list.
            var templates = await extensionModuleManager.GetAllReportpackTemplates(UserId, userContextId, query.ToQuery());
            return Ok(templates);
        }

        /// <summary>
        /// Get the Report Pack template details.
        /// </summary>
        /// <param name="packId">Report pack identifier.</param>
        /// <param name="templateId">Report template identifier.</param>
        /// <returns>
        /// The report template details.
        /// </returns>
        /// <response code="200">Success.</response>
        [HttpGet]
        [Route("{packId:int}/templates/{templateId:int}")]
        [AllowRoles(AccessTokenRole.Administrator,
           AccessTokenRole.PortalUser,
           AccessTokenRole.ReportManager,
           AccessTokenRole.ReportAnalyst,
           AccessTokenRole.ReportApp,
           AccessTokenRole.License,
           AccessTokenRole.AppPortalUser)]
        [AllowLicense(LicenseType.STANDARD, LicenseType.ENTERPRISE, LicenseType.PARTNER)]
        [SwaggerResponse(200, "Success", typeof(ReportTemplateInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetReportpackTemplateDetails(int packId, int templateId)
        {
            // SharedReportId and RequestCancel come from the base controller. Cancelling the HTTP
            // request cancels the detail lookup through RequestCancel.
            var result = await extensionModuleManager.GetReportpackTemplateDetails(packId, templateId, UserId, SharedReportId, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        /// Get the Report Pack template restrictions details.
        /// </summary>
        /// <param name="packId">Report pack identifier.</param>
        /// <param name="templateId">Report template identifier.</param>
        /// <returns>
        /// The restrictions details.
        /// </returns>
        /// <response code="200">Success.</response>
        [HttpGet]
        [Route("{packId:int}/templates/{templateId:int}/restrictions")]
        [AllowRoles(AccessTokenRole.Administrator,
           AccessTokenRole.PortalUser,
           AccessTokenRole.ReportManager,
           AccessTokenRole.ReportAnalyst,
           AccessTokenRole.License,
           AccessTokenRole.AppPortalUser)]
        [AllowLicense(LicenseType.STANDARD, LicenseType.ENTERPRISE, LicenseType.PARTNER)]
        [SwaggerResponse(200, "Success", typeof(RestrictionsInfo))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetReportpackTemplateRestrictions(int packId, int templateId)
        {
            // Restrictions are looked up by pack and template only. No user identity is passed, so
            // every allowed caller gets the same result for the same pair.
            var result = await extensionModuleManager.GetReportpackTemplateRestrictions(packId, templateId, RequestCancel);
            return Ok(result);
        }

        /// <summary>
        /// Get the template input parameters.
        /// </summary>
        /// <param name="packId">Report pack identifier.</param>
        /// <param name="templateId">Report template identifier.</param>
        /// <param name="request">Requested reportId and additional info about parameter.</param>
        /// <returns>
        /// The list of report template parameters.
        /// </returns>
        /// <response code="200">Success.</response>
        [HttpGet]
        [Route("{packId:int}/templates/{templateId:int}/parameters")]
        [AllowRoles(AccessTokenRole.Administrator,
           AccessTokenRole.PortalUser,
           AccessTokenRole.ReportManager,
           AccessTokenRole.ReportAnalyst,
           AccessTokenRole.ReportApp,
           AccessTokenRole.License,
           AccessTokenRole.AppPortalUser)]
        [AllowLicense(LicenseType.STANDARD, LicenseType.ENTERPRISE, LicenseType.PARTNER)]
        [SwaggerResponse(200, "Success", typeof(ExtensionItemParameterInfo[]))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetReportTemplateParameters(int packId, int templateId,
            [FromQuery] ReportTemplateParametersRequest request)
        {
            // The request object is bound from the query string because this is a GET.
            // UserExtAppUid and SharedReportId are passed along with UserId, so the returned
            // parameter list can depend on the calling application and on a shared report.
            var paramList = await extensionModuleManager.GetReportTemplateParameters(
                packId, templateId, request, UserExtAppUid, UserId, SharedReportId, RequestCancel);

            return Ok(paramList);
        }

        /// <summary>
        /// Calculate report preview link.
        /// </summary>
        /// <param name="packId">Report pack identifier.</param>
        /// <param name="templateId">Report template identifier.</param>
        /// <param name="parameters">The list of template parameters to generate the report.</param>
        /// <returns>
        /// Returns the report preview link.
        /// </returns>
        /// <response code="200">Success.</response>
        [HttpPost]
        [Route("{packId:int}/templates/{templateId:int}/preview")]
        [AllowRoles(AccessTokenRole.Administrator,
           AccessTokenRole.PortalUser,
           AccessTokenRole.ReportManager,
           AccessTokenRole.ReportAnalyst,
           AccessTokenRole.License
        )]
        [AllowLicense(LicenseType.STANDARD, LicenseType.ENTERPRISE, LicenseType.PARTNER)]
        [SwaggerResponse(200, "Success", typeof(Uri))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> PostTemplatePreviewLink(int packId, int templateId, [FromBody] ParameterValueInfo[] parameters)
        {
            // The preview cookie has to be appended before Ok is returned. Response headers,
            // cookies included, can only change until the response starts, so setting it
            // afterwards would lose it. The link and the cookie come back together as a tuple, and
            // the client needs both to open the preview.
            var (link, coockie) = await reportViewLinkManager.GetReportTemplatePreviewLink(packId, templateId, parameters, UserId, RequestCancel);
            Response.Cookies.AppendDto(coockie);
            return Ok(link);
        }

        /// <summary>
        /// Build offline report from template.
        /// </summary>
        /// <param name="packId">Report pack identifier.</param>
        /// <param name="templateId">Report template identifier.</param>
        /// <param name="parameters">The list of template parameters to generate the report.</param>
        /// <returns>Returns the status of the offline report build task.</returns>
        /// <response code="200">Success.</response>
        [HttpPost]
        [Route("{packId:int}/templates/{templateId:int}/generate")]
        [AllowRoles(AccessTokenRole.Administrator,
           AccessTokenRole.PortalUser,
           AccessTokenRole.ReportManager,
           AccessTokenRole.ReportAnalyst
        )]
        [AllowLicense(LicenseType.STANDARD, LicenseType.ENTERPRISE, LicenseType.PARTNER)]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> BuildOfflineReportTemplate(int packId, int templateId, [FromBody] ParameterValueInfo[] parameters)
        {
            // This returns the status of the build task, not the report itself. The client then
            // polls GetOfflineReportBuildStatus with the task identifier from this status until
            // the task leaves the Running state.
            var buildStatus = await reportViewLinkManager.GenerateOfflineReportFromTemplate(packId, templateId, parameters, UserId, RequestCancel);
            return Ok(buildStatus);
        }

        /// <summary>
        /// Gets status of custom report generation async task with specified identifier.
        /// </summary>
        /// <param name="taskId">Type of taskId is <see cref="Guid"/>.</param>
        /// <returns>
        /// Status of custom report generation async task.
        /// Returns Completed, Failed, Canceled, NotFound or Running statuses.
        /// </returns>
        /// <response code="200">Success.</response>
        [HttpGet]
        [Route("templates/build/{taskId:guid}/status")]
        [AllowRoles(AccessTokenRole.Administrator,
           AccessTokenRole.PortalUser,
           AccessTokenRole.ReportManager,
           AccessTokenRole.ReportAnalyst,
           AccessTokenRole.AppPortalUser
        )]
        [AllowLicense(LicenseType.STANDARD, LicenseType.ENTERPRISE, LicenseType.PARTNER)]
        [SwaggerResponse(200, "Success", typeof(AsyncTaskStatus))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetOfflineReportBuildStatus(Guid taskId)
        {
            // The caller's UserId is passed with the task identifier, so the status lookup is done
            // for that user and not by task identifier alone.
            var status = await reportViewLinkManager.GetOfflineReportAsyncTaskStatus(taskId, UserId);
            return Ok(status);
        }

        /// <summary>
        /// Get the external monitor link for report template.
        /// </summary>
        /// <param name="templateId">Report template identifier.</param>
        /// <param name="linkParameters">The link to external monitor parameters.</param>
        /// <returns>
        /// The link to the external monitor.
        /// </returns>
        /// <response code="200">Success.</response>
        [HttpGet]
        [Route("templates/{templateId:int}/link")]
        [AllowRoles(AccessTokenRole.Administrator,
           AccessTokenRole.PortalUser,
           AccessTokenRole.ReportManager,
           AccessTokenRole.ReportAnalyst,
           AccessTokenRole.AppPortalUser
        )]
        [AllowLicense(LicenseType.STANDARD, LicenseType.ENTERPRISE, LicenseType.PARTNER)]
        [SwaggerResponse(200, "Success", typeof(Uri))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetTemplateMonitorLink(int templateId, string linkParameters = "")
        {
            // linkParameters defaults to an empty string, not null, and is passed as given. No
            // user identity goes with it, so the link depends only on the template and these
            // parameters.
            var externalLink = await reportViewLinkManager.GetReportTemplateMonitorLink(templateId, linkParameters);

            return Ok(externalLink);
        }

        /// <summary>
        /// Get the parameter types and their values by module parameter type and data source id.
        /// </summary>
        /// <param name="parameterTypeId">Report parameter identifier.</param>
        /// <param name="sourceId">Report data source identifier.</param>
        /// <returns>
        /// All available values for parameter type.
        /// </returns>
        /// <response code="200">Success.</response>
        [HttpGet]
        [Route("templates/parameterTypes/{parameterTypeId}/datasource/{sourceId:int}/parameters")]
        [AllowRoles(AccessTokenRole.Administrator,
           AccessTokenRole.PortalUser,
           AccessTokenRole.ReportManager,
           AccessTokenRole.ReportAnalyst,
           AccessTokenRole.License,
           AccessTokenRole.AppPortalUser)]
        [AllowLicense(LicenseType.STANDARD, LicenseType.ENTERPRISE, LicenseType.PARTNER)]
        [SwaggerResponse(200, "Success", typeof(IEnumerable<DataSourceParameterInfo>))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> GetTemplateDataSourceParameters(byte parameterTypeId, int sourceId)
        {
            // parameterTypeId is a byte with no route constraint. A segment that is not a whole
            // number from 0 to 255 cannot bind to it, so the route still matches but binding
            // fails, unlike the int-constrained segments elsewhere.
            var parameters = await dataSourceManager.GetParameterTypeDataSourceParameters(parameterTypeId, sourceId);

            return Ok(parameters);
        }

        /// <summary>
        /// Provides data to populate parameter options values in parameter dialog.
        /// </summary>
        /// <param name="parameterTypeId">The type of parameter for which to get data.</param>
        /// <param name="sourceId">Data source identifier.</param>
        /// <param name="filterExpression">Filter expression.</param>
        /// <param name="parameters">Additional dependent parameters.</param>
        /// <returns>
        /// List of data to populate parameter options values in parameter dialog.
        /// </returns>
        /// <response code="200">Success.</response>
        [HttpPost]
        [Route("templates/parameterTypes/{parameterTypeId}/datasource/{sourceId:int}/data")]
        [AllowRoles(AccessTokenRole.Administrator,
           AccessTokenRole.PortalUser,
           AccessTokenRole.ReportManager,
           AccessTokenRole.ReportAnalyst,
           AccessTokenRole.License)]
        [AllowLicense(LicenseType.STANDARD, LicenseType.ENTERPRISE, LicenseType.PARTNER)]
        [SwaggerResponse(200, "Success", typeof(object))]
        [SwaggerResponse(400)]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Reports" })]
        public async Task<IActionResult> PostTemplateParameterData(byte parameterTypeId, int sourceId,
            [FromQuery] SortAndFindQueryModel filterExpression,
            [FromBody]
            [ModelBinder(BinderType = typeof(OptionalBodyParameterModelBinder<ParameterValueInfo[]>))]
            ParameterValueInfo[] parameters = null)
        {
            // The null-conditional passes null to the manager when no filter expression was bound,
            // where the other endpoints always call ToQuery. The body is bound by
            // OptionalBodyParameterModelBinder, and parameters defaults to null, so this endpoint
            // can be called with only the route values and a filter.
            var result = await dataSourceManager.GetParameterTypeDataSourceData(parameterTypeId, sourceId,
                parameters, UserExtAppUid, UserId, filterExpression?.ToQuery());
            return Ok(result);
        }
    }
}
