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
        /// <summary>
        /// Members that 096's type mapping names and no file declares: their stored numbers are unknown, so they
        /// take the next free numbers.
        /// </summary>
        AzureSql = 5,
        ExchangeOnline = 6,
        SharepointOnline = 7,
        Kubernetes = 8,
    }
}
