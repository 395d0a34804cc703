using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// IPublicCloudManager in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class PublicCloudManager : IPublicCloudManager
    {
        public Task<IPage<CloudBackupPolicyInfo, object>> GetCloudBackupPoliciesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudVmPolicyInfo, object>> GetCloudVmPoliciesAsync(Guid? policyUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudFileSharePolicyInfo, object>> GetCloudFileSharePoliciesAsync(Guid? policyUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudDatabasePolicyInfo, object>> GetCloudDatabasePoliciesAsync(Guid? policyUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudNetworkPolicyInfo, object>> GetCloudNetworkPoliciesAsync(Guid? policyUid, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudVmInfo, object>> GetPublicCloudVmsAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudFileShareInfo, object>> GetPublicCloudFileSharesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<CloudDatabaseInfo, object>> GetPublicCloudDatabasesAsync(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
    }
}
