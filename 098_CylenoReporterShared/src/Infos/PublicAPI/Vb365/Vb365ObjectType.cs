/*
 * Object type codes: Server is 108, the next six members count up to 114, and
 * VirtualInfrastructure is set apart at 32763.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365ObjectType
    {
        Server = 108,
        BackupProxy,
        BackupRepository,
        ObjectStorageRepository,
        BackupProxyFolder,
        BackupRepositoryFolder,
        ObjectStorageRepositoryFolder,
        VirtualInfrastructure = 32763,
    }
}
