/*
 * Proxy reachability: Online is 1, Offline 2 and Unknown -1.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365ProxyStatus
    {
        Unknown = -1,
        Online = 1,
        Offline,
    }
}
