namespace Cyleno.Reporter.CachingService.Common.Constants;

public static class DataBase
{
    /// <summary>
    /// The identity columns that the migrations create need PostgreSQL 10.
    /// </summary>
    public static readonly Version MinPostgresServerVersion = new Version(10, 0);
}
