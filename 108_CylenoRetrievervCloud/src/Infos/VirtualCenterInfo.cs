/*
 * Holds a virtual center's connection credentials, href and instance UUID, all set once by the
 * constructors. The URL form and the VimServerType form both pass through to the host-and-port
 * constructor, which is the only one that builds the Credentials object.
 */
namespace Cyleno.Retriever.vCloud.Infos;

using Utilities;
using EvteTo.vCloud.Api.Schema.Extension;

public class VirtualCenterInfo
{
    public string Href { get; }

    public Credentials Creds { get; }

    public string InstanceUuid { get; }

    /// <summary>
    /// Parses the URL with Uri, so a malformed string throws. A URL with no explicit port takes the
    /// scheme's default, such as 443 for https.
    /// </summary>
    public VirtualCenterInfo(string url, string user, string password, string href, string instanceUuid)
        : this(new Uri(url), user, password, href, instanceUuid)
    {
    }

    private VirtualCenterInfo(Uri uri, string user, string password, string href, string instanceUuid)
        : this(uri.Host, uri.Port, user, password, href, instanceUuid)
    {
    }

    public VirtualCenterInfo(string host, int port, string user, string password, string href, string instanceUuid)
    {
        // 014's Credentials (the built copy) has no constructor: its properties are set.
        Creds = new Credentials { Host = host, Port = port, User = user, Password = password };
        Href = href;
        InstanceUuid = instanceUuid;
    }

    internal VirtualCenterInfo(VimServerType vimServer)
        : this(vimServer.Url, vimServer.Username, vimServer.Password, vimServer.href, vimServer.Uuid)
    {
    }
}
