/*
 * A host instance for the running machine. Its descriptor is built without a name, Name is read
 * from Dns.GetHostName on each access, and IsLocal is always true.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Local.Instance;

using Resource = MelneRio.Collector.Foundation.Apus.Local.Resource.Producer.Host.Resource;

/// <summary>
/// Local host.
/// </summary>
public class LocalHost
    : Apus.Instance.Host, IInstance
{
    private readonly ulong Id_;
    private readonly Guid Origin_;

    internal LocalHost(Collector collector, Guid guid, ulong id)
    {
        Id_ = id;
        Origin_ = guid;
        // Unlike Host, no name is passed to the descriptor.
        Descriptor = new Resource.Descriptor();
    }

    /// <summary>
    /// Instance identifier.
    /// </summary>
    public override ulong Id    => Id_;
    public override Guid Origin => Origin_;

    /// <summary>
    /// Instance descriptor.
    /// </summary>
    public override Apus.Descriptor Descriptor { get; }

    public override Task<Apus.Descriptor> CreateDescriptor() => CreateDescriptor(CancellationToken.None);

    /// <summary>
    /// The token is not used, and each call returns the descriptor built in the constructor.
    /// </summary>
    public override Task<Apus.Descriptor> CreateDescriptor(CancellationToken cancellation) => Task.FromResult(Descriptor);

    /// <summary>
    /// Not stored, so a change to the machine name shows on the next read.
    /// </summary>
    public override string Name => Dns.GetHostName();

    public override bool IsLocal => true;

    void IInstance.Free() { }
}
