using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract.Logger;
using Cyleno.Deployment.Implementation.DeploymentTransport;

namespace Cyleno.Deployment.Implementation;

/// <summary>
/// A transport made of registered channels.
/// </summary>
public class DeploymentTransportBase : IDeploymentTransport
{
    private readonly Dictionary<Type, object> _channels = new();

    public DeploymentTransportBase(ILogger logger)
    {
        Logger = logger;
    }

    protected ILogger Logger { get; }

    /// <summary>
    /// Registers channel under TInterface, replacing an earlier one.
    /// </summary>
    public void Register<TInterface, TImpl>(TImpl channel) where TImpl : TInterface
    {
        // Channels are keyed by the interface type exactly. GetTransport must ask for TInterface;
        // asking for TImpl or another interface of it fails.
        _channels[typeof(TInterface)] = channel;
    }

    public T GetTransport<T>() where T : class
    {
        if (_channels.TryGetValue(typeof(T), out var channel))
            return (T)channel;
        throw new NotSupportedException($"The deployment transport {GetType().Name} has no {typeof(T).Name} channel.");
    }

    public async Task Dispose(bool taskCompleted)
    {
        // Distinct closes a channel registered under several interfaces only once. Only channels
        // that are ITransport are closed.
        foreach (var channel in _channels.Values.Distinct().OfType<ITransport>())
        {
            // One failing channel is logged and does not stop the others from being closed.
            try
            {
                await channel.Dispose(taskCompleted);
            }
            catch (Exception ex)
            {
                Logger.WriteLine(3, GetType().Name, $"Failed to close the transport channel {channel.GetType().Name}: {ex.Message}");
            }
        }
    }
}
