/*
 * Supplies the decrypted database connection string from configuration. CurrentValue is read on
 * every call, so configuration changes are picked up without restarting. GetConnectionString hides
 * missing values and failures as null, and GetConnectionStringOrThrow turns that null into an
 * exception.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;

namespace Cyleno.Reporter.CachingService.Repository.Utils;

public class DbConnectionStringProvider
{
    private readonly IOptionsMonitor<DatabaseConfiguration> _dbSettings;
    private readonly IEncryptionProvider _encryptionProvider;
    private readonly ILogger<DbConnectionStringProvider> _logger;

    public DbConnectionStringProvider(IOptionsMonitor<DatabaseConfiguration> _dbSettings, IEncryptionProvider _encryptionProvider, ILogger<DbConnectionStringProvider> _logger)
    {
        this._dbSettings = _dbSettings;
        this._encryptionProvider = _encryptionProvider;
        this._logger = _logger;
    }

    public string GetConnectionStringOrThrow()
    {
        var connectionString = GetConnectionString();
        if (string.IsNullOrEmpty(connectionString))
        {
            // Both a missing setting and a failed decryption end up here, since
            // GetConnectionString returns null for each.
            throw new Exception("Database connection is not configured");
        }

        return connectionString;
    }
    public string? GetConnectionString()
    {
        try
        {
            var encodedConnectionString = _dbSettings.CurrentValue?.ConnectionString;

            if (string.IsNullOrEmpty(encodedConnectionString))
            {
                return null;
            }

            // The configured value is stored encrypted, and only the decrypted form is returned.
            return _encryptionProvider.Decrypt(encodedConnectionString);
        }
        catch (Exception ex)
        {
            // Decryption or configuration errors are logged and swallowed, so callers only see
            // null.
            _logger.LogError(ex, "Failed to get DB connection string");
            return null;
        }
    }
}
