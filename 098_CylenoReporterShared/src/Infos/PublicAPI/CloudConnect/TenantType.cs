namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudConnect
{
    /// <summary>
    /// Unknown is 0; the real tenant kinds start at 1.
    /// </summary>
    public enum TenantType
    {
        Unknown = 0,
        Standalone = 1,
        CloudDirector = 2,
        ActiveDirectory = 3,
        /// <summary>
        /// Members that 096's CloudConnectManager names and no file declares: their stored numbers are unknown, so
        /// they take the next free numbers.
        /// </summary>
        Site = 4,
        Unitrends = 5,
        Tivoli = 6,
        CylenoCloudConnect = 7,
    }
}
