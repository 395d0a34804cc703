/*
 * Declares the asynchronous contract for stored credentials: listing, creating, updating and
 * removing them, assigning them to hosts or guest OSes, reading the credentials tied to an entity,
 * and checking a VBR admin request.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos.Credentials;
using Cyleno.Reporter.Shared.Infos.Credentials;
using Cyleno.Reporter.SortAndFind.Abstractions;

namespace Cyleno.Reporter.Shared.Interfaces.Accessor
{
    public interface IMonitorCredentialsAccessor
    {
        Task<List<CredentialInfo>> GetAllCredentials();

        Task<CredentialInfo> AddCredentials(CredentialCreateRequestDto request);

        /// <summary>
        /// The credential to change is named by credentialId, separately from the update body.
        /// </summary>
        Task<CredentialInfo> UpdateCredential(long credentialId, CredentialUpdateRequestDto request);

        Task<CredentialAssignInfo<HostAssignInfo>> GetHostCredentialsAssignInfo(long credentialId, SortAndFindQuery assignQuery);

        /// <summary>
        /// Takes the same assignQuery as GetHostCredentialsAssignInfo and returns the same result
        /// type, so the caller gets the assignment view back after setting it.
        /// </summary>
        Task<CredentialAssignInfo<HostAssignInfo>> SetHostCredentialsAsync(long credentialId, CredentialAssignHostRequest request, SortAndFindQuery assignQuery);

        Task<CredentialAssignInfo<GuestAssignInfo>> GetGuestOsCredentialsAssignInfo(long credentialId, SortAndFindQuery assignQuery);

        /// <summary>
        /// Mirrors SetHostCredentialsAsync for guest OSes, returning the same shape as
        /// GetGuestOsCredentialsAssignInfo.
        /// </summary>
        Task<CredentialAssignInfo<GuestAssignInfo>> SetGuestOsCredentials(long credentialId, CredentialAssignGuestRequest request, SortAndFindQuery assignQuery);

        Task RemoveCredentials(long credentialId);

        Task<IEnumerable<EntityCredentialsInfo>> GetEntityCredentials(long entityId);

        Task<bool> IsVbrAdmin(CheckVbrAdminRequest request);

        Task DeleteEntityCredentials(long entityId, bool propagate);

        Task<ServiceNowAssignInfo> GetServiceNowAssignInfo();
    }
}
