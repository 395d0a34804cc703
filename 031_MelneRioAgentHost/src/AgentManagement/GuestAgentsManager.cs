/*
 * Keeps guest agent registrations in a repository and live guest connections in an in-memory map
 * keyed by instance ID. Registration decides acceptance from the certificate type and records
 * guest certificates with the server certificate manager; IsKnownGuest later checks a thumbprint
 * against those records. ConnectGuestAgent expects a prior registration, replaces any existing
 * connection and hooks up disconnect clean-up. AcceptGuest marks a guest accepted and restarts its
 * live connection. All access to the connection map goes through one lock.
 */
using Microsoft.Extensions.Logging;
using Cyleno.SPP.Communication;
using MelneRio.Agent.Host.Network;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.AgentManagement;

internal class GuestAgentsManager : IGuestAgentsManager
{
    private readonly ILogger<GuestAgentsManager> _logger;
    private readonly IGuestAgentsRepository _guestAgents;
    private readonly IServerCertificateManager _serverCertificateManager;
    /// <summary>
    /// Holds at most one connection per instance ID and is guarded by _lock.
    /// </summary>
    private readonly Dictionary<AgentInstanceId, GuestAgentConnection> _connections = new();
    private readonly object _lock = new();

    public GuestAgentsManager(
        IGuestAgentsRepository guestAgents,
        IServerCertificateManager serverCertificateManager,
        ILogger<GuestAgentsManager> logger)
    {
        _logger = logger;
        _guestAgents = guestAgents;
        _serverCertificateManager = serverCertificateManager;
    }

    /// <summary>
    /// This agent was rejected by the server.
    /// It cannot be removed from the database right away, because the guest agent might not know it yet.
    /// Removing it from database will allow it to re-register with the server again.
    /// </summary>
    public async Task<bool> IsRejectedAsync(AgentInstanceId instanceId, CancellationToken cancellationToken)
    {
        var guestAgentInfo = await _guestAgents.FindAsync(instanceId, cancellationToken);
        return guestAgentInfo?.AcceptanceStatus == AgentAcceptanceStatus.Rejected;
    }
    
    public async Task<bool> IsRegisteredAsync(AgentInstanceId instanceId, CancellationToken cancellationToken)
    {
        var guestAgent = await _guestAgents.FindAsync(instanceId, cancellationToken);
        return guestAgent != null;
    }

    public async Task RegisterAsync(AgentInstanceId instanceId, string agentHost, AgentCertificateType certificateType, string certificateThumbprint, CancellationToken cancellationToken)
    {
        using var logOp = _logger.Operation($"InstanceId: {instanceId} Agent Host: {agentHost} Thumbprint: {certificateThumbprint}");

        var guestAgentInfo = await _guestAgents.FindAsync(instanceId, cancellationToken);

        // Guest certificate types are accepted at once; any other type waits for acceptance.
        var acceptanceStatus = certificateType is AgentCertificateType.InternalGuest or AgentCertificateType.ExternalGuest
            ? AgentAcceptanceStatus.Accepted
            : AgentAcceptanceStatus.PendingAcceptance;
        
        if (guestAgentInfo == null)
        {
            guestAgentInfo = new GuestAgentInfo (
                instanceId, 
                DateTime.UtcNow, 
                certificateType, 
                acceptanceStatus, 
                agentHost, 
                DateTime.UtcNow);
        }
        else
        {
            guestAgentInfo.LastConnectionTime = DateTime.UtcNow;
            // An existing record keeps an Accepted or Rejected decision along with its stored
            // host. Only a record in any other status is re-evaluated from the current certificate
            // type and given the new host. For example, a pending agent that re-registers with an
            // InternalGuest certificate becomes Accepted.
            if (guestAgentInfo.AcceptanceStatus != AgentAcceptanceStatus.Rejected
                && guestAgentInfo.AcceptanceStatus != AgentAcceptanceStatus.Accepted)
            {
                guestAgentInfo.AcceptanceStatus = acceptanceStatus;
                guestAgentInfo.Host = agentHost;
            }
        }
        await _guestAgents.SaveAsync(guestAgentInfo, cancellationToken);
        
        // The certificate is stored only for guest certificate types, and only after the
        // registration record has been saved.
        if (certificateType is AgentCertificateType.InternalGuest or AgentCertificateType.ExternalGuest)
        {
            await _serverCertificateManager.RegisterAgentCertificateAsync(guestAgentInfo.AgentInstanceId, certificateThumbprint, certificateType, cancellationToken);
        }
    }

