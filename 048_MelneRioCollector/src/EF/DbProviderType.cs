/*
 * Lists the supported database providers, SQL Server and SQLite, with implicit values 0 and 1.
 */
namespace MelneRio.Collector.EF;

public enum DbProviderType
{
    MSSQL,
    SQLite
}
