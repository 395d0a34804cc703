/*
 * Represents a host by internal integer id, Guid and name. It resolves its addresses through DNS
 * on first use and caches them until Update replaces the cache. IPv4 and IPv6 return the first
 * cached address of each family. isLocal resolves again on every read to decide whether the name
 * points at this machine.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

using MelneRio.Collector.Common;
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Internal;

namespace MelneRio.Collector.Flesh;

public class Host
    : Right,
        IHost
{
    private Lazy<IPAddress[]?> lzHostAddresses;

    protected int Id_ = -1;

    public string Name
    {
        get;
    } = string.Empty;

    internal
        Host(HostEntity entity)
    {
        Id_ = entity.Id;
        Id = entity.Uid;
        Name = entity.Name;

        lzHostAddresses = new(() => GetHostAddresses());
    }

    internal Host(int id, Guid uid, string name)
    {
        Id_ = id;
        Id = uid;
        Name = name;

        lzHostAddresses = new(() => GetHostAddresses());
    }

    /// <summary>
    /// Any DNS failure is swallowed and yields null, which IPv4 and IPv6 then return as null.
    /// </summary>
    protected IPAddress[]?
        GetHostAddresses()
    {
        IPAddress[]? addresses = null;

        try
        {
            addresses = Dns.GetHostAddresses(Name);
        }
        catch(Exception)
        {
        }

        return addresses;
    }

    protected IPAddress[]?
        HostAddresses
    {
        get { return lzHostAddresses.Value; }
    }

    public Guid
        Id
    {
        get;
        private set;
    }

    public bool
        isLocal
    {
        get
        {
            // The name "." counts as local without resolving. Otherwise the host is local when any
            // of its addresses is a loopback or equals one of this machine's resolved addresses,
            // and any exception gives false.
            try
            {
                if(Name == ".")
                {
                    return true;
                }

                var hostAddresses = Dns.GetHostAddresses(Name);
                var localAddresses = Dns.GetHostAddresses(Dns.GetHostName());

                foreach(var hostAddress in hostAddresses)
                {
                    if(IPAddress.IsLoopback(hostAddress))
                    {
                        return true;
                    }

                    foreach(var localAddress in localAddresses)
                    {
                        if(hostAddress.Equals(localAddress))
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }

            return false;
        }
    }

    string
        IHost.Name
    {
        get
        {
            return Name;
        }
        // The name is fixed at construction, so setting it through IHost throws.
        set
        {
            throw new NotSupportedException();
        }
    }

    public string?
        IPv4
    {
        get
        {
            var addresses = HostAddresses;

            if(addresses == null)
            {
                return null;
            }

            // Returns the first InterNetwork address as text, or null when the host has none.
            return addresses
                .Where(
                    address
                        => (address.AddressFamily == AddressFamily.InterNetwork))
                .Select(address => address.ToString())
                .FirstOrDefault();
        }
    }

    public string?
        IPv6
    {
        get
        {
            var addresses = HostAddresses;

            if(addresses == null)
            {
                return null;
            }

            return addresses
                .Where(
                    address
                        => (address.AddressFamily == AddressFamily.InterNetworkV6))
                .Select(address => address.ToString())
                .FirstOrDefault();
        }
    }

    public void
        Update()
    {
        // Replaces the cached lookup so the next address read resolves the name again.
        lzHostAddresses = new(() => GetHostAddresses());
    }
}

public static class THostExtension
{
    /// <summary>
    /// Item1 becomes the internal id and Item2 the host name.
    /// </summary>
    public static IHost?
        ToObject(this Tuple<int, string> user, Guid uid)
    {
        return new Host(user.Item1, uid, user.Item2);
    }
}
