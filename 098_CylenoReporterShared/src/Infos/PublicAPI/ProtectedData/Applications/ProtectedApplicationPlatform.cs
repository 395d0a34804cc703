namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications
{
    /// <summary>
    /// Published under its own name. The values match ApplicationPlatform.
    /// </summary>
    [CustomSwaggerSchema(Name = "ProtectedApplicationPlatform")]
    public enum ProtectedApplicationPlatform
    {
        Unknown = 0,
        Oracle = 1,
        SapHana = 2,
        SapOnOracle = 3,
        MsSqlPluginWindows = 4,
    }
}
