/*
 * Answers an external application, identified by a cross-app UID, with the report catalogs and
 * dashboards it may link to. Each method opens its own ReporterDbContext and looks up the
 * authorization row for the UID that is not deleted. If no row exists, it stops early with an
 * empty or partial list. If licensing allows access, it builds fixed entries whose links come from
 * the theme, reports a data-access audit event and records the result on the logging operation.
 * The catalog method also requires finished data collection for VBR applications, and in both
 * methods every failure is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

using Serilog;

using SelvoVio;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Common.Assets;
using Cyleno.Reporter.Entities.Common.ReportingSystem;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Watchdog;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Assets;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.ExternalApplications;
using Cyleno.Reporter.Shared.Infos.ReportingSystem;
using Cyleno.Reporter.Service.Helpers;
using Cyleno.Reporter.Service.Helpers.Watchdog;
using Cyleno.Reporter.Service.Helpers.Watchdog.Licenses;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;
using CrossAppUid = System.Guid;
using ExtAppId = System.Int64;
using EntityId = System.Int64?;

namespace Cyleno.Reporter.Service.Services;

public partial class ExtAppService : IExtAppService
{
    /// <summary>
    /// Returns two entries, the report catalog and the saved-reports link, or an empty collection
    /// when the UID has no live authorization; it throws when licensing or data collection blocks
    /// access.
    /// </summary>
    public async Task<global::System.Collections.Generic.ICollection<global::Cyleno.Reporter.Shared.Infos.ExternalApplications.ExtApplicationCatalogInfo>> GetCrossAppCatalogs(Guid crossAppUid, string theme, CancellationToken cancel)
    {
        // The success and not-found paths set FinishOperationText on this scope before returning;
        // the catch path leaves it unset.
        using var _operationContext = _logger.Operation($"Uid:\"{crossAppUid}\"");

        try
        {
            // A new context per call, disposed asynchronously on exit; it is passed to the helper
            // checks so they query through this same context.
            await using var dbContext = new ReporterDbContext();

            // A row counts only while DeleteTime still holds its default value, so deleted
            // authorizations are skipped; if several rows share the UID, FirstOrDefaultAsync takes
            // one. AsNoTracking fits because nothing is written back.
            var authorizationByUid = await dbContext.ExtAppAuth.AsNoTracking()
                .Where(a => a.CrossAppUid == crossAppUid && a.DeleteTime == default)
                .Select(a => new { a.ExtAppId, a.AppType, a.Hostname, a.CrossAppUid, a.EntityId })
                .FirstOrDefaultAsync(cancel);

            if (authorizationByUid is null)
            {
                _operationContext.FinishOperationText = "CrossAppUid not found";
                // An unknown UID is not an error here: the caller gets an empty collection, not an
                // exception.
                return [];
            }

            // EntityId aliases long?, so a null entity id reaches the helper unchanged.
            var isOptimizedInfra = await IsUnlicensedBackup(dbContext, authorizationByUid.EntityId, cancel);
            if (isOptimizedInfra)
            {
                // Thrown inside the try, so it also passes through the catch below and is logged
                // before it reaches the caller.
                throw new IncompatibleLicenseException(
                    "Cannot display the dashboard. Either the license key of the backup server does not allow monitoring or Cyleno ONE is running in the Community Edition and has exceeded the maxim number of allowed registered backup servers.");
            }

            // the catalog can only be shown once the data of the backup server
            // has been collected, so the collection status is checked here.
            if (authorizationByUid.AppType == CrossAppTypeEnum.VBR)
            {
                // Other application types skip this check and go straight to building the catalog.
                bool isVbrAppCollected = await VbrAppIsCollected(
                    dbContext, authorizationByUid.EntityId, cancel);
                if (!isVbrAppCollected)
                {
                    throw new VbrDataCollectionInProgressException(
                        "Cannot display the report catalog. The data collection task is in progress. Try again later.");
                }
            }

            // Both links depend on the caller's theme, so the same UID can yield different links
            // for different themes.
            global::Cyleno.Reporter.Shared.Infos.ExternalApplications.ExtApplicationCatalogInfo[] result =
                [
                    new ExtApplicationCatalogInfo()
                    {
                        CatalogName = "Report Catalog",
                        CatalogLink = GetTemplatesCatalogLink(theme)
                    },
                    new ExtApplicationCatalogInfo()
                    {
                        CatalogName = "Saved Reports",
                        CatalogLink = GetSavedReportsLink(theme)
                    }
                ];

            // audit event - catalogue "used"
            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET external application catalogs\" was executed for the application \"{authorizationByUid.AppType} {authorizationByUid.Hostname}\"", default);

            _operationContext.FinishOperationText = "Found: " + result.ToJsonSafe();
            return result;
        }
        catch (Exception e)
        {
            // The exception object is attached only when DetailedLogging is on; otherwise only its
            // message is logged. The bare throw keeps the original stack trace.
            _logger.Error(CommonSettings.DetailedLogging ? e : null,
                "Failed to get ExtApp report templates: {ErrorMessage}", e.Message);
            throw;
        }
    }

    /// <summary>
    /// Unlike the catalog method, this one loads dashboards linked to the UID in the catalog table
    /// before checking authorization, so an unknown UID still returns those linked dashboards.
    /// </summary>
    public async Task<global::System.Collections.Generic.ICollection<global::Cyleno.Reporter.Shared.Infos.ExternalApplications.ExtApplicationDashboardInfo>> GetCrossAppDashboards(Guid crossAppUid, String theme, CancellationToken cancel)
    {
        using var _operationContext = _logger.Operation($"Uid:\"{crossAppUid}\"");

        // Declared outside the try so that the early return for a missing authorization can hand
        // back what was gathered so far.
        List<ExtApplicationDashboardInfo> result = [];

        try
        {
            await using var dbContext = new ReporterDbContext();

            // This query is not run here. It runs once through AnyAsync and again as a subquery
            // inside Contains below, and entries with a default DashboardUid are dropped.
            var externalUids = dbContext.ExtAppCatalogApp
                .Where(k => k.CatalogUid.Equals(crossAppUid))
                .Select(k => k.DashboardUid)
                .Where(k => k != default);

            // Skips the dashboard query entirely when no UID is linked.
            if (await externalUids.AnyAsync(cancel))
            {
                // Each matched dashboard becomes a DashboardInfo, which is then wrapped in an
                // ExtApplicationDashboardInfo.
                var nonbuiltinDashBoards = await dbContext.DashboardApps
                    .Where(k => externalUids.Contains(k.DashboardUid))
                    .Select(k => new DashboardInfo()
                    {
                        DashboardId = k.DashboardId,
                        DashboardUid = k.DashboardUid,
                        DashboardName = k.GetDisplayNameWithUid(),
                        DashboardType = DashboardTypeEnum.Builtin
                    })
                    .ToListAsync(cancel);

                result.AddRange(nonbuiltinDashBoards.Select(k => new ExtApplicationDashboardInfo(k)));
            }

            var authorizationByUid = await dbContext.ExtAppAuth.AsNoTracking()
                .Where(a => a.CrossAppUid == crossAppUid && a.DeleteTime == default)
                .Select(a => new { a.ExtAppId, a.AppType, a.Hostname, a.CrossAppUid, a.EntityId })
                .FirstOrDefaultAsync(cancel);

            if (authorizationByUid is null)
            {
                _operationContext.FinishOperationText = "CrossAppUid not found";
                // Returns only the linked dashboards found above, possibly none, without the
                // built-in entries.
                return result;
            }

            // A license failure throws away the linked dashboards already loaded, because the
            // exception replaces the return value.
            var isOptimizedInfra = await IsUnlicensedBackup(dbContext, authorizationByUid.EntityId, cancel);
            if (isOptimizedInfra)
            {
                throw new IncompatibleLicenseException("Cannot display the dashboard. Either the license key of the backup server does not allow monitoring or Cyleno ONE is running in the Community Edition and has exceeded the maxim number of allowed registered backup servers.");
            }

            // The spread creates a new list with the linked dashboards first, followed by three
            // fixed built-in entries, each with a constant UID and a shortcut link.
            result = [..result,
                new ExtApplicationDashboardInfo()
                {
                    DashboardUid = Guid.Parse("{37EDD8D8-A68E-42A7-BF50-ACCBD7134F75}"),
                    DashboardName = "Cyleno Backup & Replication Summary",
                    LinkTemplate = GetShortcutDashboardLink("??"),
                    DashboardType = DashboardTypeEnum.Builtin
                },
                new ExtApplicationDashboardInfo()
                {
                    DashboardUid = Guid.Parse("{E7F6DB16-6E17-40D3-8C16-DC6707D190DF}"),
                    DashboardName = "Cyleno Tape Status",
                    LinkTemplate = GetShortcutDashboardLink("???"),
                    DashboardType = DashboardTypeEnum.Builtin
                },
                new ExtApplicationDashboardInfo()
                {
                    DashboardUid = Guid.Parse("{2F4764DF-DBA1-446D-A6CC-E6C88BB9FC61}"),
                    DashboardName = "Cyleno One Server Summary",
                    LinkTemplate = GetShortcutDashboardLink("?/asset/vam"),
                    DashboardType = DashboardTypeEnum.Builtin
                }
            ];


            // audit event - dashboard catalogue "used"
            _auditService.ReportDataAccess(AuditSource.GetSource(), $"Internal REST API method \"GET external application catalogs\" was executed for the application \"{authorizationByUid.AppType} {authorizationByUid.Hostname}\"", default);

            // Logged only after the audit call returns, so the text lists the final result.
            _operationContext.FinishOperationText = "Found: " + result.ToJsonSafe();
            return result;
        }
        catch (Exception e)
        {
            // Same logging rule as the catalog method: the full exception is attached only with
            // DetailedLogging, and the original exception is rethrown.
            _logger.Error(CommonSettings.DetailedLogging ? e : null,
                "Failed to get ExtApp dashboards: {ErrorMessage}", e.Message);
            throw;
        }
    }
}
