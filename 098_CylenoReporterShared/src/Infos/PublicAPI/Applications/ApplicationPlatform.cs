/*
 * Values 0 to 4 match the first five members of ProtectedApplicationPlatform by name and number.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Applications
{
    public enum ApplicationPlatform
    {
        Unknown = 0,
        Oracle = 1,
        SapHana = 2,
        SapOnOracle = 3,
        MsSqlPluginWindows = 4,
    }
}
