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
    }
}
