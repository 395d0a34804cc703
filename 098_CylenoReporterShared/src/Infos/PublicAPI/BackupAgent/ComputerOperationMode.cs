/*
 * Server or workstation; ProtectedComputerOperationMode repeats it name for name and number for
 * number.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.BackupAgent
{
    public enum ComputerOperationMode
    {
        Unknown = 0,
        Server = 1,
        Workstation = 2,
    }
}
