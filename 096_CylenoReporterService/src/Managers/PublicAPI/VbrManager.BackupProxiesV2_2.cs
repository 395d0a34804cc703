/*
 * Serves the public API's paged list of backup proxies. Each call opens its own database context,
 * which is disposed when the method returns. It first loads a transport-mode lookup keyed by proxy
 * UID, then builds a read-only query over proxies that pass ValidBackupProxyCondition. Each proxy
 * is projected into a BackupProxyInfo2, and ToPageWithSelectAsync applies the caller's query to
 * the result.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using Cyleno.Reporter.BusinessLogic.Settings;
using Cyleno.Reporter.BusinessLogic.Settings.Infos;
using Cyleno.Reporter.BusinessLogic.Settings.SimpleOverride;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Metadata;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.Cloud;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.SortAndFind.Extensions.SortEx;
using Cyleno.Reporter.Service.Infos.PublicApi.Backup;
using Cyleno.Reporter.Service.PublicApi.Infos.Backup;
using Cyleno.Reporter.Service.Searching.Entities.Monitor.Backup;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Interfaces.Settings;
using Cyleno.Reporter.Shared.Interfaces.Settings.Elements;
using Cyleno.Reporter.Shared.Interfaces.Settings.Elements.Repositories.SimpleOverride;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Backup;
using Cyleno.Reporter.PublicAPI.V1_7;
using Cyleno.Reporter.SortAndFind.Extensions.PageEx;
using System.Data.Common;
using System.Collections.Concurrent;
using Cyleno.Reporter.Shared.Infos.PublicAPI;
using Cyleno.Reporter.Shared.Interfaces.Cloud.Repositories.Processing;
using Cyleno.Reporter.Service.Searching.Entities.Monitor.Cloud;
using Cyleno.Reporter.Service.Infos.PublicApi.Cloud;
using Cyleno.Reporter.Service.PublicApi.Infos.Cloud;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Cloud;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VSpc;
using Cyleno.Reporter.SortAndFind.Abstractions.Row;
using Cyleno.Reporter.SortAndFind.Search.Condition;
using Cyleno.Reporter.SortAndFind.Extensions.PageQueryEx;
using Cyleno.Reporter.Shared.Infos.SimpleOverride;
using Cyleno.Reporter.Service.Searching.Entities.GridModels;
using Cyleno.Reporter.Service.Extensions;
using Cyleno.Reporter.Entities.Settings.Elements;
using Cyleno.Reporter.Entities.Settings.Elements.SimpleOverride;
using Cyleno.Reporter.Service.Settings.Info;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Cyleno.Shared.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// Manager for monitor Backup elements.
    /// </summary>
    public partial class VbrManager : IVbrManager
    {
        #region Backup Proxies

        /// <summary>
        /// Validates the specified <paramref name="query"/>, and gets the list of backup proxies for Cyleno Backup & Replication server
        /// in page format. Throws exception if validation fails.
        /// </summary>
        /// <param name="query">Query for search.</param>
        /// <returns>Page of backup proxies.</returns>
        /// <exception cref="ValidationException">The <paramref name="query"/> is invalid.</exception>
        /// <exception cref="ConverterException">The number of properties  in the <paramref name="query"/> exceeds the maximum value, or any properties type is invalid.</exception>
        public async Task<IPage<BackupProxyInfo2, object>> GetBackupProxies2Async(SortAndFindQuery query = null)
        {
            //only valid records should be exposed via API
            await using var context = new ReporterDbContext();

            // The lookup is loaded and awaited before the proxy query is built, so the projection
            // below can read it. Proxies whose UID is null or absent from the lookup fall back to
            // AutomaticProcessingMode.
            var transportModes = await GetValidBackupProxyModesAsync(context);

            // The query is read-only, so AsNoTracking avoids change tracking on the returned
            // proxies. The Where filter keeps invalid proxy records out of the API result. Name is
            // read through Entity, so every returned proxy depends on that navigation.
            var queryable = context
                .BpProxy.AsNoTracking()
                .Include(proxy => proxy.Entity)
                .Include(proxy => proxy.BpBackupServer)
                .Where(ValidBackupProxyCondition());

            // The query is applied to the projected BackupProxyInfo2 rows, so its sorting,
            // filtering and paging apply to those members rather than to the entity columns.
            // Enabled is the inverse of Disabled, and UpgradeRequired mirrors OutOfDate. Type and
            // State cast the stored numbers straight to the enums, so they must stay in step with
            // the stored values. For example, a proxy with Disabled true and a null Uid is
            // returned with Enabled false and TransportMode AutomaticProcessingMode.
            return await queryable.Select(proxy => new BackupProxyInfo2()
            {
                BackupProxyId = proxy.Id,
                ProxyUidInVbr = proxy.Uid,
                BackupServerId = proxy.BpServerId,
                Name = proxy.Entity.Name,
                Enabled = !proxy.Disabled,
                Version = proxy.Version,
                Type = (BackupProxyType2) proxy.Type,
                State = (BackupProxyState) proxy.State,
                RunningTasks = proxy.CurNumberConcurrentJob,
                MaxConcurrentTasks = proxy.MaxNumberConcurrentJob,
                UpgradeRequired = proxy.OutOfDate,
                TransportMode =
                    proxy.Uid != null && transportModes.ContainsKey(proxy.Uid.Value)
                        ? transportModes[proxy.Uid.Value]
                        : BackupProxyTransportMode.AutomaticProcessingMode,
                ThrottlingEnabled = proxy.ThrottlingEnabled
            }).ToPageWithSelectAsync(query);
        }

        #endregion
    }
}
