/*
 * Checks whether a PostgreSQL connection string can serve as the cache database, converts between
 * connection strings and parameter objects, reports server version and database size, and drops
 * the reporting_cache schema. TestConnectionStringAsync opens a connection and runs three checks
 * in order: the server version, then whether the reporting_cache schema already exists, then a row
 * scan of known tables. Each check returns a result object instead of throwing. IsDbChanged
 * compares host, port and database name, and it gates both the schema check and the row scan, so
 * re-testing the current database skips them. PostgreSQL error codes are mapped to specific
 * failure messages.
 */
using System.Net.Sockets;

using Microsoft.Extensions.Logging;

using Npgsql;

using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Constants;
using Cyleno.Reporter.CachingService.Common.Models.DbConnection;
using Cyleno.Reporter.CachingService.Resources;

namespace Cyleno.Reporter.CachingService.Repository.Utils;

public sealed class DatabaseHelper
{
    private readonly ILogger _logger;

    /// <summary>
    /// Reads the rolcreatedb flag of the role this session is logged in as, so the scalar comes
    /// back as a boolean.
    /// </summary>
    private const string QueryCreateDbPermission = "SELECT rolcreatedb FROM pg_roles WHERE rolname = current_user;";
    private const string QuerySchemaExists = $"SELECT EXISTS (SELECT * FROM pg_catalog.pg_namespace WHERE nspname = @schema_name);";

    /// <summary>
    /// Lets dependency injection supply a typed logger while other callers can pass any ILogger to
    /// the second constructor.
    /// </summary>
    public DatabaseHelper(ILogger<DatabaseHelper> logger)
        : this((ILogger)logger)
    { }

