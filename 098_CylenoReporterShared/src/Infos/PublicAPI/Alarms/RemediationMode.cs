namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
    /// <summary>
    /// Disable is 0, so a default value means remediation is off.
    /// </summary>
    public enum RemediationMode
    {
        Disable = 0,
        Manual = 1,
        Automatic = 2,
        /// <summary>
        /// Members that 096's alarm manager names and no file declares: their stored numbers are unknown, so they
        /// take the next free numbers.
        /// </summary>
        Stop = 3,
        UserInstrumented = 4,
    }
}
