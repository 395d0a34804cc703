/*
 * Same names and numbers 0 to 5 as BackupProxyState and RepositoryState; CloudGatewayState uses
 * Healthy for 1.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    public enum WanAcceleratorState
    {
        Unknown = 0,
        Ok = 1,
        Inaccessible = 2,
        Disconnected = 3,
        OutOfDate = 4,
        Warning = 5,
    }
}
