/*
 * Declares paged asynchronous reads of backup jobs and copy jobs, each in an older form and a
 * 2-suffixed form returning the newer job types.
 */
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
    public interface IVb365JobsManager
    {
        #region deprecated

        /// <summary>
        /// Kept in the deprecated region; the 2-suffixed pair below takes the same optional query.
        /// </summary>
        Task<IPage<Vb365BackupJob, object>> GetVb365BackupJobsAsync(SortAndFindQuery query = null);
        Task<IPage<Vb365CopyJob, object>> GetVb365CopyJobsAsync(SortAndFindQuery query = null);

        #endregion


        Task<IPage<Vb365BackupJob2, object>> GetVb365BackupJobsAsync2(SortAndFindQuery query = null);
        Task<IPage<Vb365CopyJob2, object>> GetVb365CopyJobsAsync2(SortAndFindQuery query = null);
    }
}
