/*
 * Serves pages of triggered-alarm history under the "alarms" route for API versions 2.2 and 2.3.
 * Both actions bind sort, filter and paging parameters from the query string, convert them with
 * ToQuery and call the same manager method. They differ only in that method's boolean first
 * argument: false for the alarm history and true for child alarms. The child-alarm endpoint exists
 * only in version 2.3. The page the manager returns is sent back as the response body without
 * changes.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    [Authorize]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    [Route("alarms")]
    [Produces("application/json")]
    [Consumes("application/json")]
    public class AlarmsInternalController : BaseController
    {
        /// <summary>
        /// The only dependency; both actions go through its GetTriggeredAlarmsHistoryAsync method.
        /// </summary>
        private readonly IAlarmInternalManager _alarmManager;

        public AlarmsInternalController(IAlarmInternalManager alarmManager)
        {
            _alarmManager = alarmManager;
        }

        /// <summary>
        /// Get triggered alarm history
        /// </summary>
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [HttpGet]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReadOnlyOperator, AccessTokenRole.ReadOnlyTenant, AccessTokenRole.Tenant)]
        [AllowLicense(LicenseType.Evaluation, LicenseType.Rental, LicenseType.Perpetual)]
        [Route("triggeredAlarmsHistory")]
        [SwaggerOperation(Tags = new[] { "Triggered Alarms" })]
        [SwaggerResponse(200, "Success", typeof(Cyleno.Reporter.SortAndFind.Abstractions.Page.Page<Shared.Infos.Alarms.TriggeredAlarmHistoryInfo>))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> GetTriggeredAlarmsHistory([FromQuery] SortAndFindQueryPrivateModel query = null)
        {
            // Passing false selects the non-child history; ToQuery converts the bound query-string
            // model into the query the manager accepts.
            var page = await _alarmManager.GetTriggeredAlarmsHistoryAsync(false, query.ToQuery(), RequestCancel);
            return Ok(page);
        }
        /// <summary>
        /// Get triggered child alarm history
        /// </summary>
        [MapToApiVersion("2.3")]
        [HttpGet]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.ReadOnlyOperator, AccessTokenRole.ReadOnlyTenant, AccessTokenRole.Tenant)]
        [AllowLicense(LicenseType.Evaluation, LicenseType.Rental, LicenseType.Perpetual)]
        [Route("triggeredChildAlarms")]
        [SwaggerOperation(Tags = new[] { "Triggered Alarms" })]
        [SwaggerResponse(200, "Success", typeof(Cyleno.Reporter.SortAndFind.Abstractions.Page.Page<Shared.Infos.Alarms.TriggeredAlarmHistoryInfo>))]
        [SwaggerResponse(403)]
        public async Task<IActionResult> GetTriggeredChildAlarms([FromQuery] SortAndFindQueryPrivateModel query = null)
        {
            // Passing true asks the manager for child alarms; everything else matches
            // GetTriggeredAlarmsHistory.
            var page = await _alarmManager.GetTriggeredAlarmsHistoryAsync(true, query.ToQuery(), RequestCancel);
            return Ok(page);
        }
    }
}
