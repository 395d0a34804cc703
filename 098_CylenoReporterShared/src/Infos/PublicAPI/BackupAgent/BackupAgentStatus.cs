/*
 * Agent install state of a computer; NotSet, at 0, is the default, and the states run without gaps
 * to 7.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.BackupAgent
{
    public enum BackupAgentStatus
    {
        NotSet = 0,
        NotInstalled = 1,
        Installed = 2,
        RebootRequired = 3,
        Failed = 4,
        Exclude = 5,
        UnsupportedOs = 6,
        NotInitialized = 7,
    }
}
