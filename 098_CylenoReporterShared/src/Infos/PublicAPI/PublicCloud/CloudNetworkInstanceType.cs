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
        /// <summary>
        /// Members that 096's type mapping names and no file declares: their stored numbers are unknown, so they
        /// take the next free numbers.
        /// </summary>
        Ec2SecurityGroup = 3,
        AzureNsg = 4,
    }
}
