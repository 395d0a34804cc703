/*
 * Names for the in-memory database, default schema and migrations history table.
 */
namespace MelneRio.Agent.Host.Database;

internal static class Constants
{
    internal const string InMemoryDbName = "OneAgentHostDb";
    internal const string Schema = "oneAgent";
    internal const string MigrationsTable = "__EFMigrationsHistory";
}
