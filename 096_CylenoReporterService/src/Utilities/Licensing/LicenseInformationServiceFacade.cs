/*
 * Decides what the service may do under its licence and caches a restriction for each report,
 * template and dashboard. GetLicenseInfo asks the sentry service about the signature of the
 * assembly that holds this class before it asks the licence service. Each template computed on a
 * cache miss calls GetLicenseInfo again, so a failed signature restricts templates and, through
 * them, reports. Restrictions live in one concurrent dictionary keyed by object kind and id:
 * templates and dashboards go through Restriction, which computes only on a miss, while reports
 * copy their template's result.
 */
using System;
using System.Collections.Concurrent;
using Cyleno.Reporter.Entities;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Service.Utilities.Licensing.Extensions;
using Cyleno.Reporter.Service.Utilities.Licensing.Interfaces;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Cache;

namespace Cyleno.Reporter.Service.Utilities.Licensing
{
    /// <summary>
    /// The licence state the service works under: the signatures of the service's files (checked by the
    /// Sentry service; a failed check is reported in OperationModeInformation, as the web API's
    /// CheckSignatureAttribute reads it) and, once they are valid, the installed licence. The licence check
    /// refuses while the signatures are not valid. The restrictions of reports, templates and dashboards
    /// (kept until they are updated or the cache is invalidated) follow from the signatures and the data the
    /// database holds.
    /// </summary>
    public class LicenseInformationServiceFacade : ILicenseInformationService
    {
        private readonly ISentryService _sentryService;
        private readonly ILicenseService _licenseService;
        private readonly IInfrastructureServiceCache _infrastructure;
        /// <summary>
        /// An entry is kept until Clear or UpdateRestrictions removes it or a new computation
        /// overwrites it, so a change in the data or the licence shows only after one of those.
        /// </summary>
        private readonly ConcurrentDictionary<(RestrictionObjectType Type, int Id), RestrictionsInfo> _restrictions = new();

        public LicenseInformationServiceFacade(ISentryService sentryService, ILicenseService licenseService, IInfrastructureServiceCache infrastructure)
        {
            _sentryService = sentryService;
            _licenseService = licenseService;
            _infrastructure = infrastructure;
        }

        public async Task<OperationModeInformation> GetLicenseInfo(CancellationToken cancellationToken)
        {
            // Only the assembly holding this class is given to the sentry service, so the
            // signatures of other product files are not checked here.
            var files = new List<string> { typeof(LicenseInformationServiceFacade).Assembly.Location };
            // The paths of the files that fail are kept and listed, comma separated, in the
            // failure message below.
            var invalid = (await _sentryService.Verify(files)).Where(r => !r.valid).Select(r => r.filePath).ToList();
            if (invalid.Count > 0)
            {
                return new OperationModeInformation
                {
                    LicenseType = LicenseType.NotDefined,
                    SignatureCheckSuccessed = false,
                    SignatureCheckFailMessage = $"The signatures of the product files are not valid: {string.Join(", ", invalid)}"
                };
            }

            // Reached only when the signatures are valid. An exception from the licence service is
            // not caught here, so it reaches the caller instead of becoming a NotDefined result.
            var license = await _licenseService.GetLicenseInfo(cancellationToken);
            // The mapping lives in ConvertToLicenseType; a NotDefined result turns off both
            // creation flags below.
            var licenseType = license.MelneRioLicenseEdition.ConvertToLicenseType();
            // Dashboards and reports are made under any installed licence.
            return new OperationModeInformation
            {
                LicenseType = licenseType,
                DashboardCreationAvailable = licenseType != LicenseType.NotDefined,
                ReportCreationAvailable = licenseType != LicenseType.NotDefined,
                SignatureCheckSuccessed = true
            };
        }

        public async Task CheckLicenseAsyncAndThrow(CancellationToken cancellationToken)
        {
            // Throws only when the signatures fail. Valid signatures with a NotDefined licence
            // type pass, and the licence service's own exceptions come up through GetLicenseInfo.
            var license = await GetLicenseInfo(cancellationToken);
            if (!license.SignatureCheckSuccessed)
                throw new InvalidSignatureException(license.SignatureCheckFailMessage);
        }

        /// <summary>Reads the licence once, so that a licensing service that cannot answer shows at start.</summary>
        public async Task InitializeLicenseService() => await _licenseService.GetLicenseInfo(CancellationToken.None);

