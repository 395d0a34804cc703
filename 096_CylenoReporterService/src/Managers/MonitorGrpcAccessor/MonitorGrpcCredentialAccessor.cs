using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos.Credentials;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Credentials;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Extensions;
using Google.Protobuf.WellKnownTypes;
using MelneRio.Proto.Monitor;
using MelneRio.TokenProvider;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;

/// <summary>
/// The Monitor's stored credentials: the accounts it reaches hosts and guest systems with, what they are assigned
/// to (hosts, guests, the ServiceNow integration), and the check of a backup server's administrator.
/// </summary>
public class MonitorGrpcCredentialAccessor : BaseMonitorGrpcAccessor, IMonitorCredentialsAccessor
{
    /// <summary>
    /// The kind numbers sent to GetAssignInfo choose which assignments the Monitor returns.
    /// </summary>
    private const int HostAssignments = 0, GuestAssignments = 1, ServiceNowAssignment = 2;

    public MonitorGrpcCredentialAccessor(ICurrentRequestContext currentRequestContext, ICertProviderService certProviderService,
        IAccessTokenProvider tokenProvider)
        : base(currentRequestContext, certProviderService, tokenProvider)
    { }

    /// <summary>
    /// Each access builds a new client over the shared GrpcChannelInst.
    /// </summary>
    private MonitorCredentialsService.MonitorCredentialsServiceClient Credentials => new(GrpcChannelInst);

    public async Task<List<CredentialInfo>> GetAllCredentials()
        => (await CallWithTokenAsync(async () => await Credentials.GetAllAsync(new Empty()))).Items.Select(ToInfo<CredentialInfo>).ToList();

    /// <summary>
    /// Id 0 is sent for a new credential.
    /// </summary>
    public async Task<CredentialInfo> AddCredentials(CredentialCreateRequestDto request)
        => ToInfo<CredentialInfo>(await CallWithTokenAsync(async () => await Credentials.AddAsync(ToCredential(0, request))));

    public async Task<CredentialInfo> UpdateCredential(long credentialId, CredentialUpdateRequestDto request)
        => ToInfo<CredentialInfo>(await CallWithTokenAsync(async () => await Credentials.UpdateAsync(ToCredential(credentialId, request))));

    public async Task<CredentialAssignInfo<HostAssignInfo>> GetHostCredentialsAssignInfo(long credentialId, SortAndFindQuery assignQuery)
    {
        var info = await AssignInfo(credentialId, HostAssignments);
        // The Monitor's object type numbers are cast straight to HostAssignType.
        return new CredentialAssignInfo<HostAssignInfo>
        {
            CredentialId = info.CredentialId,
            UserName = info.UserName,
            AssignedObjects = Page(info.Items.Select(i => new HostAssignInfo { ObjectId = i.ObjectId, ObjectName = i.ObjectName, ObjectType = (HostAssignType)i.ObjectType }), assignQuery)
        };
    }

    public async Task<CredentialAssignInfo<HostAssignInfo>> SetHostCredentialsAsync(long credentialId, CredentialAssignHostRequest request, SortAndFindQuery assignQuery)
    {
        // Port and dashboard access are set only when given, so an absent value leaves the field
        // unset rather than sending 0 or false.
        var settings = new SetHostSettingsRequest { CredentialId = credentialId, ObjectId = request.ObjectId, Propagate = request.Propagate };
        if (request.Port.HasValue)
            settings.Port = request.Port.Value;
        if (request.ProvideAccessToDashboards.HasValue)
            settings.ProvideAccessToDashboards = request.ProvideAccessToDashboards.Value;
        var response = await CallWithTokenAsync(async () => await new MonitorSettingsService.MonitorSettingsServiceClient(GrpcChannelInst).SetHostSettingsAsync(settings));
        // A Monitor error becomes a BadRequestException with its description. Otherwise the
        // assignments are read anew.
        if (response.Error != null)
            throw new BadRequestException(response.Error.Description);
        return await GetHostCredentialsAssignInfo(credentialId, assignQuery);
    }

    public async Task<CredentialAssignInfo<GuestAssignInfo>> GetGuestOsCredentialsAssignInfo(long credentialId, SortAndFindQuery assignQuery)
    {
        var info = await AssignInfo(credentialId, GuestAssignments);
        return new CredentialAssignInfo<GuestAssignInfo>
        {
            CredentialId = info.CredentialId,
            UserName = info.UserName,
            AssignedObjects = Page(info.Items.Select(i => new GuestAssignInfo
            {
                ObjectId = i.ObjectId, ObjectName = i.ObjectName, ObjectType = (HostAssignType)i.ObjectType, GuestAssign = (GuestAssignType)i.GuestAssign,
                SettingsInfo = new GuestSettingsInfo { SshPort = i.SshPort, SshSkipVerification = i.SshSkipVerification }
            }), assignQuery)
        };
    }

