using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.ExternalApplications;
using Cyleno.Reporter.Shared.Infos.JobCalendar;
using Cyleno.Reporter.Shared.Interfaces;
using MelneRio.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using SelvoVio;
using Serilog;
using JsonWebKey = Microsoft.IdentityModel.Tokens.JsonWebKey;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// The external applications that embed the reporter (backup servers, the data-resilience UI, the
    /// report caching service), registered in common.ExtAppAuth by their cross-app Uid with the JSON web key
    /// they sign with. A backup server gets an account named by its Uid, built-in dashboards and links into
    /// the web UI (dashboards, report templates, catalogs, job calendar) in the theme it asks for; its data
    /// is shown once licensed and collected. A registration removed is kept, marked deleted, until the data
    /// administration job deletes its data.
    /// </summary>
    public partial class ExtAppService
    {
        /// <summary>The fixed cross-app Uid of the data-resilience UI.</summary>
        private static readonly Guid VdroCrossApplicationUid = new("5b1fd1e5-4c7e-4ad4-9a53-2d0a8d7f2a61");

        private readonly ILogger logger;
        private readonly IDashboardManager dashboardService;
        private readonly IReportFoldersManager _foldersManager;
        private readonly ITaskManager _taskManager;
        private readonly IAuditService _auditService;
        private readonly ICertProviderService _certProviderService;

        public ExtAppService(ILogger logger, IDashboardManager dashboardService, IReportFoldersManager foldersManager, ITaskManager taskManager,
            IAuditService auditService, ICertProviderService certProviderService)
        {
            this.logger = logger;
            this.dashboardService = dashboardService;
            _foldersManager = foldersManager;
            _taskManager = taskManager;
            _auditService = auditService;
            _certProviderService = certProviderService;
        }

        public async Task<ICollection<ExtApplicationDashboardInfo>> GetCrossAppDashboards(Guid crossAppUid, string theme, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            var app = await FindApp(context, crossAppUid, cancel);
            // An unknown or removed application gets an empty list, not an error.
            if (app == null)
            {
                return [];
            }

            // This is checked before the dashboards are made, so none are made for an unlicensed
            // or not yet collected backup server.
            await ThrowIfNotReady(context, app, cancel);
            // The built-in dashboards are made on the first request, not again while a live one is left.
            if (!await context.Dashboards.AnyAsync(d => d.ExtApplicationId == app.ExtAppId && d.Deleted == null, cancel))
            {
                // The last flag is true for the data-resilience UI types, VdroUi and Vdro.
                await dashboardService.CreateCrossAppDashboards(app.ExtAppId, app.EntityId, app.AppType is CrossAppTypeEnum.VdroUi or CrossAppTypeEnum.Vdro, cancel);
            }

            // Only built-in dashboards are returned, in their set position. TemplateUid is the
            // module Uid of the first live widget, or null for a dashboard with none.
            var dashboards = await context.Dashboards.AsNoTracking()
                .Where(d => d.ExtApplicationId == app.ExtAppId && d.Deleted == null && d.IsBuiltIn)
                .OrderBy(d => d.Position)
                .Select(d => new
                {
                    d.Id, d.Name, d.DashboardImageId, d.DashboardColor,
                    Uid = d.DashboardWidgets.Where(w => w.Deleted == null).Select(w => (Guid?)w.ExtensionItemWidget.ExtensionItem.ExtensionModule.Uid).FirstOrDefault()
                })
                .ToListAsync(cancel);

            // The audit record is written only after the data is read, so a refused request leaves
            // no record.
            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET external application dashboards\" was executed for the application \"{app.AppType} {app.Hostname}\"");
            // Dashboard links carry the theme but no backupServerId.
            return dashboards.Select(d => new ExtApplicationDashboardInfo
            {
                DashboardId = d.Id,
                TemplateUid = d.Uid?.ToString(),
                DisplayName = d.Name,
                Icon = d.DashboardImageId,
                Color = d.DashboardColor,
                Link = UiLink($"dashboards/{d.Id}", theme)
            }).ToList();
        }

        public async Task<ICollection<ExtApplicationReportTemplateInfo>> GetCrossAppReportTemplates(Guid crossAppUid, string theme, CancellationToken cancel = default)
        {
            await using var context = new ReporterDbContext();
            var app = await FindApp(context, crossAppUid, cancel);
            if (app == null)
            {
                return [];
            }

            await ThrowIfNotReady(context, app, cancel);
            // The templates of the report packs about backups.
            var templates = await context.RsReportDefinitions.AsNoTracking()
                .Where(d => d.Deleted == null && d.Visible && d.ExtensionItem != null && d.ExtensionItem.Deleted == null &&
                            d.ExtensionItem.ExtensionModule.Deleted == null && d.ExtensionItem.ExtensionModule.ExtensionModuleType == ExtensionModuleType.ReportPack &&
                            (d.ExtensionItem.ExtensionModule.Infrastructure == InfrastructureType.Backup || d.ExtensionItem.ExtensionModule.Infrastructure == InfrastructureType.Vbr))
                .OrderBy(d => d.DisplayName)
                .Select(d => new { d.Id, d.Name, d.DisplayName, PackId = d.ExtensionItem.ExtensionModuleId, PackUid = d.ExtensionItem.ExtensionModule.Uid, PackName = d.ExtensionItem.ExtensionModule.Name })
                .ToListAsync(cancel);

            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET external application reports\" was executed for the application \"{app.AppType} {app.Hostname}\"");
            // TemplateUid is the pack's Uid, a dot and the template's name. The link is scoped to
            // the application's backup server.
            return templates.Select(t => new ExtApplicationReportTemplateInfo
            {
                TemplateId = t.Id,
                TemplateUid = $"{t.PackUid}.{t.Name}",
                DisplayName = t.DisplayName,
                ModuleName = t.PackName,
                Link = UiLink($"reportpacks/{t.PackId}/templates/{t.Id}", theme, app.EntityId)
            }).ToList();
        }

        public async Task<ICollection<ExtApplicationCatalogInfo>> GetCrossAppCatalogs(Guid crossAppUid, string theme, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            var app = await FindApp(context, crossAppUid, cancel);
            if (app == null)
            {
                return [];
            }

            await ThrowIfNotReady(context, app, cancel);
            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET external application catalogs\" was executed for the application \"{app.AppType} {app.Hostname}\"");
            // The two catalogs are fixed, and only the theme and the backup scope vary.
            return
            [
                new ExtApplicationCatalogInfo { CatalogName = "Report Catalog", CatalogLink = UiLink("reportpacks", theme, app.EntityId) },
                new ExtApplicationCatalogInfo { CatalogName = "Saved Reports", CatalogLink = UiLink("reports", theme, app.EntityId) }
            ];
        }

        public async Task<ExtApplicationJobCalendarInfo> GetJobCalendarLink(Guid crossAppUid, string theme, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            var app = await FindApp(context, crossAppUid, cancel);
            if (app == null)
            {
                // An unknown or removed application gets an empty link.
                return new ExtApplicationJobCalendarInfo { JobCalendarLink = string.Empty };
            }

            // Only the licence is checked here, so the calendar link is given even before data
            // collection has run.
            if (await IsUnlicensedBackup(context, app.EntityId, cancel))
            {
                throw new IncompatibleLicenseException(UnlicensedMessage);
            }

            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET external calendar link\" was executed for the application \"{app.AppType} {app.Hostname}\"");
            return new ExtApplicationJobCalendarInfo { JobCalendarLink = UiLink("jobcalendar", theme, app.EntityId) };
        }

        public async Task<GrpcReporterProto.VbrCrossAppDataResponse> GetOrAddVbrCrossAppRegistration(GrpcReporterProto.VbrCrossAppDataRequest request, CancellationToken cancel)
        {
            // The new key is returned when one was made, else the stored one, else an empty
            // string.
            var (crossAppUid, storedKey, newKey) = await GetOrAddCrossAppRegistration(CrossAppTypeEnum.Vbr, request.VbrEntityId, request.VbrHostName, null, cancel);
            await _taskManager.DppoTaskSyncWithExtApps(cancel);
            // This is the certificate bound to the HTTPS port on any address. The field is empty
            // when none is bound.
            var certificate = _certProviderService.TryGetBindedCert(new System.Net.IPEndPoint(System.Net.IPAddress.Any, ReporterSettings.WebApiHttpsPort));
            return new GrpcReporterProto.VbrCrossAppDataResponse
            {
                CrossAppUid = crossAppUid.ToString(),
                CrossAppJsonWebKey = newKey ?? storedKey ?? string.Empty,
                RestApiUrl = WebApiUrl,
                RestApiCertificate = certificate == null ? string.Empty : certificate.ExportCertificatePem()
            };
        }

        public async Task TryRemoveVbrCrossAppRegistration(GrpcReporterProto.VbrRemoveCrossAppRequest request, CancellationToken cancel)
        {
            await using (var context = new ReporterDbContext())
            {
                // Every live registration of that backup server is marked removed, each with its
                // own audit record. The data stays until DeleteOutOfDateData.
                foreach (var app in await context.ExtAppAuth.Where(a => a.AppType == CrossAppTypeEnum.Vbr && a.EntityId == request.VbrEntityId && a.DeleteTime == null).ToListAsync(cancel))
                {
                    app.DeleteTime = DateTime.UtcNow;
                    _auditService.ReportAdminAction(AuditSource.GetSource(), $"External application \"{app.AppType} {app.Hostname}\" was unregistered.", nameof(TryRemoveVbrCrossAppRegistration));
                }

                // All changes are saved at once. When none is found, nothing changes, but the sync
                // still runs.
                await context.SaveChangesAsync(cancel);
            }

            // The sync runs after the save, so it sees the registrations as removed.
            await _taskManager.DppoTaskSyncWithExtApps(cancel);
        }

        /// <summary>
        /// Deletes what the removed registrations leave (their dashboards, their account's report folders and
        /// the account), then the registrations themselves.
        /// </summary>
        public async Task DeleteOutOfDateData(Guid? extAppId, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            // Only registrations marked removed are taken, and a null extAppId takes all of them.
            var apps = await context.ExtAppAuth
                .Where(a => a.DeleteTime != null && (extAppId == null || a.CrossAppUid == extAppId))
                .ToListAsync(cancel);
            foreach (var app in apps)
            {
                foreach (var dashboard in await context.Dashboards.Where(d => d.ExtApplicationId == app.ExtAppId).ToListAsync(cancel))
                {
                    // A dashboard already deleted keeps its time. Each dashboard is detached so
                    // none points to the registration removed below.
                    dashboard.Deleted ??= DateTime.UtcNow;
                    dashboard.ExtApplicationId = null;
                }

                if (app.CrossAppUid is { } uid)
                {
                    // The folder manager deletes the folders at once, before this context's
                    // changes are saved.
                    await _foldersManager.DeleteExtAppRootFolder(uid, cancel);
                    // The account was named by Guid.ToString, which is lower case, and both sides
                    // are lowered to match.
                    var name = uid.ToString().ToLower();
                    foreach (var user in await context.CommonUsers.Where(u => u.Deleted == null && u.Name.ToLower() == name).ToListAsync(cancel))
                    {
                        user.Deleted = DateTime.UtcNow;
                    }
                }

                // A registration without a cross-app Uid loses only its dashboards' link.
                context.ExtAppAuth.Remove(app);
            }

            // Dashboards, accounts and registrations are saved together.
            await context.SaveChangesAsync(cancel);
            logger.Information("Data of {Count} removed external applications deleted", apps.Count);
        }

        public async Task<ExtAppRegisterResponse> RegisterExtReporterCacheService(ExtAppRegisterRequest request, CancellationToken cancel)
        {
            // Only the caching service registers here.
            if (request.AppType != CrossAppTypeEnum.CachingService)
            {
                throw new BadRequestException($"Application type \"{request.AppType}\" cannot be registered here");
            }

            var (crossAppUid, _, newKey) = await GetOrAddCrossAppRegistration(CrossAppTypeEnum.CachingService, null, request.RemoteHost, request.RemoteJsonWebKeyPublic, cancel);
            await using (var context = new ReporterDbContext())
            {
                var app = await context.ExtAppAuth.SingleAsync(a => a.CrossAppUid == crossAppUid, cancel);
                // The host name is written as host:port in a second context, after the
                // registration is made.
                app.Hostname = $"{request.RemoteHost}:{request.RemotePort}";
                await context.SaveChangesAsync(cancel);
            }

            // The new key holds the private part. Only the public fields below are copied into the
            // answer, so D, P, Q and the other private parameters are left out.
            var key = JsonConvert.DeserializeObject<JsonWebKey>(newKey);
            return new ExtAppRegisterResponse
            {
                CrossAppUid = crossAppUid,
                JsonWebKeyPublic = JsonConvert.SerializeObject(new JsonWebKey { Kty = key.Kty, Kid = key.Kid, N = key.N, E = key.E, Alg = key.Alg, Use = key.Use })
            };
        }

        private const string UnlicensedMessage = "Cannot display the dashboard. Either the license key of the backup server does not allow monitoring or Cyleno ONE is running in the Community Edition and has exceeded the maxim number of allowed registered backup servers.";

        /// <summary>
        /// This is the local machine's name and the web API's HTTPS port, with the "/api" path.
        /// </summary>
        private static string WebApiUrl => $"https://{ReporterSettings.LocalMachineName}:{ReporterSettings.WebApiHttpsPort}/api";

        /// <summary>A path of the web UI (relative to its host) with the theme and the backup scope that the application asks for.</summary>
        private static string UiLink(string path, string theme, long? backupServerId = null)
        {
            var query = new List<string>();
            if (!string.IsNullOrEmpty(theme))
            {
                // The theme is escaped; the numeric ID needs no escaping.
                query.Add($"theme={Uri.EscapeDataString(theme)}");
            }

            if (backupServerId != null)
            {
                query.Add($"backupServerId={backupServerId}");
            }

            // E.g. UiLink("reports", "dark", 12) gives "/reports?theme=dark&backupServerId=12". An
            // empty theme and a null ID are left out.
            return $"/{path}" + (query.Count > 0 ? "?" + string.Join("&", query) : string.Empty);
        }

        /// <summary>
        /// Removed registrations count as absent. The row is read untracked.
        /// </summary>
        private static Task<CommonExtAppAuth> FindApp(ReporterDbContext context, Guid crossAppUid, CancellationToken cancel) =>
            context.ExtAppAuth.AsNoTracking().FirstOrDefaultAsync(a => a.CrossAppUid == crossAppUid && a.DeleteTime == null, cancel);

        private async Task ThrowIfNotReady(ReporterDbContext context, CommonExtAppAuth app, CancellationToken cancel)
        {
            // The licence is checked first, so an unlicensed server gets that error before any
            // collection check.
            if (await IsUnlicensedBackup(context, app.EntityId, cancel))
            {
                throw new IncompatibleLicenseException(UnlicensedMessage);
            }

            // A backup server's data is shown once its collection has run.
            if (app.AppType == CrossAppTypeEnum.Vbr && !await HasBackupTaskSessions(context, app.EntityId, cancel))
            {
                throw new VbrDataCollectionInProgressException("Cannot display data. The data collection task is in progress. Try again later.");
            }
        }

        /// <summary>True when the application's backup server does not license monitoring; null is no backup server.</summary>
        private static async Task<bool> IsUnlicensedBackup(ReporterDbContext context, long? entityId, CancellationToken cancel) =>
            entityId != null && await context.BpBackupServers.AsNoTracking()
                .AnyAsync(s => s.Id == entityId && s.LicenseBehaviour == (int)JobCalendarBackupLicenseBehaviour.Unlicensed, cancel);

        /// <summary>
        /// A new RSA key for the application: kept (with its private part) as the registration's key and
        /// returned to be handed to the application.
        /// </summary>
        private static JsonWebKey CreateJwk(CommonExtAppAuth auth, string hostName, long? entityId = null)
        {
            // The 2048-bit key is exported with its private parameters, so the JSON stored on the
            // registration can sign.
            using var rsa = RSA.Create(2048);
            // KeyId is the host name, with ":entityId" added when one is given, e.g. "backup01:7".
            var key = JsonWebKeyConverter.ConvertFromRSASecurityKey(new RsaSecurityKey(rsa.ExportParameters(true))
            {
                KeyId = entityId == null ? hostName : $"{hostName}:{entityId}"
            });
            key.Alg = SecurityAlgorithms.RsaSha256;
            key.Use = "sig";
            // The key is only set on the registration; saving it is left to the caller.
            auth.JsonWebKey = JsonConvert.SerializeObject(key);
            return key;
        }

        /// <summary>The account that a backup server's users reach the reporter with: named by its cross-app Uid.</summary>
        private static async Task CreateVbrExtAppUser(Guid crossAppUid, string hostName, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            // This uses its own context and is saved at once. The name is the Uid's lower-case
            // text, the form DeleteOutOfDateData matches.
            context.CommonUsers.Add(new CommonUser
            {
                Name = crossAppUid.ToString(),
                DisplayName = hostName,
                Domain = string.Empty,
                RoleType = AccessTokenRole.ExtApplication
            });
            await context.SaveChangesAsync(cancel);
        }
    }
}
