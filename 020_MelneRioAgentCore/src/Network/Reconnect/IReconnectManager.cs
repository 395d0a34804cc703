/*
 * Adds a startup delay, a state reset and recording of the last connection error to the delay
 * policy.
 */
using System;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core.Network.Reconnect;

public interface IReconnectManager : IReconnectWorkflowBehavior
{
    TimeSpan GetStartConnectDelay();
    void Reset();
    void SetConnectionException(Exception? exception);
}
