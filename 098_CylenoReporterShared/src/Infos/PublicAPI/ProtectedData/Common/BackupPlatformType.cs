/*
 * Windows is 1 and Linux 2 here, unlike ComputerPlatform's 0 and 1.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common
{
    public enum BackupPlatformType
    {
        Unknown = 0,
        Windows = 1,
        Linux = 2,
    }
}
