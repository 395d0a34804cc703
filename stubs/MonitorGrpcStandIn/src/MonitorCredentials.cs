// Stand-in for the monitoring service's gRPC server: its stored credentials (from the data file's "credentials",
// then as added, changed and removed), what they are assigned to (hosts of the data file, guest systems, the
// ServiceNow integration), and the check of a backup server's administrator (the data file's
// "backupAdministrators": user names).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using MelneRio.Proto.Monitor;

namespace MonitorGrpcStandIn
{
    public sealed partial class MonitorStandIn
    {
        private readonly List<(long CredentialId, CredentialAssignedObject Object, int AssignType)> _assignments = new List<(long, CredentialAssignedObject, int)>();

        private sealed class Credentials : MonitorCredentialsService.MonitorCredentialsServiceBase
        {
            private readonly MonitorStandIn _owner;

            public Credentials(MonitorStandIn owner) => _owner = owner;

            private List<Credential> Stored => _owner.Data.Credentials;

            public override Task<CredentialsGetAllResponse> GetAll(Empty request, ServerCallContext context)
            {
                lock (_owner._assignments)
                    return Task.FromResult(new CredentialsGetAllResponse { Items = { Stored.Select(Shown) } });
            }

            public override Task<Credential> Add(Credential request, ServerCallContext context)
            {
                lock (_owner._assignments)
                {
                    if (Stored.Any(c => c.UserName == request.UserName && c.Type == request.Type))
                        throw new RpcException(new Status(StatusCode.AlreadyExists, $"The credential of {request.UserName} already exists"));
                    var credential = request.Clone();
                    credential.Id = Stored.Select(c => c.Id).DefaultIfEmpty().Max() + 1;
                    credential.LastModified = Now();
                    Stored.Add(credential);
                    return Task.FromResult(Shown(credential));
                }
            }

            public override Task<Credential> Update(Credential request, ServerCallContext context)
            {
                lock (_owner._assignments)
                {
                    var credential = Find(request.Id);
                    credential.Type = request.Type;
                    credential.UserName = request.UserName;
                    credential.Description = request.Description;
                    if (request.Password.Length > 0)
                        credential.Password = request.Password;
                    credential.SshKey = request.SshKey;
                    credential.SshKeyPassword = request.SshKeyPassword;
                    credential.LastModified = Now();
                    return Task.FromResult(Shown(credential));
                }
            }

            /// <summary>A credential in use stays.</summary>
            public override Task<CredentialRemoveResponse> Remove(CredentialRemoveRequest request, ServerCallContext context)
            {
                lock (_owner._assignments)
                {
                    var credential = Find(request.Id);
                    if (_owner._assignments.Any(a => a.CredentialId == request.Id) || _owner.Data.ServiceNowCredentialId == request.Id)
                        return Task.FromResult(new CredentialRemoveResponse { Error = $"The credential of {credential.UserName} is in use" });
                    Stored.Remove(credential);
                    return Task.FromResult(new CredentialRemoveResponse { Removed = true });
                }
            }

            public override Task<CredentialGetAssignInfoResponse> GetAssignInfo(CredentialGetAssignInfoRequest request, ServerCallContext context)
            {
                lock (_owner._assignments)
                {
                    var id = request.Kind == 2 ? _owner.Data.ServiceNowCredentialId : request.CredentialId;
                    var credential = Find(id);
                    var guest = request.Kind == 1;
                    return Task.FromResult(new CredentialGetAssignInfoResponse
                    {
                        CredentialId = id, UserName = credential.UserName,
                        Items = { _owner._assignments.Where(a => a.CredentialId == id && (a.AssignType != 1) == guest && request.Kind != 2).Select(a => a.Object) }
                    });
                }
            }

            public override Task<Empty> SetGuestCredentials(GuestCredentialsSetRequest request, ServerCallContext context)
            {
                Assign(request.CredentialId, request.ObjectId, request.Guest, o =>
                {
                    o.GuestAssign = request.Guest;
                    o.SshPort = request.SshPort;
                    o.SshSkipVerification = request.SshSkipVerification;
                });
                return Task.FromResult(new Empty());
            }

            public override Task<GetEntityCredentialsResponse> GetEntityCredentials(GetEntityCredentialsRequest request, ServerCallContext context)
            {
                lock (_owner._assignments)
                    return Task.FromResult(new GetEntityCredentialsResponse
                    {
                        Items =
                        {
                            _owner._assignments.Where(a => a.Object.ObjectId == request.EntityId).Select(a =>
                            {
                                var shown = Shown(Find(a.CredentialId));
                                shown.AssignType = a.AssignType;
                                return shown;
                            })
                        }
                    });
            }

            public override Task<Empty> DeleteEntityCredentials(DeleteEntityCredentialsRequest request, ServerCallContext context)
            {
                lock (_owner._assignments)
                    _owner._assignments.RemoveAll(a => a.Object.ObjectId == request.EntityId);
                return Task.FromResult(new Empty());
            }

            internal void Assign(long credentialId, long objectId, int assignType, System.Action<CredentialAssignedObject> set)
            {
                lock (_owner._assignments)
                {
                    Find(credentialId);
                    var host = _owner.Data.Hosts.Concat(_owner.Data.Children.SelectMany(c => c.Value)).FirstOrDefault(h => h.Id.Id == objectId)
                               ?? throw new RpcException(new Status(StatusCode.NotFound, $"Object {objectId} is not found"));
                    var assigned = new CredentialAssignedObject { ObjectId = objectId, ObjectName = host.Name, ObjectType = host.Type };
                    set(assigned);
                    _owner._assignments.RemoveAll(a => a.Object.ObjectId == objectId && (a.AssignType == 1) == (assignType == 1));
                    _owner._assignments.Add((credentialId, assigned, assignType));
                }
            }

            /// <summary>The credential as the service shows it: no secrets, with its use.</summary>
            private Credential Shown(Credential stored)
            {
                var shown = stored.Clone();
                shown.Password = "";
                shown.SshKey = "";
                shown.SshKeyPassword = "";
                shown.CurrentlyAssigned = _owner._assignments.Any(a => a.CredentialId == stored.Id);
                return shown;
            }

            private Credential Find(long id)
                => Stored.FirstOrDefault(c => c.Id == id) ?? throw new RpcException(new Status(StatusCode.NotFound, $"Credential {id} is not found"));

            private static MelneRio.Proto.Monitor.DateTime Now() => new MelneRio.Proto.Monitor.DateTime { Value = Timestamp.FromDateTime(System.DateTime.UtcNow) };
        }
    }
}
