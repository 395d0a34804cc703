// Stand-in for the monitoring service's gRPC server: its host, agent, licensing, settings, business view and
// alarm services, answered from the data file (MonitorData) and the calls made, and its file system service over
// this machine's file system.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using MelneRio.Proto.Monitor;

namespace MonitorGrpcStandIn
{
    public sealed partial class MonitorStandIn
    {
        /// <summary>The certificates that the service was told to trust.</summary>
        public List<SslCert> TrustedCertificates { get; } = new List<SslCert>();

        /// <summary>The business view lock's interval while it is held, else null.</summary>
        public int? BusinessViewLock { get; private set; }

        public List<ReportEventRequest> Events { get; } = new List<ReportEventRequest>();

        private sealed class Hosts : MonitorHostService.MonitorHostServiceBase
        {
            private readonly MonitorStandIn _owner;

            public Hosts(MonitorStandIn owner) => _owner = owner;

            private MonitorData Data => _owner.Data;

            public override Task<HostInfo> GetAllHosts(Empty request, ServerCallContext context)
            {
                lock (Data)
                    return Task.FromResult(new HostInfo { HostInfoList = { Data.Hosts } });
            }

            /// <summary>The children of a host, else the hosts of the tree.</summary>
            public override Task<HostInfo> GetHosts(GetHostsRequest request, ServerCallContext context)
            {
                lock (Data)
                    return Task.FromResult(new HostInfo
                    {
                        HostInfoList = { request.ParentId == null ? Data.Hosts : Data.Children.Where(c => c.Key == request.ParentId.Id).SelectMany(c => c.Value) }
                    });
            }

            public override Task<CheckHostStatusResponse> Status(HostId request, ServerCallContext context)
            {
                var host = Find(request.Id);
                return Task.FromResult(new CheckHostStatusResponse { Status = host.Status, Type = host.Type, LicenseBehaviour = host.LicenseBehaviour, ExcludeState = host.ExcludeState });
            }

            public override Task<GetHostVersionResponse> GetHostVersion(HostId request, ServerCallContext context)
                => Task.FromResult(new GetHostVersionResponse { Version = Find(request.Id).Version });

            public override Task<Empty> Delete(HostId request, ServerCallContext context)
            {
                lock (Data)
                    Data.Hosts.Remove(Find(request.Id));
                return Task.FromResult(new Empty());
            }

            /// <summary>Adds a host (the stand-in reaches no host, so the connection is taken as made).</summary>
            public override Task<HostTryAddResponse> TryAdd(HostTryAddRequest request, ServerCallContext context)
            {
                lock (Data)
                {
                    var id = Data.Hosts.Select(h => h.Id.Id).DefaultIfEmpty().Max() + 1;
                    Data.Hosts.Add(new HostInfoItem { Id = new HostId { Id = id }, Name = request.HostName, Type = request.HostType, Port = request.Port, Status = 2 });
                    return Task.FromResult(new HostTryAddResponse { HostType = request.HostType, HostId = new HostId { Id = id } });
                }
            }

            public override Task<LookupHostResponse> LookupHost(LookupHostRequest request, ServerCallContext context)
            {
                lock (Data)
                    return Task.FromResult(new LookupHostResponse
                    {
                        IsMonitored = Data.Hosts.Any(h => h.Type == request.Type && string.Equals(h.Name, request.Hostname, System.StringComparison.OrdinalIgnoreCase))
                    });
            }

            public override Task<DataCollectionHostInfos> GetDataCollectionHostInfos(GetDataCollectionHostInfosRequest request, ServerCallContext context)
                => Task.FromResult(new DataCollectionHostInfos { Items = { Data.DataCollection } });

            public override Task<DataCollectionTaskDetailsResponse> GetDataCollectionTaskDetails(HostId request, ServerCallContext context)
                => Task.FromResult(new DataCollectionTaskDetailsResponse { Items = { Data.TaskDetails.Where(d => d.Key == request.Id).SelectMany(d => d.Value) } });

            public override Task<HostIsVbrAdminResponse> IsVbrAdmin2(HostIsVbrAdmin2Request request, ServerCallContext context)
                => Task.FromResult(new HostIsVbrAdminResponse { IsAdmin = Data.BackupAdministrators.Contains(request.UserName) });

            private HostInfoItem Find(long id)
            {
                lock (Data)
                    return Data.Hosts.FirstOrDefault(h => h.Id.Id == id) ?? throw new RpcException(new Status(StatusCode.NotFound, $"Host {id} is not found"));
            }
        }

        private sealed class Agents : MonitorOneAgentService.MonitorOneAgentServiceBase
        {
            private readonly MonitorStandIn _owner;

            public Agents(MonitorStandIn owner) => _owner = owner;

