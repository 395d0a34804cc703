/*
 * Declares a removal notification method and an event that subscribers receive.
 */
using System;

namespace MelneRio.Agent.Core.Interfaces;

public interface IAgentRemovalObserver
{
    void NotifyAgentIsRemoved();

    event EventHandler<EventArgs> AgentRemoved;
}
