/*
 * Declares paged queries for protected computers, their backups and backup restore points, each
 * taking an optional SortAndFindQuery that defaults to null.
 */
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Computer;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
	public interface IProtectedDataComputersManager
	{
		Task<IPage<ProtectedComputerInfo, object>> GetProtectedComputersAsync(SortAndFindQuery query = null);
		Task<IPage<ProtectedComputerBackupInfo, object>> GetAllProtectedComputerBackupsAsync(SortAndFindQuery query = null);
		/// <summary>
		/// Narrows the backups to one computer, identified by its Guid, unlike the unfiltered
		/// listing above.
		/// </summary>
		Task<IPage<ProtectedComputerBackupInfo, object>> GetProtectedComputerBackupsAsync(Guid computerUid, SortAndFindQuery query = null);
		/// <summary>
		/// Restore points are requested per computer Guid; no unfiltered variant is declared.
		/// </summary>
		Task<IPage<ProtectedComputerBackupRestorePointInfo, object>> GetProtectedComputerBackupRestorePointsAsync(Guid computerUid, SortAndFindQuery query = null);

		/// <summary>
		/// This second set mirrors the first four signatures one for one but returns the 2-suffixed
		/// info types.
		/// </summary>
		Task<IPage<ProtectedComputerInfo2, object>> GetProtectedComputersAsync2(SortAndFindQuery query = null);
		Task<IPage<ProtectedComputerBackupInfo2, object>> GetAllProtectedComputerBackupsAsync2(SortAndFindQuery query = null);
		Task<IPage<ProtectedComputerBackupInfo2, object>> GetProtectedComputerBackupsAsync2(Guid computerUid, SortAndFindQuery query = null);
		Task<IPage<ProtectedComputerBackupRestorePointInfo2, object>> GetProtectedComputerBackupRestorePointsAsync2(Guid computerUid, SortAndFindQuery query = null);
	}
}
