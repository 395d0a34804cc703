/*
 * Builds a sorted, filtered page of file shares that have at least one NAS backup point, limited
 * to backup servers whose license behaviour is in the non-VMs-only set. One query filters the file
 * system items, loads their server, share, backup and job rows, and maps each to a
 * ProtectedFileShareInfo. The caller's query is then applied by ToPageWithSelectAsync.
 */
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.PersistSettings;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.SortAndFind;
using Cyleno.Reporter.SortAndFind;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
	public partial class ProtectedDataUnstructuredDataManager : IProtectedDataUnstructuredDataManager
	{
		public async Task<IPage<ProtectedFileShareInfo, object>> GetProtectedFileSharesAsync(SortAndFindQuery query = null)
		{
			// A fresh context per call, read without change tracking, is disposed only after the
			// page has been read, because the await completes first.
			await using ReporterDbContext vmsDataContext = new ReporterDbContext();
			// The second filter requires a backup point under BpNasBackups, so LastProtectedDate's
			// FirstOrDefault below always finds one.
			IPage<ProtectedFileShareInfo, object> page = await (from fileSystemItem in vmsDataContext.BpFileSystemItem
				.AsNoTracking()
				.Where(fileSystemItem => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(fileSystemItem.BpBackupServer.LicenseBehaviour))
				.Where(fileSystemItem => fileSystemItem.BpNasBackups.SelectMany((BpNasBackup nasBackup) => nasBackup.BpNasBackupPoints)
					.Any())
				.Include((BpFileSystemItem fileSystemItem) => fileSystemItem.BpBackupServer)
				.Include((BpFileSystemItem fileSystemItem) => fileSystemItem.BpFileServer)
				.Include((BpFileSystemItem fileSystemItem) => fileSystemItem.BpFileShare)
				.Include((BpFileSystemItem fileSystemItem) => fileSystemItem.BpNasBackups)
				.ThenInclude((BpNasBackup nasBackup) => nasBackup.BpNasBackupPoints)
				.Include((BpFileSystemItem fileSystemItem) => fileSystemItem.BpNasBackups)
				.ThenInclude((BpNasBackup nasBackup) => nasBackup.BpBackup)
				.ThenInclude((BpBackup backup) => backup.BpJob)
				select new ProtectedFileShareInfo
				{
					// Name falls back to Path when no file server is linked. JobUids counts only
					// backups whose job exists, is not deleted and has points; Distinct turns two
					// backups of one job into one uid.
					FileShareUidInVbr = fileSystemItem.Uid,
					Name = ((fileSystemItem.BpFileServer != null) ? fileSystemItem.BpFileServer.Name : fileSystemItem.Path),
					BackupServerId = fileSystemItem.BpServerId,
					Type = ((fileSystemItem.BpFileShare != null) ? (FileShareType)fileSystemItem.BpFileShare.Type : FileShareType.Unknown),
					JobUids = fileSystemItem.BpNasBackups.Where((BpNasBackup nasBackup) => nasBackup.BpBackup.JobUid.HasValue && nasBackup.BpBackup.BpJob.DeleteTime == null && nasBackup.BpNasBackupPoints.Any())
						.Select((BpNasBackup nasBackup) => nasBackup.BpBackup.JobUid)
						.Distinct(),
					LastProtectedDate = fileSystemItem.BpNasBackups.SelectMany((BpNasBackup nasBackup) => nasBackup.BpNasBackupPoints)
						.OrderByDescending((BpNasBackupPoint nasBackupPoint) => nasBackupPoint.CreationTimeUtc)
						.FirstOrDefault().CreationTimeUtc
				}).ToPageWithSelectAsync(query);
			return page;
		}
	}
}
