using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
	/// <summary>
	/// Contract for protected applications and their database backups. Backups can be read for all
	/// applications or filtered to one application by its Guid uid. Every method has a twin ending
	/// in "2" that returns the "Info2" types. The two sets are separate signatures, so a change to
	/// one set's result type leaves the other untouched.
	/// </summary>
	public interface IProtectedDataApplicationsManager
	{
        /// <summary>
        /// Gets protected aplications instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="query"></param>
        /// <returns>page of specified applications</returns>
        Task<IPage<ProtectedApplicationInfo, object>> GetAllApplicationsAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Gets database backups instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="query"></param>
        /// <returns>page of specified database backups</returns>
        Task<IPage<ProtectedDatabaseBackupInfo, object>> GetAllDatabaseBackupsAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Gets database backups instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="applicationUidInVbr">uid of application in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of specified database backups for the specified application</returns>
        Task<IPage<ProtectedDatabaseBackupInfo, object>> GetDatabaseBackupsByApplicationAsync(Guid applicationUidInVbr, SortAndFindQuery query = null);


        /// <summary>
        /// Gets protected aplications instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="query"></param>
        /// <returns>page of specified applications</returns>
        Task<IPage<ProtectedApplicationInfo2, object>> GetAllApplicationsAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Gets database backups instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="query"></param>
        /// <returns>page of specified database backups</returns>
        Task<IPage<ProtectedDatabaseBackupInfo2, object>> GetAllDatabaseBackupsAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Gets database backups instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="applicationUidInVbr">uid of application in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of specified database backups for the specified application</returns>
        Task<IPage<ProtectedDatabaseBackupInfo2, object>> GetDatabaseBackupsByApplicationAsync2(Guid applicationUidInVbr, SortAndFindQuery query = null);
    }
}
