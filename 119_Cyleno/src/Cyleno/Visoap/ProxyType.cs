/*
 * Three proxy modes: no proxy, automatic, or manual settings.
 */
namespace Cyleno.Visoap
{
    public enum ProxyType
    {
        NoProxy,
        Auto,
        Manual
    }
}
