using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// IDatasourceScheduleService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class DatasourceScheduleService : IDatasourceScheduleService
    {
        public Task InitializeWidgets() => throw new NotSupportedException("not part of this build");
        public Task AddWidget(int widgetId) => throw new NotSupportedException("not part of this build");
        public Task RemoveWidget(int widgetId) => throw new NotSupportedException("not part of this build");
        public Task UpdateWidget(int widgetId) => throw new NotSupportedException("not part of this build");
        public Task UpdateByInfrastructure(bool updateDataSources) => throw new NotSupportedException("not part of this build");
        public Task<DatasourceResultInfo> GetDashboardWidgetDataSourceData(int dashboardId, int widgetId, int sourceId, IEnumerable<ParameterValueInfo> parameters, bool forceRefresh, int? sharedDashboardId, int userId) => throw new NotSupportedException("not part of this build");
        public void Dispose()
        {
        }
    }
}
