/*
 * Proxy machine kinds Local, Domain and Workgroup, numbered 1 to 3, with Unknown at -1.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365ProxyType
    {
        Unknown = -1,
        Local = 1,
        Domain = 2,
        Workgroup = 3,
    }
}
