/*
 * Reads widget packs and report packs with their templates, template parameters, tags and
 * restrictions. The widget pack reads take no user id, while the report pack reads take the
 * caller's user id and, in places, an optional sharedReportId. Listings return pages from an
 * optional SortAndFindQuery, except the widget pack tree, which takes only a FilterExpression and
 * returns a list.
 */
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.ExtensionItems;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IExtensionModuleManager
    {
        Task<IPage<ExtensionItemWidgetInfo, object>> GetWidgetpacks(SortAndFindQuery query = null, CancellationToken cancellationToken = default);
        Task<List<WidgetPackTreeInfo>> GetWidgetpackTree(FilterExpression query = null, CancellationToken cancellationToken = default);
        Task<IEnumerable<WidgetTemplateInfo>> GetWidgetpackTemplates(int packId, CancellationToken cancellationToken);
        Task<IEnumerable<ExtensionItemParameterInfo>> GetWidgetTemplateParameters(
            int packId, int templateId, Guid? userExtAppUid, CancellationToken cancellationToken
        );
        Task<IPage<ReportTagListInfo, object>> GetTagList(SortAndFindQuery query = null, CancellationToken cancellationToken = default);

        Task<IPage<ExtensionModuleInfo, object>> GetReportpacks(int userId, SortAndFindQuery query = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// This returns an IPage with one type argument, not the two-argument page that the other
        /// listings here use.
        /// </summary>
        Task<IPage<ExtensionItemReportInfo>> GetReportpackTemplates(int packId, int userId, SortAndFindQuery query = null, CancellationToken cancellationToken = default);
        Task<ReportTemplateInfo> GetReportpackTemplateDetails(int packId, int templateId, int userId, int? sharedReportId, CancellationToken cancellationToken);
        Task<RestrictionsInfo> GetReportpackTemplateRestrictions(int packId, int templateId, CancellationToken cancellationToken);
        /// <summary>
        /// This returns an array rather than an enumerable like GetWidgetTemplateParameters, and it
        /// takes a request body in addition to the ids.
        /// </summary>
        Task<ExtensionItemParameterInfo[]> GetReportTemplateParameters(int packId, int templateId, ReportTemplateParametersRequest request, Guid? userExtAppUid, int userId, int? sharedReportId, CancellationToken cancellationToken);
        Task<IPage<ExtensionItemReportInfo>> GetAllReportpackTemplates(int userId, Guid? userContextId, SortAndFindQuery query = null, CancellationToken cancellationToken = default);
    }
}
