/*
 * Extends SignalR's default in-memory hub lifetime manager. It refuses connections whose identity
 * reports not authenticated, and logs every connect, disconnect, send and group call. Apart from
 * the rejection and the logging, each override passes its arguments unchanged to the base class,
 * so delivery and group membership behave as in DefaultHubLifetimeManager.
 */
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Protocol;
using System.Security.Authentication;
using Cyleno.Reporter.Shared.Interfaces;
using Microsoft.Extensions.Logging;

namespace Cyleno.Reporter.WebApiService.Notifications;

using static StructuredLogging.LogExtensions;
using static StructuredLogging.LogProvider;

public class HubCustomLifetimeManager<THub> : DefaultHubLifetimeManager<THub> where THub : Hub
{
    /// <summary>
    /// Sent as the error text of the CloseMessage. A client has to match this exact string to tell
    /// an authentication failure apart from other closes.
    /// </summary>
    private const string AuthErrorCodeForUi = "#HubAuthenticationFailed#";
    private readonly ICurrentRequestContext _currentRequestContext;

    public HubCustomLifetimeManager(ILogger<DefaultHubLifetimeManager<THub>> logger, ICurrentRequestContext currentRequestContext)
        : base(logger)
    {
        _currentRequestContext = currentRequestContext;
    }

    public override async Task OnConnectedAsync(HubConnectionContext connection)
    {
        Log.FunctionInfo("Id: " + connection.ConnectionId);
        // Only an explicit false is rejected. A null Identity makes the expression null, which is
        // not false, so such a connection goes on to the base class.
        if (connection.User.Identity?.IsAuthenticated == false)
        {
            Log.Warn("Connection is not authenticated");
            // The close message is written first so the client learns the reason. The exception
            // then stops the base registration, so the connection never becomes reachable by any
            // send call.
            await connection.WriteAsync(new CloseMessage(AuthErrorCodeForUi));
            throw new AuthenticationException("Authentication failed");
        }

        // Registration in the base class is what makes the connection a target for the Send and
        // group methods below.
        await base.OnConnectedAsync(connection);
    }

    public override Task OnDisconnectedAsync(HubConnectionContext connection)
    {
        Log.FunctionInfo("Id: " + connection.ConnectionId);
        return base.OnDisconnectedAsync(connection);
    }

    public override Task SendAllAsync(string methodName, object[] args, CancellationToken cancellationToken = default)
    {
        Log.FunctionInfo("MethodName: \"" + methodName + "\"");
        return base.SendAllAsync(methodName, args, cancellationToken);
    }

    public override Task SendAllExceptAsync(string methodName, object[] args, IReadOnlyList<string> excludedConnectionIds, CancellationToken cancellationToken = default)
    {
        Log.FunctionInfo("MethodName: \"" + methodName + "\"");
        return base.SendAllExceptAsync(methodName, args, excludedConnectionIds, cancellationToken);
    }

    public override Task SendConnectionAsync(string connectionId, string methodName, object[] args, CancellationToken cancellationToken = default)
    {
        Log.FunctionInfo($"MethodName: \"{methodName}\"; ConnectionId: \"{connectionId}\"");
        return base.SendConnectionAsync(connectionId, methodName, args, cancellationToken);
    }

    public override Task SendConnectionsAsync(IReadOnlyList<string> connectionIds, string methodName, object[] args, CancellationToken cancellationToken = default)
    {
        // string.Join runs before the base call, so a null connectionIds list throws here.
        Log.FunctionInfo($"MethodName: \"{methodName}\"; ConnectionsIds: [{string.Join(", ", connectionIds)}]");
        return base.SendConnectionsAsync(connectionIds, methodName, args, cancellationToken);
    }

    public override Task SendGroupAsync(string groupName, string methodName, object[] args, CancellationToken cancellationToken = default)
    {
        Log.FunctionInfo($"MethodName: \"{methodName}\"; GroupName: \"{groupName}\"");
        return base.SendGroupAsync(groupName, methodName, args, cancellationToken);
    }

    public override Task SendGroupsAsync(IReadOnlyList<string> groupNames, string methodName, object[] args, CancellationToken cancellationToken = default)
    {
        Log.FunctionInfo($"MethodName: \"{methodName}\"; GroupsNames: [{string.Join(", ", groupNames)}]");
        return base.SendGroupsAsync(groupNames, methodName, args, cancellationToken);
    }

    public override Task SendGroupExceptAsync(string groupName, string methodName, object[] args, IReadOnlyList<string> excludedConnectionIds, CancellationToken cancellationToken = default)
    {
        Log.FunctionInfo($"MethodName: \"{methodName}\"; GroupName: \"{groupName}\"");
        return base.SendGroupExceptAsync(groupName, methodName, args, excludedConnectionIds, cancellationToken);
    }

    /// <summary>
    /// The base class matches userId against each connection's UserIdentifier, which SignalR takes
    /// from the registered IUserIdProvider.
    /// </summary>
    public override Task SendUserAsync(string userId, string methodName, object[] args, CancellationToken cancellationToken = default)
    {
        Log.FunctionInfo($"MethodName: \"{methodName}\"; UserId: \"{userId}\"");
        return base.SendUserAsync(userId, methodName, args, cancellationToken);
    }

    public override Task SendUsersAsync(IReadOnlyList<string> userIds, string methodName, object[] args, CancellationToken cancellationToken = default)
    {
        Log.FunctionInfo($"MethodName: \"{methodName}\"; UsersIds: [{string.Join(", ", userIds)}]");
        return base.SendUsersAsync(userIds, methodName, args, cancellationToken);
    }

    /// <summary>
    /// Group membership is stored by the base class for the given connection id.
    /// </summary>
    public override Task AddToGroupAsync(string connectionId, string groupName, CancellationToken cancellationToken = default)
    {
        Log.FunctionInfo($"Id: \"{connectionId}\"; GroupName: \"{groupName}\"");
        return base.AddToGroupAsync(connectionId, groupName, cancellationToken);
    }

    public override Task RemoveFromGroupAsync(string connectionId, string groupName, CancellationToken cancellationToken = default)
    {
        Log.FunctionInfo($"Id: \"{connectionId}\"; GroupName: \"{groupName}\"");
        return base.RemoveFromGroupAsync(connectionId, groupName, cancellationToken);
    }
}
