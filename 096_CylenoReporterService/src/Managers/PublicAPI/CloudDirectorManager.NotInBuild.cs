using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// ICloudDirectorManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class CloudDirectorManager : ICloudDirectorManager
    {
        public Task<IPage<CloudDirectorObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<OrganizationInfo, object>> GetVcdOrganizationsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<OrganizationVdcInfo, object>> GetVcdOrganizationVdcsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<ProviderVdcInfo, object>> GetVcdProviderVdcsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudDirectorDatastoreInfo, object>> GetVcdDatastoresAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudDirectorVAppInfo, object>> GetVcdVAppsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudDirectorVmInfo, object>> GetAllVcdVAppsVmsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudDirectorVmInfo, object>> GetVcdVAppVmsAsync(long vAppId, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudDirectorInfo, object>> GetCloudDirectorsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
