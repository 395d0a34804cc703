using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Search;
using Lucene.Net.Search.Spans;
using Lucene.Net.Store;
using Lucene.Net.Util;
using Newtonsoft.Json;
using Cyleno.Reporter.Shared.Infos.GlobalSearch;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchModels;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// The global search's full-text indexes, one in memory per index id (Lucene.Net). Each object is a
    /// document with its kind, its searchable text (names, descriptions, folder and dashboard names) and the
    /// search model it came from, which a hit gives back as the search result of its kind.
    /// </summary>
    public sealed class LuceneService : ILuceneService
    {
        private const LuceneVersion Version = LuceneVersion.LUCENE_48;
        private const string TypeField = "type";
        private const string TextField = "text";
        private const string ModelField = "model";

        /// <summary>
        /// Indexes are held in memory only, so one is lost on ClearIndex, Wipe, Dispose or restart.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, IndexWriter> _indexes = new();

        /// <summary>
        /// Documents are appended to the index of this id, which is created on first use. Calling
        /// again with the same models adds them twice.
        /// </summary>
        public void CreateIndex(Guid indexUid, IEnumerable<ReportTemplateSearchModel> templates) =>
            Add(indexUid, SearchResultType.ReportTemplate, templates, t => $"{t.Name} {t.Description}");

        public void CreateIndex(Guid indexUid, IEnumerable<ReportSearchModel> reports) =>
            Add(indexUid, SearchResultType.Report, reports, r => $"{r.Name} {r.Description} {r.FolderPath}");

        public void CreateIndex(Guid indexUid, IEnumerable<DashboardSearchModel> dashboards) =>
            Add(indexUid, SearchResultType.Dashboard, dashboards, d => $"{d.Name} {d.Description}");

        public void CreateIndex(Guid indexUid, IEnumerable<WidgetSearchModel> widgets) =>
            Add(indexUid, SearchResultType.Widget, widgets, w => $"{w.Name} {w.DashboardName}");

        public void CreateIndex(Guid indexUid, IEnumerable<FolderSearchModel> folders) =>
            Add(indexUid, SearchResultType.Folder, folders, f => $"{f.Name} {f.FolderPath}");

        public void ClearIndex(Guid indexUid)
        {
            if (_indexes.TryRemove(indexUid, out var writer))
            {
                Close(writer);
            }
        }

        public void Wipe()
        {
            // Keys is a copy taken now, so removing entries during the loop does not disturb it.
            foreach (var indexUid in _indexes.Keys)
            {
                ClearIndex(indexUid);
            }
        }

        /// <summary>
        /// At most request.Limit hits of each kind (all when the limit is not positive), best first; the
        /// search method picks the kinds (the report method takes templates and reports).
        /// </summary>
        public IEnumerable<SearchResult> Search(Guid indexUid, SearchRequest request)
        {
            // Any other method is cast to the kind with the same number, so those SearchMethod
            // values must equal their SearchResultType values.
            var kinds = request.SearchMethod switch
            {
                SearchMethod.Global => Enum.GetValues<SearchResultType>(),
                SearchMethod.Report => new[] { SearchResultType.ReportTemplate, SearchResultType.Report },
                _ => new[] { (SearchResultType)(int)request.SearchMethod }
            };
            return WithSearcher<IEnumerable<SearchResult>>(indexUid, Array.Empty<SearchResult>(), searcher =>
                kinds.SelectMany(kind => searcher.Search(Query(request.SearchString, request.Slop, request.InOrder, kind), request.Limit > 0 ? request.Limit : int.MaxValue / 2)
                        .ScoreDocs.Select(hit => ToResult(searcher.Doc(hit.Doc), kind)))
                    .ToList());
        }

        public SearchCountResult SearchCount(Guid indexUid, SearchCountRequest request)
        {
            return WithSearcher(indexUid, new SearchCountResult(), searcher =>
            {
                // TotalHits counts every match even though only one hit is collected. Word order
                // is never required here.
                int Count(SearchResultType kind) => searcher.Search(Query(request.SearchString, request.Slop, false, kind), 1).TotalHits;
                return new SearchCountResult
                {
                    Reports = Count(SearchResultType.ReportTemplate) + Count(SearchResultType.Report),
                    Dashboards = Count(SearchResultType.Dashboard),
                    Widgets = Count(SearchResultType.Widget),
                    Folders = Count(SearchResultType.Folder)
                };
            });
        }

        public void Dispose() => Wipe();

        private void Add<T>(Guid indexUid, SearchResultType kind, IEnumerable<T> models, Func<T, string> text)
        {
            var writer = _indexes.GetOrAdd(indexUid, _ => new IndexWriter(new RAMDirectory(), new IndexWriterConfig(Version, new StandardAnalyzer(Version))));
            // The same lock guards searches and Close of this index, so none of them overlaps an
            // add.
            lock (writer)
            {
                foreach (var model in models)
                {
                    writer.AddDocument(new Document
                    {
                        new StringField(TypeField, kind.ToString(), Field.Store.YES),
                        new TextField(TextField, text(model), Field.Store.NO),
                        new StoredField(ModelField, JsonConvert.SerializeObject(model))
                    });
                }

                // DirectoryReader.Open sees only committed documents, so without this commit a
                // search would miss this batch.
                writer.Commit();
            }
        }

        private TResult WithSearcher<TResult>(Guid indexUid, TResult none, Func<IndexSearcher, TResult> search)
        {
            if (!_indexes.TryGetValue(indexUid, out var writer))
            {
                return none;
            }

            lock (writer)
            {
                using var reader = DirectoryReader.Open(writer.Directory);
                return search(new IndexSearcher(reader));
            }
        }

        /// <summary>
        /// The words of the search string, each found inside a word of the text (or as its own wildcard
        /// pattern where it holds * or ?), at most slop words apart and, when asked, in their order; an empty
        /// search string finds everything of the kind.
        /// </summary>
        private static Query Query(string searchString, int slop, bool inOrder, SearchResultType kind)
        {
            // Words are lowered because StandardAnalyzer indexes lowercase terms and wildcard
            // terms are not analyzed. Words made only of * and ? are dropped, so "*" alone finds
            // everything of the kind.
            var words = (searchString ?? string.Empty).ToLowerInvariant()
                .Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                .Where(w => w.Trim('*', '?').Length > 0)
                .Select(w => (SpanQuery)new SpanMultiTermQueryWrapper<WildcardQuery>(
                    new WildcardQuery(new Term(TextField, w.IndexOfAny(new[] { '*', '?' }) >= 0 ? w : $"*{w}*"))))
                .ToArray();
            var query = new BooleanQuery { { new TermQuery(new Term(TypeField, kind.ToString())), Occur.MUST } };
            if (words.Length > 0)
            {
                // A negative slop counts as 0.
                query.Add(words.Length == 1 ? words[0] : new SpanNearQuery(words, Math.Max(slop, 0), inOrder), Occur.MUST);
            }

            return query;
        }

        private static SearchResult ToResult(Document document, SearchResultType kind)
        {
            var type = kind switch
            {
                SearchResultType.ReportTemplate => typeof(ReportTemplateSearchResult),
                SearchResultType.Report => typeof(ReportSearchResult),
                SearchResultType.Dashboard => typeof(DashboardSearchResult),
                SearchResultType.Widget => typeof(WidgetSearchResult),
                _ => typeof(FolderSearchResult)
            };
            // The stored model's JSON must map onto the result type of its kind. Any kind not
            // listed reads as a folder result.
            var result = (SearchResult)JsonConvert.DeserializeObject(document.Get(ModelField), type);
            // The kind comes from the search, not from the JSON.
            result.Type = kind;
            return result;
        }

        private static void Close(IndexWriter writer)
        {
            lock (writer)
            {
                // The directory is taken before the writer is disposed, and closed after it.
                var directory = writer.Directory;
                writer.Dispose();
                directory.Dispose();
            }
        }
    }
}
