/*
 * Exposes HTTP endpoints for deployment projects: listing, reading, creating, updating, deleting,
 * calculating and completing them, plus lookups of infrastructures, storages, hosts, VMs and
 * threshold settings. Each action takes route, query or body input, hands it to one of two
 * injected managers and wraps the awaited result in a 200 response. The controller itself keeps no
 * per-request state beyond those two manager references. Write actions pass UserId, and create and
 * update also pass the identity name, while the infrastructure lookups pass RequestCancel along to
 * the manager. Access is gated per action by role and licence attributes, and write actions admit
 * fewer roles than most reads.
 */
using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.DeploymentProjects;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.WebApiService.Extensions;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Controllers;

/// <summary>
/// Every action needs an authenticated caller and lives under the deploymentProjects prefix.
/// Version 2.1 is still served but flagged deprecated, alongside 2.2 and 2.3.
/// </summary>
[Authorize]
[Route("deploymentProjects")]
[Produces("application/json")]
[Consumes("application/json")]
[ApiVersion("2.1", Deprecated = true)]
[ApiVersion("2.2"), ApiVersion("2.3")]
public class DeploymentProjectsController : BaseController
{
    /// <summary>
    /// Set once in the constructor and never reassigned. It handles every action except the preview
    /// link.
    /// </summary>
    private IDeploymentProjectManager DeploymentProjectManager { get; }

    /// <summary>
    /// Used only by GetDeploymentProjectPreviewLink, which needs both a link and a cookie from it.
    /// </summary>
    private IReportViewLinkManager ReportViewLinkManager { get; }

    public DeploymentProjectsController(IDeploymentProjectManager deploymentProjectManager,
        IReportViewLinkManager reportViewLinkManager)
    {
        DeploymentProjectManager = deploymentProjectManager;
        ReportViewLinkManager = reportViewLinkManager;
    }

