/*
 * Source of the internet proxy setting: taken from the management server (1) or custom (2).
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365InternetProxyType
    {
        Unknown = -1,
        FromManagementServer = 1,
        Custom = 2,
    }
}
