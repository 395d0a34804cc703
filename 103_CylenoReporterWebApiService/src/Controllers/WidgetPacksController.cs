/*
 * Serves read-only HTTP GET endpoints for widget packs: a pack tree, a paged pack list, the
 * templates of one pack and the parameters of one template. Each action turns its query model or
 * route integers into the manager's input, awaits the single injected extension module manager and
 * wraps the result in a 200 OK. The controller keeps no state besides that manager, so the
 * endpoints can be called in any order. The 400 and 403 responses are only declared for Swagger;
 * the actions themselves return nothing but Ok.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.ExtensionItems;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers
{
    /// <summary>
    /// Every action needs an authenticated caller, and each one also narrows access by role and
    /// licence through its own attributes. The empty route prefix puts the action routes at the
    /// service root, and version 2.1 stays routable while being marked deprecated.
    /// </summary>
    [Authorize]
    [Route("")]
    [Produces("application/json")]
    [Consumes("application/json")]
    [ApiVersion("2.1", Deprecated = true)]
    [ApiVersion("2.2")]
    [ApiVersion("2.3")]
    public class WidgetPacksController : BaseController
    {
        /// <summary>
        /// Set once by the constructor and used by every action for all data access.
        /// </summary>
        private readonly IExtensionModuleManager _extensionModuleManager;

        public WidgetPacksController(IExtensionModuleManager extensionModuleManager)
        {
            _extensionModuleManager = extensionModuleManager;
        }

        /// <summary>
        /// Returns list of available WidgetPacks
        /// </summary>
        /// <param name="query">Defines filter, sorting and timezone info for query.</param>
        /// <returns>Widget packs tree</returns>
        [HttpGet]
        [Route("widgetPackTree")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.Tester)]
        [AllowLicense(LicenseType.Perpetual, LicenseType.Subscription, LicenseType.Trial)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(IEnumerable<WidgetPackTreeInfo>))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Dashboards" })]
        public async Task<IActionResult> GetWidgetpackTree([FromQuery] FilterExpressionModel query = null)
        {
            // The query-string model is converted by an extension method into a filter expression,
            // so the tree is filtered and sorted by the manager, not by the controller.
            var tree = await _extensionModuleManager.GetWidgetpackTree(query.ToFilterExpression());

            // The tree comes back unchanged as the body; the Swagger attribute describes it as a
            // sequence of tree infos.
            return Ok(tree);
        }

        /// <summary>
        /// Returns list of available WidgetPacks
        /// </summary>
        /// <param name="query">Defines filter, sorting and timezone info for query.</param>
        /// <returns>Widget packs.</returns>
        [HttpGet]
        [Route("widgetPacks")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.Tester)]
        [AllowLicense(LicenseType.Perpetual, LicenseType.Subscription, LicenseType.Trial)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(Page<ExtensionItemWidgetInfo>))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Dashboards" })]
        public async Task<IActionResult> GetWidgetpacks([FromQuery] SortAndFindQueryModel query = null)
        {
            // The sort-and-find model is converted into a query object, so paging happens in the
            // manager and the body is a page of widget infos, not the full set.
            var packs = await _extensionModuleManager.GetWidgetpacks(query.ToQuery());

            return Ok(packs);
        }

        /// <summary>
        /// Gets a list of all widget templates from the widget pack
        /// </summary>
        /// <param name="packId">Widget pack id</param>
        /// <returns>List of templates</returns>
        [HttpGet]
        [Route("widgetPacks/{packId:int}/templates")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.Tester)]
        [AllowLicense(LicenseType.Perpetual, LicenseType.Subscription, LicenseType.Trial)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(IEnumerable<WidgetTemplateInfo>))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Dashboards" })]
        public async Task<IActionResult> GetWidgetpackTemplates(int packId)
        {
            // Route constraints make packId an integer, and a non-integer segment does not match
            // this action. The base controller's RequestCancel value is passed through with it.
            var templates = await _extensionModuleManager.GetWidgetpackTemplates(packId, RequestCancel);

            return Ok(templates);
        }

        /// <summary>
        /// Gets a list of all widget template parameters
        /// </summary>
        /// <param name="packId">Widget pack id</param>
        /// <param name="templateId">Widget template id</param>
        /// <returns>List of template parameters</returns>
        [HttpGet]
        [Route("widgetPacks/{packId:int}/templates/{templateId:int}/parameters")]
        [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.PowerUser, AccessTokenRole.ReadOnlyUser, AccessTokenRole.Guest, AccessTokenRole.ExternalApp, AccessTokenRole.Tester)]
        [AllowLicense(LicenseType.Perpetual, LicenseType.Subscription, LicenseType.Trial)]
        [SwaggerResponse(StatusCodes.Status200OK, "Success", typeof(IEnumerable<ExtensionItemParameterInfo>))]
        [SwaggerResponse(StatusCodes.Status400BadRequest)]
        [SwaggerResponse(StatusCodes.Status403Forbidden)]
        [SwaggerOperation(Tags = new[] { "Dashboards" })]
        public async Task<IActionResult> GetWidgetTemplateParameters(int packId, int templateId)
        {
            // The role list here is wider than on the other actions and also admits read-only
            // users, guests and external apps. The caller's UserExtAppUid is passed along with the
            // pack and template ids, so the manager receives the caller's identity.
            var parameters = await _extensionModuleManager.GetWidgetTemplateParameters(packId, templateId, UserExtAppUid, RequestCancel);

            return Ok(parameters);
        }
    }
}
