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
    }
}
