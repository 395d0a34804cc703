/*
 * Holds the service's maintenance state and handles requests to test, change, inspect or reset the
 * database connection. Connection strings are built from parameters by DatabaseHelper, compared
 * and tested against the string from DbConnectionStringProvider, and a new one is saved encrypted
 * to the settings file through ApplicationConfigurationUpdater. The state field starts as
 * Completed and is overwritten by SetMaintenanceState; CheckAndThrowMaintenanceInProgress and
 * GetDbConnectionInfo read it to refuse or skip work while it holds any other value. ResetCache
 * drops the schema and then sends a database-changed event to the workflow service.
 */
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Maintenance;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.DbConnection;
using Cyleno.Reporter.CachingService.Common.Models.Exceptions;
using Cyleno.Reporter.CachingService.Common.Models.Maintenance;
using Cyleno.Reporter.CachingService.Repository.Utils;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;

namespace Cyleno.Reporter.CachingService.Service.ApplicationWorkflow;

internal sealed class MaintenanceManager : IMaintenanceManager
{
    private readonly DatabaseHelper _databaseHelper;
    private readonly ApplicationConfigurationUpdater _applicationConfigurationUpdater;
    private readonly IEncryptionProvider _encryptionProvider;
    private readonly DbConnectionStringProvider _dbConnectionStringProvider;
    private readonly IServiceProvider _serviceProvider;
    private readonly ILogger<MaintenanceManager> _logger;
    /// <summary>
    /// Starts as Completed; only SetMaintenanceState changes it, and every value other than
    /// Completed counts as maintenance in progress.
    /// </summary>
    private MaintenanceState _serviceState = MaintenanceState.Completed;

    public MaintenanceManager(
        DatabaseHelper databaseHelper,
        ApplicationConfigurationUpdater applicationConfigurationUpdater,
        IEncryptionProvider encryptionProvider,
        DbConnectionStringProvider dbConnectionStringProvider,
        IServiceProvider serviceProvider,
        ILogger<MaintenanceManager> logger)
    {
        _databaseHelper = databaseHelper;
        _applicationConfigurationUpdater = applicationConfigurationUpdater;
        _encryptionProvider = encryptionProvider;
        _dbConnectionStringProvider = dbConnectionStringProvider;
        _serviceProvider = serviceProvider;
        _logger = logger;

        var connectionParams = GetConnectionParams();
        // Built from GetConnectionParams, so a stored password is already replaced by asterisks
        // before logging; a missing or unparsable string logs the literal <NULL>.
        var connectionString = connectionParams == null ? "<NULL>" : databaseHelper.MakeConnectionString(connectionParams);
        _logger.LogInformation("Using DB connection string: " + connectionString);
    }

    /// <summary>
    /// Проверяет строку подключения к базе данных
    /// </summary>
    public async Task<TestDbConnectionResultDto> TestConnectionStringAsync(DbConnectionParams connectionParams, bool ignoreDbContentCheck, CancellationToken cancellationToken)
    {
        _logger.LogInformation("Test DB connection string, ignore DB content check: {IgnoreFlag}", ignoreDbContentCheck);
        var connectionString = _databaseHelper.MakeConnectionString(connectionParams);
        var storedConnectionString = _dbConnectionStringProvider.GetConnectionString();
        // The candidate and the currently stored string are both passed to the helper; this method
        // only logs the outcome and returns it unchanged.
        var result = await _databaseHelper.TestConnectionStringAsync(connectionString, ignoreDbContentCheck, storedConnectionString, cancellationToken);
        _logger.LogInformation("Test result: {Status} ({Message})", result.State, result.Message);
        return result;
    }

