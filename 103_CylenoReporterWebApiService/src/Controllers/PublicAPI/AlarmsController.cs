/*
 * Exposes alarm templates, triggered alarms and their child alarms as versioned REST endpoints,
 * and hands every request to the injected alarm manager. List endpoints turn the optional query
 * model into a sort-and-find query and return the page they get back. Single-item endpoints build
 * their own query with an equality filter on the id and either return the matching item or throw
 * ObjectNotFoundException. Resolve endpoints pass the request's comment and resolve type, the
 * caller's UserName from BaseController, and the ids as an array. Version 2.3 of the
 * triggered-alarm reads goes to the "2" manager methods, which return TriggeredAlarmInfo2;
 * versions 2.1 and 2.2 keep the original shapes.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    /// <summary>
    /// Every action needs an authenticated caller and sits under the "alarms" route. Each action's
    /// MapToApiVersion attributes decide which of the three declared versions it serves, and 2.1 is
    /// advertised as deprecated. Role and license checks are set per action through AllowRoles and
    /// AllowLicense.
    /// </summary>
    [Authorize]
    [Route("alarms")]
    [PublicApi]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class AlarmsController : BaseController
    {
        /// <summary>
        /// Assigned only in the constructor and then only read, so all actions share the instance
        /// the container supplies.
        /// </summary>
        private IAlarmManager alarmManager;

        /// <summary>
        /// ASP.NET Core builds controllers through dependency injection, so the IAlarmManager
        /// registration decides which implementation these endpoints use.
        /// </summary>
        public AlarmsController(
            IAlarmManager alarmManager)
        {
            this.alarmManager = alarmManager;
        }

        /// <summary>
        /// Returns the collection of alarm templates which you can use for triggering alarms
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [AllowRoles(
            AccessTokenRole.EnterpriseAdmin,
            AccessTokenRole.Operator,
            AccessTokenRole.Viewer,
            AccessTokenRole.Portal,
            AccessTokenRole.Reader)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Cyleno)]
        [ActionName("GetAlarmTemplates")]
        [Route("templates")]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [SwaggerResponse(200, "Success", typeof(Page<AlarmTemplateInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Alarms" })]
        public async Task<IActionResult> GetAlarmTemplates([FromQuery] SortAndFindQueryModel query = null)
        {
            // The query parameter defaults to null when no query string is bound. ToQuery is an
            // extension method, so calling it on a null model does not throw by itself; how a null
            // model turns into a query is up to ToQuery. The list endpoint also allows the Portal
            // role, which the single-template endpoint does not.
            var page = await alarmManager.GetAlarmTemplatesAsync(query.ToQuery());

            return Ok(page);
        }

        /// <summary>
        /// Returns the specified alarm template.
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [AllowRoles(
            AccessTokenRole.EnterpriseAdmin,
            AccessTokenRole.Operator,
            AccessTokenRole.Viewer,
            AccessTokenRole.Reader)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Cyleno)]
        [ActionName("GetAlarmTemplate")]
        [Route("templates/{alarmTemplateId:long}")]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [SwaggerResponse(200, "Success", typeof(AlarmTemplateInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Alarms" })]
        public async Task<IActionResult> GetAlarmTemplate(long alarmTemplateId)
        {
            // Builds a one-item lookup by hand instead of taking a query model. The filter names
            // the property with nameof, so renaming AlarmTemplateId on the info type keeps the
            // filter in step with it.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.CaseInsensitive,
                    Operation = Operation.Equal,
                    Property = nameof(AlarmTemplateInfo.AlarmTemplateId),
                    Value = alarmTemplateId
                }
            };
            // Reuses the list method with the id filter, so a single template goes through the
            // same filtering path as the collection endpoint.
            var page = await alarmManager.GetAlarmTemplatesAsync(query);
            // Checks TotalCount rather than Items. SingleOrDefault throws if Items ever holds more
            // than one element, and returns null, which Ok then wraps, if Items is empty while
            // TotalCount is positive.
            if (page.TotalCount > 0)
            {
                return Ok(page.Items.SingleOrDefault());
            }

            // Reached only when TotalCount is 0. The type and id in the exception name what was
            // missing; how it becomes an HTTP response is handled outside this controller.
            throw new ObjectNotFoundException(typeof(AlarmTemplateInfo), alarmTemplateId);
        }

        /// <summary>
        /// Returns the collection of triggered alarms. To obtain the triggered child alarms, use the GetTriggeredChildAlarms method.
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [AllowRoles(
            AccessTokenRole.EnterpriseAdmin,
            AccessTokenRole.Operator,
            AccessTokenRole.Viewer,
            AccessTokenRole.Portal,
            AccessTokenRole.Reader)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Cyleno)]
        [ActionName("GetTriggeredAlarms")]
        [Route("triggeredAlarms")]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [SwaggerResponse(200, "Success", typeof(Page<TriggeredAlarmInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Alarms" })]
        public async Task<IActionResult> GetTriggeredAlarms([FromQuery] SortAndFindQueryModel query = null)
        {
            // Shares its action name and route with GetTriggeredAlarms2 but maps only to 2.1 and
            // 2.2, so the requested API version picks the method. This version also admits the
            // Portal role, while the 2.3 method does not.
            var page = await alarmManager.GetTriggeredAlarmsAsync(query.ToQuery());

            return Ok(page);
        }

        /// <summary>
        /// Returns the collection of triggered alarms. To obtain the triggered child alarms, use the GetTriggeredChildAlarms method.
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [AllowRoles(
            AccessTokenRole.EnterpriseAdmin,
            AccessTokenRole.Operator,
            AccessTokenRole.Viewer,
            AccessTokenRole.Reader)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Cyleno)]
        [ActionName("GetTriggeredAlarms")]
        [Route("triggeredAlarms")]
        [MapToApiVersion("2.3")]
        [SwaggerResponse(200, "Success", typeof(Page<TriggeredAlarmInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Alarms" })]
        public async Task<IActionResult> GetTriggeredAlarms2([FromQuery] SortAndFindQueryModel query = null)
        {
            // Serves the same "triggeredAlarms" route for version 2.3 only and calls
            // GetTriggeredAlarms2Async, so 2.3 clients receive a page of TriggeredAlarmInfo2
            // rather than TriggeredAlarmInfo.
            var page = await alarmManager.GetTriggeredAlarms2Async(query.ToQuery());

            return Ok(page);
        }

        /// <summary>
        /// Returns information about the specified triggered alarm (a triggered alarm for a target object)
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [AllowRoles(
            AccessTokenRole.EnterpriseAdmin,
            AccessTokenRole.Operator,
            AccessTokenRole.Viewer,
            AccessTokenRole.Reader)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Cyleno)]
        [ActionName("GetTriggeredAlarm")]
        [Route("triggeredAlarms/{triggeredAlarmId:long}")]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [SwaggerResponse(200, "Success", typeof(TriggeredAlarmInfo))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Alarms" })]
        public async Task<IActionResult> GetTriggeredAlarm(long triggeredAlarmId)
        {
            // Same single-item pattern as GetAlarmTemplate, filtering on TriggeredAlarmId of the
            // version 2.1/2.2 info type.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.CaseInsensitive,
                    Operation = Operation.Equal,
                    Property = nameof(TriggeredAlarmInfo.TriggeredAlarmId),
                    Value = triggeredAlarmId
                }
            };
            // Queries through the 2.1/2.2 list method so the result type matches this action's
            // declared TriggeredAlarmInfo response.
            var page = await alarmManager.GetTriggeredAlarmsAsync(query);
            // A positive TotalCount together with more than one item in Items makes
            // SingleOrDefault throw; an empty Items returns null to the client.
            if (page.TotalCount > 0)
            {
                return Ok(page.Items.SingleOrDefault());
            }

            throw new ObjectNotFoundException(typeof(TriggeredAlarmInfo), triggeredAlarmId);
        }

        /// <summary>
        /// Returns information about the specified triggered alarm (a triggered alarm for a target object)
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [AllowRoles(
            AccessTokenRole.EnterpriseAdmin,
            AccessTokenRole.Operator,
            AccessTokenRole.Viewer,
            AccessTokenRole.Reader)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Cyleno)]
        [ActionName("GetTriggeredAlarm")]
        [Route("triggeredAlarms/{triggeredAlarmId:long}")]
        [MapToApiVersion("2.3")]
        [SwaggerResponse(200, "Success", typeof(TriggeredAlarmInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Alarms" })]
        public async Task<IActionResult> GetTriggeredAlarm2(long triggeredAlarmId)
        {
            // The 2.3 counterpart of GetTriggeredAlarm, filtering on
            // TriggeredAlarmInfo2.TriggeredAlarmId so the property name matches what the "2"
            // manager method filters on.
            var query = new SortAndFindQuery(0, 1)
            {
                Filter = new PredicateExpression
                {
                    Collation = Collation.CaseInsensitive,
                    Operation = Operation.Equal,
                    Property = nameof(TriggeredAlarmInfo2.TriggeredAlarmId),
                    Value = triggeredAlarmId
                }
            };
            // Must call GetTriggeredAlarms2Async, not GetTriggeredAlarmsAsync, so that the
            // returned item matches the TriggeredAlarmInfo2 declared for version 2.3.
            var page = await alarmManager.GetTriggeredAlarms2Async(query);
            if (page.TotalCount > 0)
            {
                return Ok(page.Items.SingleOrDefault());
            }

            // The exception names TriggeredAlarmInfo2, so a miss on version 2.3 reports the newer
            // type.
            throw new ObjectNotFoundException(typeof(TriggeredAlarmInfo2), triggeredAlarmId);
        }

        /// <summary>
        /// Returns the collection of all triggered child alarms for the specified parent alarm.
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpGet]
        [AllowRoles(
            AccessTokenRole.EnterpriseAdmin,
            AccessTokenRole.Operator,
            AccessTokenRole.Viewer,
            AccessTokenRole.Reader)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Cyleno)]
        [ActionName("GetTriggeredChildAlarms")]
        [Route("triggeredAlarms/{triggeredAlarmId:long}/triggeredChildAlarms")]
        [MapToApiVersion("2.1")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [SwaggerResponse(200, "Success", typeof(Page<TriggeredChildAlarmInfo>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Alarms" })]
        public async Task<IActionResult> GetTriggeredChildAlarms(long triggeredAlarmId, [FromQuery] SortAndFindQueryModel query = null)
        {
            // The parent id comes from the route and the paging and filtering from the query
            // string. Both go to the manager together, and this one method serves all three
            // versions.
            var page = await alarmManager.GetTriggeredChildAlarmsAsync(triggeredAlarmId, query.ToQuery());

            return Ok(page);
        }

        /// <summary>
        /// Resolves triggered alarms for target objects.
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpPost]
        [AllowRoles(
            AccessTokenRole.EnterpriseAdmin,
            AccessTokenRole.Portal)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Cyleno)]
        [ActionName("ResolveTriggeredAlarms")]
        [Route("triggeredAlarms/resolve")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Alarms" })]
        public async Task<IActionResult> ResolveTriggeredAlarms(ResolveMultipleTriggeredAlarmsRequest request)
        {
            // Only EnterpriseAdmin and Portal may resolve, on version 2.2 and later. The acting
            // user is taken from UserName rather than from the request body, so clients cannot
            // name a different user. The ids are copied into an array before the call.
            await alarmManager.ResolveTriggeredAlarmsAsync(request.Comment, UserName, request.ResolveType, request.TriggeredAlarmIds.ToArray());

            return Ok();
        }

        /// <summary>
        /// Resolves invidual triggered child alarms for target objects.
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpPost]
        [AllowRoles(
            AccessTokenRole.EnterpriseAdmin)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Cyleno)]
        [ActionName("ResolveTriggeredChildAlarmsForParentAlarm")]
        [Route("triggeredAlarms/{triggeredAlarmId:long}/triggeredChildAlarms/resolve")]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Alarms" })]
        public async Task<IActionResult> ResolveTriggeredChildAlarmsForParentAlarm(long triggeredAlarmId, ResolveMultipleTriggeredChildAlarmsRequest request)
        {
            // The parent alarm id comes from the route, so the manager can limit the listed child
            // ids to that parent. Only EnterpriseAdmin may call this action.
            await alarmManager.ResolveTriggeredChildAlarmsAsync(request.Comment, UserName, request.ResolveType, triggeredAlarmId, request.TriggeredChildAlarmIds.ToArray());

            return Ok();
        }


        /// <summary>
        /// Resolves invidual triggered child alarms for target objects.
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        [HttpPost]
        [AllowRoles(
            AccessTokenRole.EnterpriseAdmin)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.Cyleno)]
        [ActionName("ResolveTriggeredChildAlarms")]
        [Route("triggeredChildAlarms/resolve")]
        [MapToApiVersion("2.3")]
        [SwaggerResponse(200, "Success")]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new[] { "Alarms" })]
        public async Task<IActionResult> ResolveTriggeredChildAlarms(ResolveMultipleTriggeredChildAlarmsRequest request)
        {
            // Takes the same request type as the parent-scoped action but passes null as the
            // parent id, so child alarms are resolved by their ids alone. This route exists only
            // in version 2.3.
            await alarmManager.ResolveTriggeredChildAlarmsAsync(request.Comment, UserName, request.ResolveType, null, request.TriggeredChildAlarmIds.ToArray());

            return Ok();
        }
    }
}
