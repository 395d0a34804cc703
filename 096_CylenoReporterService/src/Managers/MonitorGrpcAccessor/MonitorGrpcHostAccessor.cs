using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Credentials;
using Cyleno.Reporter.Shared.Infos.Hosts;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.StructuredLogging;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;
using MelneRio.Proto.Monitor;
using MelneRio.TokenProvider;
using HostInfo = Cyleno.Reporter.Shared.Infos.Hosts.HostInfo;
using HostType = Cyleno.Reporter.Shared.Infos.Hosts.HostType;
using HostStatus = Cyleno.Reporter.Shared.Infos.Hosts.HostStatus;
using ErrorCode = MelneRio.Enums.ErrorCode;
using OsType = Cyleno.Reporter.Shared.Infos.Hosts.OsType;
using CredentialsType = Cyleno.Reporter.Shared.Infos.Credentials.CredentialsType;
using DataCollectionHostStatus = MelneRio.Enums.DataCollectionHostStatus;
using DataCollectionHostAgentStatus = MelneRio.Enums.DataCollectionHostAgentStatus;
using DataCollectionTaskDetailStatus = MelneRio.Enums.DataCollectionTaskDetailStatus;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;

/// <summary>
/// The Monitor's host service: the monitored servers, their tests, additions and removals, and the state of
/// their data collection. Lists are paged, sorted and filtered here by the query.
/// </summary>
public class MonitorGrpcHostAccessor : BaseMonitorGrpcAccessor, IMonitorHostAccessor
{
    public MonitorGrpcHostAccessor(ICurrentRequestContext currentRequestContext, ICertProviderService certProviderService,
        IAccessTokenProvider tokenProvider)
        : base(currentRequestContext, certProviderService, tokenProvider)
    { }

    private MonitorHostService.MonitorHostServiceClient Hosts => new(GrpcChannelInst);

    public async Task<IPage<HostDetailsInfo, object>> GetHostsAsync(SortAndFindQuery query)
    {
        using var _ = Logger.Operation();
        // The Monitor returns every host in one answer. Paging, sorting and filtering by the query
        // then run in memory here.
        var hosts = await CallWithTokenAsync(async () => await Hosts.GetAllHostsAsync(new Empty()));
        return await hosts.HostInfoList.Select(ToHost<HostDetailsInfo>).AsQueryable().ToPageWithSelectAsync(query);
    }

    public async Task<IPage<HostDetailsInfo, object>> GetHostChildrenAsync(long hostId, SortAndFindQuery query = null)
    {
        using var _ = Logger.Operation();
        var hosts = await CallWithTokenAsync(async () => await Hosts.GetHostsAsync(new GetHostsRequest { ParentId = new HostId { Id = hostId } }));
        return await hosts.HostInfoList.Select(ToHost<HostDetailsInfo>).AsQueryable().ToPageWithSelectAsync(query);
    }

