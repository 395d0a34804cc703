/*
 * Records a connected flag; server version and database size default to null.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.DbConnection
{
    public record DatabaseInfo(bool Connected, string? ServerVersion = null , long? DbSize = null);
}
