/*
 * Returns the built-in dashboards of one external application, found by its cross-app uid, and
 * creates them on first request. The method loads the live application row with a count of its
 * undeleted dashboards and rejects unlicensed backups. When no dashboards exist, it asks the
 * database service to create them. It then queries the built-in dashboards and resolves each one,
 * through its first widget, to a module uid that yields a template uid and a link. Successful
 * reads are audited, and any exception is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Serilog;
using SelvoVio;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.ExternalApplications;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Service.Services
{
    public partial class ExtAppService : IExtAppService
    {
        public async Task<ICollection<ExtApplicationDashboardInfo>> GetCrossAppDashboards(Guid crossAppUid, string theme, CancellationToken cancel)
        {
            // The operation scope records an outcome for each exit path through
            // FinishOperationText.
            using var taskContext = _logger.Operation($"Uid:\"{crossAppUid}\"");

            try
            {
                // The lookup, the license check and the dashboard query all share this one
                // context, which is disposed when the method returns.
                await using var repo = new ReporterDbContext();

                // Only dashboards with a null Deleted are counted, so an application whose
                // dashboards were all deleted gets them created again.
                var crossApp = await repo.ExtAppAuth.AsNoTracking()
                    .Where(a => a.CrossAppUid == crossAppUid && a.DeleteTime == null)
                    .Select(d => new
                    {
                        d.ExtAppId,
                        d.AppType,
                        d.Hostname,
                        d.CrossAppUid,
                        d.EntityId,
                        DashboardsCount = d.Dashboards.Count(m => m.Deleted == null)
                    })
                    .FirstOrDefaultAsync(cancel);

                // An unknown or deleted uid yields an empty list rather than an exception.
                if (crossApp == null)
                {
                    taskContext.FinishOperationText = "CrossAppUid not found";
                    return new List<ExtApplicationDashboardInfo>();
                }

                if (await IsUnlicensedBackup(repo, crossApp.EntityId, cancel))
                {
                    throw new IncompatibleLicenseException("Cannot display the dashboard. Either the license key of the backup server does not allow monitoring or Cyleno ONE is running in the Community Edition and has exceeded the maxim number of allowed registered backup servers.", null);
                }

                if (crossApp.DashboardsCount == 0)
                {
                    try
                    {
                        // The last argument is true only for VonickCE applications.
                        await _dbService.CreateCrossAppDashboards(crossApp.ExtAppId, crossApp.EntityId, crossApp.AppType == CrossAppTypeEnum.VonickCE, cancel);
                    }
                    catch (Exception ex)
                    {
                        // For ONE applications, a creation failure is reported to the caller as
                        // data collection still in progress. Other types quietly get an empty
                        // list. The thrown exception also passes through the outer catch and is
                        // logged there.
                        taskContext.FinishOperationText = "Unable to create dashboard: " + ex.Message;
                        Log.Verbose(ex, "Unable to create dashboard");

                        if (crossApp.AppType == CrossAppTypeEnum.ONE)
                        {
                            throw new VbrDataCollectionInProgressException("Cannot display data on the dashboard. The data collection task is in progress. Try again later.");
                        }

                        return new List<ExtApplicationDashboardInfo>();
                    }
                }

                // This query runs after creation, so dashboards created just above are returned.
                // The second Select uses _widgetsUidMap and GetDashboardLink, which EF Core
                // evaluates on the client in the final projection. If a module uid has no entry in
                // the map, TemplateUid falls back to the uid's string form.
                var dashboardsInfo = await repo.Dashboards.AsNoTracking()
                    .Include(d => d.ExtApplication)
                    .Where(d => d.Deleted == null && d.IsBuiltIn &&
                                d.ExtApplication.CrossAppUid == crossAppUid &&
                                d.ExtApplication.DeleteTime == null)
                    .Select(d => new
                    {
                        d.Id,
                        d.Name,
                        d.DashboardImageId,
                        d.DashboardColor,
                        Uid = d.DashboardWidgets.First().ExtensionItemWidget.ExtensionItem.ExtensionModule.Uid
                    })
                    .Select(d => new ExtApplicationDashboardInfo
                    {
                        DashboardId = d.Id,
                        TemplateUid = _widgetsUidMap.GetValueOrDefault(d.Uid, d.Uid.ToString()),
                        DisplayName = d.Name,
                        Icon = d.DashboardImageId,
                        Color = d.DashboardColor,
                        Link = GetDashboardLink(d.Id, d.Uid, theme)
                    })
                    .ToListAsync(cancel);

                // Auditing happens only when the dashboards were read successfully.
                _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET external application dashboards\" was executed for the application \"{crossApp.AppType} {crossApp.Hostname}\"");
                taskContext.FinishOperationText = "Found: " + dashboardsInfo.ToJsonSafe();

                return dashboardsInfo;
            }
            catch (Exception ex)
            {
                // The message is always logged, but the exception object is attached only when
                // DetailedLogging is on.
                _logger.Error(CommonSettings.DetailedLogging ? ex : null, "Failed to get ExtApp dashboards: {ErrorMessage}", ex.Message);
                throw;
            }
        }
    }
}
