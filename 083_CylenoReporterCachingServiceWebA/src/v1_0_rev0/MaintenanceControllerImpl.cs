/*
 * Implements the maintenance operations of a reporting-database web API. These cover
 * retention-based cleanup, reading, testing and changing connection parameters, clearing the
 * cache, and reporting database state. Most actions hand the work to the injected maintenance
 * manager. API models become internal types through the private Map method, or through a lazily
 * built AutoMapper instance for retention policies. Every action logs its failures; all but the
 * connection test rethrow, and that test turns the exception into a Fail response.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.WebApi.Framework.Authentication.UserIdentity;
using Cyleno.Reporter.CachingService.WebApi.v_latest.Models;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Maintenance;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.DbConnection;
using Cyleno.Reporter.CachingService.Resources;
using Cyleno.Reporter.CachingService.Logging;
using AutoMapper;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0;

public class MaintenanceControllerImpl : CCylenoControllerImplementationBase
{
    private readonly IWebApiUserIdentityProvider _identityProvider;
    private readonly IRepositoryFactory _repositoryFactory;
    private readonly ILogger<MaintenanceControllerImpl> _logger;
    private readonly IMaintenanceManager _maintenanceManager;

    public MaintenanceControllerImpl(IWebApiUserIdentityProvider identityProvider, IRepositoryFactory repositoryFactory, ILogger<MaintenanceControllerImpl> logger, IMaintenanceManager maintenanceManager)
    {
        _identityProvider = identityProvider;
        _repositoryFactory = repositoryFactory;
        _logger = logger;
        _maintenanceManager = maintenanceManager;
    }

    /// <summary>
    /// Starts a cleanup in the background and returns 200 without waiting for it. The maintenance
    /// check runs before the try, so an exception it throws is not logged by this method. A missing
    /// user identity throws UnauthorizedAccessException, which is logged and rethrown. The
    /// retention policy is mapped on the request thread; only the deletions run inside Task.Run,
    /// and nothing awaits that task.
    /// </summary>
    public async Task<CylenoActionResult<EmptySuccessResponse>> CleanupTaskStart(StartCleanupRequest startCleanupRequest)
    {
        _maintenanceManager.CheckAndThrowMaintenanceInProgress();

        // Declared outside the try so the background lambda can capture it; it is always assigned
        // before Task.Run starts.
        Guid? reporterUid = null;
        try
        {
            var userIdentity = _identityProvider.GetUserIdentity() ?? throw new UnauthorizedAccessException();
            reporterUid = userIdentity.ReporterUid;
            var retentionPolicy = LazyMapper.Value.Map<CachingService.Common.Models.Abstract.ReporterClient.Models.RetentionPolicy>(startCleanupRequest.RetentionPolicy);
            var startCleanUpTask = Task.Run(async () =>
            {
                try
                {
                    // The repository is created inside the background task and disposed when the
                    // task's work ends. Collected data is deleted first, then task session events,
                    // each awaited in turn. CancellationToken.None keeps the work independent of
                    // the HTTP request.
                    using var repository = _repositoryFactory.CreateDataSetRepository(reporterUid.Value, null);
                    await repository.Value.DeleteCollectedDataByRetentionPolicyAsync(retentionPolicy, CancellationToken.None);
                    await repository.Value.DeleteTaskSessionEventsByRetentionPolicyAsync(retentionPolicy, CancellationToken.None);
                }
                catch (Exception ex)
                {
                    // Nothing observes this task, so a failure here is only logged and never
                    // reaches the caller.
                    _logger.LogError(ex, "Failed to perform cleanup task");
                }
            });

            return new CylenoActionResult(StatusCodes.Status200OK);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to start reporting database cleanup task");
            throw;
        }
    }

    /// <summary>
    /// Returns 200 with a null body when the manager has no parameters. Otherwise every field is
    /// copied into the API model. An auth type other than Native or Windows throws
    /// ArgumentOutOfRangeException, which is logged and rethrown.
    /// </summary>
    public async Task<CylenoActionResult<ConnectionParams>> GetConnectionString()
    {
        try
        {
            var currentConnection = _maintenanceManager.GetConnectionParams();

            var result = currentConnection is null ? null : new ConnectionParams
            {
                DbAuthType = currentConnection.DbAuthType switch
                {
                    EDbAuthType.Native => ConnectionParams.EDbAuthType.Native,
                    EDbAuthType.Windows => ConnectionParams.EDbAuthType.Windows,
                    _ => throw new ArgumentOutOfRangeException(nameof(ConnectionParams.DbAuthType), currentConnection.DbAuthType, null)
                },
                Server = currentConnection.Server, 
                Port = currentConnection.Port, 
                Database = currentConnection.Database, 
                UserName = currentConnection.UserName, 
                Password = currentConnection.Password
            };

            return new CylenoObjectResult(StatusCodes.Status200OK, result);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to connect to the reporting database");
            throw;
        }
    }

    /// <summary>
    /// The null-conditional means a missing ConnectionString fails the same empty-name check as a
    /// blank Database, before the manager is called. IgnoreDbContentCheck is passed through
    /// unchanged, and success returns 204.
    /// </summary>
    public async Task<CylenoActionResult<EmptySuccessResponse>> PostConnectionString(ConnectionStringRequest request)
    {
        try
        {
            if (string.IsNullOrEmpty(request.ConnectionString?.Database))
                throw new Exception(CommonResources.DataBaseSettigsError_DbNameNotSpecified);

            await _maintenanceManager.ChangeDatabaseAsync(Map(request.ConnectionString), request.IgnoreDbContentCheck, CancellationToken.None);
            
            return new CylenoActionResult(StatusCodes.Status204NoContent);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to change reporting database connection settings");
            throw;
        }
    }

    /// <summary>
    /// Unlike the other actions, this one does not rethrow. Any exception, including the
    /// empty-database check, becomes a Fail result carrying the exception message. The response
    /// object is returned directly, so it converts implicitly to the action result type. The
    /// manager is always called with false for its second argument.
    /// </summary>
    public async Task<CylenoActionResult<TestConnectionStringResponse>> TestConnectionString(ConnectionParams request)
    {
        try
        {
            if (string.IsNullOrEmpty(request.Database))
                throw new Exception(CommonResources.DataBaseSettigsError_DbNameNotSpecified);

            var testResult = await _maintenanceManager.TestConnectionStringAsync(Map(request), false, CancellationToken.None);

            // Maps the manager's three states one to one. An unrecognised state throws, lands in
            // the catch and is reported as Fail.
            var result = new TestConnectionStringResponse
            {
                Result = testResult.State switch
                {
                    TestDbConnectionStateDto.Ok => TestConnectionStringResponse.EResult.Ok,
                    TestDbConnectionStateDto.Warning => TestConnectionStringResponse.EResult.Warning,
                    TestDbConnectionStateDto.Fail => TestConnectionStringResponse.EResult.Fail,
                    _ => throw new ArgumentOutOfRangeException()
                },
                Message = testResult.Message
            };

            return new CylenoObjectResult(StatusCodes.Status200OK, result);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to test reporting database connection");
            return new TestConnectionStringResponse(TestConnectionStringResponse.EResult.Fail, ex.Message);
        }
    }

    /// <summary>
    /// Resets the cache through the manager and returns 204; any failure is logged and rethrown.
    /// </summary>
    public async Task<CylenoActionResult<EmptySuccessResponse>> ClearCache()
    {
        try
        {
            await _maintenanceManager.ResetCache(CancellationToken.None);

            return new CylenoActionResult(StatusCodes.Status204NoContent);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to change reporting database connection settings");
            throw;
        }
    }

    /// <summary>
    /// ExecutionAndPublication makes InitMapper run only once, even when concurrent requests first
    /// reach the mapper at the same moment.
    /// </summary>
    private static readonly Lazy<IMapper> LazyMapper = new(InitMapper, LazyThreadSafetyMode.ExecutionAndPublication);

    /// <summary>
    /// Builds the mapper that CleanupTaskStart uses for retention policies. DefaultRetentionTime
    /// maps to ReporterRetentionTime and BackupRetentionTime maps to TaskSessionRetentionTime. The
    /// nested DatasetRetentions list is converted element by element using the DatasetRetention map
    /// declared first.
    /// </summary>
    private static IMapper InitMapper()
    {
        var config = new MapperConfiguration(cfg =>
        {
            cfg.CreateMap<v_latest.Models.DatasetRetention, CachingService.Common.Models.Abstract.ReporterClient.Models.DatasetRetention>()
                .ForMember(dst => dst.DatasetUid, opt => opt.MapFrom(src => src.DatasetUid))
                .ForMember(dst => dst.RetentionTime, opt => opt.MapFrom(src => src.RetentionTime));

            cfg.CreateMap<v_latest.Models.RetentionPolicy, CachingService.Common.Models.Abstract.ReporterClient.Models.RetentionPolicy>()
                .ForMember(dst => dst.ReporterRetentionTime,  opt => opt.MapFrom(src => src.DefaultRetentionTime))
                .ForMember(dst => dst.TaskSessionRetentionTime,  opt => opt.MapFrom(src => src.BackupRetentionTime))
                .ForMember(dst => dst.DatasetRetentions,  opt => opt.MapFrom(src => src.DatasetRetentions));
        });

        return config.CreateMapper();
    }

    /// <summary>
    /// Maps the manager's connected flag to Connected or Disconnected. Server version and size in
    /// bytes are copied as returned. Any failure is logged and rethrown.
    /// </summary>
    public async Task<CylenoActionResult<DatabaseStateResponse>> GetDatabaseState()
    {
        try
        {
            var dbInfo = await _maintenanceManager.GetDbConnectionInfo(CancellationToken.None);

            var response = new DatabaseStateResponse
            {
                ConnectionState = dbInfo.Connected ? DatabaseStateResponse.EConnectionState.Connected : DatabaseStateResponse.EConnectionState.Disconnected,
                DatabaseVersion = dbInfo.ServerVersion,
                TotalSizeBytes = dbInfo.DbSize,
            };

            return new CylenoObjectResult(StatusCodes.Status200OK, response);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to connect to the reporting database");
            throw;
        }
    }

    /// <summary>
    /// Converts the API connection model into the internal parameters the manager expects. It is
    /// the reverse of the translation in GetConnectionString, and an unknown auth type throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static DbConnectionParams Map(ConnectionParams model)
    {
        return new DbConnectionParams
        {
            DbAuthType = model.DbAuthType switch
            {
                ConnectionParams.EDbAuthType.Native => EDbAuthType.Native,
                ConnectionParams.EDbAuthType.Windows => EDbAuthType.Windows,
                _ => throw new ArgumentOutOfRangeException(nameof(ConnectionParams.DbAuthType), model.DbAuthType, null)
            },
            Server = model.Server,
            Port = model.Port,
            Database = model.Database,
            UserName = model.UserName,
            Password = model.Password,
        };
    }
}
