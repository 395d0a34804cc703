/*
 * Serves two reads: returning a template's restrictions after checking that the template belongs
 * to the given report pack, and listing the report tag lists visible to the caller's
 * infrastructures as a page. Each method opens its own ReporterDbContext and reads without change
 * tracking. The tag list method gets the caller's infrastructure types first, records an audit
 * entry, then composes one query that joins tag lists to the allowed tag ids.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.ExtensionItems;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers;

public partial class ExtensionModuleManager : IExtensionModuleManager
{
    #region Report Pack

    public async Task<RestrictionsInfo> GetTemplateRestrictions(int packId, int templateId,
        CancellationToken cancellationToken)
    {
        await using ReporterDbContext context = new();

        await ThrowIfReportPackNotFound(packId, context, cancellationToken);

        // Looks for the template only among definitions whose extension item belongs to packId, so
        // a template from another pack gives null and the 404 below.
        var sourceTemplateExists = await context.RsReportDefinitions
            .AsNoTracking()
            .Include(d => d.ExtensionItem)
            .Where(d => d.ExtensionItem.ExtensionModuleId == packId)
            .Select(d => new { d.Id })
            .SingleOrDefaultAsync(d => d.Id == templateId, cancellationToken);

        if (sourceTemplateExists == null)
        {
            throw new ObjectNotFoundException(
                $"Report template with ID \"{templateId}\" does not exist in specified report pack", 404);
        }

        // The restrictions are fetched by templateId alone, which is why the pack membership check
        // above must come first.
        return await _reportRestrictionImportExportManager.GetTemplateRestrictionsInfoAsync(templateId, cancellationToken);
    }

    #endregion

    #region Report Tags

    public async Task<IPage<ReportTagListInfo, object>> GetReportTagList(SortAndFindQuery query, CancellationToken cancellationToken)
    {
        Shared.Enums.InfrastructureType[] infrastructures = await _permissionHelper.GetInfrastructureTypesAsync(cancellationToken);

        _outfitAuditManager.ReportDataAccess(AuditSource.GetSource(), "Internal REST API method \"GET tags list\" was executed.");
        await using ReporterDbContext context = new();
        // A tag on a LicensingCore definition passes for every caller; other tags pass only if
        // their infrastructure is in the caller's list. Distinct keeps one row per tag list id, so
        // a tag list used by several definitions is not repeated by the join.
        var filteredTags = context.RsReportTags
            .AsNoTracking()
            .Include(t => t.RsReportDefinition)
            .Select(t => new
            {
                t.ReportTagListId,
                t.RsReportDefinition.Infrastructure
            })
            .Where(t => t.Infrastructure == Shared.Enums.InfrastructureType.LicensingCore || infrastructures.Contains(t.Infrastructure))
            .Select(s => new { s.ReportTagListId })
            .Distinct();

        // The join keeps only tag lists that have at least one visible tag, and the rows go to
        // ToPageWithSelectAsync with the caller's query.
        var result = await context.RsReportTagLists
            .AsNoTracking()
            .Join(filteredTags,
                outerKey => outerKey.Id,
                innerKey => innerKey.ReportTagListId,
                (t, _) => new ReportTagListInfo
                {
                    Tag = t.Tag,
                    TagId = t.Id
                })
            .ToPageWithSelectAsync(query, cancellationToken: cancellationToken);

        return result;
    }

    #endregion
}
