/*
 * Serves two read-only, paged queries for the public API: one over enterprise manager servers and
 * one over backup proxies. Each method opens its own ReporterDbContext, reads without change
 * tracking, drops soft-deleted entities, projects rows into info objects and passes the caller's
 * SortAndFindQuery to ToPageWithSelectAsync for sorting, filtering and paging. The proxy query
 * first loads transport modes keyed by instance UID through a repository that uses a service
 * provider from _managementContext. It then matches each proxy to those modes while projecting.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using MelneRio.Reporter.Shared.Maintenance;
using Cyleno.Reporter.Service.Enums.License;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Service.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Backup;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Credentials;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.Station;
using Cyleno.Reporter.Entities.Monitor.VAO;
using Cyleno.Reporter.Entities.Monitor.ONE;
using Cyleno.Reporter.Entities.Shared;
using Cyleno.Reporter.I18n.Localization.Localization;
using Cyleno.Reporter.License;
using Cyleno.Reporter.License.Factories;
using Cyleno.Reporter.Permissions.Abstractions.Accounts;
using Cyleno.Reporter.Permissions.Abstractions.Roles;
using Cyleno.Reporter.ProcessCache;
using Cyleno.Reporter.Service.Authentication;
using Cyleno.Reporter.Service.Configuration;
using Cyleno.Reporter.Service.Helpers.Data;
using Cyleno.Reporter.Service.Helpers.Data.Guards;
using Cyleno.Reporter.Service.Helpers.Monitoring;
using Cyleno.Reporter.Service.Helpers.Monitoring.Verifiers;
using Cyleno.Reporter.Service.Managers.Monitor;
using Cyleno.Reporter.Service.Managers.Monitor.Common;
using Cyleno.Reporter.Service.Processors;
using Cyleno.Reporter.Service.Wrappers;
using Cyleno.Reporter.Service.Services;
using Cyleno.Reporter.Service.Infos.Monitor.BackupServer;
using Cyleno.Reporter.Service.Factories;
using Cyleno.Reporter.Shared.Api;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Service.Helpers.Remote;
using Cyleno.Reporter.Service.Helpers.Monitoring.VbrConnectionVerifier;
using Cyleno.Reporter.Service.Managers.Security.License;
using Cyleno.Reporter.Service.Processors.Monitor;
using Cyleno.Reporter.Service.Processors.Monitor.VCD;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums.Backup;
using Cyleno.Reporter.Shared.Infos.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData;
using Cyleno.Reporter.Service.Helpers.Cloud;
using Cyleno.Reporter.Service.Managers.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Backup;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Service.Managers.PublicAPI._485Files;
using Cyleno.Reporter.Shared.Settings;
using Cyleno.Reporter.Service.Services.RestoreDbPassword;
using Cyleno.Reporter.Service.Settings;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrManager: IVbrManager
    {
        /// <summary>
        /// An enterprise manager is kept only if its entity is not deleted and at least one linked
        /// backup server is present with a LicenseBehaviour other than NotAvailable. For example, a
        /// manager linked to two servers, one NotAvailable and one with any other value, is
        /// returned. A manager with no linked servers fails Any and is left out.
        /// </summary>
        public async Task<IPage<EnterpriseManagerServerInfo, object>> GetEnterpriseManagerServerInfoAsync(SortAndFindQuery query)
        {
            // The paging call is awaited inside the using block, so the query finishes before the
            // context is disposed at the end of the block.
            await using (var _context = new ReporterDbContext())
            {
                // BackupServerIds skips links whose backup server is null, matching the filter
                // below. ConnectionState is the stored integer cast to
                // EnterpriseManagerConnectionState. Platform is computed from OsType by
                // CalculatePlatformType.
                return await _context.BpEnterpriseManager
                    .AsNoTracking()
                    .Include(em => em.Entity)
                    .Include(em => em.BpEmBackupServer)
                        .ThenInclude(emBackupServer => emBackupServer.BpBackupServer)
                    .Where(em => em.BpEmBackupServer.Where(emp => emp.BpBackupServer != null)
                        .Select(empBackupServer => empBackupServer.BpBackupServer.LicenseBehaviour)
                        .Any(lb => lb != (int)BackupServiceLicence.NotAvailable))
                    .Where(em => em.Entity.DeleteTime == null)
                    .Select(em => new EnterpriseManagerServerInfo
                    {
                        EnterpriseManagerServerId = em.Id,
                        BackupServerIds = em.BpEmBackupServer.Where(s => s.BpBackupServer != null).Select(s => s.BpBackupServer.Id),
                        Name = em.Entity.Name,
                        Version = em.Version,
                        ConnectionError = em.LastErrorText,
                        ConnectionState = (EnterpriseManagerConnectionState)em.ConnectionState,
                        Platform = CalculatePlatformType(em.OsType),
                    })
                    .ToPageWithSelectAsync<EnterpriseManagerServerInfo>(query);
            }
        }

        /// <summary>
        /// Returns proxies that are enabled, not deleted themselves and not under any deleted
        /// parent group, each with its jobs, transport modes, type and platform.
        /// </summary>
        public async Task<IPage<BackupProxyInfo2, object>> GetBackupProxyInfo2Async(SortAndFindQuery query)
        {
            // This context serves both the repository and the proxy query, and is disposed only
            // after the awaited page is built.
            await using (var _context = new ReporterDbContext())
            {
                // The repository needs an IServiceProvider, so one is taken from the management
                // context rather than built here.
                var s = _managementContext.GetService<IServiceProvider>();
                BpBackupServerConnectionParamsRepository repository =
                    new BpBackupServerConnectionParamsRepository(_context, s);
                // Transport modes are loaded into a dictionary before the main query so that each
                // proxy can look up its modes by its entity's InstanceUID while being projected.
                Dictionary<Guid, Reporter.Shared.Infos.PublicAPI.Backup.BackupProxyTransportMode> transportModesMappedById =
                    await repository.GetProxyTransportModesMappedById();

                // BackupServerId is read from the backup server of the first linked proxy job.
                // ProxyJobInfo2s leaves out links whose proxy job has no BpJob, and JobName comes
                // from the Clump text of the job's name property. A proxy whose InstanceUID is not
                // a key in the dictionary gets BackupProxyTransportModeInfo.ZeroModes instead of a
                // looked-up pair. ProxyType and Platform are mapped from the stored Type and
                // OsType values.
                return await _context.Proxy
                    .AsNoTracking()
                    .Include(proxy => proxy.Entity)
                    .Include(proxy => proxy.BpproxyProxyJob)
                        .ThenInclude(proxyJob => proxyJob.BpProxyJob)
                            .ThenInclude(bpProxyJob => bpProxyJob.BpJob)
                                .ThenInclude(bpJob => bpJob.BpJobNameProperty)
                                    .ThenInclude(nameProperty => nameProperty.Clump)
                    .Include(proxy => proxy.BpproxyProxyJob)
                        .ThenInclude(proxyJob => proxyJob.BpProxyJob)
                            .ThenInclude(bpProxyJob => bpProxyJob.BackupServer)
                    .Where(proxy => !proxy.Disabled)
                    .Where(proxy => !proxy.Entity.Parents.Any(group => group.DeleteTime != null))
                    .Where(proxy => proxy.Entity.DeleteTime == null)
                    .Select(proxy => new BackupProxyInfo2
                    {
                        BackupProxyId = proxy.Id,
                        BackupServerId = proxy.BpproxyProxyJob.FirstOrDefault().BpProxyJob.BackupServer.Id,
                        ProxyJobInfo2s = proxy.BpproxyProxyJob.Where(proxyJob => proxyJob.BpProxyJob.BpJob != null)
                        .Select(proxyJob => new BackupProxyProxyJobInfo
                        {
                            ProxyJobId = proxyJob.BpProxyJob.Id,
                            JobId = proxyJob.BpProxyJob.BpJob.Id,
                            JobName = proxyJob.BpProxyJob.BpJob.BpJobNameProperty.Clump.Clump,
                        }),
                        TransportModePair = transportModesMappedById.ContainsKey(proxy.Entity.InstanceUID) ?
                        new BackupProxyTransportModeInfo(transportModesMappedById[proxy.Entity.InstanceUID]) :
                        BackupProxyTransportModeInfo.ZeroModes,
                        ProxyType = GetProxyTypeInfo(proxy.Type),
                        Platform = GetProxyPlatformInfo(proxy.OsType),
                    })
                    .ToPageWithSelectAsync<BackupProxyInfo2>(query);
            }
        }
    }
}
