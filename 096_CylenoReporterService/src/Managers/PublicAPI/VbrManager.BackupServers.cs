/*
 * Returns the backup servers that have any license behaviour set and whose entity has no delete
 * time, as a page of BackupServerInfo shaped by the caller's sort-and-find query. It works in two
 * passes on one context. The first pass collects the ids of matching servers and turns them into
 * best-practice check statuses. The second pass builds a query with the related enterprise
 * manager, agent and state data included, projects each server into a BackupServerInfo and pages
 * the result. Both passes use the same two filters, so the status lookup is built for the same set
 * of servers the page draws from.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.Net.Http.Headers;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Serilog;
using MelneRio.Audit.Net;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.Repository;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Service.Interfaces;
using Cyleno.Reporter.Service.Managers.Metrics;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Service.Managers.PublicAPI.Hist;
using Cyleno.Reporter.Service.Utilities;
using Cyleno.Reporter.Shared.API.Utilities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Backup;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Monitor.Azure;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Workload.VM;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.Query;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Tasks.EntityFrameworkCore.Extensions;
using MelneRio.Reporter.DocGen;
using static Cyleno.Reporter.Entities.Monitor.OneAgent;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.API.Utilities.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Monitor.Backup;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Utilities;

#pragma warning disable 1591

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrManager : IVbrManager
    {
        public async Task<IPage<BackupServerInfo, object>> GetBackupServersAsync(SortAndFindQuery query = null)
        {
            // The context is disposed when the method returns, which is after the paged result has
            // been awaited, so the whole query runs while the context is still open.
            await using var dbContext = new ReporterDbContext();

            // Only the server ids are read here, and the query runs at once. The filters repeat
            // those in serversQuery below, and the resulting array is the only input the status
            // lookup gets.
            var backupServers = await dbContext.BpBackupServers
                .AsNoTracking()
                .Include(server => server.BackupServerAsEntity)
                .Where(server => VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(server.LicenseBehaviour))
                .Where(server => server.BackupServerAsEntity.DeleteTime == null)
                .Select(server => server.Id)
                .ToArrayAsync();

            // The result is keyed by server id, since the projection below calls ContainsKey and
            // the indexer on it with server.Id.
            var bestPracticeCheckStatuses = await GetBestPracticeCheckStatuses(dbContext, backupServers);

            // Nothing runs against the database at this point. The query is only composed here and
            // runs inside ToPageWithSelectAsync. AsNoTracking keeps the loaded entities out of the
            // context's change tracker.
            var serversQuery = dbContext.BpBackupServers
                .AsNoTracking()
                .Include(server => server.BackupServerAsEntity)
                .Include(server => server.BpEmBackupServer)
                .ThenInclude(emServer => emServer.BpEm)
                .Include(server => server.OneAgentLinks)
                .ThenInclude(server => server.OneAgent)
                .Include(server => server.BpServerStates)
                .Where(server => VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(server.LicenseBehaviour))
                .Where(server => server.BackupServerAsEntity.DeleteTime == null);

            // Version takes DisplayVersion when it is not null and falls back to Version
            // otherwise. The stored ConnectionState is cast straight to
            // BackupServerConnectionState. The agent flags come from the first linked OneAgent. A
            // server id with no entry in the status lookup is reported as
            // BestPracticeCheckStatus.Unknown.
            return await serversQuery
                .Select(server => new BackupServerInfo
                {
                    BackupServerId = server.Id,
                    EnterpriseManagerId = server.BpEmBackupServer.BpEm.Id,
                    Name = server.BackupServerAsEntity.Name,
                    Version = server.DisplayVersion ?? server.Version,
                    ConnectionError = server.LastErrorText,
                    ConnectionState = (BackupServerConnectionState) server.ConnectionState,
                    IsConfigurationBackupEnabled = server.IsConfigurationBackupEnabled,
                    Platform = CalculatePlatformType(server.OsType),
                    IsCloudConnect = server.IsVcpSupported,

                    IntelligentDiagnosticsEnabled = server.OneAgentLinks.First().OneAgent.LoganEnabled,
                    RemediationActionsEnabled = server.OneAgentLinks.First().OneAgent.RemedyEnabled,

                    LastBestPracticeCheckDate = server.BpServerStates.BpLastCheckTime,
                    BestPracticeCheckStatus = bestPracticeCheckStatuses.ContainsKey(server.Id)
                        ? bestPracticeCheckStatuses[server.Id]
                        : BestPracticeCheckStatus.Unknown
                })
                .ToPageWithSelectAsync(query);
        }
    }
}