    public void ConnectGuestAgent(AgentInstanceId instanceId, ChannelEndPoint endPoint)
    {
        using var op = _logger.Operation($"InstanceId: {instanceId}");

        lock (_lock)
        {
            // Any earlier connection for this instance is dropped from the map before the new one
            // is added, so Add cannot hit a duplicate key.
            _connections.Remove(instanceId, out _);
            var connection = new GuestAgentConnection(instanceId, endPoint);
            _connections.Add(instanceId, connection);

            // The handler removes the entry only while it still holds this connection, so an older
            // endpoint that disconnects after being replaced leaves the newer connection in place.
            endPoint.OnDisconnect += _ =>
            {
                lock (_lock)
                {
                    if (_connections.TryGetValue(instanceId, out var current) && ReferenceEquals(current, connection))
                    {
                        // Monitor locks are reentrant, so OnGuestDisconnect can take this lock
                        // again while the handler already holds it.
                        OnGuestDisconnect(instanceId);
                    }
                }
            };
            // Runs synchronously while still holding the lock, so the connect call returns only
            // after the guest's host has been saved. An instance with no registration makes it
            // throw.
            UpdateGuestInfoAsync(instanceId, endPoint, CancellationToken.None).ConfigureAwait(false).GetAwaiter()
                .GetResult();
        }
    }

    public async Task AcceptGuest(AgentInstanceId instanceId, CancellationToken cancellationToken)
    {
        using var logOp = _logger.Operation($"InstanceId: {instanceId}");

        var guestAgentInfo = await _guestAgents.FindAsync(instanceId, cancellationToken);
        // An unknown instance ID is ignored without error.
        if (guestAgentInfo != null)
        {
            guestAgentInfo.AcceptanceStatus = AgentAcceptanceStatus.Accepted;
            await _guestAgents.SaveAsync(guestAgentInfo, cancellationToken);
            _logger.LogInformation("Guest agent has been marked as \"Accepted\"");
        
            // If there is an active connection to the guest agent
            // then perform re-connect as server retries connecting to the guest agent when it's not whitelisted.
            lock (_lock)
            {
                if (_connections.TryGetValue(instanceId, out var connection))
                {
                    try
                    {
                        _logger.LogInformation("Attempting to reconnect guest");
                        // A reconnect failure is logged but does not undo the saved Accepted
                        // status.
                        connection.StartReconnect();
                    }
                    catch (Exception exception)
                    {
                        _logger.LogError(exception, "Failed to reconnect guest agent. {Error}", exception.Message);
                    }
                }
                else
                {
                    _logger.LogInformation("A connection to guest agent was not found, re-connect is not needed");
                }
            }
        }
    }

    public async Task<bool> IsKnownGuest(AgentInstanceId agentInstanceId, string certificateThumbprint,
        CancellationToken cancellationToken)
    {
        // Looks for a certificate record matching both this instance and this thumbprint, such as
        // the one RegisterAsync stores for guest certificate types.
        var agentCertificate = await _serverCertificateManager.FindAgentCertificateAsync(agentInstanceId, certificateThumbprint, cancellationToken);
        return agentCertificate != null;
    }

    public async Task UnregisterAsync(AgentInstanceId agentInstanceId, CancellationToken cancellationToken)
    {
        using var logOp = _logger.Operation($"InstanceId: {agentInstanceId}");
        
        // Only the repository record is deleted; this method does not touch the connection map or
        // the certificate records.
        await _guestAgents.DeleteAsync(agentInstanceId, cancellationToken);
    }

    public IGuestAgentConnection GetGuestAgentConnection(AgentInstanceId agentInstanceId)
    {
        lock (_lock)
        {
            _connections.TryGetValue(agentInstanceId, out var result);
            // Throws AgentDisconnectedException, rather than returning null, when no live
            // connection is held for the instance.
            return result ?? throw new AgentDisconnectedException(agentInstanceId);
        }
    }

    public Task<IEnumerable<GuestAgentInfo>> ListGuestAgentsAsync(CancellationToken cancellationToken)
    {
        return _guestAgents.ListAsync(cancellationToken);
    }

    public Task<GuestAgentInfo> FindGuestAgent(AgentInstanceId agentInstanceId, CancellationToken cancellationToken)
    {
        return _guestAgents.FindAsync(agentInstanceId, cancellationToken);
    }

    private void OnGuestDisconnect(AgentInstanceId agentInstanceId)
    {
        using var logOp = _logger.Operation($"Agent InstanceId: {agentInstanceId}");
        
        lock (_lock)
        {
            // Reached only through the disconnect handler, after it has confirmed the map still
            // holds the connection that disconnected.
            _connections.Remove(agentInstanceId);
        }
    }
    
    private async Task UpdateGuestInfoAsync(AgentInstanceId agentInstanceId, ChannelEndPoint endPoint,
        CancellationToken cancellationToken)
    {
        var guestAgentInfo = await _guestAgents.FindAsync(agentInstanceId, cancellationToken) ??
                             throw new Exception(
                                 $"Failed to verify the Cyleno Analytics service with instance ID: {agentInstanceId}. The agent was not registered.");

        // Overwrites the stored host on every connect, even for accepted guests whose host
        // RegisterAsync leaves unchanged. The AgentHost tag takes priority over the remote
        // endpoint.
        guestAgentInfo.Host = endPoint.Tags.GetValueOrDefault("AgentHost", endPoint.RemoteEndpoint);
        await _guestAgents.SaveAsync(guestAgentInfo, cancellationToken);
    }
}
