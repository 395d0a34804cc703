using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
    /// <summary>
    /// Contract for paged reads of protected file shares and object storages, with their backups
    /// and restore points. Members in the deprecated regions return the original info types. File
    /// share members have a parallel set with a 2 suffix that returns the *Info2 types under the
    /// same parameters. Object storage members have only the deprecated set here. Every paged
    /// member takes an optional SortAndFindQuery that defaults to null, so callers may omit it.
    /// Implementations must accept a call without one. Each member returns IPage with object as its
    /// second type argument, so the interface does not fix the type of that part of the page.
    /// Renaming or removing any member breaks every implementer and caller compiled against this
    /// interface, including the deprecated ones.
    /// </summary>
    public interface IProtectedDataUnstructuredDataManager
    {
        #region deprecated

        /// <summary>
        /// Gets all protected file shares.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of protected file shares.</returns>
        Task<IPage<ProtectedFileShareInfo, object>> GetProtectedFileSharesAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets all file share backups.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of file share backups.</returns>
        Task<IPage<ProtectedFileShareBackupInfo, object>> GetAllProtectedFileShareBackupsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets the protected file share backups for specified file share found by Uid in VBR
        /// </summary>
        /// <param name="fileShareUid">File share Uid in VBR.</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of file share backups.</returns>
        Task<IPage<ProtectedFileShareBackupInfo, object>> GetProtectedFileShareBackupsAsync(Guid fileShareUid, SortAndFindQuery query = null);


        /// <summary>
        /// Gets the protected file share backup restore points for specified file share found by Uid in VBR
        /// </summary>
        /// <param name="fileShareUid">File share Uid in VBR.</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of file share backup restore points.</returns>
        Task<IPage<ProtectedFileShareBackupRestorePointInfo, object>> GetProtectedFileShareBackupRestorePointsAsync(Guid fileShareUid, SortAndFindQuery query = null);

        #endregion

        /// <summary>
        /// Gets all protected file shares.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of protected file shares.</returns>
        Task<IPage<ProtectedFileShareInfo2, object>> GetProtectedFileSharesAsync2(SortAndFindQuery query = null);

        /// <summary>
        /// Gets all file share backups.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of file share backups.</returns>
        Task<IPage<ProtectedFileShareBackupInfo2, object>> GetAllProtectedFileShareBackupsAsync2(SortAndFindQuery query = null);

        /// <summary>
        /// Gets the protected file share backups for specified file share found by Uid in VBR
        /// </summary>
        /// <param name="fileShareUid">File share Uid in VBR.</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of file share backups.</returns>
        Task<IPage<ProtectedFileShareBackupInfo2, object>> GetProtectedFileShareBackupsAsync2(Guid fileShareUid, SortAndFindQuery query = null);


        /// <summary>
        /// Gets the protected file share backup restore points for specified file share found by Uid in VBR
        /// </summary>
        /// <param name="fileShareUid">File share Uid in VBR.</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of file share backup restore points.</returns>
        Task<IPage<ProtectedFileShareBackupRestorePointInfo2, object>> GetProtectedFileShareBackupRestorePointsAsync2(Guid fileShareUid, SortAndFindQuery query = null);



        #region deprecated


        /// <summary>
        /// Gets all protected object storages.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of protected object storages.</returns>
        Task<IPage<ProtectedObjectStorageInfo, object>> GetProtectedObjectStoragesAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets all object storages backups.
        /// </summary>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of object storages backups.</returns>
        Task<IPage<ProtectedObjectStorageBackupInfo, object>> GetAllProtectedObjectStorageBackupsAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Gets the protected object storages backups for object storage found by Uid in VBR
        /// </summary>
        /// <param name="objectStorageUidInVbr">object storage Uid in VBR.</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of object storages backups.</returns>
        Task<IPage<ProtectedObjectStorageBackupInfo, object>> GetProtectedObjectStorageBackupsAsync(Guid objectStorageUidInVbr, SortAndFindQuery query = null);


        /// <summary>
        /// Gets the protected object storages backup restore points for specified object storage found by Uid in VBR
        /// </summary>
        /// <param name="objectStorageUidInVbr">object storage Uid in VBR.</param>
        /// <param name="query">Contains information about search and sort parameters.</param>
        /// <returns>Task with collection of object storage backup restore points.</returns>
        Task<IPage<ProtectedObjectStorageBackupRestorePointInfo, object>> GetProtectedObjectStorageBackupRestorePointsAsync(Guid objectStorageUidInVbr, SortAndFindQuery query = null);


        #endregion
    }
}
