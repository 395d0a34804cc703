namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    /// <summary>
    /// This list uses Healthy where the other state enums use Ok. The numbers are the same.
    /// </summary>
    public enum CloudGatewayState
    {
        Unknown = 0,
        Healthy = 1,
        Inaccessible = 2,
        Disconnected = 3,
        OutOfDate = 4,
        Warning = 5,
    }
}
