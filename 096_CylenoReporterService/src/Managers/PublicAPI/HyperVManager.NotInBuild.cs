using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IHyperVManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class HyperVManager : IHyperVManager
    {
        public Task<IPage<HyperVObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<HyperVVmInfo, object>> GetVmsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<HyperVClusterInfo, object>> GetClustersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<HyperVCsvInfo, object>> GetCsvDisksAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<HyperVHostGroupInfo, object>> GetHostGroupsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<HyperVHostInfo, object>> GetHostsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<HyperVPhysicalDiskInfo, object>> GetPhysicalDisksAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<HyperVScVmmServerInfo, object>> GetScVmmServersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<HyperVFileServerInfo, object>> GetFileServersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<HyperVFileShareInfo, object>> GetFileSharesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
