/*
 * Exception for a failed database migration: its message names the migration and asks for the
 * database to be re-created, and the original exception is kept as the inner one.
 */
namespace Cyleno.Reporter.Entities.Utilities;

public class SqlMigrationUiException : BaseSqlUiException
{
    private const string DefaultMessage = "Failed to perform database migration \"{0}\". Re-create the database.";

    public SqlMigrationUiException(Exception ex, string migrationName) : base(GetMessage(migrationName), ex)
    {
    }

    private static string GetMessage(string migrationName)
    {
        return string.Format(DefaultMessage, migrationName);
    }
}
