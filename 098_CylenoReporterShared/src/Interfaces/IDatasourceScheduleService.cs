/*
 * Tracks widgets that have a data source and serves their data, and is disposable.
 * InitializeWidgets loads the whole set, while AddWidget, RemoveWidget and UpdateWidget adjust it
 * one widget id at a time. GetDashboardWidgetDataSourceData returns results, with a forceRefresh
 * flag.
 */
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.DataSources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IDatasourceScheduleService : IDisposable
    {
        /// <summary>
        /// Pulls all widgets that have datasource
        /// </summary>
        Task InitializeWidgets();
        
        Task AddWidget(int widgetId);
        Task RemoveWidget(int widgetId);
        Task UpdateWidget(int widgetId);

        Task UpdateByInfrastructure(bool updateDataSources);

        Task<DatasourceResultInfo> GetDashboardWidgetDataSourceData(int dashboardId, int widgetId, int sourceId, IEnumerable<ParameterValueInfo> parameters, bool forceRefresh, int? sharedDashboardId, int userId);
    }
}
