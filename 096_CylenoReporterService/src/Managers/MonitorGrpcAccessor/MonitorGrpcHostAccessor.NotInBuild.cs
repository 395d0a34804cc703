using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.Hosts;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor
{
    /// <summary>
    /// IMonitorHostAccessor in this build: the Monitor's host service (Host.proto: HostInfo, GetHostsRequest and the Types.proto enums they use) is not in the tree (068 leaves its holder out), so its calls cannot be made: each member throws NotSupportedException (088's GetHosts reaches GetHostAsync and fails with it).
    /// </summary>
    public class MonitorGrpcHostAccessor : IMonitorHostAccessor
    {
        public Task<IPage<HostDetailsInfo, object>> GetHostsAsync(SortAndFindQuery query) => throw new NotSupportedException("not part of this build");
        public Task<IPage<HostDetailsInfo, object>> GetHostChildrenAsync(long hostId, SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<IPage<HostDataCollectionInfo, object>> GetHostsDataCollectionAsync(DataCollectionHostsInfoRequest request, SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<HostDataCollectionTaskDetailsInfo, object>> GetHostCollectionTaskDetailsAsync(long hostId, SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ViTreeItemLite> GetViTreeAsync(ViTreeRequest request, FilterExpression filter = null) => throw new NotSupportedException("not part of this build");
        public Task<VCentersOnVCloudResponseInfo> GetVCentersOnVCloudAsync(long credentialId, string host) => throw new NotSupportedException("not part of this build");
        public Task<TestHostResult> TestHostAsync(string username, string password, string host, int port, HostType type, bool connectionOnly) => throw new NotSupportedException("not part of this build");
        public Task<TestHostResult> TestHostAsync(long credId, string host, int port, HostType hostType, bool connectionOnly) => throw new NotSupportedException("not part of this build");
        public Task<AddHostResponseInfo> AddHostAsync(long credentialId, long? agentServiceCredentialId, string host, int port, HostType hostType, bool? embeddedDashboardAccess) => throw new NotSupportedException("not part of this build");
        public Task<AddHostResponseInfo> AddVcdHostAsync(long credentialId, string host, int port, Dictionary<string, int> vCenterCredByHostName) => throw new NotSupportedException("not part of this build");
        public Task DeleteHostAsync(long hostId) => throw new NotSupportedException("not part of this build");
        public Task<HostStatusInfo> GetHostStatusAsync(long hostId) => throw new NotSupportedException("not part of this build");
        public Task<string> GetHostVersionAsync(long hostId) => throw new NotSupportedException("not part of this build");
        public Task AddTrustedSslCertificateAsync(string host, int port, byte[] certificate, byte[] thumbprint) => throw new NotSupportedException("not part of this build");
        public Task<List<HostInfo>> GetHostAsync(int infrastructure) => throw new NotSupportedException("not part of this build");
        public Task EnableVbmRestServiceAsync(string hostname, long credentialsId) => throw new NotSupportedException("not part of this build");
        public Task<HostLookupInfo> LookupHostAsync(string hostname, HostType type) => throw new NotSupportedException("not part of this build");
    }
}
