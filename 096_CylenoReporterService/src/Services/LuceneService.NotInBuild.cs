using System;
using System.Collections.Generic;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Infos.GlobalSearch;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchModels;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// ILuceneService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class LuceneService : ILuceneService
    {
        public void CreateIndex(Guid indexUid, IEnumerable<ReportTemplateSearchModel> templates) => throw new NotSupportedException("not part of this build");
        public void CreateIndex(Guid indexUid, IEnumerable<ReportSearchModel> reports) => throw new NotSupportedException("not part of this build");
        public void CreateIndex(Guid indexUid, IEnumerable<DashboardSearchModel> dashboards) => throw new NotSupportedException("not part of this build");
        public void CreateIndex(Guid indexUid, IEnumerable<WidgetSearchModel> widgets) => throw new NotSupportedException("not part of this build");
        public void CreateIndex(Guid indexUid, IEnumerable<FolderSearchModel> folders) => throw new NotSupportedException("not part of this build");
        public void ClearIndex(Guid indexUid) => throw new NotSupportedException("not part of this build");
        public void Wipe() => throw new NotSupportedException("not part of this build");
        public IEnumerable<SearchResult> Search(Guid indexUid, SearchRequest request) => throw new NotSupportedException("not part of this build");
        public SearchCountResult SearchCount(Guid indexUid, SearchCountRequest request) => throw new NotSupportedException("not part of this build");
        public void Dispose()
        {
        }
    }
}
