using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.ExtensionItems;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IExtensionModuleManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ExtensionModuleManager : IExtensionModuleManager
    {
        public Task<IPage<ExtensionItemWidgetInfo, object>> GetWidgetpacks(SortAndFindQuery query = null, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
        public Task<List<WidgetPackTreeInfo>> GetWidgetpackTree(FilterExpression query = null, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
        public Task<IEnumerable<WidgetTemplateInfo>> GetWidgetpackTemplates(int packId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IEnumerable<ExtensionItemParameterInfo>> GetWidgetTemplateParameters( int packId, int templateId, Guid? userExtAppUid, CancellationToken cancellationToken ) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ReportTagListInfo, object>> GetTagList(SortAndFindQuery query = null, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ExtensionModuleInfo, object>> GetReportpacks(int userId, SortAndFindQuery query = null, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ExtensionItemReportInfo>> GetReportpackTemplates(int packId, int userId, SortAndFindQuery query = null, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
        public Task<ReportTemplateInfo> GetReportpackTemplateDetails(int packId, int templateId, int userId, int? sharedReportId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<RestrictionsInfo> GetReportpackTemplateRestrictions(int packId, int templateId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ExtensionItemParameterInfo[]> GetReportTemplateParameters(int packId, int templateId, ReportTemplateParametersRequest request, Guid? userExtAppUid, int userId, int? sharedReportId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ExtensionItemReportInfo>> GetAllReportpackTemplates(int userId, Guid? userContextId, SortAndFindQuery query = null, CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
    }
}
