/*
 * A no-op observer: notifications are ignored, and AgentRemoved is declared but never raised here.
 */
using System;
using MelneRio.Agent.Core.Interfaces;

namespace MelneRio.Agent.Service.Removal;

internal class AgentRemovalObserverForUnregister : IAgentRemovalObserver
{
    public void NotifyAgentIsRemoved()
    {
        // do nothing
    }

    public event EventHandler<EventArgs>? AgentRemoved;
}
