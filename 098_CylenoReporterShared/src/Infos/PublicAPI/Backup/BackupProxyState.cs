/*
 * Proxy health, with the same names and numbers 0 to 5 as WanAcceleratorState and RepositoryState.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    public enum BackupProxyState
    {
        Unknown = 0,
        Ok = 1,
        Inaccessible = 2,
        Disconnected = 3,
        OutOfDate = 4,
        Warning = 5,
    }
}
