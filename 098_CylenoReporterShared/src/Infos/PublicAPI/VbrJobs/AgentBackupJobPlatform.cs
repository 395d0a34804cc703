/*
 * Agent backup platforms numbered 1 to 7, including IbmAixOracleSolaris as its own combined value.
 * Unknown is 0.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    public enum AgentBackupJobPlatform
    {
        Unknown = 0,
        MicrosoftWindows = 1,
        Linux = 2,
        Mac = 3,
        IbmAix = 4,
        OracleSolaris = 5,
        IbmAixOracleSolaris = 6,
        Custom = 7
    }
}
