/*
 * Connection settings plus a flag for ignoring the database content check.
 */
namespace Cyleno.Reporter.Shared.Infos.Cor
{
    public class DatabaseSetConnectionRequest : DatabaseConnectionInfo
    {
        public bool IgnoreDbContentCheck { get; set; }
    }
}
