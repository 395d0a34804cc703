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
        /// <summary>
        /// Members that 096's CloudConnectManager names and no file declares: their stored numbers are unknown, so
        /// they take the next free numbers.
        /// </summary>
        NoConnectionToVbr = 6,
        Faillback = 7,
        Degraded = 8,
        Available = 9,
        Maintenance = 10,
    }
}
