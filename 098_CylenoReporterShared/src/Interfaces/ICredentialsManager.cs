/*
 * Manages stored credentials and where they are used. It lists, creates, updates and deletes
 * credentials, and reads or changes their assignment to hosts and guest operating systems. Most
 * calls take the acting user id, and the assignment calls also take a SortAndFindQuery that shapes
 * the returned assignment list. Credentials and entities are addressed by long ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos.Credentials;
using Cyleno.Reporter.Shared.Infos.Credentials;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface ICredentialsManager
    {
        Task<IPage<CredentialInfo, object>> GetCredentials(SortAndFindQuery query, int userId);
        Task<CredentialInfo> SaveCredential(CredentialCreateRequestDto request, int userId);
        Task<CredentialInfo> UpdateCredential(long credentialId, CredentialUpdateRequestDto request, int userId);
        Task DeleteCredential(long credentialId, int userId);

        Task<CredentialAssignInfo<HostAssignInfo>> GetHostAssignCredentialInfo(long credentialId, int userId,
            SortAndFindQuery assignQuery);

        Task<CredentialAssignInfo<HostAssignInfo>> AssignHostCredential(long credentialId,
            CredentialAssignHostRequest request, int userId, SortAndFindQuery assignQuery);

        Task<CredentialAssignInfo<GuestAssignInfo>> GetGuestOsAssignCredentialInfo(long credentialId, int userId,
            SortAndFindQuery assignQuery);

        Task<CredentialAssignInfo<GuestAssignInfo>> AssignGuestOsCredential(long credentialId,
            CredentialAssignGuestRequest request, int userId, SortAndFindQuery assignQuery);

        Task<IEnumerable<EntityCredentialsInfo>> GetEntityCredentials(long entityId, int userId);
        /// <summary>
        /// Checks admin status from a request object and returns a plain bool.
        /// </summary>
        Task<bool> IsVbrAdmin(CheckVbrAdminRequest request, int userId);
        /// <summary>
        /// Unlike most members here, takes no user id; the entity id is a long and propagate is a
        /// plain flag.
        /// </summary>
        Task DeleteEntityCredentials(long entityId, bool propagate);
        Task<ServiceNowAssignInfo> GetServiceNowAssignCredentialInfo();
    }
}