    public async Task<CredentialAssignInfo<GuestAssignInfo>> SetGuestOsCredentials(long credentialId, CredentialAssignGuestRequest request, SortAndFindQuery assignQuery)
    {
        // Propagate from GuestSettings takes precedence over the request's own. Without settings,
        // SSH uses port 22 and verification is not skipped.
        await CallWithTokenAsync(async () => await Credentials.SetGuestCredentialsAsync(new GuestCredentialsSetRequest
        {
            CredentialId = credentialId, ObjectId = request.ObjectId, Propagate = request.GuestSettings?.Propagate ?? request.Propagate, Guest = (int)request.Guest,
            SshPort = request.GuestSettings?.SshPort ?? 22, SshSkipVerification = request.GuestSettings?.SshSkipVerification ?? false
        }));
        return await GetGuestOsCredentialsAssignInfo(credentialId, assignQuery);
    }

    public async Task RemoveCredentials(long credentialId)
    {
        var response = await CallWithTokenAsync(async () => await Credentials.RemoveAsync(new CredentialRemoveRequest { Id = credentialId }));
        // When the Monitor does not remove the credential, its error text is used, or a generic
        // message when that text is empty.
        if (!response.Removed)
            throw new BadRequestException(string.IsNullOrEmpty(response.Error) ? $"The credential {credentialId} cannot be removed" : response.Error);
    }

    public async Task<IEnumerable<EntityCredentialsInfo>> GetEntityCredentials(long entityId)
        => (await CallWithTokenAsync(async () => await Credentials.GetEntityCredentialsAsync(new GetEntityCredentialsRequest { EntityId = entityId }))).Items
            .Select(c =>
            {
                var info = ToInfo<EntityCredentialsInfo>(c);
                // ToInfo fills only the shared credential fields; AssignType is added here.
                info.AssignType = (AssignType)c.AssignType;
                return info;
            }).ToList();

    /// <summary>
    /// Null host, user name or password are sent as "".
    /// </summary>
    public async Task<bool> IsVbrAdmin(CheckVbrAdminRequest request)
        => (await CallWithTokenAsync(async () => await new MonitorHostService.MonitorHostServiceClient(GrpcChannelInst).IsVbrAdmin2Async(new HostIsVbrAdmin2Request
        {
            HostName = request.Host ?? "", UserName = request.UserName ?? "", Password = request.Password ?? ""
        }))).IsAdmin;

    public Task DeleteEntityCredentials(long entityId, bool propagate)
        => CallWithTokenAsync(async () => await Credentials.DeleteEntityCredentialsAsync(new DeleteEntityCredentialsRequest { EntityId = entityId, Propagate = propagate }));

    /// <summary>The credential that the ServiceNow integration signs in with.</summary>
    public async Task<ServiceNowAssignInfo> GetServiceNowAssignInfo()
    {
        // The ServiceNow kind selects the credential, so no credential id is sent (0).
        var info = await AssignInfo(0, ServiceNowAssignment);
        return new ServiceNowAssignInfo { CredentialId = info.CredentialId, UserName = info.UserName };
    }

    private Task<CredentialGetAssignInfoResponse> AssignInfo(long credentialId, int kind)
        => CallWithTokenAsync(async () => await Credentials.GetAssignInfoAsync(new CredentialGetAssignInfoRequest { CredentialId = credentialId, Kind = kind }));

    /// <summary>
    /// Without a query, all items are returned as they come.
    /// </summary>
    private static IEnumerable<T> Page<T>(IEnumerable<T> items, SortAndFindQuery query)
        => query == null ? items.ToList() : items.AsQueryable().ApplyQuery(query).ToList();

    /// <summary>
    /// Null strings are sent as "", since protobuf string fields take no null.
    /// </summary>
    private static Credential ToCredential(long id, CredentialRequestDto request) => new()
    {
        Id = id, Type = (int)request.Type, UserName = request.UserName ?? "", Password = request.Password ?? "", Description = request.Description ?? "",
        SshKey = request.SshKey ?? "", SshKeyPassword = request.SshKeyPassword ?? ""
    };

    /// <summary>
    /// A missing LastModified becomes default(DateTime).
    /// </summary>
    private static T ToInfo<T>(Credential credential) where T : CredentialInfo, new() => new()
    {
        CredentialsId = credential.Id,
        Type = (CredentialsType)credential.Type,
        UserName = credential.UserName,
        Description = credential.Description,
        LastModified = credential.LastModified?.Value?.ToDateTime() ?? default,
        CurrentlyAssigned = credential.CurrentlyAssigned,
        IsPropagated = credential.IsPropagated
    };
}
