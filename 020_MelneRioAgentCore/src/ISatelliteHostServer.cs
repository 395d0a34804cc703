/*
 * Contract for the server that satellites connect to: start and stop, an optional Port, and client
 * connect and disconnect events with the endpoint.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Core;

public interface ISatelliteHostServer
{
    event Action<ChannelEndPoint> OnClientConnected;
    event Action<ChannelEndPoint> OnClientDisconnected;
    int? Port { get; }

    Task StartAsync(CancellationToken cancel);
    Task StopAsync(CancellationToken cancel);
}
