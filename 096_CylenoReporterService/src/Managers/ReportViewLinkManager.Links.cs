using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Service.Managers.AsyncTasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Interfaces;
using MelneRio.Enums;
using MelneRio.TokenProvider;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using SelvoVio;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// Links that open reports in the report viewer (the web site at ReportViewerUri, which reads
    /// reportId, definitionId, projectId, parametersKey and secret_id from the query) and the file links
    /// of the web API. A preview link carries no secret in its address: the secret, a refresh token of
    /// the user for the viewer, travels in the cookie "reporter_pd_{secret_id}" as URL-encoded JSON
    /// {"secret": ...}. A report's direct link carries the refresh token of the report's public-access
    /// user in its "secret". The offline reports that a user generates are background tasks of the
    /// user, as are the catalog's exports and imports.
    /// </summary>
    public partial class ReportViewLinkManager
    {
        /// <summary>
        /// The kind given to the offline report tasks started here. A status lookup finds a task
        /// only when its kind matches, so a valid ID of the same user's export or import task is
        /// still reported as not found.
        /// </summary>
        public const string OfflineReportTaskKind = "offline";

        private readonly IAccessTokenProvider _accessTokenProvider;
        private readonly IAsyncTaskManager _asyncTaskManager;
        private readonly IMelneRioReportService _reportService;
        private readonly IReportParametersStorage _parametersStorage;
        private readonly ILicenseInformationService _licenseService;
        private readonly IAuditService _auditService;

        public ReportViewLinkManager(IAccessTokenProvider accessTokenProvider, IAsyncTaskManager asyncTaskManager, IMelneRioReportService reportService,
            IReportParametersStorage parametersStorage, ILicenseInformationService licenseService, IAuditService auditService)
        {
            _accessTokenProvider = accessTokenProvider;
            _asyncTaskManager = asyncTaskManager;
            _reportService = reportService;
            _parametersStorage = parametersStorage;
            _licenseService = licenseService;
            _auditService = auditService;
        }

        /// <summary>
        /// The report and the user must exist and not be deleted. The report must pass the licence
        /// restriction, and the user must be allowed to preview it. Each failure throws before a
        /// token is made. The viewer gets the token only through the returned cookie, so the caller
        /// has to set it.
        /// </summary>
        public async Task<(Uri, HttpCookieDto)> GetReportPreviewLink(int reportId, int userId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var report = await FindReport(context, reportId, cancellationToken);
            var user = await GetUser(context, userId, cancellationToken);
            await _licenseService.ThrowIfReportRestricted(reportId, cancellationToken);
            if (!PermissionChecker.CanPreviewReport(Context(user), report))
            {
                throw new AccessDeniedException("You do not have permissions to preview this report");
            }

            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Preview of the report \"{report.DisplayName}\" was requested.");
            // The query keys are the names the viewer reads. ViewerLink adds secret_id to this
            // dictionary.
            return await ViewerLink(user, new Dictionary<string, string> { ["reportId"] = reportId.ToString() }, cancellationToken);
        }

        /// <summary>
        /// The template must belong to the given report pack, so a template ID from another pack
        /// gives not found.
        /// </summary>
        public async Task<(Uri, HttpCookieDto)> GetReportTemplatePreviewLink(int reportPackId, int templateId, ParameterValueInfo[] parameters, int userId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var template = await FindTemplate(context, reportPackId, templateId, cancellationToken);
            var user = await GetUser(context, userId, cancellationToken);
            await _licenseService.ThrowIfTemplateRestricted(templateId, cancellationToken);
            if (!PermissionChecker.CanGetReportTemplate(Context(user), template.ExtensionItem))
            {
                throw new AccessDeniedException("You do not have permissions to access this template");
            }

            // The viewer takes the parameter values from the storage by the key in the link.
            var parametersKey = Guid.NewGuid().ToString("N");
            // Values keeps only the first value of each parameter name. A null array stores an
            // empty dictionary.
            _parametersStorage.Set(parametersKey, Values(parameters));
            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Preview of the report template \"{template.DisplayName}\" was requested.");
            return await ViewerLink(user, new Dictionary<string, string> { ["definitionId"] = templateId.ToString(), ["parametersKey"] = parametersKey }, cancellationToken);
        }

        /// <summary>
        /// Both lookups and the token run with CancellationToken.None, so a dropped request does
        /// not stop them.
        /// </summary>
        public async Task<(Uri, HttpCookieDto)> GetDeploymentProjectPreviewLink(int projectId, int userId)
        {
            await using var context = new ReporterDbContext();
            var project = await context.DeploymentProjects.AsNoTracking().SingleOrDefaultAsync(p => p.Id == projectId)
                          ?? throw new ObjectNotFoundException($"Deployment project with ID \"{projectId}\" not found");
            var user = await GetUser(context, userId, CancellationToken.None);
            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Preview of the deployment project \"{project.Name}\" was requested.");
            return await ViewerLink(user, new Dictionary<string, string> { ["projectId"] = projectId.ToString() }, CancellationToken.None);
        }

        /// <summary>
        /// The request's token covers only the checks. The build runs as the user's background task
        /// with the task's own cancellation, so ending the request does not stop it. The status
        /// returned is read right after the start.
        /// </summary>
        public async Task<AsyncTaskStatus> GenerateOfflineReport(int reportId, int userId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var report = await FindReport(context, reportId, cancellationToken);
            var user = await GetUser(context, userId, cancellationToken);
            if (!PermissionChecker.CanPreviewReport(Context(user), report))
            {
                throw new AccessDeniedException("You do not have permissions to generate this report");
            }

            return _asyncTaskManager.StartTask(log => new AsyncTask(log, userId, OfflineReportTaskKind,
                async cancel => await _reportService.BuildOfflineReport(reportId, userId, cancel))).GetStatus();
        }

        public async Task<AsyncTaskStatus> GenerateOfflineReportFromTemplate(int reportPackId, int templateId, ParameterValueInfo[] parameters, int userId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var template = await FindTemplate(context, reportPackId, templateId, cancellationToken);
            var user = await GetUser(context, userId, cancellationToken);
            if (!PermissionChecker.CanGetReportTemplate(Context(user), template.ExtensionItem))
            {
                throw new AccessDeniedException("You do not have permissions to access this template");
            }

            // The values are copied into a dictionary now, so the task does not read the caller's
            // array later.
            var values = Values(parameters);
            return _asyncTaskManager.StartTask(log => new AsyncTask(log, userId, OfflineReportTaskKind,
                async cancel => await _reportService.BuildOfflineReportTemplate(templateId, userId, values, cancel))).GetStatus();
        }

        /// <summary>
        /// A 400 answer counts as success because something answered at the address. Any other
        /// non-success code, a failed request or a timeout becomes an error result instead of an
        /// exception.
        /// </summary>
        public async Task<CheckingResult> CheckReportViewer(string uri)
        {
            if (!Uri.TryCreate(uri, UriKind.Absolute, out var address) || address.Scheme is not ("http" or "https"))
            {
                return CheckingResult.ErrorResult($"\"{uri}\" is not an HTTP or HTTPS address");
            }

            try
            {
                using var client = new HttpClient { Timeout = ReporterSettings.WebApiTimeout.ToTimeSpan() };
                using var response = await client.GetAsync(address);
                return response.IsSuccessStatusCode || response.StatusCode == System.Net.HttpStatusCode.BadRequest
                    ? CheckingResult.SuccessResult()
                    : CheckingResult.ErrorResult($"The report viewer answered {(int)response.StatusCode} {response.ReasonPhrase}");
            }
            catch (Exception e) when (e is HttpRequestException or TaskCanceledException)
            {
                return CheckingResult.ErrorResult($"The report viewer cannot be reached: {e.Message}");
            }
        }

        /// <summary>
        /// The web UI's address of a template that a monitor opens with its values; the UI asks for the
        /// template's parameters with this query (ParameterRequestType.MonitorLink).
        /// </summary>
        public async Task<string> GetReportTemplateMonitorLink(int templateId, string monitorLinkParameters)
        {
            await using var context = new ReporterDbContext();
            // Here templateId is looked up as an extension item ID. Both the item and its module
            // must not be deleted.
            var template = await context.ExtensionItems.AsNoTracking()
                               .SingleOrDefaultAsync(i => i.Id == templateId && i.Deleted == null && i.ExtensionModule.Deleted == null)
                           ?? throw new ObjectNotFoundException($"Report template with ID \"{templateId}\" not found");
            // Path and Query replace any path or query in ReportViewerUri. A null parameter string
            // gives "parameters=" with an empty value.
            return new UriBuilder(ReporterSettings.ReportViewerUri)
            {
                Path = $"reportpacks/{template.ExtensionModuleId}/templates/{templateId}",
                Query = $"requestType=MonitorLink&parameters={Uri.EscapeDataString(monitorLinkParameters ?? string.Empty)}"
            }.Uri.ToString();
        }

        /// <summary>
        /// Anyone who may read the report gets the link. Each call is audited, including the calls
        /// that SetReportLinkShare makes.
        /// </summary>
        public async Task<LinkShareInfo> GetReportLinkShare(int reportId, int userId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var report = await FindReport(context, reportId, cancellationToken);
            var user = await GetUser(context, userId, cancellationToken);
            if (!PermissionChecker.CanGetReport(Context(user), report))
            {
                throw new AccessDeniedException($"You do not have permissions to access the report with ID \"{reportId}\"");
            }

            _auditService.ReportDataAccess(AuditSource.GetSource(),
                $"Internal REST API method \"GET report direct link access state\" was executed for the report \"{report.DisplayName}\".", reportId.ToString());
            var access = report.PublicAccess;
            // When there is no access record or it is disabled, the link is still returned, but
            // its secret is empty, so it carries no token.
            if (access is null || !access.Enabled)
            {
                return new LinkShareInfo { EnableShare = false, Link = ReportLink(reportId, string.Empty) };
            }

            // An existing token pair is reused, so a shared link keeps working; a new one is made when the
            // stored token yields none.
            var pair = await _accessTokenProvider.TryGetTokenPair(access.AccessTokenId, cancellationToken);
            if (pair == null)
            {
                pair = await CreateLinkToken(access.User, reportId, cancellationToken);
                // FindReport tracks the report and its access record, so the next line saves this
                // new token ID.
                access.AccessTokenId = pair.TokenInfo.Id;
                await context.SaveChangesAsync(cancellationToken);
            }

            return new LinkShareInfo { EnableShare = true, Link = ReportLink(reportId, pair.JwtRefreshToken) };
        }

        public async Task<LinkShareInfo> SetReportLinkShare(int reportId, LinkShareUpdateRequest updateRequest, int userId, CancellationToken cancellationToken)
        {
            await using (var context = new ReporterDbContext())
            {
                var report = await FindReport(context, reportId, cancellationToken);
                var user = await GetUser(context, userId, cancellationToken);
                // Changing the link needs the right to move the report, which is more than reading
                // it needs.
                if (!PermissionChecker.CanMoveReport(Context(user), report))
                {
                    throw new AccessDeniedException("You do not have permissions to change the direct link of this report");
                }

                // The link's user exists only for the link; it reads this report and nothing else.
                if (report.PublicAccess == null)
                {
                    // The GUID keeps the name of each link user unique.
                    var name = $"{SharedConstants.ReportUserName}:{Guid.NewGuid()}";
                    var linkUser = new CommonUser { Name = name, DisplayName = name, Domain = string.Empty, RoleType = AccessTokenRole.ReportViewerUser };
                    context.CommonUsers.Add(linkUser);
                    // The user is saved first so that it has an ID, which the link token carries
                    // as ReporterUserId.
                    await context.SaveChangesAsync(cancellationToken);
                    report.PublicAccess = new ReportPublicAccess { User = linkUser, AccessTokenId = (await CreateLinkToken(linkUser, reportId, cancellationToken)).TokenInfo.Id };
                }
                else if (updateRequest.ResetLink)
                {
                    // The token behind the earlier link is deleted before a new one replaces it.
                    if (report.PublicAccess.AccessTokenId is { } tokenId)
                    {
                        await _accessTokenProvider.DeleteToken(tokenId, cancellationToken);
                    }

                    report.PublicAccess.AccessTokenId = (await CreateLinkToken(report.PublicAccess.User, reportId, cancellationToken)).TokenInfo.Id;
                }

                // Every call sets Enabled, including the call that has just created the access
                // record.
                report.PublicAccess.Enabled = updateRequest.EnableShare;
                await context.SaveChangesAsync(cancellationToken);
                _auditService.ReportAdminAction(AuditSource.GetSource(),
                    $"Direct link of the report \"{report.DisplayName}\" was {(updateRequest.EnableShare ? "enabled" : "disabled")}{(updateRequest.ResetLink ? " and reset" : string.Empty)}.", nameof(SetReportLinkShare));
            }

            // The first context is closed before this call. The call opens its own context, checks
            // read permission again and writes a second audit entry.
            return await GetReportLinkShare(reportId, userId, cancellationToken);
        }

        /// <summary>
        /// These lookups throw not found when the task belongs to another user or is of another
        /// kind.
        /// </summary>
        public Task<AsyncTaskStatus> GetOfflineReportAsyncTaskStatus(Guid taskId, int userId) => Task.FromResult(FindTask(taskId, userId, OfflineReportTaskKind).GetStatus());

        public Task<AsyncTaskStatus> GetReportExportAsyncTaskStatus(Guid taskId, int userId) => Task.FromResult(FindTask(taskId, userId, ReportFoldersManager.ExportTaskKind).GetStatus());

        public Task<AsyncTaskStatus> GetReportImportAsyncTaskStatus(Guid taskId, int userId) => Task.FromResult(FindTask(taskId, userId, ReportFoldersManager.ImportTaskKind).GetStatus());

        /// <summary>
        /// Any kind of the user's task can be cancelled here. The status is read after the cancel
        /// request, so it may still show the task running.
        /// </summary>
        public Task<AsyncTaskStatus> CancelAsyncTask(Guid taskId, int userId)
        {
            _asyncTaskManager.CancelTask(taskId, userId);
            var task = _asyncTaskManager.FindTask(taskId, userId);
            return Task.FromResult(new AsyncTaskStatus { Id = task.Id, State = task.State, Result = task.Result });
        }

        /// <summary>
        /// The web API's file route for a file of the file storage, with a refresh token of the user for the
        /// purpose named by the link's target.
        /// </summary>
        public async Task<Uri> MakeFileLink(string linkTarget, string fileContentKey, int userId, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var user = await GetUser(context, userId, cancellationToken);
            var pair = await CreateUserTokenPair(user, linkTarget, cancellationToken);
            // fileContentKey must not be null, because Uri.EscapeDataString throws on null. The
            // link points at the local machine's HTTPS port and carries the refresh token in its
            // query.
            return new UriBuilder(Uri.UriSchemeHttps, ReporterSettings.LocalMachineName, ReporterSettings.WebApiHttpsPort, "api/v2.3/resources/file")
            {
                Query = $"fileContentKey={Uri.EscapeDataString(fileContentKey)}&secret={Uri.EscapeDataString(pair.JwtRefreshToken)}"
            }.Uri;
        }

        private AsyncTask FindTask(Guid taskId, int userId, string kind) =>
            _asyncTaskManager.FindTask<AsyncTask>(taskId, userId) is { } task && task.Kind == kind
                ? task
                : throw new ObjectNotFoundException($"Task with ID \"{taskId}\" not found");

        /// <summary>
        /// The random secret_id appears in both the query and the cookie name, so several previews
        /// can be open at once without sharing a cookie. Keys are written unescaped, and only the
        /// values are escaped.
        /// </summary>
        private async Task<(Uri, HttpCookieDto)> ViewerLink(CommonUser user, Dictionary<string, string> query, CancellationToken cancellationToken)
        {
            var pair = await CreateUserTokenPair(user, "ReportPreview", cancellationToken);
            var secretId = Guid.NewGuid().ToString("N");
            query["secret_id"] = secretId;
            var uri = new UriBuilder(ReporterSettings.ReportViewerUri)
            {
                Query = string.Join("&", query.Select(p => $"{p.Key}={Uri.EscapeDataString(p.Value)}"))
            }.Uri;
            // SameSite None lets the browser send the cookie on cross-site requests. The cookie
            // expires five minutes after the link is made.
            var cookie = new HttpCookieDto
            {
                Key = $"reporter_pd_{secretId}",
                Value = HttpUtility.UrlEncode(JsonConvert.SerializeObject(new Dictionary<string, string> { ["secret"] = pair.JwtRefreshToken })),
                SameSite = ReporterWebApiCookieSameSite.None,
                Expires = DateTimeOffset.UtcNow.AddMinutes(5)
            };
            return (uri, cookie);
        }

        /// <summary>
        /// The link token always has the report viewer role and both flags, whatever the link
        /// user's role is. The SharedReportId claim ties it to the one report.
        /// </summary>
        private Task<JwtTokenPair> CreateLinkToken(CommonUser linkUser, int reportId, CancellationToken cancellationToken) =>
            _accessTokenProvider.CreateTokenPair(new TokenRequestData
            {
                Login = linkUser.DisplayName,
                Sid = linkUser.Sid,
                ReporterUserId = linkUser.Id,
                Role = AccessTokenRole.ReportViewerUser,
                Flags = AccessTokenFlags.ReportView | AccessTokenFlags.DirectLink,
                TokenPurpose = "ReportLinkShare",
                AdditionalClaims = new Dictionary<string, string> { ["SharedReportId"] = reportId.ToString() }
            }, cancellationToken);

        /// <summary>
        /// The token keeps the user's own role. The login falls back to Name when DisplayName is
        /// null.
        /// </summary>
        private Task<JwtTokenPair> CreateUserTokenPair(CommonUser user, string purpose, CancellationToken cancellationToken) =>
            _accessTokenProvider.CreateTokenPair(new TokenRequestData
            {
                Login = user.DisplayName ?? user.Name,
                Sid = user.Sid,
                ReporterUserId = user.Id,
                Role = user.RoleType,
                Flags = AccessTokenFlags.ReportView | AccessTokenFlags.RefreshOnce,
                TokenPurpose = purpose
            }, cancellationToken);

        /// <summary>
        /// A null or empty secret gives "secret=" with no value.
        /// </summary>
        private static string ReportLink(int reportId, string secret) =>
            new UriBuilder(ReporterSettings.ReportViewerUri) { Query = $"reportId={reportId}&secret={Uri.EscapeDataString(secret ?? string.Empty)}" }.Uri.ToString();

        /// <summary>
        /// For example, [a="x", a="y", b=JSON string "z", c=5] gives {a:"x", b:"z", c:"5"}. A null
        /// value stays null, and a null name makes ToDictionary throw.
        /// </summary>
        private static Dictionary<string, string> Values(ParameterValueInfo[] parameters) =>
            (parameters ?? []).GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.First().Value is System.Text.Json.JsonElement { ValueKind: System.Text.Json.JsonValueKind.String } text
                ? text.GetString()
                : g.First().Value?.ToString());

        private static UserPermissionContext Context(CommonUser user) => new(user.Id, user.DisplayName, user.Sid, user.RoleType);

        /// <summary>
        /// A user marked deleted counts as not found.
        /// </summary>
        private static async Task<CommonUser> GetUser(ReporterDbContext context, int userId, CancellationToken cancellationToken) =>
            await context.CommonUsers.AsNoTracking().SingleOrDefaultAsync(u => u.Id == userId && u.Deleted == null, cancellationToken)
            ?? throw new ObjectNotFoundException($"User with ID \"{userId}\" not found");

        /// <summary>
        /// This query is tracked, because GetReportLinkShare and SetReportLinkShare save changes to
        /// PublicAccess through it.
        /// </summary>
        private static async Task<RsReport> FindReport(ReporterDbContext context, int reportId, CancellationToken cancellationToken) =>
            await context.RsReports
                .Include(r => r.RsReportDefinition).ThenInclude(d => d.ExtensionItem).ThenInclude(i => i.ExtensionModule)
                .Include(r => r.PublicAccess).ThenInclude(a => a.User)
                .SingleOrDefaultAsync(r => r.Id == reportId && r.Deleted == null, cancellationToken)
            ?? throw new ObjectNotFoundException($"Report with ID \"{reportId}\" not found");

        /// <summary>
        /// This query is not tracked, and ExtensionModule is loaded for the permission check.
        /// </summary>
        private static async Task<RsReportDefinition> FindTemplate(ReporterDbContext context, int packId, int templateId, CancellationToken cancellationToken) =>
            await context.RsReportDefinitions.AsNoTracking()
                .Include(d => d.ExtensionItem).ThenInclude(i => i.ExtensionModule)
                .SingleOrDefaultAsync(d => d.Id == templateId && d.Deleted == null && d.ExtensionItem.ExtensionModuleId == packId && d.ExtensionItem.Deleted == null, cancellationToken)
            ?? throw new ObjectNotFoundException($"Report template with ID \"{templateId}\" not found in the report pack with ID \"{packId}\"");
    }
}
