/*
 * Copies ComputerOperationMode, values 0 to 2, under its own schema name.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Computer
{
    [CustomSwaggerSchema(Name = "ProtectedComputerOperationMode")]
    public enum ProtectedComputerOperationMode
    {
        Unknown = 0,
        Server = 1,
        Workstation = 2,
    }
}