    public async Task<IPage<HostDataCollectionInfo, object>> GetHostsDataCollectionAsync(DataCollectionHostsInfoRequest request, SortAndFindQuery query, CancellationToken cancellationToken)
    {
        using var _ = Logger.Operation();
        var grpcRequest = new GetDataCollectionHostInfosRequest();
        // ParentId is set only when the request names a parent and is left unset otherwise.
        if (request?.ParentId is { } parent)
            grpcRequest.ParentId = new HostId { Id = parent };
        var hosts = await CallWithTokenAsync(async () => await Hosts.GetDataCollectionHostInfosAsync(grpcRequest, cancellationToken: cancellationToken));
        // The key is the host id when the Monitor sent one, and otherwise name and agent id. So
        // host 42 keys as "42", and a host "srv01" with no id keys as "srv01:" followed by its
        // agent id. Optional fields that the Monitor left unset become null instead of their zero
        // defaults, and a missing or unreadable agent id becomes Guid.Empty.
        return await hosts.Items.Select(h => new HostDataCollectionInfo
        {
            Key = h.Id != null ? h.Id.Id.ToString() : $"{h.Name}:{h.AgentId?.Value}",
            HostId = h.Id?.Id,
            Name = h.Name,
            Port = h.HasPort ? h.Port : null,
            Type = (HostType)h.Type,
            OsType = (OsType)h.OsType,
            IsGuestAgent = h.IsGuestAgent,
            HostVersion = h.HostVersion,
            HostStatus = (DataCollectionHostStatus)h.HostStatus,
            AllowAnalyticsDataDisplay = h.HasAllowAnalyticsDataDisplay ? h.AllowAnalyticsDataDisplay : null,
            AgentId = System.Guid.TryParse(h.AgentId?.Value, out var agentId) ? agentId : System.Guid.Empty,
            AgentVersion = h.AgentVersion,
            SignaturesVersion = h.SignaturesVersion,
            AgentStatus = (DataCollectionHostAgentStatus)h.AgentStatus,
            AgentStateDetailedDescription = h.AgentStateDetailedDescription,
            RemedyEnabled = h.HasRemedyEnabled ? h.RemedyEnabled : null,
            LoganEnabled = h.HasLoganEnabled ? h.LoganEnabled : null,
            LoganScheduleOffset = h.LoganScheduleOffset,
            LoganScheduleTimeZone = h.HasLoganScheduleTimezone ? h.LoganScheduleTimezone : null,
            LoganStateDescription = h.LoganStateDescription,
            LoganStateHistoryAvailable = h.LoganStateHistoryAvailable,
            Credential = h.Credential == null ? null : new CredentialInfo
            {
                CredentialsId = h.Credential.Id, Type = (CredentialsType)h.Credential.Type, UserName = h.Credential.UserName, Description = h.Credential.Description
            },
            InstallAgentActionEnabled = h.InstallAgentActionEnabled,
            RepairAgentActionEnabled = h.RepairAgentActionEnabled,
            ApproveAgentActionEnabled = h.ApproveAgentActionEnabled,
            RestartAgentActionEnabled = h.RestartAgentActionEnabled,
            AgentSettingsActionEnabled = h.AgentSettingsActionEnabled,
            PauseCollectionActionEnabled = h.PauseCollectionActionEnabled,
            ResumeCollectionActionEnabled = h.ResumeCollectionActionEnabled,
            StartLoganActionEnabled = h.StartLoganActionEnabled,
            StopLoganActionEnabled = h.StopLoganActionEnabled,
            ScheduleLoganActionEnabled = h.ScheduleLoganActionEnabled
        }).AsQueryable().ToPageWithSelectAsync(query, cancellationToken);
    }

    public async Task<IPage<HostDataCollectionTaskDetailsInfo, object>> GetHostCollectionTaskDetailsAsync(long hostId, SortAndFindQuery query, CancellationToken cancellationToken)
    {
        using var _ = Logger.Operation();
        var details = await CallWithTokenAsync(async () => await Hosts.GetDataCollectionTaskDetailsAsync(new HostId { Id = hostId }, cancellationToken: cancellationToken));
        // A task detail without a start time gets a null StartTime.
        return await details.Items.Select(d => new HostDataCollectionTaskDetailsInfo
        {
            Status = (DataCollectionTaskDetailStatus)d.Status,
            Action = d.Action,
            StartTime = d.StartTime?.Value?.ToDateTime()
        }).AsQueryable().ToPageWithSelectAsync(query, cancellationToken);
    }

    /// <summary>
    /// The tree of the backup servers: a root with the servers of the tree's kind below it, filtered by name.
    /// </summary>
    public async Task<ViTreeItemLite> GetViTreeAsync(ViTreeRequest request, FilterExpression filter = null)
    {
        using var _ = Logger.Operation();
        // With no request or no tree type, the Monitor is asked in VBR mode.
        var hosts = await CallWithTokenAsync(async () => await Hosts.GetHostsAsync(new GetHostsRequest { Mode = (int)(request?.Type ?? ViTreeType.VBR) }));
        // Only VBR and Enterprise Manager servers go into the tree, whatever other host types the
        // Monitor returns.
        var items = hosts.HostInfoList
            .Where(h => (HostType)h.Type is HostType.VBR or HostType.EnterpriseManager)
            .Select(h => new ViTreeItemLite
            {
                Id = (int)h.Id.Id,
                Name = h.Name,
                ObjectType = (HostType)h.Type == HostType.VBR ? ViTreeItemType.Vbr : ViTreeItemType.EnterpriseManager,
                Childs = []
            });
        // The filter applies to the servers only, so the root is always returned, with no children
        // when nothing matches.
        if (filter != null)
            items = items.AsQueryable().ApplyFilters(filter);
        // The root is a fixed node with id 0 that stands above the listed servers.
        return new ViTreeItemLite { Id = 0, Name = "Backup Infrastructure", ObjectType = ViTreeItemType.VbrRoot, Childs = items.ToList() };
    }

