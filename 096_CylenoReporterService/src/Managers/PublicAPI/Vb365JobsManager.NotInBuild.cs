using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IVb365JobsManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class Vb365JobsManager : IVb365JobsManager
    {
        public Task<IPage<Vb365BackupJob, object>> GetVb365BackupJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365CopyJob, object>> GetVb365CopyJobsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365BackupJob2, object>> GetVb365BackupJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<Vb365CopyJob2, object>> GetVb365CopyJobsAsync2(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
