/*
 * Serves paged lists of protected cloud file shares, their backups and their restore points. Each
 * method opens its own ReporterDbContext tagged with a new Guid and calls
 * CreateAndFillDynamicTableAsync for one dynamic entity type, passing a procedure parameter when
 * filtering by id. It then queries the matching entity set without tracking, projects the rows to
 * info objects and pages them with ToPageWithSelectAsync. A finally block drops the same dynamic
 * table. Share and backup queries keep only rows whose backup server's LicenseBehaviour is in
 * NonVmsOnlyLicenseSet; the restore point query has no such filter.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudFileShares;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
	/// <summary>
	/// Has no fields; every call builds, fills, drops and disposes its own context.
	/// </summary>
	public class ProtectedDataCloudFileSharesManager : IProtectedDataCloudFileSharesManager
	{
		public async Task<IPage<ProtectedCloudFileShareInfo, object>> GetAllProtectedCloudFileSharesAsync(SortAndFindQuery query = null)
		{
			// The Guid is set on the context before the table is created, so the create, query and
			// drop steps all run under the same context uid.
			var contextUid = Guid.NewGuid();

			// The using scope encloses the try/finally, so the context is disposed only after the
			// dynamic table has been dropped.
			await using var context = new ReporterDbContext().SetDynamicContextUid(contextUid);

			try
			{
				// No procedure parameters are passed, so the fill step gets no share filter.
				await context.CreateAndFillDynamicTableAsync<DynamicProtectedCloudFileShareEntity>();

				// Include loads BpBackupServer for the license check; a share whose server's
				// LicenseBehaviour is not in NonVmsOnlyLicenseSet is left out. Platform and
				// InstanceType are derived in the projection from PlatformUid and InstanceTypeId
				// by extension methods.
				var page = await context.ProtectedCloudFileShareEntities
					.AsNoTracking()
					.Include(it => it.BpBackupServer)
					.Where(it => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
					.Select(it => new ProtectedCloudFileShareInfo
					{
						CloudFileShareUidInVbr = it.CloudFileShareUid,
						InstanceId = it.ResourceId,
						Name = it.Name,
						Platform = it.PlatformUid.CalculateCloudFileSharesPlatform(),
						InstanceType = it.InstanceTypeId.CalculateCloudFileShareInstanceTypeByInstanceTypeId(),
						Region = it.Region,
						SizeBytes = it.SizeBytes,
						LastProtectionDate = it.LastProtectedDate,
						BackupServerId = it.BackupServerId,
						BackupServerName = it.BackupServerName
					})
					.ToPageWithSelectAsync(query);

				// The page is awaited inside the try, so its rows are read before finally drops
				// the table.
				return page;
			}
			finally
			{
				// Runs whether the fill or the query succeeded or threw.
				await context.DropDynamicTableAsync<DynamicProtectedCloudFileShareEntity>();
			}
		}
		
		public async Task<IPage<ProtectedCloudFileShareInfo, object>> GetProtectedCloudFileShareAsync(Guid cloudFileShareUid, SortAndFindQuery query = null)
		{
			var contextUid = Guid.NewGuid();

			await using var context = new ReporterDbContext().SetDynamicContextUid(contextUid);

			try
			{
				// The share uid is sent to the fill step as @FileShareUid with DbType.String.
				await context.CreateAndFillDynamicTableAsync<DynamicProtectedCloudFileShareEntity>(
					new IProcedureParameter[]
					{
						new ProcedureParameter("@FileShareUid", DbType.String, cloudFileShareUid),
					});

				var q = context.ProtectedCloudFileShareEntities
					.AsNoTracking()
					.Include(it => it.BpBackupServer)
					.Where(it => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour));

				// The query also matches CloudFileShareUid against the argument, so the page is
				// limited to that share by this filter too, not just by the fill step.
				var page = await q
					.Where(it => it.CloudFileShareUid == cloudFileShareUid)
					.Select(it => new ProtectedCloudFileShareInfo
					{
						CloudFileShareUidInVbr = it.CloudFileShareUid,
						InstanceId = it.ResourceId,
						Name = it.Name,
						Platform = it.PlatformUid.CalculateCloudFileSharesPlatform(),
						InstanceType = it.InstanceTypeId.CalculateCloudFileShareInstanceTypeByInstanceTypeId(),
						Region = it.Region,
						SizeBytes = it.SizeBytes,
						LastProtectionDate = it.LastProtectedDate,
						BackupServerId = it.BackupServerId,
						BackupServerName = it.BackupServerName
					})
					.ToPageWithSelectAsync(query);

				return page;
			}
			finally
			{
				await context.DropDynamicTableAsync<DynamicProtectedCloudFileShareEntity>();
			}
		}

		public async Task<IPage<ProtectedCloudFileShareBackupInfo, object>> GetAllCloudFileShareBackupsAsync(SortAndFindQuery query = null)
		{
			var contextUid = Guid.NewGuid();

			await using var context = new ReporterDbContext().SetDynamicContextUid(contextUid);
			try
			{
				// Fills the backup table with no parameters, so all backups go through the license
				// filter below.
				await context.CreateAndFillDynamicTableAsync<DynamicProtectedCloudFileShareBackupEntity>();

				// RestorePoints is nullable on the entity and becomes 0 when null. Type is derived
				// from JobType by name.
				var page = await context.ProtectedCloudFileShareBackupEntities
					.AsNoTracking()
					.Include(it => it.BpBackupServer)
					.Where(it => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
					.Select(it => new ProtectedCloudFileShareBackupInfo
					{
						BackupUid = it.BackupUid,
						CloudFileShareUidInVbr = it.CloudFileShareUidInVbr,
						JobUid = it.JobUid,
						JobName = it.JobName,
						Type = it.JobType.CalculateCloudFileShareBackupTypeByName(),
						RestorePoints = it.RestorePoints ?? 0,
						LastProtectionDate = it.LastProtectedDate,
						Target = it.Target,
						BackupServerId = it.BackupServerId,
						BackupServerName = it.BackupServerName
					})
					.ToPageWithSelectAsync(query);

				return page;
			}
			finally
			{
				await context.DropDynamicTableAsync<DynamicProtectedCloudFileShareBackupEntity>();
			}
		}

		public async Task<IPage<ProtectedCloudFileShareBackupInfo, object>> GetCloudFileShareBackupsAsync(Guid cloudFileShareUidInVbr, SortAndFindQuery query = null)
		{
			var contextUid = Guid.NewGuid();

			await using var context = new ReporterDbContext().SetDynamicContextUid(contextUid);
			try
			{
				// Unlike the single-share lookup, no Where on the uid follows, so narrowing to one
				// share rests on the @CloudFileShareUidInVbr parameter of the fill step.
				await context.CreateAndFillDynamicTableAsync<DynamicProtectedCloudFileShareBackupEntity>(
					new IProcedureParameter[]
					{
						new ProcedureParameter("@CloudFileShareUidInVbr", DbType.String, cloudFileShareUidInVbr),
					});

				var page = await context.ProtectedCloudFileShareBackupEntities
					.AsNoTracking()
					.Include(it => it.BpBackupServer)
					.Where(it => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(it.BpBackupServer.LicenseBehaviour))
					.Select(it => new ProtectedCloudFileShareBackupInfo
					{
						BackupUid = it.BackupUid,
						CloudFileShareUidInVbr = it.CloudFileShareUidInVbr,
						JobUid = it.JobUid,
						JobName = it.JobName,
						Type = it.JobType.CalculateCloudFileShareBackupTypeByName(),
						RestorePoints = it.RestorePoints ?? 0,
						LastProtectionDate = it.LastProtectedDate,
						Target = it.Target,
						BackupServerId = it.BackupServerId,
						BackupServerName = it.BackupServerName
					})
					.ToPageWithSelectAsync(query);

				return page;
			}
			finally
			{
				await context.DropDynamicTableAsync<DynamicProtectedCloudFileShareBackupEntity>();
			}
		}

		public async Task<IPage<ProtectedCloudFileShareRestorePointInfo, object>> GetCloudFileShareBackupRestorePointsAsync(Guid cloudFileShareUidInVbr, SortAndFindQuery query = null)
		{
			var contextUid = Guid.NewGuid();

			await using var context = new ReporterDbContext().SetDynamicContextUid(contextUid);
			try
			{
				// The share uid is passed under the parameter name @CloudFileServerUidInVbr,
				// matching the entity's CloudFileServerUidInVbr field.
				await context.CreateAndFillDynamicTableAsync<DynamicCloudFileShareRestorePointEntity>(
					new IProcedureParameter[]
					{
						new ProcedureParameter("@CloudFileServerUidInVbr", DbType.String, cloudFileShareUidInVbr),
					});

				// No Include or license filter here: every row the fill step wrote is projected
				// and paged.
				var page = await context.ProtectedCloudFileShareRestorePointEntities
					.AsNoTracking()
					.Select(it => new ProtectedCloudFileShareRestorePointInfo
					{
						RestorePointUid = it.RestorePointUid,
						BackupUid = it.BackupUid,
						CloudFileShareUidInVbr = it.CloudFileServerUidInVbr,
						JobUid = it.JobUid,
						JobName = it.JobName,
						Target = it.Target,
						OriginalSizeBytes = it.OriginalSizeBytes,
						CreationTime = it.CreationTime,
					})
					.ToPageWithSelectAsync(query);

				return page;
			}
			finally
			{
				// Drops the restore point table even when paging throws.
				await context.DropDynamicTableAsync<DynamicCloudFileShareRestorePointEntity>();
			}
		}
	}
}