    public DatabaseHelper(ILogger logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Results are Fail, Warning or Ok, and the caught exception is attached where there is one.
    /// ignoreDbContentCheck turns off only the row scan, not the schema check. An empty
    /// currentConnectionString makes every target count as changed.
    /// </summary>
    public async Task<TestDbConnectionResultDto> TestConnectionStringAsync(string connectionString, bool ignoreDbContentCheck, string currentConnectionString, CancellationToken cancellationToken)
    {
        try
        {
            await using var connection = new NpgsqlConnection(connectionString);
            await connection.OpenAsync(cancellationToken);

            // If Open completes without throwing but the state is not Open, control falls through
            // to the FailedToConnectToDb result at the end.
            if (connection.State == System.Data.ConnectionState.Open)
            {
                var versionResult = ValidateServerVersion(connection);
                if (versionResult is { State: TestDbConnectionStateDto.Fail })
                {
                    return versionResult;
                }

                // A null result means the check passed or was skipped, because the property
                // pattern does not match null.
                var usageResult = await ValidateDatabaseUsage(connection, connectionString, currentConnectionString, cancellationToken);
                if (usageResult is { State: TestDbConnectionStateDto.Fail })
                {
                    return usageResult;
                }

                // This is reached only after the schema check passed, so a changed target has no
                // reporting_cache schema yet. A non-empty table downgrades the result to Warning
                // rather than Fail.
                if (!ignoreDbContentCheck && IsDbChanged(connectionString, currentConnectionString))
                {
                    var dbIsEmpty = await DatabaseIsEmpty(connection, cancellationToken);

                    return dbIsEmpty
                        ? new TestDbConnectionResultDto(TestDbConnectionStateDto.Ok, CommonResources.DbConnectionResult_Success)
                        : new TestDbConnectionResultDto(TestDbConnectionStateDto.Warning, CommonResources.DbConnectionResult_DbIsNotEmpty);
                }
                return new TestDbConnectionResultDto(TestDbConnectionStateDto.Ok, CommonResources.DbConnectionResult_Success);
            }
        }
        catch (PostgresException ex)
        {
            _logger.LogError(ex, "Failed to test DB connection string");
            // The SQL state is read from the exception's Data dictionary. If it is missing or not
            // handled below, the result falls through to the generic ex.Message result.
            var sqlState = ex.Data["SqlState"]?.ToString();
            // Parses the tested string so its host, user name and password can feed the messages
            // and the fallback connection.
            var csb = new NpgsqlConnectionStringBuilder(connectionString);
            switch (sqlState)
            {
                case PostgresErrorCodes.InvalidCatalogName:
                    {
                        // The database does not exist: connect to the 'postgres' database to check whether the user may create it.
                        csb.Database = "postgres";
                        // Only the database name changes, so host, port and credentials stay the
                        // same as in the tested string.
                        string newConnectionString = csb.ToString();

                        await using var connection = new NpgsqlConnection(newConnectionString);
                        await connection.OpenAsync(cancellationToken);

                        var versionResult = ValidateServerVersion(connection);
                        if (versionResult is { State: TestDbConnectionStateDto.Fail })
                        {
                            return versionResult;
                        }

                        // If we can connect to the 'postgres' db, check if the user has the permissions to create a new database
                        await using var cmd = new NpgsqlCommand(QueryCreateDbPermission, connection);

                        // Fails both when the scalar is not a bool (for example null) and when it
                        // is false. The message is formatted with the host and user name of the
                        // fallback connection.
                        if (await cmd.ExecuteScalarAsync(cancellationToken) is not bool canCreateDb || !canCreateDb)
                            return new TestDbConnectionResultDto(TestDbConnectionStateDto.Fail, String.Format(CommonResources.DbConnectionResult_NoRequiredPermissions, connection.Host, connection.UserName));

                        return new TestDbConnectionResultDto(TestDbConnectionStateDto.Ok, CommonResources.DbConnectionResult_Success);
                    }

                // An authorization error while a password was given is reported as missing
                // permissions. Without a password it breaks out to the generic message.
                case PostgresErrorCodes.InvalidAuthorizationSpecification:
                    if (!string.IsNullOrEmpty(csb.Password))
                        return new TestDbConnectionResultDto(TestDbConnectionStateDto.Fail, string.Format(CommonResources.DbConnectionResult_NoRequiredPermissions, csb.Host, csb.Username), ex);
                    break;
                case PostgresErrorCodes.InvalidPassword:
                    return new TestDbConnectionResultDto(TestDbConnectionStateDto.Fail, CommonResources.DbConnectionResult_PasswordIsIncorrect, ex);
            }

            return new TestDbConnectionResultDto(TestDbConnectionStateDto.Fail, ex.Message, ex);
        }
        catch (NpgsqlException ex)
        {
            _logger.LogError(ex, "Failed to test DB connection string");
            return new TestDbConnectionResultDto(TestDbConnectionStateDto.Fail, ex.Message, ex);
        }
        catch (SocketException ex)
        {
            _logger.LogError(ex, "Failed to connect to the server");
            // If the connection to the server fails
            return new TestDbConnectionResultDto(TestDbConnectionStateDto.Fail, ex.Message, ex);
        }
        catch (Exception ex)
        {
            // Any other exception gets a fixed unexpected-error message instead of its own text,
            // with the exception attached.
            _logger.LogError(ex, "Failed to test DB connection string, unexpected exception happened.");
            return new TestDbConnectionResultDto(TestDbConnectionStateDto.Fail, CommonResources.DbConnectionResult_UnexpectedError, ex);

        }
        return new TestDbConnectionResultDto(TestDbConnectionStateDto.Fail, CommonResources.DbConnectionResult_FailedToConnectToDb);
    }

    /// <summary>
    /// Returns Fail only for a changed target that already holds the reporting_cache schema, and
    /// returns null otherwise.
    /// </summary>
    private static async Task<TestDbConnectionResultDto?> ValidateDatabaseUsage(NpgsqlConnection connection, string connectionString, string currentConnectionString, CancellationToken cancellationToken)
    {
        if (!IsDbChanged(connectionString, currentConnectionString))
        {
            return null;
        }
        // If we can connect, check if there is already usage and return an error in that case.
        await using var cmd = new NpgsqlCommand(QuerySchemaExists, connection);
        // The schema name is bound as a parameter rather than placed in the SQL text.
        cmd.Parameters.AddWithValue("schema_name", "reporting_cache");

        var exists = (bool?)(await cmd.ExecuteScalarAsync(cancellationToken));
        // A null scalar is treated the same as an existing schema, so the target is reported as
        // already in use.
        if (exists == null || exists.Value)
        {
            return new TestDbConnectionResultDto(TestDbConnectionStateDto.Fail, CommonResources.DbConnectionResult_AlreadyInUse);
        }
        return null;
    }

    /// <summary>
    /// Host is compared case-insensitively, while port and database name must match exactly. For
    /// example, "DB1:5432/cache" against "db1:5432/cache" gives false (unchanged), but database
    /// "Cache" against "cache" gives true.
    /// </summary>
    private static bool IsDbChanged(string connectionString, string currentConnectionString)
    {
        if(!string.IsNullOrEmpty(currentConnectionString))
        {
            var csb = new NpgsqlConnectionStringBuilder(connectionString);
            var currentCsb = new NpgsqlConnectionStringBuilder(currentConnectionString);

            if (string.Equals(csb.Host, currentCsb.Host, StringComparison.OrdinalIgnoreCase) && csb.Port == currentCsb.Port &&
                string.Equals(csb.Database, currentCsb.Database, StringComparison.Ordinal))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns null when the server is new enough. The comparison uses the Version that Npgsql
    /// reports for the open connection.
    /// </summary>
    internal static TestDbConnectionResultDto? ValidateServerVersion(NpgsqlConnection connection)
    {
        var postgresServerVersion = connection.PostgreSqlVersion;

        // Reject a PostgreSQL server older than the minimum supported version
        if (postgresServerVersion < DataBase.MinPostgresServerVersion)
        {
            return new TestDbConnectionResultDto(TestDbConnectionStateDto.Fail, $"The PostgreSQL server version ({postgresServerVersion}) is not supported. Minimum supported version is {DataBase.MinPostgresServerVersion}.");
        }
        return null;
    }

    /// <summary>
    /// Tables probed by DatabaseIsEmpty, all in the reporting_cache schema. A new array is built on
    /// every call.
    /// </summary>
    private static string[] GetTableNames() => [
        "business_view",
        "vi_tree",
        "backup_billing",
        "backup_billing_collector_settings",
        "backup_infrastructure_audit",
        "backup_infrastructure_audit_collector_settings",
        "backup_object_change_tracking",
        "backup_object_change_tracking_collector_settings",
        "job_history",
        "job_history_collector_settings",
        "workload_protection_history",
        "workload_protection_history_collector_settings"
    ];

    /// <summary>
    /// Counts rows table by table and stops at the first table with a count above zero. Tables that
    /// do not exist count as empty. Other PostgreSQL errors are rethrown and land in the
    /// PostgresException handler of TestConnectionStringAsync.
    /// </summary>
    private async Task<bool> DatabaseIsEmpty(NpgsqlConnection connection, CancellationToken cancellationToken)
    {
        const string schemaName = "reporting_cache";
        foreach(var tableName in GetTableNames())
        {
            // The table name is double-quoted, so it is matched exactly as written in the list.
            var cmd = $"SELECT COUNT(*) FROM {schemaName}.\"{tableName}\"";
            
            await using var command = new NpgsqlCommand(cmd, connection);
            try
            {
                await using var reader = await command.ExecuteReaderAsync(cancellationToken);
                if (await reader.ReadAsync(cancellationToken) && reader.GetInt32(0) > 0)
                {
                    return false;
                }
            }
            // Table may not exist
            catch (PostgresException ex) 
            {
                // Table does not exist, skip it
                if (ex.Data["SqlState"]?.ToString() != PostgresErrorCodes.UndefinedTable)//no such table error
                {
                    // A bare throw keeps the original stack trace for the caller's handler.
                    throw;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Ports outside 1–65535 throw; for example, port 0 or 70000 raises ArgumentOutOfRangeException
    /// before any string is built.
    /// </summary>
    public string MakeConnectionString(DbConnectionParams dbConnectionParams)
    {
        if (dbConnectionParams.Port < 1 || dbConnectionParams.Port > 65535)
        {
            throw new ArgumentOutOfRangeException(nameof(dbConnectionParams.Port), dbConnectionParams.Port, CommonResources.PortNumberIsInvalid);
        }

        var csb = new NpgsqlConnectionStringBuilder
        {
            Host = dbConnectionParams.Server,
            Port = dbConnectionParams.Port,
            Database = dbConnectionParams.Database,
            Username = dbConnectionParams.UserName
        };
        // The password is written only for Native authentication, so every other auth type yields
        // a string with no password.
        if (dbConnectionParams.DbAuthType == EDbAuthType.Native)
        {
            csb.Password = dbConnectionParams.Password;
        }
        return csb.ToString();
    }

    /// <summary>
    /// The auth type is inferred from whether a password is present: a null password gives Windows,
    /// and any password, even an empty one, gives Native. A string from MakeConnectionString with
    /// non-Native auth therefore parses back as Windows.
    /// </summary>
    public DbConnectionParams ParseConnectionString(string data)
    {
        var csb = new NpgsqlConnectionStringBuilder(data);
        return new DbConnectionParams()
        {
            DbAuthType = csb.Password is null ? EDbAuthType.Windows : EDbAuthType.Native,
            Server = csb.Host,
            Port = csb.Port,
            Database = csb.Database,
            UserName = csb.Username,
            Password = csb.Password,
        };
    }

    /// <summary>
    /// Never throws. A failure to connect or query is logged and reported as a DatabaseInfo with
    /// false and null values.
    /// </summary>
    public async Task<DatabaseInfo> GetDatabaseInfoAsync(string connectionString, CancellationToken cancellationToken)
    {
        try
        {
            await using var connection = new NpgsqlConnection(connectionString);
            await connection.OpenAsync(cancellationToken);

            if (connection.State == System.Data.ConnectionState.Open)
            {
                await using var versionCmd = new NpgsqlCommand("SHOW server_version", connection);
                // SHOW returns the version as text, so it is cast to string rather than Version.
                var version = (string?)(await versionCmd.ExecuteScalarAsync(cancellationToken));

                // $1 is a positional parameter bound to the unnamed NpgsqlParameter holding the
                // connected database name. pg_database_size returns bytes as a bigint, hence the
                // cast to long.
                await using var dbSizeCmd = new NpgsqlCommand("SELECT pg_database_size($1)", connection)
                {
                    Parameters = { new NpgsqlParameter { Value = connection.Database } }
                };
                var dbSize = (long?)(await dbSizeCmd.ExecuteScalarAsync(cancellationToken));

                return new DatabaseInfo(true, version, dbSize);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to get DB database info.");
        }

        return new DatabaseInfo(false, null, null);
    }

    /// <summary>
    /// Unlike the other public methods, this one lets connection and query exceptions propagate to
    /// the caller.
    /// </summary>
    public async Task RemoveSchema(string connectionString, CancellationToken cancellationToken)
    {
        await using var connection = new NpgsqlConnection(connectionString);
        await connection.OpenAsync(cancellationToken);

        if (connection.State == System.Data.ConnectionState.Open)
        {
            // CASCADE also drops every table and other object inside the schema. Without IF
            // EXISTS, the command fails if the schema is missing.
            await using var cmd = new NpgsqlCommand("DROP SCHEMA reporting_cache CASCADE;", connection);
            
            // to do not reach WaitTimeoutException if there are a lots of tables in DB
            cmd.CommandTimeout = 0;
            
            await cmd.ExecuteNonQueryAsync(cancellationToken);
        }
        else
        {
            _logger.LogError("Couldn't open the connection to DB");
        }
    }
}
