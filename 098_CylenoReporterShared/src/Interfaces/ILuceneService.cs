/*
 * Builds and queries search indexes, each named by a Guid. CreateIndex is overloaded for
 * templates, reports, dashboards, widgets and folders. ClearIndex empties one index, and Search
 * and SearchCount query one. The service is disposable.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.GlobalSearch;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchModels;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface ILuceneService : IDisposable
    {
        void CreateIndex(Guid indexUid, IEnumerable<ReportTemplateSearchModel> templates);
        void CreateIndex(Guid indexUid, IEnumerable<ReportSearchModel> reports);
        void CreateIndex(Guid indexUid, IEnumerable<DashboardSearchModel> dashboards);
        void CreateIndex(Guid indexUid, IEnumerable<WidgetSearchModel> widgets);
        void CreateIndex(Guid indexUid, IEnumerable<FolderSearchModel> folders);

        void ClearIndex(Guid indexUid);

        /// <summary>
        /// Destroy all indexes and release occupied resources.
        /// </summary>
        void Wipe();

        IEnumerable<SearchResult> Search(Guid indexUid, SearchRequest request);
        SearchCountResult SearchCount(Guid indexUid, SearchCountRequest request);
    }
}
