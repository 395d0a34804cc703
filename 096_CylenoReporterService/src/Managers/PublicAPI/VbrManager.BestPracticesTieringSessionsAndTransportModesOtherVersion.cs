/*
 * Computes a combined best-practice status for each backup server from its stored check results,
 * returns a page of tiering sessions for one session id read from a per-call dynamic table, and
 * maps backup proxy ids to transport modes. The best-practice method uses a context passed in by
 * the caller, while the other two create and dispose their own. The tiering method must fill its
 * dynamic table before querying it, and it drops the table in a finally block so the table lasts
 * only for that call.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.Prototypes.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Backup;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using System.Data;
using MelneRio.Enums;
using Cyleno.Reporter.Entities.DynamicRest.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrManager : IVbrManager
{
	/// <summary>
	/// Only servers found in the database get a key, so an id with no matching server is absent
	/// from the returned dictionary.
	/// </summary>
	public async Task<Dictionary<long, BestPracticeCheckStatus>?>
		GetBackupServerBestPracticeStatusPublic(IEnumerable<long> backupServerIds, ReporterDbContext context)
	{
		var statuses = await context.BpBackupServers
		                            .AsNoTracking()
		                            .Include(s => s.BestPracticeStatusCollection)
		                            .Where(s => backupServerIds.Contains(s.Id))
		                            .Select(s => new
		                            {
			                            serverId = s.Id,
			                            statuses = s.BestPracticeStatusCollection
			                                        .Select(bp => bp.Status)
			                                        .Distinct()
		                            })
		                            .ToArrayAsync();

		// Null statuses are dropped before the cast. A server whose results are all null gets an
		// empty set and ends up as Ok.
		var dict = statuses.ToDictionary(k => k.serverId, v => v.statuses
		                                                        .Where(s => s.HasValue)
		                                                        .Select(s => (BpBestPracticeStatus)s.Value)
		                                                        .ToHashSet());

		var result = new Dictionary<long, BestPracticeCheckStatus>();
		var skipStatuses = new[] { BpBestPracticeStatus.NotInitialized, BpBestPracticeStatus.NotSupported }
			.ToHashSet();

		// Checks run in priority order. For example, {Error, Critical} gives Error, and {Warning,
		// NotSupported} gives NotInitialized because the overlap check comes before Warning. A set
		// that holds only Ignored is empty after the removal and gives Ok.
		foreach (var (serverId, bpStatuses) in dict)
		{
			// If collection is empty, there are no any errors or warnings.
			// This case occurs if backup server is added, but has not been checked by the best practices yet.
			bpStatuses.Remove(BpBestPracticeStatus.Ignored);

			// Undefined stays only when the set is non-empty but holds none of Error, Critical,
			// NotInitialized, NotSupported or Warning.
			var bestPracticeCheckStatus = BestPracticeCheckStatus.Undefined;

			if (bpStatuses.Any())
			{
				if (bpStatuses.Contains(BpBestPracticeStatus.Error))
				{
					bestPracticeCheckStatus = BestPracticeCheckStatus.Error;
				}
				else if (bpStatuses.Contains(BpBestPracticeStatus.Critical))
				{
					bestPracticeCheckStatus = BestPracticeCheckStatus.Critical;
				}
				else if (bpStatuses.Overlaps(skipStatuses))
				{
					bestPracticeCheckStatus = BestPracticeCheckStatus.NotInitialized;
				}
				else if (bpStatuses.Contains(BpBestPracticeStatus.Warning))
				{
					bestPracticeCheckStatus = BestPracticeCheckStatus.Warning;
				}
			}
			else
			{
				bestPracticeCheckStatus = BestPracticeCheckStatus.Ok;
			}

			result.Add(serverId, bestPracticeCheckStatus);
		}

		return result;
	}

	public async Task<IPage<TieringSessionInfo, object>> TieringSessionsByUid(Guid sessionUid, SortAndFindQuery query)
	{
		// A new id for each call ties the dynamic table to this context, so concurrent calls do
		// not read or drop each other's rows.
		var contextUid = Guid.NewGuid();
		await using var context = new ReporterDbContext().SetDynamicContextUid(contextUid);
		try
		{
			// The Guid value is sent with DbType.String.
			var sqlParams = new ProcedureParameter("@SessionUid", DbType.String, sessionUid);
			// The procedure loads the table for this session id. It has to run before the query
			// below, or TieringSessionEntities has nothing to read.
			await context.CreateAndFillDynamicTableAsync<DynamicTieringSessionEntity>(sqlParams);
			var sessions = await context.TieringSessionEntities
			                  .AsNoTracking()
			                  // we need to filter for security reasons.
			                  .Where(s => s.SessionUid == sessionUid)
			                  .Select(s => new TieringSessionInfo
			                  {
				                  SessionUid = s.SessionUid,
				                  Status = CalculateTieringSessionStatus(s.SessionStatus),
				                  Type = s.SessionType,
				                  Name = s.SessionName,
				                  TargetExtentUid = s.TargetExtentUid,
				                  TargetExtentName = s.TargetExtent,
				                  RepositoryType = s.RepositoryType,
				                  StartTime = s.StartTime,
				                  EndTime = s.EndTime,
				                  TransferedDataBytes = s.TransferedDataBytes,
				                  BackupServerId = s.BackupServerId,
				                  BackupServerName = s.BackupServerName,
			                  })
			                  .ToPageWithSelectAsync<TieringSessionInfo>(query);

			return sessions;
		}
		finally
		{
			// This runs even when the query or paging throws, so the dynamic table is always
			// dropped.
			await context!.DropDynamicTableAsync<DynamicTieringSessionEntity>();
		}
	}

	public async Task<Dictionary<Guid, BackupProxyTransportMode>> GetBackupProxyUidsByTransportModeAsync(
		IEnumerable<Guid> proxyUids)
	{
		await using var context = new ReporterDbContext();
		var proxyModes = await context.BackupProxies
		                              .AsNoTracking()
		                              .Where(p => proxyUids.Contains(p.CylenoBackupObjectUid))
		                              .Select(p => new
		                              {
			                              p.CylenoBackupObjectUid,
			                              p.TransportMode
		                              })
		                              .ToArrayAsync();

		// Proxies with a null transport mode are left out, as are requested ids that match no
		// proxy. ToDictionary throws if two proxies share a CylenoBackupObjectUid.
		return proxyModes
		       .Where(p => p.TransportMode is not null)
		       .ToDictionary(p => p.CylenoBackupObjectUid, p => (BackupProxyTransportMode)p.TransportMode!.Value);
	}
}
