/*
 * Declares asynchronous, paged reads of public cloud backup policies, their per-kind VM, file
 * share, database and network policies, and of cloud VMs, file shares and databases, each narrowed
 * by an optional sort-and-find query.
 */
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
    public interface IPublicCloudManager
    {
        Task<IPage<CloudBackupPolicyInfo, object>> GetCloudBackupPoliciesAsync(SortAndFindQuery query = null);

        /// <summary>
        /// Unlike the query, policyUid has no default, so every caller must pass it, even as null,
        /// ahead of any query.
        /// </summary>
        Task<IPage<CloudVmPolicyInfo, object>> GetCloudVmPoliciesAsync(Guid? policyUid, SortAndFindQuery query = null);

        Task<IPage<CloudFileSharePolicyInfo, object>> GetCloudFileSharePoliciesAsync(Guid? policyUid,
            SortAndFindQuery query = null);

        Task<IPage<CloudDatabasePolicyInfo, object>> GetCloudDatabasePoliciesAsync(Guid? policyUid,
            SortAndFindQuery query = null);

        Task<IPage<CloudNetworkPolicyInfo, object>> GetCloudNetworkPoliciesAsync(Guid? policyUid,
            SortAndFindQuery query = null);


        /// <summary>
        /// These three list cloud objects rather than policies and take only the optional query.
        /// </summary>
        Task<IPage<CloudVmInfo, object>> GetPublicCloudVmsAsync(SortAndFindQuery query = null);
        Task<IPage<CloudFileShareInfo, object>> GetPublicCloudFileSharesAsync(SortAndFindQuery query = null);
        Task<IPage<CloudDatabaseInfo, object>> GetPublicCloudDatabasesAsync(SortAndFindQuery query = null);
    }
}
