using System;
using System.Buffers;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.DataFormatting.Extensions.SystemTextAdapters;
using Cyleno.Reporter.DataFormatting.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Impl;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Filters;
using Cyleno.Reporter.ReportProcessing.Rendering.Interfaces;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.Shared.Interfaces.ChamberOfReports;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using MelneRio.Reporter.DocGen.Interfaces;
using Newtonsoft.Json;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The rows of a web view's data sets, as the caching service prepared them for the report's resource: a page
    /// for the viewer (the query applied by the service), or all rows read forward in batches for an export,
    /// formatted by the section's formatters; grouped rows come sorted by their groups first.
    /// </summary>
    public class WebViewDataSourceService : IWebViewDataSourceService
    {
        /// <summary>
        /// A batch shorter than this ends the read. For example, exactly 2000 rows take three
        /// reads, the last one empty.
        /// </summary>
        private const int BatchSize = 1000;
        private readonly IChamberOfReportsClientFactory _clients;

        public WebViewDataSourceService(IChamberOfReportsClientFactory clients)
        {
            _clients = clients;
        }

        public async Task<IPage<object>> GetWebViewReportPagedData(ICollectableResource<WebViewContextDto> collectableResource, WebViewDataSetInfo dataSetInfo,
            IReadOnlyDictionary<string, IValueFormatter> formatters, IReadOnlyDictionary<string, IValueFormatter> invariantFormatters, SortAndFindQuery query,
            CancellationToken cancellationToken)
        {
            var client = await _clients.GetOrCreateClientAsync(cancellationToken);
            var page = await client.QueryPreparedReportResourceAsync(Request(collectableResource, dataSetInfo, query), cancellationToken);
            var formatter = Formatter(dataSetInfo, formatters, invariantFormatters, query);
            // Each row is formatted into a dictionary so the page holds plain values. The
            // service's total count is passed on.
            return new Page<object>(page.Items.Select(i => (object)formatter.FormatObject(ToJson(i)).ToDictionary(p => p.Key, p => p.Value)).ToList(), page.TotalCount);
        }

        public async Task<IEnumerable<IFormattedObject>> GetWebViewReportData(ICollectableResource<WebViewContextDto> collectableResource, WebViewDataSetInfo dataSetInfo,
            IReadOnlyDictionary<string, IValueFormatter> formatters, IReadOnlyDictionary<string, IValueFormatter> invariantFormatters, SortAndFindQuery query,
            CancellationToken cancellationToken)
        {
            // The query's selected columns are used, else all of the data set's columns.
            var formatter = Formatter(dataSetInfo, formatters, invariantFormatters, query);
            return (await ReadAll(collectableResource, dataSetInfo, query, cancellationToken)).Select(formatter.FormatObject).ToList();
        }

        public async Task<IDataSource> GetWebViewReportDataSource(ICollectableResource<WebViewContextDto> collectableResource, WebViewDataSetInfo dataSetInfo,
            IReadOnlyDictionary<string, IValueFormatter> formatters, SortAndFindQuery query, CancellationToken cancellationToken = default)
        {
            // All columns are used and there are no invariant formatters. Rows are formatted
            // lazily, as the source is enumerated.
            var formatter = new JsonElementFormatter(formatters, ImmutableDictionary<string, IValueFormatter>.Empty, dataSetInfo.ColumnKeys, [], ArrayPool<string>.Shared);
            var rows = await ReadAll(collectableResource, dataSetInfo, query, cancellationToken);
            return new FormattedObjectSource(dataSetInfo.DataSetName, dataSetInfo.ColumnNames, rows.Select(formatter.FormatObject));
        }

        public async Task<IDataSourceGroup> GetWebViewReportDataSourceGroup(ICollectableResource<WebViewContextDto> collectableResource, WebViewDataSetInfo dataSetInfo,
            IReadOnlyDictionary<string, IValueFormatter> formatters, ICollection<Grouping> groupBy, SortAndFindQuery query, CancellationToken cancellationToken = default)
        {
            // Groups must arrive contiguous, so the group keys sort first, in groupBy order, then
            // the query's own sort. Offset and limit are dropped so every row is read.
            var ordered = new SortAndFindQuery
            {
                Filter = query?.Filter,
                Sort = groupBy.Select(g => new SortExpression { Property = g.Property, Direction = g.Sorting }).Concat(query?.Sort ?? []).ToArray(),
                SelectedProperties = query?.SelectedProperties
            };
            var rows = await ReadAll(collectableResource, dataSetInfo, ordered, cancellationToken);
            return GroupDataReader.CreateGroupDataCollection(rows, groupBy, formatters, dataSetInfo.DataSetName, dataSetInfo.ColumnNames, dataSetInfo.ColumnKeys,
                ArrayPool<string>.Shared);
        }

        /// <summary>All rows of the data set that the query selects, read forward in batches.</summary>
        private async Task<List<JsonElement>> ReadAll(ICollectableResource<WebViewContextDto> resource, WebViewDataSetInfo dataSetInfo, SortAndFindQuery query,
            CancellationToken cancellationToken)
        {
            var client = await _clients.GetOrCreateClientAsync(cancellationToken);
            // The forward query holds state in the caching service until it is released.
            var queryId = await client.CreateForwardQuery(Request(resource, dataSetInfo, query), cancellationToken);
            var rows = new List<JsonElement>();
            try
            {
                while (true)
                {
                    var batch = await client.ReadForwardQuery(queryId, BatchSize, cancellationToken);
                    rows.AddRange(batch.Items.Select(ToJson));
                    // The loop ends only on a short batch. Otherwise it keeps reading.
                    if (batch.Items.Count < BatchSize)
                        return rows;
                }
            }
            finally
            {
                // The release runs after success, failure or cancellation. It ignores the caller's
                // token so a cancelled read still releases.
                await client.ReleaseForwardQuery(queryId, CancellationToken.None);
            }
        }

        private static ReportDataRequestDto Request(ICollectableResource<WebViewContextDto> resource, WebViewDataSetInfo dataSetInfo, SortAndFindQuery query)
        {
            var context = resource.GetContext();
            return new ReportDataRequestDto(context.SessionId, context.ResourceId, context.NestedResourceId, dataSetInfo.DataSetName, ToModel(query));
        }

        /// <summary>The query in the form the caching service's API reads (JSON filter and sort).</summary>
        internal static SortAndFindQueryModel ToModel(SortAndFindQuery query) => query == null
            ? new SortAndFindQueryModel()
            : new SortAndFindQueryPrivateModel
            {
                Offset = query.Offset,
                Limit = query.Limit,
                Filter = query.Filter == null ? null : JsonConvert.SerializeObject(query.Filter),
                Sort = query.Sort is { Length: > 0 } ? JsonConvert.SerializeObject(query.Sort) : null,
                Select = query.SelectedProperties is { Length: > 0 } ? JsonConvert.SerializeObject(query.SelectedProperties) : null,
                GroupBy = query.Grouping == null ? null : JsonConvert.SerializeObject(query.Grouping),
                NoTotalCount = query.NoTotalCount
            };

        private static JsonElementFormatter Formatter(WebViewDataSetInfo dataSetInfo, IReadOnlyDictionary<string, IValueFormatter> formatters,
            IReadOnlyDictionary<string, IValueFormatter> invariantFormatters, SortAndFindQuery query)
            => new(formatters ?? ImmutableDictionary<string, IValueFormatter>.Empty, invariantFormatters ?? ImmutableDictionary<string, IValueFormatter>.Empty,
                query?.SelectedProperties ?? dataSetInfo.ColumnKeys, []);

        /// <summary>
        /// Items that are already JsonElement are kept as they are. Others are serialized with
        /// System.Text.Json's defaults.
        /// </summary>
        private static JsonElement ToJson(object item) => item is JsonElement json ? json : System.Text.Json.JsonSerializer.SerializeToElement(item);
    }
}
