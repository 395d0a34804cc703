/*
 * Pairs a host string with an instance UUID, both set only at construction.
 */
namespace Cyleno.Retriever.vCloud.Infos;

public class WmWareHostInfo
{
    public string Host { get; }
    public string InstanceUuid { get; }

    public WmWareHostInfo(string host, string uuid)
    {
        Host = host;
        InstanceUuid = uuid;
    }
}
