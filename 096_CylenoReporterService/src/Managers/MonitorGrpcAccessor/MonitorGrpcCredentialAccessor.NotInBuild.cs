using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Dtos.Credentials;
using Cyleno.Reporter.Shared.Infos.Credentials;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.SortAndFind.Abstractions;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor
{
    /// <summary>
    /// IMonitorCredentialsAccessor in this build: the Monitor's credential messages (Credential.proto) are not in the tree; no job of this build reaches it. Each member throws NotSupportedException.
    /// </summary>
    public class MonitorGrpcCredentialAccessor : IMonitorCredentialsAccessor
    {
        public Task<List<CredentialInfo>> GetAllCredentials() => throw new NotSupportedException("not part of this build");
        public Task<CredentialInfo> AddCredentials(CredentialCreateRequestDto request) => throw new NotSupportedException("not part of this build");
        public Task<CredentialInfo> UpdateCredential(long credentialId, CredentialUpdateRequestDto request) => throw new NotSupportedException("not part of this build");
        public Task<CredentialAssignInfo<HostAssignInfo>> GetHostCredentialsAssignInfo(long credentialId, SortAndFindQuery assignQuery) => throw new NotSupportedException("not part of this build");
        public Task<CredentialAssignInfo<HostAssignInfo>> SetHostCredentialsAsync(long credentialId, CredentialAssignHostRequest request, SortAndFindQuery assignQuery) => throw new NotSupportedException("not part of this build");
        public Task<CredentialAssignInfo<GuestAssignInfo>> GetGuestOsCredentialsAssignInfo(long credentialId, SortAndFindQuery assignQuery) => throw new NotSupportedException("not part of this build");
        public Task<CredentialAssignInfo<GuestAssignInfo>> SetGuestOsCredentials(long credentialId, CredentialAssignGuestRequest request, SortAndFindQuery assignQuery) => throw new NotSupportedException("not part of this build");
        public Task RemoveCredentials(long credentialId) => throw new NotSupportedException("not part of this build");
        public Task<IEnumerable<EntityCredentialsInfo>> GetEntityCredentials(long entityId) => throw new NotSupportedException("not part of this build");
        public Task<bool> IsVbrAdmin(CheckVbrAdminRequest request) => throw new NotSupportedException("not part of this build");
        public Task DeleteEntityCredentials(long entityId, bool propagate) => throw new NotSupportedException("not part of this build");
        public Task<ServiceNowAssignInfo> GetServiceNowAssignInfo() => throw new NotSupportedException("not part of this build");
    }
}
