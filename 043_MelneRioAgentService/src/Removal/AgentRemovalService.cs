/*
 * Hosted service that links the removal observer to the removal manager, so each AgentRemoved
 * event asks the manager to start removal. Its start and stop do nothing. The subscription lives
 * from construction until Dispose.
 */
using Microsoft.Extensions.Hosting;
using System;
using System.Threading.Tasks;
using System.Threading;
using MelneRio.Agent.Core.Interfaces;

namespace MelneRio.Agent.Service.Removal;

internal class AgentRemovalService : IHostedService, IDisposable
{
    private readonly IAgentRemovalManager _removalManager;
    private readonly IAgentRemovalObserver _removalObserver;

    public AgentRemovalService(IAgentRemovalManager removalManager, IAgentRemovalObserver removalObserver)
    {
        _removalManager = removalManager;
        _removalObserver = removalObserver;
        // Subscribing in the constructor means a notification can trigger removal even before
        // StartAsync runs.
        _removalObserver.AgentRemoved += OnAgentRemoval;
    }

    public Task StartAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }

    public Task StopAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }

    public void Dispose()
    {
        // Detaching stops the observer from holding a reference to this service and calling it
        // after disposal.
        _removalObserver.AgentRemoved -= OnAgentRemoval;
    }

    private void OnAgentRemoval(object? sender, EventArgs e)
    {
        _removalManager.StartAgentRemoval();
    }
}
