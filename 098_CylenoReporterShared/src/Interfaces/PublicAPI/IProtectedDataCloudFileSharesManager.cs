using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudFileShares;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
	/// <summary>
	/// Contract for protected cloud file shares, their backups and their restore points. The layout
	/// matches the cloud database manager: calls either cover all shares or take one Guid uid.
	/// Restore points are available only per share. Lookup by a single uid still returns a page of
	/// results rather than one object.
	/// </summary>
	public interface IProtectedDataCloudFileSharesManager
	{
		/// <summary>
		/// Gets protected cloud file share instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of specified applications</returns>
		Task<IPage<ProtectedCloudFileShareInfo, object>> GetAllProtectedCloudFileSharesAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud file share instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudFileShareUid">cloud file share uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of specified applications</returns>
		Task<IPage<ProtectedCloudFileShareInfo, object>> GetProtectedCloudFileShareAsync(Guid cloudFileShareUid, SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud file share backup instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="query"></param>
        /// <returns>page of protected cloud file share backups</returns>
        Task<IPage<ProtectedCloudFileShareBackupInfo, object>> GetAllCloudFileShareBackupsAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud file share backup instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudFileShareUidInVbr">cloud file share uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of protected cloud file share backups</returns>
        Task<IPage<ProtectedCloudFileShareBackupInfo, object>> GetCloudFileShareBackupsAsync(Guid cloudFileShareUidInVbr, SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud file share restore points instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudFileShareUidInVbr">cloud file share uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of protected cloud file share restore points</returns>
        Task<IPage<ProtectedCloudFileShareRestorePointInfo, object>> GetCloudFileShareBackupRestorePointsAsync(Guid cloudFileShareUidInVbr, SortAndFindQuery query = null);
    }
}