    public async Task<VCentersOnVCloudResponseInfo> GetVCentersOnVCloudAsync(long credentialId, string host)
    {
        // Generated protobuf string setters throw on null, so a missing host name is sent as an
        // empty string. The same holds for the other "?? \"\"" below.
        var response = await CallWithTokenAsync(async () => await Hosts.TryGetVCentersOnVCloudAsync(new TryGetVCentersOnVCloudRequest { HostName = host ?? "", CredId = credentialId }));
        return new VCentersOnVCloudResponseInfo
        {
            VCenters = response.VCenters.Select(ToVCenter).ToList(),
            TestResult = ToResult(response.Error)
        };
    }

    /// <summary>A vCenter's address as "host" or "host:port" (443 by default).</summary>
    private static VCenter ToVCenter(string address)
    {
        // For example, "vc01:8443" gives port 8443, while "vc01" or "vc01:abc" gives the default
        // 443.
        var parts = address.Split(':');
        return new VCenter { Host = parts[0], Port = parts.Length > 1 && int.TryParse(parts[1], out var port) ? port : 443 };
    }

    public async Task<TestHostResult> TestHostAsync(string username, string password, string host, int port, HostType type, bool connectionOnly)
    {
        var response = await CallWithTokenAsync(async () => await Hosts.TestHost2Async(new TestHost2Request
        {
            UserName = username ?? "", Password = password ?? "", HostName = host ?? "", Port = port, HostType = (int)type, ConnectionOnly = connectionOnly
        }));
        // OS type and agent presence are copied onto the result whether or not the test reported
        // an error.
        return WithAgent(ToResult(response.Error), response.OsType, response.AgentInstalled);
    }

    public async Task<TestHostResult> TestHostAsync(long credId, string host, int port, HostType hostType, bool connectionOnly)
    {
        var response = await CallWithTokenAsync(async () => await Hosts.TestHostAsync(new MelneRio.Proto.Monitor.TestHostRequest
        {
            CredId = credId, HostName = host ?? "", Port = port, HostType = (int)hostType, ConnectionOnly = connectionOnly
        }));
        return WithAgent(ToResult(response.Error), response.OsType, response.AgentInstalled);
    }

    /// <summary>
    /// This changes the given result in place and returns that same object.
    /// </summary>
    private static TestHostResult WithAgent(TestHostResult result, int osType, bool agentInstalled)
    {
        result.OsType = (OsType)osType;
        result.AgentInstalled = agentInstalled;
        return result;
    }

    public async Task<AddHostResponseInfo> AddHostAsync(long credentialId, long? agentServiceCredentialId, string host, int port, HostType hostType, bool? embeddedDashboardAccess)
    {
        var request = new HostTryAddRequest { CredId = credentialId, HostName = host ?? "", Port = port, HostType = (int)hostType };
        // The optional fields are set only when a value is given, so the Monitor can tell "not
        // given" from false or 0.
        if (agentServiceCredentialId.HasValue)
            request.AgentSvcCredId = agentServiceCredentialId.Value;
        if (embeddedDashboardAccess.HasValue)
            request.EnableDashboardAccess = embeddedDashboardAccess.Value;
        var response = await CallWithTokenAsync(async () => await Hosts.TryAddAsync(request));
        return new AddHostResponseInfo { HostId = response.HostId?.Id, ConnectionInfo = ToResult(response.Error) };
    }

    public async Task<AddHostResponseInfo> AddVcdHostAsync(long credentialId, string host, int port, Dictionary<string, int> vCenterCredByHostName)
    {
        var request = new HostTryAddVcdRequest { CredId = credentialId, HostName = host ?? "", Port = port };
        // With no dictionary, no vCenter credentials are sent. Each entry maps a vCenter host name
        // to the id of its credential.
        request.VcenterCredentials.AddRange((vCenterCredByHostName ?? []).Select(c => new HostTryAddVcdRequest.Types.VcenterCredential { Name = c.Key, CredId = c.Value }));
        var response = await CallWithTokenAsync(async () => await Hosts.TryAddVcdAsync(request));
        return new AddHostResponseInfo { HostId = response.HostId?.Id, ConnectionInfo = ToResult(response.Error) };
    }

    public Task DeleteHostAsync(long hostId)
        => CallWithTokenAsync(async () => await Hosts.DeleteAsync(new HostId { Id = hostId }));

    public async Task<HostStatusInfo> GetHostStatusAsync(long hostId)
    {
        var status = await CallWithTokenAsync(async () => await Hosts.StatusAsync(new HostId { Id = hostId }));
        return new HostStatusInfo { Type = (HostType)status.Type, Status = (HostStatus)status.Status, LastError = status.LastError };
    }

    public async Task<string> GetHostVersionAsync(long hostId)
        => (await CallWithTokenAsync(async () => await Hosts.GetHostVersionAsync(new HostId { Id = hostId }))).Version;

