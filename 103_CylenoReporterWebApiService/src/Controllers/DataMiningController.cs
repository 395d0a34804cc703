/*
 * Exposes one POST endpoint, datamining/saveTelemetry, for API versions 2.2 and 2.3. It reads a
 * JSON array of strings from the body, passes it to the injected data-mining manager, and answers
 * 200 once the save finishes. Custom filter attributes list the caller roles and license types the
 * endpoint admits.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Enums;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// Applies to every action here, so callers must be authenticated before the role and license
    /// attributes come into play.
    /// </summary>
    [Authorize]
    [Route("datamining")]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class DataMiningController : BaseController
    {
        /// <summary>
        /// Assigned once by constructor injection.
        /// </summary>
        private IDataMiningManager _dataMiningManager;

        public DataMiningController(IDataMiningManager dataMiningManager)
        {
            _dataMiningManager = dataMiningManager;
        }

        /// <summary>Collects telemetry</summary>
        [HttpPost]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("saveTelemetry")]
        [AllowRoles(AccessTokenRole.PortalAdministrator,
                    AccessTokenRole.PortalReportViewer,
                    AccessTokenRole.PortalUser,
                    AccessTokenRole.PortalAutomation,
                    AccessTokenRole.PortalReportCreator,
                    AccessTokenRole.LicensedDataMiningUser,
                    AccessTokenRole.Other)]
        [AllowLicense(LicenseType.None, LicenseType.Trial, LicenseType.Paid)]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Data mining" })]
        public async Task<IActionResult> SaveTelemetry([FromBody] string[] telemetry)
        {
            // Awaited first, so 200 is sent only after saving completes; an exception skips the Ok
            // response.
            await _dataMiningManager.SaveTelemetry(telemetry);

            return Ok();
        }
    }
}
