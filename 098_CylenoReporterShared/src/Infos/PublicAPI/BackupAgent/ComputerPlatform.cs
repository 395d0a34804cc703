/*
 * MicrosoftWindows is 0 and Unknown is -1, so an unset value reads as MicrosoftWindows;
 * ProtectedComputerPlatform numbers the same names differently, with Linux 1 here and 2 there.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.BackupAgent
{
    public enum ComputerPlatform
    {
        IbmAix = -5,
        OracleSolaris = -4,
        Unix = -3,
        MacOs = -2,
        Unknown = -1,
        MicrosoftWindows = 0,
        Linux = 1,
        Custom = 2,
    }
}
