/*
 * Connection test outcomes; Ok is 0 and so the default.
 */
namespace Cyleno.Reporter.Shared.Infos.Cor
{
    public enum TestConnectionResult
    {
        Ok = 0,
        Warning = 1,
        Fail = 2
    }
}