    /// <summary>
    /// The read actions below admit Guest and Service_Provider as well as Administrator and
    /// End_User. Every action in this controller accepts both the NotActivated and Ultimate licence
    /// types.
    /// </summary>
    [HttpGet, Route("")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User,
        AccessTokenRole.Guest, AccessTokenRole.Service_Provider)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<DeploymentProjectInfo>))]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> GetDeploymentProjects([FromQuery] SortAndFindQueryModel? query = null)
    {
        // The bound query model is converted to the manager's query type before the call. The
        // model is declared nullable and is passed to ToQuery as is.
        var result = await DeploymentProjectManager.GetDeploymentProjects(query.ToQuery());

        return Ok(result);
    }

    /// <summary>
    /// The int constraint lets literal segments such as dependentProjects, calculate or thresholds
    /// reach their own actions. A non-integer id matches no route at all rather than reaching this
    /// method.
    /// </summary>
    [HttpGet, Route("{projectId:int}")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User,
        AccessTokenRole.Guest, AccessTokenRole.Service_Provider)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success", typeof(DeploymentProjectDetailsInfo))]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> GetDeploymentProject(int projectId)
    {
        var deploymentProjectDetailsInfo = await DeploymentProjectManager.GetDeploymentProject(projectId);

        return Ok(deploymentProjectDetailsInfo);
    }

    /// <summary>
    /// The route has no dueDate or containerId segments, so both are bound from the request rather
    /// than the path. They go to the manager unchanged, ahead of the converted paging query.
    /// </summary>
    [HttpGet, Route("dependentProjects")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User,
        AccessTokenRole.Guest, AccessTokenRole.Service_Provider)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<DeploymentProjectInfo>))]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> GetDependentProjects(DateTime dueDate, string containerId,
        [FromQuery] SortAndFindQueryModel query = null)
    {
        var result = await DeploymentProjectManager.GetDependentProjects(dueDate, containerId, query.ToQuery());

        return Ok(result);
    }

    /// <summary>
    /// Create and the other write actions admit only Administrator and End_User.
    /// </summary>
    [HttpPost, Route("")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> PostDeploymentProjects(DeploymentProjectCreateRequest request)
    {
        // User.Identity?.Name yields null when there is no identity, so the manager may receive a
        // null name alongside UserId. Success returns an empty 200 body.
        await DeploymentProjectManager.PostDeploymentProjects(request, User.Identity?.Name, UserId);

        return Ok();
    }

    /// <summary>
    /// Uses the same request type as creation. The target project comes from the route rather than
    /// the body.
    /// </summary>
    [HttpPatch, Route("{projectId:int}")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> PatchDeploymentProjects(int projectId,
        DeploymentProjectCreateRequest request)
    {
        // Passes the same name and UserId pair as creation, so both paths record the caller
        // identically.
        await DeploymentProjectManager.PatchDeploymentProjects(projectId, request, User.Identity?.Name, UserId);

        return Ok();
    }

    /// <summary>
    /// Swagger documents the success body as a Uri.
    /// </summary>
    [HttpGet, Route("{projectId:int}/reportLink")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User,
         AccessTokenRole.Guest, AccessTokenRole.Service_Provider)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success", typeof(Uri))]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> GetDeploymentProjectPreviewLink(int projectId)
    {
        // The manager returns a tuple: the preview value sent as the body and a cookie DTO for the
        // response.
        var (treePreview, cookieDto) = await ReportViewLinkManager.GetDeploymentProjectPreviewLink(projectId, UserId);

        // The cookie must be added to Response before the action returns, because cookies travel
        // in headers that are sent ahead of the body. Calling this after the response has started
        // would be too late.
        Response.Cookies.AppendDto(cookieDto);

        return Ok(treePreview);
    }

    /// <summary>
    /// Ids are read from a JSON array in the body, e.g. [3, 7], rather than from the route. This
    /// lets one DELETE call cover several projects.
    /// </summary>
    [HttpDelete, Route("")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> DeleteDeploymentProjects([FromBody] int[] projectIds)
    {
        // The whole array goes to the manager in one call together with UserId.
        await DeploymentProjectManager.DeleteDeploymentProjects(projectIds, UserId);

        return Ok();
    }


    /// <summary>
    /// Mapped to the calculate path although the manager method is named BuildsDeploymentProjects.
    /// It takes the same body array of ids as delete and complete.
    /// </summary>
    [HttpPost, Route("calculate")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> BuildsDeploymentProjects([FromBody] int[] projectIds)
    {
        await DeploymentProjectManager.BuildsDeploymentProjects(projectIds, UserId);

        return Ok();
    }

    /// <summary>
    /// Mapped to the complete path and takes the same body array of ids as delete.
    /// </summary>
    [HttpPost, Route("complete")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> CompleteDeploymentProjects([FromBody] int[] projectIds)
    {
        await DeploymentProjectManager.CompleteDeploymentProjects(projectIds, UserId);

        return Ok();
    }

    /// <summary>
    /// The query model has no default here, unlike most other list actions.
    /// </summary>
    [HttpGet, Route("infrastructure")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User,
        AccessTokenRole.Guest, AccessTokenRole.Service_Provider)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success", typeof(ViTreeItem))]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> GetInfrastructures([FromQuery] SortAndFindQueryModel filterExpression)
    {
        // RequestCancel is passed along with the converted filter. The other infrastructure
        // lookups do the same.
        var result = await DeploymentProjectManager.GetInfrastructures(filterExpression.ToQuery(), RequestCancel);

        // Returning Ok() sends a 200 with an empty body. ASP.NET Core's default formatters would
        // turn Ok(null) into a 204 No Content instead.
        if (result == null)
            return Ok();

        return Ok(result);
    }

    /// <summary>
    /// Unlike the other reads, this action leaves out Guest, so guests get Forbidden here.
    /// </summary>
    [HttpGet, Route("infrastructure/{infrastructureId:int}/storage")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User,
        AccessTokenRole.Service_Provider)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<StorageInfo>))]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> GetAvailableStorages(int infrastructureId,
        [FromQuery] SortAndFindQueryModel query)
    {
        // The infrastructure id comes from the route, and the paging and filter options come from
        // the query string.
        var result = await DeploymentProjectManager.GetAvailableStorages(infrastructureId,
            query.ToQuery(), RequestCancel);

        return Ok(result);
    }

    [HttpGet, Route("infrastructure/{infrastructureId:int}/hosts")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User,
        AccessTokenRole.Guest, AccessTokenRole.Service_Provider)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<HostInfo>))]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> GetAvailableHosts(int infrastructureId,
        [FromQuery] SortAndFindQueryModel? query = null)
    {
        // Same pattern as storages, but the query may be omitted and Guest is admitted.
        var result = await DeploymentProjectManager.GetAvailableHosts(infrastructureId, query.ToQuery(),
            RequestCancel);

        return Ok(result);
    }

    /// <summary>
    /// This literal vms path does not clash with infrastructure/{infrastructureId:int}/vms, because
    /// that route needs an integer segment.
    /// </summary>
    [HttpGet, Route("infrastructure/vms")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User,
        AccessTokenRole.Guest, AccessTokenRole.Service_Provider)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<VmInfo>))]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> GetAvailableToAddVms([FromQuery] SortAndFindQueryModel? query = null)
    {
        // Shares GetAvailableVms with the eviction lookup. This call passes -1 in place of an
        // infrastructure id and true as the flag; GetAvailableToEvictVms passes its route id and
        // false.
        var result =
            await DeploymentProjectManager.GetAvailableVms(-1, true, query.ToQuery(), RequestCancel);

        return Ok(result);
    }

    [HttpGet, Route("infrastructure/{infrastructureId:int}/vms")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User,
        AccessTokenRole.Guest, AccessTokenRole.Service_Provider)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success", typeof(SortAndFind.Abstractions.Page.Page<VmInfo>))]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> GetAvailableToEvictVms(int infrastructureId,
        [FromQuery] SortAndFindQueryModel? query = null)
    {
        // The flag is false here and the infrastructure id comes from the route. That is the only
        // difference from GetAvailableToAddVms.
        var result =
            await DeploymentProjectManager.GetAvailableVms(infrastructureId, false, query.ToQuery(),
                RequestCancel);

        return Ok(result);
    }

    /// <summary>
    /// Takes no input, so unlike the other actions no BadRequest response is documented.
    /// </summary>
    [HttpGet, Route("thresholds")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User,
        AccessTokenRole.Guest, AccessTokenRole.Service_Provider)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success", typeof(ThresholdsInfo))]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> GetThresholds()
    {
        // The manager result is returned as the body without any null check.
        var result = await DeploymentProjectManager.GetThresholds();

        return Ok(result);
    }

    /// <summary>
    /// The body is the same ThresholdsInfo type that GetThresholds returns. This allows a
    /// read-modify-write round trip.
    /// </summary>
    [HttpPatch, Route("thresholds")]
    [AllowRoles(AccessTokenRole.Administrator, AccessTokenRole.End_User)]
    [AllowLicense(LicenseType.NotActivated, LicenseType.Ultimate)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse((int)HttpStatusCode.BadRequest)]
    [SwaggerResponse((int)HttpStatusCode.Forbidden)]
    [SwaggerOperation(Tags = new[] { "Deployment Projects" })]
    public async Task<IActionResult> PatchThresholds(ThresholdsInfo request)
    {
        // Unlike the other write actions, no UserId or name is passed to the manager.
        await DeploymentProjectManager.PatchThresholds(request);

        return Ok();
    }
}
