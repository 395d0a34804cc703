using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos.Credentials;
using Cyleno.Reporter.Shared.Infos.Credentials;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// ICredentialsManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class CredentialsManager : ICredentialsManager
    {
        public Task<IPage<CredentialInfo, object>> GetCredentials(SortAndFindQuery query, int userId) => throw new NotSupportedException("not part of this build");
        public Task<CredentialInfo> SaveCredential(CredentialCreateRequestDto request, int userId) => throw new NotSupportedException("not part of this build");
        public Task<CredentialInfo> UpdateCredential(long credentialId, CredentialUpdateRequestDto request, int userId) => throw new NotSupportedException("not part of this build");
        public Task DeleteCredential(long credentialId, int userId) => throw new NotSupportedException("not part of this build");
        public Task<CredentialAssignInfo<HostAssignInfo>> GetHostAssignCredentialInfo(long credentialId, int userId, SortAndFindQuery assignQuery) => throw new NotSupportedException("not part of this build");
        public Task<CredentialAssignInfo<HostAssignInfo>> AssignHostCredential(long credentialId, CredentialAssignHostRequest request, int userId, SortAndFindQuery assignQuery) => throw new NotSupportedException("not part of this build");
        public Task<CredentialAssignInfo<GuestAssignInfo>> GetGuestOsAssignCredentialInfo(long credentialId, int userId, SortAndFindQuery assignQuery) => throw new NotSupportedException("not part of this build");
        public Task<CredentialAssignInfo<GuestAssignInfo>> AssignGuestOsCredential(long credentialId, CredentialAssignGuestRequest request, int userId, SortAndFindQuery assignQuery) => throw new NotSupportedException("not part of this build");
        public Task<IEnumerable<EntityCredentialsInfo>> GetEntityCredentials(long entityId, int userId) => throw new NotSupportedException("not part of this build");
        public Task<bool> IsVbrAdmin(CheckVbrAdminRequest request, int userId) => throw new NotSupportedException("not part of this build");
        public Task DeleteEntityCredentials(long entityId, bool propagate) => throw new NotSupportedException("not part of this build");
        public Task<ServiceNowAssignInfo> GetServiceNowAssignCredentialInfo() => throw new NotSupportedException("not part of this build");
    }
}
