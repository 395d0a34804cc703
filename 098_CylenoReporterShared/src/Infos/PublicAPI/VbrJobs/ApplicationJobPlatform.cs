/*
 * Application backup job platforms, each explicitly numbered from 1 to 5, with Unknown at 0 as the
 * default.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    public enum ApplicationJobPlatform
    {
        Unknown = 0,
        Oracle = 1,
        SapHana = 2,
        SapOnOracle = 3,
        MsSqlPluginWindows = 4,
        Kasten = 5
    }
}
