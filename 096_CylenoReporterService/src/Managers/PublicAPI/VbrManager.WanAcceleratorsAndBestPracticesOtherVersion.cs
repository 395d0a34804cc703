/*
 * Read-only reporting queries for Backup and Replication data: listing WAN accelerators as a
 * pageable result, and collecting which best-practice checks are enabled for each backup server.
 * Each method opens its own short-lived database context and reads without change tracking.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Backup;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrManager : IVbrManager
{
    /// <summary>
    /// Only accelerators that are not deleted and whose backup server has a license behaviour in
    /// the accepted set are listed. The projection stays a database query until it is paged at the
    /// end.
    /// </summary>
    public async Task<IPage<WanAcceleratorInfo, object?>> GetWanAcceleratorsAsync(
        SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
            
        var wans = context.BpWanAccelerator
            .AsNoTracking()
            .Include(wan => wan.Entity)
            .Include(wan => wan.BpBackupServer)
            .Where(wan =>
                VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(wan.BpBackupServer.LicenseBehaviour))
            .Where(wan => wan.Entity.DeleteTime == null)
            .Select(wan => new WanAcceleratorInfo
            {
                WanAcceleratorId = wan.Id,
                WanAcceleratorUidInVbr = wan.Uid,
                BackupServerId = wan.BpServerId,
                Name = wan.Entity.Name,
                Version = wan.Version,
                CapacityBytes = wan.CapacityBytes,
                UpgradeRequired = wan.OutOfDate,
                State = wan.State.HasValue ? (WanAcceleratorState)wan.State : WanAcceleratorState.Unknown,
                FreeSpaceBytes = wan.FreeSpaceBytes,
                UsedSpaceBytes = wan.UsedSpaceBytes,
                CachePath = wan.CachePath,
                Streams = wan.ConnectionsCount,
                TrafficPort = wan.TrafficPort,
                HighBandwidthMode = wan.EnablePerformanceMode
            });

        return await wans.ToPageWithSelectAsync(query);
    }
    
    public async Task<Dictionary<long, BestPracticeCheckStatus>> GetBackupServerBestPracticesAsync(
        IEnumerable<long> backupServerIds)
    {
        await using var context = new ReporterDbContext();

        // Ids with no matching server produce no row, so they are missing from the returned
        // dictionary. Each row carries every best-practice id linked to that server.
        var checks = await context.BpBackupServer
            .AsNoTracking()
            .Where(x => backupServerIds.Contains(x.Id))
            .Select(x => new
            {
                BsId = x.Id,
                Controlls = x.TBestPracsModels!.Select(c => c.BestPracticeId),
            })
            .ToArrayAsync();

        var result = new Dictionary<long, BestPracticeCheckStatus>();
        foreach (var check in checks)
        {
            // The first row for a server creates its status entry, and later rows with the same id
            // add to it.
            if (!result.TryGetValue(check.BsId, out var status))
            {
                status = new BestPracticeCheckStatus { VbrId = check.BsId, ChecksEnabledIds = [] };
                result.Add(check.BsId, status);
            }

            ((List<int?>)status.ChecksEnabledIds).AddRange(check.Controlls);
        }

        // A server with no linked checks still gets an entry, with an empty list. An empty id list
        // returns an empty dictionary.
        return result;
    }
}
