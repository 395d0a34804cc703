/*
 * Extends a reconnect workflow behavior with a start delay, a reset and exception recording.
 */
using System;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core.Network.Reconnect;

public interface IReconnectManager : IReconnectWorkflowBehavior
{
    TimeSpan GetStartConnectDelay();

    void Reset();

    void SetConnectionException(Exception exception);
}
