using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos.Credentials;
using Cyleno.Reporter.Shared.Infos.Credentials;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// Credentials are kept by the monitor: each call goes to it through the monitor's credentials accessor.
    /// The credential list is paged, sorted and filtered here.
    /// </summary>
    public class CredentialsManager(IMonitorCredentialsAccessor accessor) : ICredentialsManager
    {
        /// <summary>
        /// The monitor returns the whole credential list, and the query's sorting, filtering and
        /// paging then run on it in memory. So every call fetches all credentials, whatever page is
        /// asked for.
        /// </summary>
        public async Task<IPage<CredentialInfo, object>> GetCredentials(SortAndFindQuery query, int userId) =>
            await (await accessor.GetAllCredentials()).AsQueryable().ToPageWithSelectAsync(query);

        public Task<CredentialInfo> SaveCredential(CredentialCreateRequestDto request, int userId) => accessor.AddCredentials(request);

        public Task<CredentialInfo> UpdateCredential(long credentialId, CredentialUpdateRequestDto request, int userId) =>
            accessor.UpdateCredential(credentialId, request);

        public Task DeleteCredential(long credentialId, int userId) => accessor.RemoveCredentials(credentialId);

        /// <summary>
        /// The assign query is handed to the monitor unchanged along with the credential id.
        /// Nothing is sorted or paged here.
        /// </summary>
        public Task<CredentialAssignInfo<HostAssignInfo>> GetHostAssignCredentialInfo(long credentialId, int userId, SortAndFindQuery assignQuery) =>
            accessor.GetHostCredentialsAssignInfo(credentialId, assignQuery);

        /// <summary>
        /// The reply is the monitor's assign info after the change, and the assign query goes with
        /// the request.
        /// </summary>
        public Task<CredentialAssignInfo<HostAssignInfo>> AssignHostCredential(long credentialId, CredentialAssignHostRequest request, int userId, SortAndFindQuery assignQuery) =>
            accessor.SetHostCredentialsAsync(credentialId, request, assignQuery);

        public Task<CredentialAssignInfo<GuestAssignInfo>> GetGuestOsAssignCredentialInfo(long credentialId, int userId, SortAndFindQuery assignQuery) =>
            accessor.GetGuestOsCredentialsAssignInfo(credentialId, assignQuery);

        public Task<CredentialAssignInfo<GuestAssignInfo>> AssignGuestOsCredential(long credentialId, CredentialAssignGuestRequest request, int userId, SortAndFindQuery assignQuery) =>
            accessor.SetGuestOsCredentials(credentialId, request, assignQuery);

        public Task<IEnumerable<EntityCredentialsInfo>> GetEntityCredentials(long entityId, int userId) => accessor.GetEntityCredentials(entityId);

        public Task<bool> IsVbrAdmin(CheckVbrAdminRequest request, int userId) => accessor.IsVbrAdmin(request);

        public Task DeleteEntityCredentials(long entityId, bool propagate) => accessor.DeleteEntityCredentials(entityId, propagate);

        public Task<ServiceNowAssignInfo> GetServiceNowAssignCredentialInfo() => accessor.GetServiceNowAssignInfo();
    }
}
