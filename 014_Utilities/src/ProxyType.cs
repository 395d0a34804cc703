/*
 * Proxy setting choices: none, automatic or manual, stored as 0 to 2.
 */
namespace Utilities
{
    public enum ProxyType : int
    {
        NoProxy,
        Auto,
        Manual
    }
}
