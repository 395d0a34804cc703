/*
 * Builds a page of protected applications (plugins) from the reporter database, each with its
 * databases, latest processing time and not-processed databases. Plugin-to-database links are read
 * first and grouped per plugin-and-server key, and any linked entity that is a parent of other
 * entities is replaced by its children. These expanded sets drive two queries that split databases
 * into processed ones (with a latest task start time) and not-processed ones, and both feed
 * CreateProtectedApplicationInfo. Plugins with no processed databases are dropped before the query
 * is applied for sorting and paging.
 */
using Microsoft.EntityFrameworkCore;
using System.Collections.Immutable;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
	/// <summary>
	/// Implements Cyleno.Reporter.Shared.Interfaces.PublicAPI.IProtectedDataApplicationsManager
	/// </summary>
	public partial class ProtectedDataApplicationsManager
            : Cyleno.Reporter.Shared.Interfaces.PublicAPI.IProtectedDataApplicationsManager
	{
		/// <summary>        
		/// Retrieves paginated list of protected applications
		/// </summary>
		/// <param name="query">Query containing various parameters/filters for results</param>
		public async Task<IPage<ProtectedApplicationInfo2, object>> GetAllApplicationsAsync2(SortAndFindQuery query = null)
		{
			await using var ctx = new ReporterDbContext();
			// Read uncommitted lets every query below read without waiting on row locks, though it
			// may see uncommitted rows.
			var transaction =
				await ctx.Database.BeginTransactionAsync(
					System.Data.IsolationLevel.ReadUncommitted);

			await using (transaction)
			{
				// Only servers whose license behaviour is in NonVmsOnlyLicenseSet count, so links
				// on any other server are ignored below.
				var compatibleServers =
					await (
						from s
						in ctx.BpBackupServers.Where(
                            s => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(s.LicenseBehaviour))
						select s.Id)
						.ToArrayAsync();

				var links =
					await
						(from l
						in ctx.BpEpPluginToDbEntityLink.AsNoTracking()
						where
							l.DeleteTime == null
							&&
							compatibleServers.Contains(l.BpServerId)
						select new
						{
							pluginUid = l.PluginId,
							serverId = l.BpServerId,
							databaseUid = l.Uid
						}).ToArrayAsync();

				// GetPluginKey combines plugin uid and server id, so one plugin uid on two servers
				// yields two entries. The null-forgiving Value assumes every kept link has a
				// plugin uid.
				var databasesByPlugin =
					(from l in links
					group l.databaseUid by GetPluginKey(l.pluginUid!.Value, l.serverId)
						into g
					select new
						{
							k = g.Key,
							g
						})
					.ToDictionary(
						kv => kv.k,
						kv => kv.g.ToHashSet());

				var draftProtectedDatabases =
					databasesByPlugin.Values.SelectMany(db => db).ToHashSet();

				// Children of linked entities, keyed by parent uid. For example, parent A with
				// children A1 and A2 gives A -> {A1, A2}.
				var draftDatabasesByParent =
					(from db in await ctx.BpEpPluginDbEntity.AsNoTracking()
						.Where(db => draftProtectedDatabases.Contains(db.ParentId!.Value))
						.Select(db => new
							{
								databaseUid = db.Uid,

								parentUid = db.ParentId!.Value
							})
						.ToArrayAsync()
					group db.databaseUid by db.parentUid
						into g
					select new
						{
							k = g.Key,
							g
						})
					.ToDictionary(
						kv => kv.k,
						kv => kv.g.ToHashSet());

				foreach (var databasesByThisPlugin in databasesByPlugin.Values)
				{
					// A linked parent is swapped for its children inside the plugin's own set, so
					// {A, B} with A -> {A1, A2} becomes {B, A1, A2}. The sets are changed in
					// place, so later steps see the expanded sets through databasesByPlugin.
					if (databasesByThisPlugin.Overlaps(draftDatabasesByParent.Keys))
					{
						var protectedDraftsToMasters =
							draftDatabasesByParent.Keys.ToHashSet();

						protectedDraftsToMasters.IntersectWith(
							databasesByThisPlugin);

						databasesByThisPlugin.ExceptWith(
							protectedDraftsToMasters);

						foreach (var master in protectedDraftsToMasters)
							databasesByThisPlugin.UnionWith(
								draftDatabasesByParent[master]);
					}
				}

				var pluginUids =
					links.Select(l => l.pluginUid).ToHashSet();

				var plugins =
					await ctx.BpEpPlugin.AsNoTracking()
						.Include(p => p.BpBackupServer)
						.ThenInclude(s => s.BackupServerAsEntity)
						.Where(p => pluginUids.Contains(p.Uid))
						.Select(p =>
							new
							{
								pluginUid = p.Uid,

								serverId = p.BpServerId,

								serverName = p.BpBackupServer.BackupServerAsEntity.Name,

								name = p.HostName,

								pluginPlatformUid = p.PluginPlatformId,

								protectionGroups = p.BpAgentToProtectedGroup.BpProtectedComputersGroups
									.Select(
										g => new
										{
											groupUid = g.Uid,

											groupName = g.Name
										})
							})
						.ToArrayAsync();

				// This set is recomputed after the expansion, so it holds the children rather than
				// the parents they replaced.
				var protectedDatabases =
					databasesByPlugin.Values.SelectMany(db => db).ToHashSet();

				// A database counts as processed when it is not deleted and has a non-deleted task
				// with status 1 or 3 whose job has a child job with at least one backup. Its time
				// is the start of the newest non-deleted status 1 or 3 task, even if that task's
				// job has no backups.
				var processedDatabases =
					await ctx.BpEpPluginDbEntity.AsNoTracking()
						.Include(db => db.BpSessionTasks)
							.ThenInclude(task => task.BpJobSession)
							.ThenInclude(session => session.BpJob)
							.ThenInclude(job => job.BpChildJobs)
							.ThenInclude(cj => cj.Job)
							.ThenInclude(job => job.BpBackups)
						.Where(db => protectedDatabases.Contains(db.Uid))
						.Where(db => db.DeleteTime == null
							&& db.BpSessionTasks.Any(task => task.DeleteTime == null
								&& (task.Status == 1 || task.Status == 3)
								&& task.BpJobSession.BpJob.BpChildJobs.Any(cj => cj.Job.BpBackups.Any())))
						.Select(db =>
							new
							{
								databaseUid = db.Uid,

								lastProcessedTime =
									db.BpSessionTasks
										.Where(task => task.DeleteTime == null
											&& (task.Status == 1 || task.Status == 3))
										.OrderByDescending(task => task.StartTime)
										.FirstOrDefault()!.StartTime!.Value
							})
						.Distinct()
						.ToArrayAsync();

				var processedDatabaseUids =
					processedDatabases.Select(db => db.databaseUid).ToHashSet();

				// Not processed means not deleted, having at least one session task of any status,
				// and absent from the processed set. Databases with no tasks fall in neither list.
				var notProcessedDatabaseUids =
					await ctx.BpEpPluginDbEntity.AsNoTracking()
						.Include(db => db.BpSessionTasks)
						.Where(db => protectedDatabases.Contains(db.Uid))
						.Where(db => db.DeleteTime == null
							&& db.BpSessionTasks.Any()
							&& !processedDatabaseUids.Contains(db.Uid))
						.Select(db => db.Uid)
						.Distinct()
						.ToArrayAsync();

				// Each uid gets one computed time, so Distinct on the uid-time pair leaves unique
				// keys for ToDictionary.
				var lastProcessedTimes =
					processedDatabases.ToDictionary(
						kv => kv.databaseUid, kv => kv.lastProcessedTime);

				// Every plugin key starts at null and ends with the newest time over its
				// databases, so 10:00 and 12:00 give 12:00. A plugin with no processed database
				// stays null.
				var lastProcessingTimesByPlugin =
					databasesByPlugin.Keys.ToDictionary(
						kv => kv, kv => (DateTime?)null);

				foreach (var plugin in databasesByPlugin)
				{
					foreach (var database in databasesByPlugin[plugin.Key])
					{
						if (lastProcessedTimes.TryGetValue(database, out var lastProcessedTime))
						{
							if (lastProcessingTimesByPlugin[plugin.Key] == null
								|| lastProcessedTime > lastProcessingTimesByPlugin[plugin.Key])
								lastProcessingTimesByPlugin[plugin.Key] = lastProcessedTime;
						}
					}
				}

				var notProcessedDatabaseUidsHashSet =
					notProcessedDatabaseUids.ToHashSet();

				// The projection runs in memory, and AsQueryable only lets the paging extension
				// apply query to this list.
				var result =
					plugins
						.Select(plugin => CreateProtectedApplicationInfo(
							plugin.pluginUid,
							plugin.serverId,
							plugin.serverName,
							plugin.name,
							plugin.pluginPlatformUid,
							plugin.protectionGroups.Select(g => (g.groupUid, g.groupName)),
							databasesByPlugin,
							lastProcessingTimesByPlugin,
							notProcessedDatabaseUidsHashSet))
						.Where(result => result.ProcessedDatabases > 0)
						.AsQueryable();

				// Result blocks until the page is built, so this happens before the transaction
				// and context are disposed.
				return result.ToPageWithSelectAsync(query).Result;
			}
		}
	}
}
