using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// ICaldeRexManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class CaldeRexManager : ICaldeRexManager
    {
        public Task<IPage<CaldeRexObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<VCenterServerInfo, object>> GetVirtualCentersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CaldeRexVmInfo, object>> GetVmsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CaldeRexHostClusterInfo, object>> GetHostClustersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CaldeRexDatastoreInfo, object>> GetDatastoresAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CaldeRexHostInfo, object>> GetHostsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CaldeRexHostSensorInfo, object>> GetAllHostSensorsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CaldeRexHostSensorInfo, object>> GetHostSensorsByHostAsync(long hostId, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CaldeRexResourcePoolInfo, object>> GetResourcePoolsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CaldeRexDatastoreClusterInfo, object>> GetDatastoreClustersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CaldeRexVAppInfo, object>> GetVAppsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CaldeRexHostAndClusterFolderInfo, object>> GetHostAndClusterFoldersAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
