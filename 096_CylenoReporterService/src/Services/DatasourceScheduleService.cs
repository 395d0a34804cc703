using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;
using Microsoft.EntityFrameworkCore;
using Serilog;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// The data of the dashboards' widgets: a widget's data source is its template's stored procedure, run with
    /// the parameters given (the widget's saved values where none is given) under the user's SID. A result is
    /// kept per widget, source and parameters and served again until it is asked fresh, its widget changes or
    /// is removed, or the monitored infrastructure changes.
    /// </summary>
    public class DatasourceScheduleService : IDatasourceScheduleService
    {
        private static readonly ILogger Log = LogProvider.GetLogger();
        private readonly IReportDataProvider _dataProvider;
        /// <summary>
        /// The parameters part of the key is the name=value pairs sorted by name and joined with
        /// &amp;, the form Deserialize reads back.
        /// </summary>
        private readonly ConcurrentDictionary<(int WidgetId, int SourceId, string Parameters), DatasourceResultInfo> _results = new();
        /// <summary>
        /// This is used as a set of the widget IDs whose results run again on an infrastructure
        /// change.
        /// </summary>
        private readonly ConcurrentDictionary<int, bool> _widgets = new();

        public DatasourceScheduleService(IReportDataProvider dataProvider)
        {
            _dataProvider = dataProvider;
        }

        /// <summary>The widgets of all dashboards are known; no result is kept yet.</summary>
        public async Task InitializeWidgets()
        {
            await using var context = new ReporterDbContext();
            _results.Clear();
            _widgets.Clear();
            // Only widgets not marked deleted are loaded.
            foreach (var id in await context.DashboardWidgets.Where(w => w.Deleted == null).Select(w => w.Id).ToListAsync())
                _widgets[id] = true;
        }

        public Task AddWidget(int widgetId)
        {
            _widgets[widgetId] = true;
            return Task.CompletedTask;
        }

        public Task RemoveWidget(int widgetId)
        {
            _widgets.TryRemove(widgetId, out _);
            // The widget is removed from the known widgets first, so an infrastructure update does
            // not run it again.
            return Forget(widgetId);
        }

        public Task UpdateWidget(int widgetId) => Forget(widgetId);

        /// <summary>The results depend on the infrastructure: they are dropped, and those of the known widgets run again when asked.</summary>
        public async Task UpdateByInfrastructure(bool updateDataSources)
        {
            // The keys are copied before the clear, to know what to run again.
            var kept = _results.Keys.ToList();
            _results.Clear();
            if (!updateDataSources)
                return;
            // These run one after another, and a failing one is logged while the others still run.
            // They run with no user, so with no SID.
            foreach (var key in kept.Where(k => _widgets.ContainsKey(k.WidgetId)))
            {
                try
                {
                    await Run(key.WidgetId, key.SourceId, Deserialize(key.Parameters), null);
                }
                catch (Exception e)
                {
                    Log.Warning(e, $"The data of widget {key.WidgetId} could not be updated");
                }
            }
        }

        public async Task<DatasourceResultInfo> GetDashboardWidgetDataSourceData(int dashboardId, int widgetId, int sourceId, IEnumerable<ParameterValueInfo> parameters,
            bool forceRefresh, int? sharedDashboardId, int userId)
        {
            await using (var context = new ReporterDbContext())
            {
                // A shared dashboard's ID replaces the dashboard's own.
                var dashboard = sharedDashboardId ?? dashboardId;
                if (!await context.DashboardWidgets.AnyAsync(w => w.Id == widgetId && w.DashboardId == dashboard && w.Deleted == null))
                    throw new ObjectNotFoundException($"Cannot find widget with ID \"{widgetId}\" on dashboard \"{dashboard}\"");
            }

            // Names are matched ignoring case and must be unique that way, or ToDictionary throws.
            // Parameters without a name are dropped.
            var values = (parameters ?? []).Where(p => p?.Name != null).ToDictionary(p => p.Name, p => Convert.ToString(p.Value), StringComparer.OrdinalIgnoreCase);
            // E.g. top=5 and from=x give "from=x&top=5" whatever the order they are given in.
            var key = (widgetId, sourceId, string.Join("&", values.OrderBy(v => v.Key).Select(v => $"{v.Key}={v.Value}")));
            // forceRefresh runs the source again and replaces the kept result.
            if (!forceRefresh && _results.TryGetValue(key, out var known))
                return known;
            // Once asked for, the widget is known, and its results run again on an infrastructure
            // change.
            _widgets[widgetId] = true;
            return await Run(widgetId, sourceId, values, userId);
        }

        private async Task<DatasourceResultInfo> Run(int widgetId, int sourceId, IReadOnlyDictionary<string, string> values, int? userId)
        {
            await using var context = new ReporterDbContext();
            var widget = await context.DashboardWidgets.AsNoTracking().Include(w => w.ExtensionItemWidget).Include(w => w.DashboardWidgetParameterValues).ThenInclude(v => v.ExtensionItemParameter)
                .FirstOrDefaultAsync(w => w.Id == widgetId) ?? throw new ObjectNotFoundException($"Cannot find widget with ID \"{widgetId}\"");
            // The source must belong to the widget's template, or it is not found.
            var source = await context.ExtensionItemWidgetDataSources.AsNoTracking().Include(s => s.ExtensionItemWidgetDataSourceParameters)
                             .FirstOrDefaultAsync(s => s.Id == sourceId && s.ExtensionItemId == widget.ExtensionItemWidget.ExtensionItemId)
                         ?? throw new ObjectNotFoundException($"Cannot find data source with ID \"{sourceId}\" of widget \"{widgetId}\"");
            var sid = userId == null ? null : await context.CommonUsers.Where(u => u.Id == userId).Select(u => u.Sid).FirstOrDefaultAsync();

            // The given value wins, then the widget's saved value of the same name ignoring case,
            // then null. It is sent under the source's own parameter name when one is set.
            var info = new DataSetInfo
            {
                DataSetName = source.SourceAlias,
                CommandText = source.SourceName,
                CommandType = CommandType.StoredProcedure,
                UserSid = sid,
                Parameters = source.ExtensionItemWidgetDataSourceParameters.Select(p => new DataSetParameterInfo
                {
                    ParameterName = p.SourceParameterName ?? p.ParameterName,
                    ParameterValue = values.TryGetValue(p.ParameterName ?? "", out var value) ? value
                        : widget.DashboardWidgetParameterValues.FirstOrDefault(v => string.Equals(v.ExtensionItemParameter.Name, p.ParameterName, StringComparison.OrdinalIgnoreCase))?.Value
                }).ToArray()
            };
            var table = await _dataProvider.InvokeReportDataSet(info);
            // Each row becomes a map from column name to value, with database nulls as null.
            var result = new DatasourceResultInfo
            {
                DatasourceId = sourceId,
                WidgetId = widgetId,
                Data = table.Rows.Cast<DataRow>().Select(r => table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => r.IsNull(c) ? null : r[c])).ToList(),
                LastUpdateTimeUtc = DateTime.UtcNow
            };
            // The result is stored under the same key form the lookup builds.
            _results[(widgetId, sourceId, string.Join("&", values.OrderBy(v => v.Key).Select(v => $"{v.Key}={v.Value}")))] = result;
            return result;
        }

        /// <summary>
        /// Each pair is split at its first "=". A pair without "=" maps to null, e.g. "top" gives
        /// top: null.
        /// </summary>
        private static IReadOnlyDictionary<string, string> Deserialize(string parameters)
            => parameters.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2))
                .ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : null, StringComparer.OrdinalIgnoreCase);

        private Task Forget(int widgetId)
        {
            foreach (var key in _results.Keys.Where(k => k.WidgetId == widgetId).ToList())
                _results.TryRemove(key, out _);
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            _results.Clear();
        }
    }
}
