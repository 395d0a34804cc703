using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudDatabases;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
	/// <summary>
	/// Contract for protected cloud databases, their backups and their restore points. The database
	/// and its backups can be read for all databases or for one by Guid uid. Restore points are
	/// only exposed for a single database uid. Note that GetProtectedCloudDatabaseAsync still
	/// returns a page, not a single item, even though it is keyed to one uid.
	/// </summary>
	public interface IProtectedDataCloudDatabasesManager
	{
        /// <summary>
        /// Gets protected cloud database instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="query"></param>
        /// <returns>page of specified applications</returns>
        Task<IPage<ProtectedCloudDatabaseInfo, object>> GetAllProtectedCloudDatabasesAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud database instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudDatabaseUid">cloud database uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of specified applications</returns>
        Task<IPage<ProtectedCloudDatabaseInfo, object>> GetProtectedCloudDatabaseAsync(Guid cloudDatabaseUid, SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud database backup instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="query"></param>
        /// <returns>page of protected cloud database backups</returns>
        Task<IPage<ProtectedCloudDatabaseBackupInfo, object>> GetAllCloudDatabaseBackupsAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud database backup instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudDatabaseUidInVbr">cloud database uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of protected cloud database backups</returns>
        Task<IPage<ProtectedCloudDatabaseBackupInfo, object>> GetCloudDatabaseBackupsAsync(Guid cloudDatabaseUidInVbr, SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud database restore points instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudDatabaseUidInVbr">cloud database uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of protected cloud database restore points</returns>
        Task<IPage<ProtectedCloudDatabaseRestorePointInfo, object>> GetCloudDatabaseBackupRestorePointsAsync(Guid cloudDatabaseUidInVbr, SortAndFindQuery query = null);
    }
}