        /// <summary>Computes the restrictions of every report, template and dashboard anew.</summary>
        public async Task InitializeRestrictionManager()
        {
            // Clearing first makes every entry below be computed anew rather than read from the
            // cache; a template that no report uses is left to be computed on its first use.
            _restrictions.Clear();
            await using var context = new ReporterDbContext();
            // Runs one report at a time and cannot be cancelled. Each report also computes and
            // caches its template, so a template shared by many reports is computed once; deleted
            // reports are skipped.
            foreach (var id in await context.RsReports.Where(r => r.Deleted == null).Select(r => r.Id).ToListAsync())
                await GetReportRestrictionsInfoAsync(id, CancellationToken.None);
            // Dashboards are read with no deleted filter, so every dashboard row gets an entry.
            foreach (var id in await context.Dashboards.Select(d => d.Id).ToListAsync())
                await GetDashboardRestrictionsInfoAsync(id, CancellationToken.None);
        }

        /// <summary>The licence, the infrastructures and the restrictions are read again on their next use.</summary>
        public Task InvalidateCache()
        {
            // After this, the next call to Has reads the infrastructure kinds from the database
            // again.
            _infrastructure.InvalidateCache();
            _restrictions.Clear();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Throw maps the restriction type to the exception that is raised.
        /// </summary>
        public async Task ThrowIfReportRestricted(int reportId, CancellationToken cancellationToken)
            => Throw(await GetReportRestrictionsInfoAsync(reportId, cancellationToken), "report");

        public async Task ThrowIfTemplateRestricted(int templateId, CancellationToken cancellationToken)
            => Throw(await GetTemplateRestrictionsInfoAsync(templateId, cancellationToken), "report template");

        public async Task ThrowIfDashboardRestricted(int dashboardId, CancellationToken cancellationToken)
            => Throw(await GetDashboardRestrictionsInfoAsync(dashboardId, cancellationToken), "dashboard");

        /// <summary>
        /// Scheduling is refused for any restriction, including one caused by infrastructure, and
        /// always with IncompatibleLicenseException.
        /// </summary>
        public async Task ThrowIfDashboardSchedulingRestricted(int dashboardId, CancellationToken cancellationToken)
            => ThrowIfNotSchedulable(await GetDashboardRestrictionsInfoAsync(dashboardId, cancellationToken), "dashboard");

        public async Task ThrowIfReportSchedulingRestricted(int reportId, CancellationToken cancellationToken)
            => ThrowIfNotSchedulable(await GetReportRestrictionsInfoAsync(reportId, cancellationToken), "report");

        /// <summary>
        /// A dashboard is restricted when it needs an infrastructure whose data the database no longer holds.
        /// </summary>
        public Task<RestrictionsInfo> GetDashboardRestrictionsInfoAsync(int dashboardId, CancellationToken cancellationToken)
            => Restriction(RestrictionObjectType.Dashboard, dashboardId, async context =>
            {
                // A missing dashboard gives null; a null or All infrastructure means no
                // restriction.
                var infrastructure = await context.Dashboards.Where(d => d.Id == dashboardId).Select(d => (InfrastructureType?)d.Infrastructure).FirstOrDefaultAsync(cancellationToken);
                return infrastructure is { } type && type != InfrastructureType.All && !await Has(type, cancellationToken)
                    ? RestrictionType.IncompatibleInfrastructure
                    : RestrictionType.None;
            }, cancellationToken);

        /// <summary>A report is restricted as its template is.</summary>
        public async Task<RestrictionsInfo> GetReportRestrictionsInfoAsync(int reportId, CancellationToken cancellationToken)
        {
            // A missing report leaves templateId at 0, and template 0 is then looked up like any
            // other id.
            int templateId;
            // This context is disposed before the template lookup, which opens its own context
            // inside Restriction.
            await using (var context = new ReporterDbContext())
                templateId = await context.RsReports.Where(r => r.Id == reportId).Select(r => r.RsReportDefinitionId).FirstOrDefaultAsync(cancellationToken);
            var template = await GetTemplateRestrictionsInfoAsync(templateId, cancellationToken);
            // The cache is not read first: each call rebuilds the report entry from its template's
            // (cached) result and overwrites the old entry.
            return _restrictions[(RestrictionObjectType.Report, reportId)] = new RestrictionsInfo
            {
                RestrictionId = reportId, RestrictionType = template.RestrictionType, SchedulingAvailable = template.SchedulingAvailable
            };
        }

        /// <summary>
        /// A template is restricted under an unsigned service (no licence is in force), when it needs an
        /// infrastructure whose data the database no longer holds, or objects of a type it no longer holds.
        /// </summary>
        public Task<RestrictionsInfo> GetTemplateRestrictionsInfoAsync(int templateId, CancellationToken cancellationToken)
            => Restriction(RestrictionObjectType.Template, templateId, async context =>
            {
                // Runs the full signature check and licence read on each template cache miss. If
                // the licence service throws, the computation ends and nothing is cached.
                if (!(await GetLicenseInfo(cancellationToken)).SignatureCheckSuccessed)
                    return RestrictionType.IncompatibleLicense;
                // A missing template gives null; NotDefined and All ask for no particular
                // infrastructure.
                var infrastructure = await context.RsReportDefinitions.Where(d => d.Id == templateId).Select(d => (InfrastructureType?)d.Infrastructure).FirstOrDefaultAsync(cancellationToken);
                if (infrastructure is { } type && type is not (InfrastructureType.NotDefined or InfrastructureType.All) && !await Has(type, cancellationToken))
                    return RestrictionType.IncompatibleInfrastructure;
                // The object type is looked up under the same id in ExtensionItems, and a null
                // type asks for none. For example, a template with object type 5 and collected
                // types {1, 3} gives IncompatibleObjectType.
                var objectType = await context.ExtensionItems.Where(e => e.Id == templateId).Select(e => e.ObjectType).FirstOrDefaultAsync(cancellationToken);
                return objectType != null && !(await _infrastructure.GetObjectTypesAsync(cancellationToken)).Contains(objectType.Value)
                    ? RestrictionType.IncompatibleObjectType
                    : RestrictionType.None;
            }, cancellationToken);

        /// <summary>The restrictions of the kinds given are computed anew on their next use.</summary>
        public Task UpdateRestrictions(params RestrictionObjectType[] restrictionObjectTypes)
        {
            // Removes every cached entry of the given kinds; an empty argument list removes
            // nothing.
            foreach (var key in _restrictions.Keys.Where(k => restrictionObjectTypes.Contains(k.Type)).ToList())
                _restrictions.TryRemove(key, out _);
            // Report entries copy their template's result, so dropping the templates drops all
            // reports too.
            if (restrictionObjectTypes.Contains(RestrictionObjectType.Template))
                foreach (var key in _restrictions.Keys.Where(k => k.Type == RestrictionObjectType.Report).ToList())
                    _restrictions.TryRemove(key, out _);
            return Task.CompletedTask;
        }

        private async Task<RestrictionsInfo> Restriction(RestrictionObjectType type, int id, Func<ReporterDbContext, Task<RestrictionType>> compute, CancellationToken cancellationToken)
        {
            // Two first calls for the same key may both compute; the later assignment overwrites
            // the earlier entry.
            if (_restrictions.TryGetValue((type, id), out var known))
                return known;
            // One context is opened for each miss and disposed after compute finishes.
            await using var context = new ReporterDbContext();
            var restriction = await compute(context);
            // Only an unrestricted object is schedulable, so any restriction also blocks
            // scheduling.
            return _restrictions[(type, id)] = new RestrictionsInfo { RestrictionId = id, RestrictionType = restriction, SchedulingAvailable = restriction == RestrictionType.None };
        }

        /// <summary>
        /// Goes through GetInfrastructureTypesAsync. In InfrastructureServiceCache that call covers
        /// all backup servers and may raise OnInfrastructureChanged after an invalidation.
        /// </summary>
        private async Task<bool> Has(InfrastructureType type, CancellationToken cancellationToken)
            => (await _infrastructure.GetInfrastructureTypesAsync(cancellationToken)).Contains(type);

        private static void Throw(RestrictionsInfo restriction, string kind)
        {
            switch (restriction.RestrictionType)
            {
                case RestrictionType.None:
                    return;
                // Both data-related types share one exception, so a caller cannot tell an
                // infrastructure gap from a missing object type by the exception's type.
                case RestrictionType.IncompatibleInfrastructure or RestrictionType.IncompatibleObjectType:
                    throw new IncompatibleInfrastructureException($"The {kind} needs data that the monitored infrastructure no longer holds");
                default:
                    // IncompatibleLicense and any other value end up here.
                    throw new IncompatibleLicenseException($"The {kind} is not available under the current license");
            }
        }

        private static void ThrowIfNotSchedulable(RestrictionsInfo restriction, string kind)
        {
            // The message names the licence whatever the cause of the restriction.
            if (!restriction.SchedulingAvailable)
                throw new IncompatibleLicenseException($"The {kind} cannot be scheduled under the current license");
        }
    }
}
