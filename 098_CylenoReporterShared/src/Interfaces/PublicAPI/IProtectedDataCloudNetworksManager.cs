using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudNetworks;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
	/// <summary>
	/// Contract for protected cloud networks, their backups and their restore points. Each call
	/// either covers all networks or takes one network's Guid uid, and restore points are only per
	/// network. GetProtectedCloudNetworkAsync returns a page even though it is keyed to a single
	/// uid, so callers must read the item from the page.
	/// </summary>
	public interface IProtectedDataCloudNetworksManager
	{
        /// <summary>
        /// Gets protected cloud network instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="query"></param>
        /// <returns>page of specified cloud networks</returns>
        Task<IPage<ProtectedCloudNetworkInfo, object>> GetAllProtectedCloudNetworksAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud network instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudNetworkUid">cloud network uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of specified cloud networks</returns>
        Task<IPage<ProtectedCloudNetworkInfo, object>> GetProtectedCloudNetworkAsync(Guid cloudNetworkUid, SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud network backup instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="query"></param>
        /// <returns>page of protected cloud network backups</returns>
        Task<IPage<ProtectedCloudNetworkBackupInfo, object>> GetAllCloudNetworkBackupsAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud network backup instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudNetworkUidInVbr">cloud network uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of protected cloud network backups</returns>
        Task<IPage<ProtectedCloudNetworkBackupInfo, object>> GetCloudNetworkBackupsAsync(Guid cloudNetworkUidInVbr, SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud network restore points instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudNetworkUidInVbr">cloud network uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of protected cloud network restore points</returns>
        Task<IPage<ProtectedCloudNetworkRestorePointInfo, object>> GetCloudNetworkBackupRestorePointsAsync(Guid cloudNetworkUidInVbr, SortAndFindQuery query = null);
    }
}
