/*
 * Builds one page of backup proxy records for the public API from the reporter database. A single
 * database context is opened per call, and the transport-mode lookup is loaded from it first,
 * because the proxy projection reads that lookup for every row. The proxy query is then filtered
 * by ValidBackupProxyCondition, shaped into BackupProxyInfo, and handed with the caller's query to
 * ToPageWithSelectAsync, which produces the page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.Infrastructure;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Infos.EnrichmentData;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Authentication;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Backup;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Infrastructure;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectionGroup;
using Cyleno.Reporter.Shared.IntegrationApi.Commands;
using Cyleno.Reporter.Shared.Model.Entities;
using Cyleno.Reporter.Shared.Model.InventoryObjectExternalData;
using Cyleno.Reporter.Shared.Enrichment;
using Cyleno.Reporter.Shared.PublicAPI;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.Shared.Interfaces.Logging;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Service.Extensions;
using Cyleno.Reporter.Shared.Config.MonitorSettings;
using Cyleno.Reporter.Entities.Monitor.MelneRio;
using Cyleno.Reporter.Entities.Report;
using Cyleno.Reporter.Entities.MelneRio.Infrastructure;
using Cyleno.Reporter.Entities.MelneRio.Infrastructure.Hardware;
using Cyleno.Reporter.ReportProcessing.Extensions;
using Cyleno.Reporter.Shared.Config.ReportSettings.MelneRio.Infrastructure.Hardware;
using Cyleno.Reporter.Service.Managers.PublicAPI.HypervisorServers.FilteringStrategy;
using Cyleno.Reporter.CachingService.Client;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Hardware.Switch;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ServersAndHosts;
using Cyleno.Reporter.Shared.Model.Enums.Infrastructure;
using Cyleno.Reporter.Shared.Config.ReportSettings.MelneRio.Infrastructure;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common.Inventory;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Hardware;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrManager : IVbrManager
{
    /// <summary>
    /// The query parameter defaults to null and is passed unchanged to ToPageWithSelectAsync. The
    /// projection reverses the stored Disabled flag into Enabled, and casts the stored Type and
    /// State values to the BackupProxyType and BackupProxyState enums.
    /// </summary>
    public async Task<IPage<BackupProxyInfo, object>> GetBackupProxiesAsync(SortAndFindQuery query = null)
    {
        // The context is disposed asynchronously when the method exits. Both database reads below
        // use it, so the page must be fully awaited before returning; returning the task unawaited
        // would dispose the context while the query is still running.
        await using var context = new ReporterDbContext();
        // The lookup is keyed by the proxy's Uid value and maps it to a BackupProxyTransportMode.
        // It must finish loading before the proxy query runs, since the projection calls
        // ContainsKey and the indexer on it for each proxy.
        var transportModes = await GetValidBackupProxyModesAsync(context);
        // Proxies are read without change tracking, with their entity and backup server loaded,
        // and filtered by ValidBackupProxyCondition before projection. Paging, sorting and search
        // from the query run afterwards, on the projected BackupProxyInfo. A proxy whose Uid is
        // null, or whose Uid has no entry in transportModes, is reported with
        // BackupProxyTransportMode.AutomaticProcessingMode.
        return await context.BpProxy
            .AsNoTracking()
            .Include(proxy => proxy.Entity)
            .Include(proxy => proxy.BpBackupServer)
            .Where(ValidBackupProxyCondition())
            .Select(proxy => new BackupProxyInfo
            {
                BackupProxyId = proxy.Id,
                ProxyUidInVbr = proxy.Uid,
                BackupServerId = proxy.BpServerId,
                Name = proxy.Entity!.Name,
                Enabled = !proxy.Disabled,
                Version = proxy.Version,
                Type = (BackupProxyType)proxy.Type,
                State = (BackupProxyState)proxy.State,
                RunningTasks = proxy.CurNumberConcurrentJob,
                MaxConcurrentTasks = proxy.MaxNumberConcurrentJob,
                UpgradeRequired = proxy.OutOfDate,
                TransportMode =  proxy.Uid != null && transportModes.ContainsKey(proxy.Uid.Value)
                    ? transportModes[proxy.Uid.Value]
                    : BackupProxyTransportMode.AutomaticProcessingMode,
                ThrottlingEnabled = proxy.ThrottlingEnabled
            })
            .ToPageWithSelectAsync(query);
    }
}
