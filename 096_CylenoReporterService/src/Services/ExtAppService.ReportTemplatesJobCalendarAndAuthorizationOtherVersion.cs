/*
 * Lists external-application report templates, builds job calendar links for authorized
 * applications, and registers new authorized applications. Each method opens its own
 * ReporterDbContext inside a logging operation, and on failure logs the error and rethrows it.
 * Templates are filtered against live ReportDesigner authorizations and paired with per-template
 * report counts. The calendar path looks up a live authorization by CrossAppUid, checks licensing,
 * resolves a user whose name matches the uid, and records an audit entry.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Enums;
using SelvoVio;
using SelvoVio.Advanced;
using Cyleno.Reporter.DataFormatting.Common;
using Cyleno.Reporter.DataFormatting.Formatters.DateTime;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.ProxyData;
using Cyleno.Reporter.Entities.QueryData;
using Cyleno.Reporter.Entities.QueryData.Backup;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.GrpcShared.Interfaces.ExternalApplication;
using Cyleno.Reporter.Service.Database;
using Cyleno.Reporter.Service.Repository.SqlQueries.ExternalApplications;
using Cyleno.Reporter.Service.Services.CommonSettings;
using Cyleno.Reporter.Service.Services.ExternalApplication;
using Cyleno.Reporter.Service.Services.Providers.AutoTuning;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Extensions;
using Cyleno.Reporter.Shared.Infos.AutoTuning.BackupLicense;
using Cyleno.Reporter.Shared.Infos.ExternalApplications;
using Cyleno.Reporter.Shared.Infos.ExternalApplications.Vb365.SystemConfiguration;
using Cyleno.Reporter.Shared.Infos.ExternalApplications.EvteToComparison;
using Cyleno.Reporter.Shared.Services;
using Cyleno.StructuredLogging.Context;
using Cyleno.StructuredLogging.Serilog;

namespace Cyleno.Reporter.Service.Services
{
   public partial class ExtAppService : IExtAppService
   {
      /// <summary>
      /// Returns templates ordered by Id, leaving out any template whose Id is the ExtAppId of a
      /// non-deleted ReportDesigner authorization, each with its report count.
      /// </summary>
      public async Task<ICollection<ExtApplicationReportTemplateInfo>> GetReportTemplatesAsync()
      {
         using LogOperation operation = _logger.Operation();

         try
         {
            using var context = new ReporterDbContext();

            // A null DeleteTime marks a live authorization; Distinct keeps each id once for the
            // Contains filter below.
            var authoredTemplateIds = await context.ExtAppAuth
               .AsNoTracking()
               .Where(a => a.DeleteTime == null && a.AppType == CrossAppTypeEnum.ReportDesigner)
               .Select(a => a.ExtAppId)
               .Distinct()
               .ToListAsync();

            var templatesQuery = context.ExtAppReportTemplates.AsNoTracking();

            // With no such ids every template is kept; with ids {3,5} and templates 1 to 6 the
            // result is 1, 2, 4 and 6.
            if (authoredTemplateIds.Any())
            {
               templatesQuery = templatesQuery.Where(t => !authoredTemplateIds.Contains(t.Id));
            }

            var templates = await templatesQuery
               .OrderBy(t => t.Id)
               .ToListAsync();

            // A null result is replaced by an empty dictionary so the lookups below still work and
            // give zero counts.
            var groupedReports = await GetReportCountForEachTemplate()
               ?? new Dictionary<long, int>();

            // Templates missing from the count dictionary get ReportsCount 0.
            var result = templates.Select(template => new ExtApplicationReportTemplateInfo
            {
               Id = template.Id,
               Uid = template.Uid,
               Name = template.Name,
               Description = template.Description,
               Version = template.Version,
               ImageName = template.ImageName,
               ReportsCount = groupedReports.TryGetValue(template.Id, out int value)
                  ? value
                  : 0,
               IsHidden = template.IsHidden
            }).ToList();

            operation.FinishIfRunning();

            return result;
         }
         catch (Exception ex)
         {
            // The bare throw rethrows the original exception with its stack trace.
            _logger.Error(ex, "Failed to get ExtApp report templates: {ErrorMessage}", ex.Message);
            throw;
         }
      }

      /// <summary>
      /// Returns null when no uid is given or no live user matches. The uid is formatted as "D"
      /// (hyphenated, no braces) and compared case-insensitively with user names;
      /// SingleOrDefaultAsync throws if more than one live user matches.
      /// </summary>
      private static async Task<int?> GetReporterObjectId(ReporterDbContext context, Guid? extAppUid, CancellationToken cancellationToken)
      {
         if (!extAppUid.HasValue)
            return default;

         string extAppUidValue = extAppUid.Value.ToString("D");

         var user = await context.CommonUsers
            .AsNoTracking()
            .Select(u => new { u.Id, u.Name, u.Deleted })
            .Where(u => u.Deleted == null)
            .SingleOrDefaultAsync(u => u.Name.ToLower() == extAppUidValue.ToLower(), cancellationToken);

         return user?.Id;
      }

      /// <summary>
      /// Result is an empty link when the CrossAppUid has no live authorization, and an
      /// IncompatibleLicenseException when the linked entity is unlicensed.
      /// </summary>
      public async Task<ExtApplicationJobCalendarInfo> GetJobCalendarLink(Guid crossAppUid, string theme, CancellationToken cancel)
      {
         using var queryOperation = _logger.Operation();

         try
         {
            await using var context = new ReporterDbContext();

            var authorizedApp = await context.ExtAppAuth
               .AsNoTracking()
               .Where(a => a.CrossAppUid == crossAppUid && a.DeleteTime == null)
               .Select(d => new { d.ExtAppId, d.AppType, d.Hostname, d.CrossAppUid, d.EntityId })
               .FirstOrDefaultAsync(cancel);

            // An unknown or deleted CrossAppUid is not an error: the caller gets an empty link and
            // the log operation notes the miss.
            if (authorizedApp == null)
            {
               queryOperation.FinishOperationText = "CrossAppUid not found";
               return new ExtApplicationJobCalendarInfo { JobCalendarLink = string.Empty };
            }

            // The license check uses the authorization's EntityId; the exception thrown below
            // passes through the catch block, is logged and rethrown.
            bool isUnlicenced = await IsUnlicensedBackup(context, authorizedApp.EntityId, cancel);

            if (isUnlicenced)
            {
               throw new IncompatibleLicenseException(
                  "Cannot display the dashboard. "
                  + "Either the license key of the backup server does not allow monitoring "
                  + "or Cyleno ONE is running in the Community Edition and has exceeded the maxim number of allowed registered backup servers.");
            }

            // When no user name matches the CrossAppUid, the link falls back to
            // DefaultBackupScope.
            int? backupObjectId = await GetReporterObjectId(context, authorizedApp.CrossAppUid, cancel);
            var result = new ExtApplicationJobCalendarInfo
            {
               JobCalendarLink = GetJobCalendarLink(backupObjectId ?? DefaultBackupScope, theme)
            };

            // The audit entry is written only after a link has been built.
            _device.ReportDataAccess(AuditSource.GetSource(),
               $"Internal REST API method \"GET external calendar link\" was executed for the application \"{authorizedApp.AppType} {authorizedApp.Hostname}\"");

            queryOperation.FinishOperationText = "Found: " + result.ToJsonSafe();

            return result;
         }
         catch (Exception ex)
         {
            // The full exception is attached only when DetailedLogging is on; otherwise only its
            // message is logged.
            _logger.Error(SelvoVio.CommonSettings.DetailedLogging ? ex : null, "Failed to get ExtApp report templates: {ErrorMessage}", ex.Message);
            throw;
         }
      }

      /// <summary>
      /// Inserts a new authorization with a freshly generated CrossAppUid and returns identifiers
      /// built from that uid.
      /// </summary>
      public async Task<(Guid ExtAppId, string CrossAppUid, string ExternalJwkPub)> AddAuthorizedExtApp(CrossAppTypeEnum appType, long? vbrEntityId, string vbrHostName, string externalJwkPub, CancellationToken cancel)
      {
         using var queryOperation = _logger.Operation("AddAuthorizedExtApp");

         try
         {
            await using var context = new ReporterDbContext();

            // CreateTime and LastAccessTime come from two separate UtcNow calls, so they can
            // differ slightly.
            var authorizedApp = new CommonExtAppAuth
            {
               CrossAppUid = Guid.NewGuid(),
               AppType = appType,
               Hostname = vbrHostName,
               EntityId = vbrEntityId,
               CreateTime = DateTime.UtcNow,
               LastAccessTime = DateTime.UtcNow,
               ExternalJwkPub = externalJwkPub
            };

            context.ExtAppAuth.Add(authorizedApp);
            // The record is saved before the log text and the return value read its fields.
            await context.SaveChangesAsync(cancel);

            queryOperation.FinishOperationText =
               $"Application added. ExtAppId: {authorizedApp.ExtAppId}, CrossAppUid: {authorizedApp.CrossAppUid}, HostName: {vbrHostName}, AppType: {appType}";

            // Both the first and second tuple items come from CrossAppUid, as a Guid and as its
            // string; the third item is always an empty string, not the stored key.
            return (authorizedApp.CrossAppUid.Value, authorizedApp.CrossAppUid.ToString(), string.Empty);
         }
         catch (Exception ex)
         {
            _logger.Error(SelvoVio.CommonSettings.DetailedLogging ? ex : null, $"Failed to {nameof(AddAuthorizedExtApp)}: {{ErrorMessage}}", ex.Message);
            throw;
         }
      }
   }
}
