using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Abstract.Logger;

namespace Cyleno.Deployment.Implementation.DeploymentTransport;

/// <summary>
/// One channel of a transport (files, a service, an installer...); Dispose is told whether the task completed.
/// </summary>
public interface ITransport
{
    Task Dispose(bool taskCompleted);
}

/// <summary>
/// The channels through which an activity's actions reach one target (this machine or a remote one).
/// </summary>
public interface IDeploymentTransport
{
    /// <summary>
    /// The channel registered under T; throws when the transport has none.
    /// </summary>
    T GetTransport<T>() where T : class;

    Task Dispose(bool taskCompleted);
}

public interface IDeploymentTransportFactory
{
    IDeploymentTransport Create(DeploymentTransportCreationParameters parameters);
}

/// <summary>
/// The transport type asked for and the store of the activity (its settings, such as the target's name).
/// </summary>
public class DeploymentTransportCreationParameters
{
    public DeploymentTransportCreationParameters(Guid transportType, ITaskSharedStore store)
    {
        TransportType = transportType;
        Store = store;
    }

    public Guid TransportType { get; }

    public ITaskSharedStore Store { get; }
}

/// <summary>
/// Makes the transport of this machine; its file channel works on the local file system. Subclasses add channels
/// in CreateImpl.
/// </summary>
public class LocalDeploymentTransportFactory : IDeploymentTransportFactory
{
    public LocalDeploymentTransportFactory(ILogger logger)
    {
        Logger = logger;
    }

    protected ILogger Logger { get; }

    public IDeploymentTransport Create(DeploymentTransportCreationParameters parameters) => CreateImpl(parameters);

    protected virtual DeploymentTransportBase CreateImpl(DeploymentTransportCreationParameters parameters)
    {
        var transport = new DeploymentTransportBase(Logger);
        transport.Register<IFileTransport, LocalFileTransport>(new LocalFileTransport(Logger));
        return transport;
    }
}
