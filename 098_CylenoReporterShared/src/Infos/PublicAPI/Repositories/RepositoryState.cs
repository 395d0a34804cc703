/*
 * Same six states and numbers as BackupProxyState and WanAcceleratorState.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public enum RepositoryState
    {
        Unknown = 0,
        Ok = 1,
        Inaccessible = 2,
        Disconnected = 3,
        OutOfDate = 4,
        Warning = 5,
    }
}
