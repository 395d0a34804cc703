/*
 * Outcome of a database connection test, from Ok (0) through Warning to Fail (2).
 */
namespace Cyleno.Reporter.CachingService.Common.Models.DbConnection;

public enum TestDbConnectionStateDto
{
    Ok = 0,
    Warning = 1,
    Fail = 2,
}
