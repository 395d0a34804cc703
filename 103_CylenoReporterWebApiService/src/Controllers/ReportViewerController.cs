/*
 * Exposes the report viewer address over HTTP under the "reportviewer" route: callers can read it,
 * store a new one, or test one, and each action passes the request straight to the injected link
 * manager. Reading is allowed for administrators and report operators, while storing and testing
 * are limited to administrators. The controller is hidden from the API explorer, and version 2.1
 * is marked deprecated.
 */
using System.Threading.Tasks;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Models.Shared;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.Reporter.Shared.Infos;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// Requires an authenticated caller for every action; the AllowRoles and AllowLicense
    /// attributes on each action narrow access further.
    /// </summary>
    [Authorize]
    [Route("reportviewer")]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiExplorerSettings(IgnoreApi = true)]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class ReportViewerController : BaseController
    {
        /// <summary>
        /// Assigned once in the constructor and used by all three actions.
        /// </summary>
        private readonly IReportViewLinkManager _reportViewLinkManager;

        /// <summary>
        /// Initializes ReportViewerController
        /// </summary>
        public ReportViewerController(IReportViewLinkManager reportViewLinkManager)
        {
            _reportViewLinkManager = reportViewLinkManager;
        }
        
        /// <summary>
        /// Gets report viewer uri
        /// </summary>
        [HttpGet]
        [Route("")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReportOperator)]
        [AllowLicense(LicenseType.AuditOnly, LicenseType.Free, LicenseType.Full)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(string))]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public IActionResult Get()
        {
            // The controller adds no logic and returns the manager's value unchanged as the
            // response body.
            var url = _reportViewLinkManager.GetReportViewerUri();

            return Ok(url);
        }
        
        /// <summary>
        /// Sets report viewer uri
        /// </summary>
        [HttpPost]
        [Route("")]
        [AllowRoles(AccessTokenRole.Administrator)]
        [AllowLicense(LicenseType.AuditOnly, LicenseType.Free, LicenseType.Full)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success")]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> Post(UriInfo uriInfo)
        {
            // Awaited, so the 200 response is sent only after the manager finishes; an exception
            // from the manager means no 200 is sent.
            await _reportViewLinkManager.SetReportViewerUri(uriInfo.Uri);

            return Ok();
        }

        /// <summary>
        /// Checks report viewer uri
        /// </summary>
        [HttpPost]
        [Route("check")]
        [AllowRoles(AccessTokenRole.Administrator)]
        [AllowLicense(LicenseType.AuditOnly, LicenseType.Free, LicenseType.Full)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(CheckingResult))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        public async Task<IActionResult> Check(UriInfo uriInfo)
        {
            // The outcome of the check goes back in the body with a 200 response; the controller
            // does not turn it into a different status code.
            CheckingResult result = await _reportViewLinkManager.CheckReportViewer(uriInfo.Uri);
            return Ok(result);
        }
    }
}