            public override Task<GetOneAgentSummaryAgentsGridResponse> GetOneAgentSummaryAgentsGrid(Empty request, ServerCallContext context)
                => Task.FromResult(new GetOneAgentSummaryAgentsGridResponse { Agents = { _owner.Data.Agents } });

            public override Task<GetOneAgentSummaryMasterAgentDataResponse> GetOneAgentSummaryMasterAgentData(Empty request, ServerCallContext context)
                => Task.FromResult(_owner.Data.MasterAgent);

            /// <summary>Puts the server's agent on hold: its server state becomes 2 (on hold).</summary>
            public override Task<Empty> PutOnHold(HostId request, ServerCallContext context) => SetState(request.Id, 2);

            public override Task<Empty> Resume(HostId request, ServerCallContext context) => SetState(request.Id, 1);

            private Task<Empty> SetState(long serverId, int state)
            {
                var agent = _owner.Data.Agents.FirstOrDefault(a => a.ServerId == serverId)
                    ?? throw new RpcException(new Status(StatusCode.NotFound, $"No agent on host {serverId}"));
                agent.ServerState = state;
                return Task.FromResult(new Empty());
            }
        }

        /// <summary>No licence is installed here, and none is accepted.</summary>
        private sealed class Licensing : MonitorLicenseService.MonitorLicenseServiceBase
        {
            private static RpcException NoLicense() => new RpcException(new Status(StatusCode.NotFound, "No license is installed"));

            public override Task<LicenseInfoResponse> Info(Empty request, ServerCallContext context) => throw NoLicense();

            public override Task<GetLicenseResponse> Get(Empty request, ServerCallContext context) => throw NoLicense();

            public override Task<LicenseUsageExResponse> UsageEx(Empty request, ServerCallContext context) => throw NoLicense();

            public override Task<LicenseCurrentUsageResponse> CurrentUsage(Empty request, ServerCallContext context) => throw NoLicense();

            public override Task<LicenseCurrentUsageDetailsResponse> CurrentUsageDetails(Empty request, ServerCallContext context) => throw NoLicense();

            public override Task<LicenseUsageReportResponse> UsageReport(Empty request, ServerCallContext context) => throw NoLicense();

            public override Task<Empty> Update(Empty request, ServerCallContext context) => throw NoLicense();

            public override Task<Empty> Remove(Empty request, ServerCallContext context) => throw NoLicense();

            public override Task<Empty> Install(LicenseInstallRequest request, ServerCallContext context)
                => throw new RpcException(new Status(StatusCode.FailedPrecondition, "The license file is not valid"));
        }

        private sealed class Settings : MonitorSettingsService.MonitorSettingsServiceBase
        {
            private readonly MonitorStandIn _owner;

            public Settings(MonitorStandIn owner) => _owner = owner;

            /// <summary>Assigns a credential to a host (an ordinary assignment).</summary>
            public override Task<SetHostSettingsResponse> SetHostSettings(SetHostSettingsRequest request, ServerCallContext context)
            {
                _owner._credentials.Assign(request.CredentialId, request.ObjectId, 1, _ => { });
                return Task.FromResult(new SetHostSettingsResponse());
            }

            public override Task<Empty> AddTrustedSslCertificate(SslCert request, ServerCallContext context)
            {
                lock (_owner.TrustedCertificates)
                    _owner.TrustedCertificates.Add(request);
                return Task.FromResult(new Empty());
            }
        }

        private sealed class BusinessView : MonitorBusinessViewService.MonitorBusinessViewServiceBase
        {
            private readonly MonitorStandIn _owner;

            public BusinessView(MonitorStandIn owner) => _owner = owner;

            public override Task<Empty> Lock(TimeOut request, ServerCallContext context)
            {
                if (_owner.BusinessViewLock != null)
                    throw new RpcException(new Status(StatusCode.FailedPrecondition, "Business view access is locked"));
                _owner.BusinessViewLock = request.Interval;
                return Task.FromResult(new Empty());
            }

            public override Task<Empty> UnLock(TimeOut request, ServerCallContext context)
            {
                _owner.BusinessViewLock = null;
                return Task.FromResult(new Empty());
            }
        }

        private sealed class Alarms : MonitorAlarmService.MonitorAlarmServiceBase
        {
            private readonly MonitorStandIn _owner;

            public Alarms(MonitorStandIn owner) => _owner = owner;

            public override Task<Empty> ReportEvent2(ReportEventRequest request, ServerCallContext context)
            {
                lock (_owner.Events)
                    _owner.Events.Add(request);
                return Task.FromResult(new Empty());
            }

