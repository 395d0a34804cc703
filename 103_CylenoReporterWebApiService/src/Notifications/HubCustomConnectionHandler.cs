/*
 * Extends SignalR's hub connection handler so that the handling of each new connection is wrapped
 * in a logged operation tagged with the connection Id and request path. When detailed logging is
 * on, SignalR's own logging is also routed into the Serilog logger. The constructor passes its
 * services straight to the base class and only swaps the logger factory through GetLoggerFactory.
 */
using Microsoft.AspNetCore.Connections;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Serilog;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using SelvoVio;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.WebApiService.Notifications;

[SuppressMessage("ReSharper", "HeapView.ClosureAllocation", Justification = "Overriden method signature cannot be modified.")]
public class HubCustomConnectionHandler<THub> : HubConnectionHandler<THub> where THub : Hub
{
    public HubCustomConnectionHandler(
        HubLifetimeManager<THub> lifetimeManager,
        IHubProtocolResolver protocolResolver,
        IOptions<HubOptions> globalHubOptions,
        IOptions<HubOptions<THub>> hubOptions,
        ILoggerFactory loggerFactory,
        IUserIdProvider userIdProvider,
        IServiceScopeFactory serviceScopeFactory,
        ICurrentRequestContext currentRequestContext) : base(
        lifetimeManager,
        protocolResolver,
        globalHubOptions,
        hubOptions,
        GetLoggerFactory(loggerFactory),
        userIdProvider,
        serviceScopeFactory)
    {
        _currentRequestContext = currentRequestContext;
    }

    /// <summary>
    /// Shared by all handler instances, and also wrapped by the MsLoggingProvider built in
    /// GetLoggerFactory.
    /// </summary>
    private static readonly Serilog.ILogger Log = LogProvider.GetLogger(sourceContext: "Cyleno.Reporter.Notifications");

    private readonly ICurrentRequestContext _currentRequestContext;

    public override async Task OnConnectedAsync(ConnectionContext connection)
    {
        var request = connection.GetHttpContext()?.Request;

        // The operation is disposed when this method returns, so it spans the whole awaited base
        // OnConnectedAsync call.
        using var logOp = Log.Operation("HubConnection", $"Id: {connection.ConnectionId} Path:[{_currentRequestContext.RequestPath}]");

        await base.OnConnectedAsync(connection);
    }

    /// <summary>
    /// Static because it is called from the base constructor arguments, before the instance exists.
    /// </summary>
    private static ILoggerFactory GetLoggerFactory(ILoggerFactory srcLoggerFactory)
    {
        // With detailed logging off, the injected factory is used unchanged.
        if (!CommonSettings.DetailedLogging)
        {
            return srcLoggerFactory;
        }

        return new MsLoggingProvider(Log);
    }
}
