namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    /// <summary>
    /// Unknown is 0; the kinds start at 1.
    /// </summary>
    public enum CloudNetworkInstanceType
    {
        Unknown = 0,
        VPC = 1,
        VNET = 2,
    }
}