    /// <summary>
    /// Изменяет настройки базы данных и запускает опрос
    /// </summary>
    public async Task ChangeDatabaseAsync(DbConnectionParams newConnectionParams, bool ignoreDbContentCheck, CancellationToken cancellationToken)
    {
        _logger.LogInformation("Prepare to save new DB connection string");
        var storedConnectionString = _dbConnectionStringProvider.GetConnectionString();
        var newConnectionString = _databaseHelper.MakeConnectionString(newConnectionParams);

        // Exact comparison of the built strings: an identical new value returns without testing,
        // saving or changing the state, and no exception signals it.
        if (string.Equals(storedConnectionString, newConnectionString))
        {
            _logger.LogWarning("New DB connection string is the same as stored");
            return;
        }
        
        var testResult = await TestConnectionStringAsync(newConnectionParams, ignoreDbContentCheck, cancellationToken);
        // A Warning result still proceeds to saving; only Fail aborts, with the test message as
        // the exception text and nothing written.
        if (testResult.State == TestDbConnectionStateDto.Fail)
        {
            throw new Exception(testResult.Message);
        }

        _logger.LogInformation("Change DB connection string to the new value");
        // The state goes offline before the file is written, so CheckAndThrowMaintenanceInProgress
        // rejects calls and GetDbConnectionInfo returns the empty result from this point.
        SetMaintenanceState(MaintenanceState.DbConnectionOffline);
        
        await _applicationConfigurationUpdater.Update(s =>
        {
            // Creates the Database section if the settings file has none, then stores the new
            // string in encrypted form.
            s.Database ??= new DatabaseConfiguration();
            s.Database.ConnectionString = _encryptionProvider.Encrypt(newConnectionString);
        });
        
        _logger.LogWarning("DB connection string changed");
    }

    /// <summary>
    /// Получает параметры подключения к базе данных
    /// </summary>
    public DbConnectionParams? GetConnectionParams()
    {
        try
        {
            var connectionString = _dbConnectionStringProvider.GetConnectionString();
            if (string.IsNullOrEmpty(connectionString))
            {
                return null;
            }
            
            var result = _databaseHelper.ParseConnectionString(connectionString);
            // Masking happens only when a password is present; a null or empty one is left as it
            // is.
            if (!string.IsNullOrEmpty(result.Password))
            {
                result.Password = "*****";
            }
            return result;
        }
        catch (Exception ex)
        {
            // Any failure from the provider or the parser is logged and reported as null, the same
            // result as an unset connection string.
            _logger.LogError(ex, "Failed to get DB connection string");
            return null;
        }
    }

    public MaintenanceState GetMaintenanceState()
    {
        return _serviceState;
    }
    
    public void SetMaintenanceState(MaintenanceState state)
    {
        _serviceState = state;
    }

    /// <summary>
    /// Если служба находится в режиме обслуживания, выбрасывается исключение
    /// </summary>
    /// <exception cref="MaintenanceException"></exception>
    public void CheckAndThrowMaintenanceInProgress()
    {
        // The field is read once so the thrown exception carries exactly the state that was
        // checked.
        var serviceState = _serviceState;
        if (serviceState != MaintenanceState.Completed)
        {
            throw new MaintenanceException(serviceState);
        }
    }

    public async Task<DatabaseInfo> GetDbConnectionInfo(CancellationToken ct)
    {
        // Any state other than Completed yields an unavailable result without touching the
        // database.
        if (_serviceState != MaintenanceState.Completed)
        {
            // совершать запрос к базе данных можно только когда основное сервисное соединение имеет статус "Online"
            return new DatabaseInfo(false, null, null);
        }
            
        var connectionString = _dbConnectionStringProvider.GetConnectionString();
        if (string.IsNullOrEmpty(connectionString))
        {
            return new DatabaseInfo(false, null, null);
        }

        return await _databaseHelper.GetDatabaseInfoAsync(connectionString, ct);
    }

    public async Task ResetCache(CancellationToken cancellationToken)
    {
        // GetConnectionStringOrThrow makes a missing string fail before the schema is removed, and
        // the event below is sent only after the removal succeeds.
        await _databaseHelper.RemoveSchema(_dbConnectionStringProvider.GetConnectionStringOrThrow(), cancellationToken);
        var updateEvent = new DataBaseChangedEvent();
        // Resolved from the service provider on each call; GetRequiredService throws if
        // ApplicationWorkflowService is not registered.
        var applicationWorkflowService = _serviceProvider.GetRequiredService<ApplicationWorkflowService>();
        applicationWorkflowService.OnNext(updateEvent);
    }
}
