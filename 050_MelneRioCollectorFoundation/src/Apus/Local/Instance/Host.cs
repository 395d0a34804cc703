/*
 * A named host instance whose id, origin GUID and name are fixed at construction. Its descriptor
 * is built once from the name, and both CreateDescriptor overloads return it as a completed task.
 * IsLocal resolves the name through DNS on every read and compares it with loopback and the
 * machine's own addresses.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Local.Instance;

using Resource = MelneRio.Collector.Foundation.Apus.Local.Resource.Producer.Host.Resource;

public class Host
    : Apus.Instance.Host, IInstance
{
    private readonly Collector Collector_;
    private readonly ulong Id_;
    private readonly Guid Origin_;
    private readonly string Name_;

    internal Host(Collector collector, Guid guid, ulong id, string name)
    {
        Id_ = id;
        Origin_ = guid;
        Descriptor = new Resource.Descriptor(name);
        Name_ = name;
    }

    public override ulong Id => Id_;
    public override Guid Origin => Origin_;

    public override Apus.Descriptor Descriptor { get; }

    public override Task<Apus.Descriptor> CreateDescriptor() => CreateDescriptor(CancellationToken.None);

    /// <summary>
    /// The token is not used, and each call returns the same descriptor instance.
    /// </summary>
    public override Task<Apus.Descriptor> CreateDescriptor(CancellationToken cancellation) => Task.FromResult(Descriptor);

    public override string Name => Name_;

    public override bool IsLocal
    {
        get
        {
            try
            {
                if (Name == ".")
                    return true; // .NET used '.' as local machine pointer.

                // Resolution runs synchronously on every read of IsLocal, and nothing is cached.
                IPAddress[] myIP = Dns.GetHostAddresses(Name);
                IPAddress[] hostIPs = Dns.GetHostAddresses(Dns.GetHostName());

                foreach (var ip in myIP)
                {
                    if (IPAddress.IsLoopback(ip))
                        return true;
                    foreach (var hostIP in hostIPs)
                        if (ip.Equals(hostIP))
                            return true;
                }
            }
            catch { }

            // Reached when no address matches or when DNS resolution throws, for example for an
            // unknown name.
            return false;
        }
    }

    /// <summary>
    /// Nothing is held to release.
    /// </summary>
    void IInstance.Free() { }
}
