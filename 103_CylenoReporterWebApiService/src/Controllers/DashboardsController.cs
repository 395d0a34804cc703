/*
 * Exposes dashboard, widget, widget-data, report-schedule, public-access and style operations as
 * HTTP endpoints under the "dashboards" route. Each action reads caller context from
 * BaseController (UserIdentity, UserId, SharedDashboardId, RequestCancel), hands it to one of
 * three injected services, and wraps the result in a 200 response. The dashboard manager handles
 * dashboards, widgets, sharing and style, the schedule service produces widget data, and the task
 * manager handles report schedules. Which callers may reach an action is set by the AllowRoles and
 * AllowLicense attributes, and PatchDashboards adds its own role check in code. Only the schedule
 * write actions map ArgumentException to 400 and KeyNotFoundException to 404; every other action
 * lets exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Serilog;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.Enums;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Shared.Infos.Widgets;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.WebApiService.Binders;
using Cyleno.Reporter.WebApiService.Filters;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.WebApiService.Controllers;

/// <summary>
/// API controller for dashboards.
/// </summary>
[Authorize]
[Route("dashboards")]
[Produces("application/json")]
[Consumes("application/json")]
[ApiVersion("2.1", Deprecated = true)]
[ApiVersion("2.2")]
[ApiVersion("2.3")]
public class DashboardsController : BaseController
{
    /// <summary>
    /// Used by most actions; every dashboard, widget, sharing and style operation goes through this
    /// manager.
    /// </summary>
    private readonly IDashboardManager dashboardManager;
    /// <summary>
    /// Despite its name, this field is used by one action only, PostWidgetData, to fetch a widget's
    /// data for one data source.
    /// </summary>
    private readonly IDatasourceScheduleService widgetService;
    /// <summary>
    /// Written to only inside the catch blocks of the schedule write actions, which log before
    /// turning an exception into 400 or 404.
    /// </summary>
    private readonly ILogger logger;
    /// <summary>
    /// Backs all five schedule actions; each one passes the dashboard id from the route so
    /// schedules are handled per dashboard.
    /// </summary>
    private readonly ITaskManager scheduler;

    /// <summary>
    /// Initializes a new instance of the <see cref="DashboardsController"/> class.
    /// </summary>
    public DashboardsController(ILogger log, ITaskManager scheduler, IDashboardManager dashboardManager,
        IDatasourceScheduleService widgetService)
    {
        // The dependencies are assigned once here and never reassigned, so each instance keeps the
        // same services for the whole request.
        this.logger = log;
        this.scheduler = scheduler;
        this.dashboardManager = dashboardManager;
        this.widgetService = widgetService;
    }

    #region Dashboards

    /// <summary>
    /// Returns dashboards.
    /// </summary>
    [HttpGet]
    [Route("")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.SelfServicePortalUser, AccessTokenRole.ReportViewer, AccessTokenRole.PublicUser)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(Page<DashboardInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> GetDashboards([FromQuery] SortAndFindQueryModel? query = null)
    {
        // The query model is optional and stays null when no query string is bound. ToQuery is an
        // extension method, so it is still called on null, and what it returns then sets the
        // default sorting and paging. UserIdentity is passed rather than UserId, so the manager
        // receives the full caller identity for filtering the page.
        var result = await this.dashboardManager.GetDashboards(this.UserIdentity, this.RequestCancel, query.ToQuery());
        return this.Ok(result);
    }

    /// <summary>
    /// Gets access to the Data protection dashboard.
    /// </summary>
    [HttpGet]
    [Route("dataprotection")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.SelfServicePortalUser, AccessTokenRole.ReportViewer, AccessTokenRole.PublicUser)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(DataProtectionDashboardInfo))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> GetDataProtectionDashboardId()
    {
        // No caller context or cancellation token is passed, so every caller who passes the
        // attributes asks the manager the same question.
        var result = await this.dashboardManager.GetDataProtectionDashboardId();
        return this.Ok(result);
    }

    /// <summary>
    /// Updates dashboard positions.
    /// </summary>
    [HttpPatch]
    [Route("order")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> PatchDashboardsPositions(PatchDashboardPositionsRequest request)
    {
        // The body's Positions array decides whether any work is done at all.
        var positions = request.Positions;
        if (positions.Length == 0)
        {
            // An empty array returns 200 at once, without calling the manager, so no write happens
            // and UserId is never used.
            return this.Ok();
        }

        // The whole request is forwarded rather than just the positions array, together with
        // UserId.
        await this.dashboardManager.UpdateDashboardsPositions(request, this.UserId);
        return this.Ok();
    }

    /// <summary>
    /// Returns dashboard details.
    /// </summary>
    [HttpGet]
    [Route("{dashboardId:int}")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.SelfServicePortalUser, AccessTokenRole.ReportViewer, AccessTokenRole.PublicUser, AccessTokenRole.PowerUserAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(DashboardDetailsInfo))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> GetDashboard(int dashboardId)
    {
        // SharedDashboardId from the base controller is forwarded with the route id and the caller
        // identity. The manager decides from these whether the dashboard can be returned.
        var result = await this.dashboardManager.GetDashboard(dashboardId, this.SharedDashboardId, this.UserIdentity, this.RequestCancel);
        return this.Ok(result);
    }

    /// <summary>
    /// Creates a new dashboard. Returns new dashboard info.
    /// </summary>
    [HttpPost]
    [Route("")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(DashboardInfo))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> PostDashboards(DashboardCreateRequest request)
    {
        // The body is handed over unchanged, and the DashboardInfo the manager builds is returned
        // as the response.
        var result = await this.dashboardManager.CreateDashboard(request, this.UserIdentity, this.RequestCancel);
        return this.Ok(result);
    }

    /// <summary>
    /// Checks a dashboard name for duplicates.
    /// </summary>
    [HttpPost]
    [Route("dashboardName/check")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(CheckNameResult))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> CheckDashboardName(CheckNameRequest request)
    {
        // No caller identity is passed, so the duplicate check depends only on the request
        // contents.
        var result = await this.dashboardManager.CheckDashboardName(request);
        return this.Ok(result);
    }

    /// <summary>
    /// Returns restrictions for a dashboard: allow edit/clone/save as widget to use in own dashboards.
    /// </summary>
    [HttpGet]
    [Route("{dashboardId:int}/restrictions")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.SelfServicePortalUser, AccessTokenRole.ReportViewer, AccessTokenRole.PublicUser, AccessTokenRole.PowerUserAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(RestrictionsInfo))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> GetDashboardRestrictions(int dashboardId)
    {
        // Unlike GetDashboard, this call passes UserId rather than UserIdentity, together with
        // SharedDashboardId, when working out edit, clone and save-as-widget permissions.
        var result = await this.dashboardManager.GetDashboardRestrictions(dashboardId, this.SharedDashboardId, this.UserId, this.RequestCancel);
        return this.Ok(result);
    }

    /// <summary>
    /// Clones a dashboard. Returns new dashboard info.
    /// </summary>
    [HttpPost]
    [Route("{dashboardId:int}")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(DashboardInfo))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> CloneDashboard(int dashboardId, DashboardCreateRequest request)
    {
        // The source dashboard id comes from the route, while the settings for the copy come from
        // a DashboardCreateRequest body, the same type used to create a dashboard. The new
        // dashboard's info is returned.
        var result = await this.dashboardManager.CloneDashboard(dashboardId, request, this.UserIdentity, this.RequestCancel);
        return this.Ok(result);
    }

    /// <summary>
    /// Deletes a dashboard.
    /// </summary>
    [HttpDelete]
    [Route("{dashboardId:int}")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> DeleteDashboards(int dashboardId)
    {
        // Only the id and UserId are passed, with no cancellation token, so a client disconnect
        // does not reach the delete call through RequestCancel.
        await this.dashboardManager.DeleteDashboard(dashboardId, this.UserId);
        return this.Ok();
    }

    /// <summary>
    /// Updates a dashboard.
    /// </summary>
    [HttpPatch]
    [Route("{dashboardId:int}")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.SelfServicePortalUser, AccessTokenRole.PowerUserAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(DashboardInfo))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> PatchDashboards(int dashboardId, DashboardPatchRequest request)
    {
        // Permission check for roles other than ReportWriter and InfrastructureAdministrator
        if (this.UserRole != AccessTokenRole.ReportWriter && this.UserRole != AccessTokenRole.InfrastructureAdministrator)
        {
            // Other roles can only change layout settings
            // Check if this is a layout-only update (LayoutDefault is provided, and no Name/Description)
            if (!request.Name.NotEmpty() && !request.Description.NotEmpty() && request.LayoutDefault > DashboardLayoutType.Default)
            {
                // This is a layout update - allowed
            }
            else
            {
                // This is a full update - not allowed
                throw new AccessDeniedException();
            }
        }

        // This call is reached by ReportWriter and InfrastructureAdministrator with any request,
        // and by the other permitted roles only for a layout-only request. For example, a
        // PortalAdministrator sending no Name or Description and a LayoutDefault above Default
        // gets here. The same role sending a Name for which NotEmpty is true gets
        // AccessDeniedException before the manager is called. LayoutDefault has to compare
        // strictly greater than DashboardLayoutType.Default, so a request setting it to Default
        // counts as a full update for those roles.
        var result = await this.dashboardManager.UpdateDashboard(dashboardId, request, this.UserIdentity, this.RequestCancel);
        return this.Ok(result);
    }

    /// <summary>
    /// Updates position for widgets on dashboard.
    /// </summary>
    [HttpPatch]
    [Route("{dashboardId:int}/layouts/{layoutType}")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> PatchDashboardWidgetsLayout(int dashboardId, DashboardLayoutType layoutType, PatchLayoutRequest request)
    {
        // The layout type is bound from the route segment into DashboardLayoutType, so widget
        // positions are stored per layout. The body carries the positions for that layout only.
        await this.dashboardManager.UpdateDashboardWidgetLayouts(dashboardId, layoutType, request, this.UserId);

        // No body is returned; callers that need the new positions have to read the dashboard
        // again.
        return this.Ok();
    }

    /// <summary>
    /// Returns information about a widget.
    /// </summary>
    [HttpGet]
    [Route("{dashboardId:int}/widgets/{widgetId:int}")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.SelfServicePortalUser, AccessTokenRole.ReportViewer, AccessTokenRole.PublicUser, AccessTokenRole.PowerUserAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(WidgetDetailsInfo))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> GetWidgetDetails(int dashboardId, int widgetId)
    {
        // Both route ids are forwarded with SharedDashboardId and UserId, and the manager resolves
        // the widget in the context of that dashboard.
        var info = await this.dashboardManager.GetDashboardWidgetDetails(dashboardId, widgetId, this.SharedDashboardId, this.UserId, this.RequestCancel);
        return this.Ok(info);
    }

    /// <summary>
    /// Creates a new widget.
    /// </summary>
    [HttpPost]
    [Route("{dashboardId:int}/widgets")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(WidgetDetailsInfo))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> PostWidget(int dashboardId, WidgetCreateRequest request)
    {
        // The dashboard id comes from the route and the widget definition from the body. The
        // created widget's details are returned so the client gets its assigned id.
        var result = await this.dashboardManager.CreateDashboardWidget(dashboardId, request, this.UserId, this.RequestCancel);
        return this.Ok(result);
    }

    /// <summary>
    /// Updates widget settings and position.
    /// </summary>
    [HttpPatch]
    [Route("{dashboardId:int}/widgets/{widgetId:int}")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.ReportViewer)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> PatchWidget(int dashboardId, int widgetId, WidgetUpdateRequest request)
    {
        // ReportViewer is allowed here but not on widget create or delete, so that role can change
        // existing widgets only. The action returns an empty 200.
        await this.dashboardManager.UpdateDashboardWidget(dashboardId, widgetId, request, this.UserId, this.RequestCancel);
        return this.Ok();
    }

    /// <summary>
    /// Deletes a widget.
    /// </summary>
    [HttpDelete]
    [Route("{dashboardId:int}/widgets/{widgetId:int}")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> DeleteWidget(int dashboardId, int widgetId)
    {
        // As with dashboard deletion, no cancellation token is passed.
        await this.dashboardManager.DeleteWidget(dashboardId, widgetId, this.UserId);
        return this.Ok();
    }

    #endregion Dashboards

    #region Data source

    /// <summary>
    /// Returns dashboard widget data sources.
    /// </summary>
    [HttpGet]
    [Route("{dashboardId:int}/widgets/{widgetId:int}/datasources")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.SelfServicePortalUser, AccessTokenRole.ReportViewer, AccessTokenRole.PublicUser, AccessTokenRole.PowerUserAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(IEnumerable<DataSourceInfo>))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> GetWidgetDataSources(int dashboardId, int widgetId)
    {
        // Returns the widget's data source list, which supplies the sourceId values that
        // PostWidgetData expects. No cancellation token is forwarded.
        var info = await this.dashboardManager.GetDashboardWidgetDataSource(dashboardId, widgetId, this.SharedDashboardId, this.UserId);
        return this.Ok(info);
    }

    /// <summary>
    /// Returns dashboard widget data.
    /// </summary>
    [HttpPost]
    [Route("{dashboardId:int}/widgets/{widgetId:int}/datasources/{sourceId:int}/data")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.PortalAdministrator, AccessTokenRole.SelfServicePortalUser, AccessTokenRole.ReportViewer, AccessTokenRole.PublicUser, AccessTokenRole.PowerUserAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(object))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> PostWidgetData(int dashboardId, int widgetId, int sourceId,
        [FromQuery] bool forceRefresh = false, [ModelBinder(BinderType = typeof(OptionalBodyParameterModelBinder<ParameterValueInfo[]>))][FromBody] ParameterValueInfo[]? parameters = null)
    {
        // POST is used for a read because parameter values travel in the body. The
        // OptionalBodyParameterModelBinder is attached to that body, and parameters defaults to
        // null. forceRefresh is false unless the query string sets it. Everything, including
        // SharedDashboardId and UserId, goes to the schedule service rather than the dashboard
        // manager.
        var result = await this.widgetService.GetDashboardWidgetDataSourceData(dashboardId, widgetId, sourceId, parameters, forceRefresh, this.SharedDashboardId, this.UserId);
        return this.Ok(result);
    }

    #endregion Data source

    #region Report schedules

    /// <summary>
    /// Returns schedules of a dashboard.
    /// </summary>
    [HttpGet]
    [Route("{dashboardId:int}/schedules")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.PublicUser)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(Page<DashboardScheduleReturnInfo>))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> GetSchedules(int dashboardId, [FromQuery] SortAndFindQueryModel? query = null)
    {
        // Unlike the other schedule actions, this read has no try/catch, so an ArgumentException
        // or KeyNotFoundException here is not mapped to 400 or 404 in this controller. PublicUser
        // may also list schedules, although only ReportWriter and InfrastructureAdministrator may
        // change them.
        var result = await this.scheduler.GetDashboardReportTasks(dashboardId, this.UserId, query.ToQuery());
        return this.Ok(result);
    }

    /// <summary>
    /// Creates a new dashboard report schedule.
    /// </summary>
    [HttpPost]
    [Route("{dashboardId:int}/schedules")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic)]
    [SwaggerResponse(200, "Success", typeof(int))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> PostSchedule(int dashboardId, DashboardReportScheduleInfo config)
    {
        // This action and PostScheduleEnabled list only the Trial and Basic licenses, while update
        // and delete also list Extended.
        try
        {
            // The task manager returns the new schedule's integer id, which is sent back as the
            // response body.
            var result = await this.scheduler.AddDashboardReportTask(dashboardId, config, this.UserId, this.RequestCancel);

            return this.Ok(result);
        }
        catch (ArgumentException ex)
        {
            // An ArgumentException, including derived types such as ArgumentNullException, is
            // logged under this method's name and answered with an empty 400.
            this.logger.FunctionError(ex, nameof(this.PostSchedule));
            return this.BadRequest();
        }
        catch (KeyNotFoundException ex)
        {
            // KeyNotFoundException does not derive from ArgumentException, so the two catch blocks
            // never overlap and their order does not matter. Any other exception type passes
            // through unhandled.
            this.logger.FunctionError(ex, nameof(this.PostSchedule));
            return this.NotFound();
        }
    }

    /// <summary>
    /// Enables/disables dashboard report schedule.
    /// </summary>
    [HttpPost]
    [Route("{dashboardId:int}/schedules/{scheduleId:int}/state")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> PostScheduleEnabled(int dashboardId, int scheduleId, ScheduleEnabledInfo request)
    {
        try
        {
            // Only the Enabled flag is taken from the body; the schedule is identified by both
            // route ids.
            await this.scheduler.EnableDashboardReportTask(dashboardId, scheduleId, request.Enabled, this.UserId, this.RequestCancel);
            return this.Ok();
        }
        catch (ArgumentException ex)
        {
            // The same mapping as in PostSchedule: an invalid argument is logged and answered with
            // an empty 400.
            this.logger.FunctionError(ex, nameof(this.PostScheduleEnabled));
            return this.BadRequest();
        }
        catch (KeyNotFoundException ex)
        {
            this.logger.FunctionError(ex, nameof(this.PostScheduleEnabled));
            return this.NotFound();
        }
    }

    /// <summary>
    /// Updates a dashboard report schedule.
    /// </summary>
    [HttpPatch]
    [Route("{dashboardId:int}/schedules/{scheduleId:int}")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> PatchSchedule(int dashboardId, int scheduleId, DashboardReportScheduleInfo config)
    {
        try
        {
            // The full schedule configuration from the body is passed along, with the dashboard
            // and schedule ids from the route.
            await this.scheduler.ChangeDashboardReportTask(dashboardId, scheduleId, config, this.UserId, this.RequestCancel);
            return this.Ok();
        }
        catch (ArgumentException ex)
        {
            // The same error mapping as the other schedule write actions, with the log entry
            // tagged by this method's name.
            this.logger.FunctionError(ex, nameof(this.PatchSchedule));
            return this.BadRequest();
        }
        catch (KeyNotFoundException ex)
        {
            this.logger.FunctionError(ex, nameof(this.PatchSchedule));
            return this.NotFound();
        }
    }

    /// <summary>
    /// Deletes a dashboard report schedule.
    /// </summary>
    [HttpDelete]
    [Route("{dashboardId:int}/schedules/{scheduleId:int}")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> DeleteSchedule(int dashboardId, int scheduleId)
    {
        try
        {
            // No cancellation token is passed here, unlike create, enable and update.
            await this.scheduler.DeleteDashboardReportTask(dashboardId, scheduleId, this.UserId);
            return this.Ok();
        }
        catch (ArgumentException ex)
        {
            // Missing or invalid ids are mapped the same way as in the other schedule write
            // actions.
            this.logger.FunctionError(ex, nameof(this.DeleteSchedule));
            return this.BadRequest();
        }
        catch (KeyNotFoundException ex)
        {
            this.logger.FunctionError(ex, nameof(this.DeleteSchedule));
            return this.NotFound();
        }
    }

    #endregion Report schedules

    #region Public Access

    /// <summary>
    /// Switches dashboard status between private/public.
    /// </summary>
    [HttpPost]
    [Route("{dashboardId:int}/publicAccess/state")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(bool))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> PostDashboardPublish(int dashboardId, PublicAccessUpdateRequest request)
    {
        // Returns the boolean result produced by the manager.
        var result = await this.dashboardManager.SetDashboardPublicAccess(dashboardId, request, this.UserId);
        return this.Ok(result);
    }

    /// <summary>
    /// Returns dashboard status.
    /// </summary>
    [HttpGet]
    [Route("{dashboardId:int}/publicAccess/state")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.PublicUser)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(bool))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> GetDashboardPublish(int dashboardId)
    {
        // Unlike the link-share read below, this call also forwards SharedDashboardId.
        var result = await this.dashboardManager.GetDashboardPublicAccess(dashboardId, this.SharedDashboardId, this.UserId);
        return this.Ok(result);
    }

    /// <summary>
    /// Returns dashboard sharing information.
    /// </summary>
    [HttpGet]
    [Route("{dashboardId:int}/directLink")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.PublicUser)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(LinkShareInfo))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> GetDashboardShares(int dashboardId)
    {
        // Reads the direct-link settings using UserId and the request's cancellation token.
        var result = await this.dashboardManager.GetDashboardLinkShare(dashboardId, this.UserId, this.RequestCancel);
        return this.Ok(result);
    }

    /// <summary>
    /// Updates dashboard link sharing settings.
    /// </summary>
    [HttpPost]
    [Route("{dashboardId:int}/directLink")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(LinkShareInfo))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> PostDashboardShares(int dashboardId, LinkShareUpdateRequest request)
    {
        // Returns the LinkShareInfo the manager produces after applying the update, so the client
        // can refresh its view without a second read.
        var result = await this.dashboardManager.SetDashboardLinkShare(dashboardId, request, this.UserId, this.RequestCancel);
        return this.Ok(result);
    }

    #endregion Public Access

    #region Style

    /// <summary>
    /// Returns dashboard style.
    /// </summary>
    [HttpGet]
    [Route("{dashboardId:int}/style")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.PublicUser)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(DashboardStyleInfo))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> GetDashboardStyle(int dashboardId)
    {
        // Only the id is passed, with no caller context, so every permitted role gets the same
        // style for a given dashboard.
        var result = await this.dashboardManager.GetDashboardStyle(dashboardId);
        return this.Ok(result);
    }

    /// <summary>
    /// Updates style for dashboard.
    /// </summary>
    [HttpPatch]
    [Route("{dashboardId:int}/style")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator)]
    [AllowLicense(LicenseType.Trial, LicenseType.Basic, LicenseType.Extended)]
    [SwaggerResponse(200, "Success", typeof(DashboardStyleInfo))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> PatchDashboardStyle(int dashboardId, DashboardStyleCreateRequest request)
    {
        // The manager applies the style request with UserId and returns the resulting style info.
        var info = await this.dashboardManager.UpdateDashboardStyle(dashboardId, request, this.UserId);
        return this.Ok(info);
    }

    /// <summary>
    /// Gets supported dashboard colors.
    /// </summary>
    [HttpGet]
    [Route("colors")]
    [AllowRoles(AccessTokenRole.ReportWriter, AccessTokenRole.InfrastructureAdministrator, AccessTokenRole.PublicUser)]
    [SwaggerResponse(200, "Success", typeof(DashboardColorsResult))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Dashboards" })]
    public async Task<IActionResult> GetDashboardColors()
    {
        // This action carries no AllowLicense attribute, unlike the other actions here, and the
        // manager is called without any caller context.
        var result = await this.dashboardManager.GetDashboardColors();
        return this.Ok(result);
    }

    #endregion Style
}