            /// <summary>The data file's remedies of the alarms asked for.</summary>
            public override Task<GetAvailableRemediesResponse> GetAvailableRemedies(GetAvailableRemediesRequest request, ServerCallContext context)
                => Task.FromResult(new GetAvailableRemediesResponse
                {
                    Items = { _owner.Data.Remedies.Where(r => request.Items.Any(i => i.TriggeredAlarmId == r.TriggeredAlarmId)) }
                });

            public override Task<Empty> ResolveTriggeredAlarms(ResolveTriggeredAlarmsRequest request, ServerCallContext context)
            {
                lock (_owner.Data)
                    foreach (var id in request.TriggeredAlarmIds)
                        Resolve(_owner.Data.TriggeredAlarms, id, request.Status, request.Comment, request.UserName);
                return Task.FromResult(new Empty());
            }

            /// <summary>The child alarms given, of the triggered alarm given, else of any.</summary>
            public override Task<Empty> ResolveTriggeredSubAlarms(ResolveTriggeredSubAlarmsRequest request, ServerCallContext context)
            {
                lock (_owner.Data)
                {
                    var children = _owner.Data.TriggeredAlarms.Where(a => !request.HasTriggeredAlarmId || a.Id == request.TriggeredAlarmId).SelectMany(a => a.SubAlarms).ToList();
                    foreach (var id in request.TriggeredSubAlarmIds)
                        Resolve(children, id, request.Status, request.Comment, request.UserName);
                }
                return Task.FromResult(new Empty());
            }

            /// <summary>The alarm takes the status asked for, with the comment and user of its resolution.</summary>
            private static void Resolve(IEnumerable<MonitorData.TriggeredAlarm> alarms, long id, int status, string comment, string userName)
            {
                var alarm = alarms.FirstOrDefault(a => a.Id == id) ?? throw new RpcException(new Status(StatusCode.NotFound, $"Triggered alarm {id} is not found"));
                alarm.Status = status;
                alarm.Comment = comment;
                alarm.UserName = userName;
            }
        }

        /// <summary>Files and folders of this machine, reached under a stored credential of the data.</summary>
        private sealed class Files : MonitorFileSystemService.MonitorFileSystemServiceBase
        {
            private const int ChunkSize = 64 * 1024;
            private readonly MonitorStandIn _owner;

            public Files(MonitorStandIn owner) => _owner = owner;

            public override async Task<Empty> FileCreate(IAsyncStreamReader<FileCreateRequest> requestStream, ServerCallContext context)
            {
                string path = null;
                var content = new MemoryStream();
                while (await requestStream.MoveNext())
                {
                    path = Checked(requestStream.Current.CredentialId, requestStream.Current.Path);
                    requestStream.Current.Content.WriteTo(content);
                }
                File.WriteAllBytes(path, content.ToArray());
                return new Empty();
            }

            public override async Task FileRead(FileReadRequest request, IServerStreamWriter<FileReadResponse> responseStream, ServerCallContext context)
            {
                var content = File.ReadAllBytes(Checked(request.CredentialId, request.Path));
                for (var offset = 0; offset < content.Length; offset += ChunkSize)
                    await responseStream.WriteAsync(new FileReadResponse { Content = ByteString.CopyFrom(content, offset, System.Math.Min(ChunkSize, content.Length - offset)) });
            }

            public override Task<Empty> FileDelete(FileDeleteRequest request, ServerCallContext context)
            {
                File.Delete(Checked(request.CredentialId, request.Path));
                return Task.FromResult(new Empty());
            }

            public override Task<FileExistsResponse> FileExists(FileExistsRequest request, ServerCallContext context)
                => Task.FromResult(new FileExistsResponse { Exists = File.Exists(Checked(request.CredentialId, request.Path)) });

            public override Task<Empty> DirectoryCreate(DirectoryCreateRequest request, ServerCallContext context)
            {
                Directory.CreateDirectory(Checked(request.CredentialId, request.Path));
                return Task.FromResult(new Empty());
            }

            public override Task<Empty> DirectoryDelete(DirectoryDeleteRequest request, ServerCallContext context)
            {
                Directory.Delete(Checked(request.CredentialId, request.Path));
                return Task.FromResult(new Empty());
            }

            public override Task<DirectoryExistsResponse> DirectoryExists(DirectoryExistsRequest request, ServerCallContext context)
                => Task.FromResult(new DirectoryExistsResponse { Exists = Directory.Exists(Checked(request.CredentialId, request.Path)) });

            /// <summary>The path, once the credential is found among the stored ones.</summary>
            private string Checked(long credentialId, string path)
            {
                lock (_owner._assignments)
                    return _owner.Data.Credentials.Any(c => c.Id == credentialId) ? path : throw new RpcException(new Status(StatusCode.NotFound, $"Credential {credentialId} is not found"));
            }
        }
    }
}