    public Task AddTrustedSslCertificateAsync(string host, int port, byte[] certificate, byte[] thumbprint)
        => CallWithTokenAsync(async () => await new MonitorSettingsService.MonitorSettingsServiceClient(GrpcChannelInst).AddTrustedSslCertificateAsync(
            new SslCert { Host = host ?? "", Port = port, Certificate = ByteString.CopyFrom(certificate ?? []), Thumbprint = ByteString.CopyFrom(thumbprint ?? []) }));

    /// <summary>The hosts of an infrastructure (an InfrastructureType number): the servers whose data it holds.</summary>
    public async Task<List<HostInfo>> GetHostAsync(int infrastructure)
    {
        var hosts = await CallWithTokenAsync(async () => await Hosts.GetAllHostsAsync(new Empty()));
        // A host whose type belongs to no infrastructure is kept for every infrastructure number.
        // A VB365 host, for example, is kept only when the number is Vbm's.
        return hosts.HostInfoList.Select(ToHost<HostInfo>)
            .Where(h => InfrastructureOf(h.Type) is not { } type || (int)type == infrastructure)
            .ToList();
    }

    /// <summary>
    /// Host types not listed here map to null, and GetHostAsync then keeps such hosts for any
    /// infrastructure.
    /// </summary>
    private static InfrastructureType? InfrastructureOf(HostType type) => type switch
    {
        HostType.VMwarevCenter or HostType.EvteToHost => InfrastructureType.EvteTo,
        HostType.HyperVSCVMM or HostType.HyperVFailoverCluster or HostType.HyperVHost => InfrastructureType.HyperV,
        HostType.EvteToCloudDirector => InfrastructureType.VCloud,
        HostType.VBR or HostType.EnterpriseManager => InfrastructureType.Vbr,
        HostType.VB365 => InfrastructureType.Vbm,
        _ => null
    };

    public Task EnableVbmRestServiceAsync(string hostname, long credentialsId)
        => CallWithTokenAsync(async () => await Hosts.EnableVbmRestServiceAsync(new EnableVbmRestServiceRequest { Hostname = hostname ?? "", CredentialsId = credentialsId }));

    public async Task<HostLookupInfo> LookupHostAsync(string hostname, HostType type)
        => new() { IsMonitored = (await CallWithTokenAsync(async () => await Hosts.LookupHostAsync(new LookupHostRequest { Hostname = hostname ?? "", Type = (int)type }))).IsMonitored };

    private static T ToHost<T>(HostInfoItem h) where T : HostInfo, new() => new()
    {
        // A host without an id gets HostId 0, and an unset port gives a null Port.
        Name = h.Name,
        HostId = h.Id?.Id ?? 0,
        Type = (HostType)h.Type,
        Port = h.HasPort ? h.Port : null,
        Version = h.Version,
        Status = (HostStatus)h.Status,
        LicenseBehaviour = (LicenseBehaviourStatus)h.LicenseBehaviour,
        ExcludeState = (ExcludeState)h.ExcludeState
    };

    /// <summary>The Monitor's answer to a connection: success when it sent no error.</summary>
    internal static TestHostResult ToResult(HostErrorResponse error) => error == null
        ? TestHostResult.Success
        : new TestHostResult
        {
            ErrorCode = (ErrorCode)error.Code,
            Description = error.Description,
            UntrustedCertificates = error.UntrustedCertificates.Select(ToUntrusted).ToArray()
        };

    /// <summary>
    /// Raw bytes are kept as received for trusting the certificate later, and the display fields
    /// come from parsing them. Bytes that are not a certificate make the load throw.
    /// </summary>
    internal static UntrustedCertificateDetailedInfo ToUntrusted(SslCert cert)
    {
        var raw = new UntrustedCertificateInfo { Host = cert.Host, Port = cert.Port, Certificate = cert.Certificate.ToByteArray(), Thumbprint = cert.Thumbprint.ToByteArray() };
        // The parsed certificate is disposed once the display fields have been read.
        using var x509 = X509CertificateLoader.LoadCertificate(raw.Certificate);
        return new UntrustedCertificateDetailedInfo
        {
            RawInfo = raw,
            DisplayInfo = new CertificateInfo
            {
                Algorithm = x509.SignatureAlgorithm.FriendlyName, Issuer = x509.Issuer, NotAfter = x509.NotAfter, NotBefore = x509.NotBefore,
                SerialNumber = x509.SerialNumber, Subject = x509.Subject, Thumbprint = x509.Thumbprint, Version = x509.Version
            }
        };
    }
}
