/*
 * Calls a caching service over REST and converts the results into the program's shared DTO and
 * info types. The constructor builds one generated client and a chain of request executors around
 * it. Each public method wraps one generated-client call in a lambda, runs it through that chain,
 * and converts the generated response with a private static Map overload. A token holder is shared
 * by the generated client and the authorizer. Every enum mapping throws
 * ArgumentOutOfRangeException for a value it does not list, so a new server-side enum member fails
 * the call only after the request itself has succeeded.
 */
using Cyleno.Reporter.CachingService.Client.RestClient;
using Cyleno.Reporter.CachingService.Client.RestClient.Executors;
using Cyleno.Reporter.CachingService.Client.RestClient.Gen;
using Cyleno.Reporter.CachingService.Client.RestClient.Interfaces;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;
using Cyleno.Reporter.Shared.Interfaces.ChamberOfReports;
using Cyleno.Reporter.Shared.Interfaces.Rest;
using Cyleno.Reporter.SortAndFind.Abstractions.Interfaces;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.CachingService.Client;

public class ChamberOfReportsClient : IChamberOfReportsClient
{
  /// <summary>
  /// One logger shared by all instances; its only use here is as the logger handed to the outermost
  /// executor.
  /// </summary>
  private static readonly Serilog.ILogger Logger = LogProvider.GetLogger(null, null, 1);

  /// <summary>
  /// Generated REST client; every request method here calls exactly one of its methods.
  /// </summary>
  private readonly CachingServiceGenClient _genClient;
  /// <summary>
  /// Outermost executor of the chain built in the constructor; all calls go through it rather than
  /// calling _genClient directly.
  /// </summary>
  private readonly IRequestExecutor _requestExecutor;

  /// <summary>
  /// Construction order matters: the token holder must exist before both the generated client and
  /// the authorizer so the same instance reaches each, and the authorizer needs the finished
  /// generated client.
  /// </summary>
  public ChamberOfReportsClient(HttpClient httpClient, IRestJwtProvider jwtProvider, string apiHash)
  {
    var tokenHolder = new RestTokenHolder();
    _genClient = new CachingServiceGenClient(httpClient, tokenHolder, apiHash);

    var authorizer = new RestAuthorizer(jwtProvider, tokenHolder, _genClient);
    IRequestExecutor requestExecutor = new RequestExecutor();

    // Each wrap makes the previous executor the inner one, so a request enters RepeatingExecutor,
    // then AuthorizationExecutor, then RequestExecutor.
    requestExecutor = new AuthorizationExecutor(requestExecutor, authorizer);
    requestExecutor = new RepeatingExecutor(requestExecutor, Logger);

    _requestExecutor = requestExecutor;
  }

  public async Task<AboutResponseDto> AboutAsync(CancellationToken cancellationToken)
  {
    // Lambdas use the ct supplied by the executor rather than capturing cancellationToken, so the
    // executor controls which token reaches the HTTP call.
    var response = await _requestExecutor.RequestAsync(ct => _genClient.GetAboutAsync(ct), cancellationToken);
    return new AboutResponseDto
    {
      Id = response.Id,
      DateTime = response.DateTime
    };
  }

  public async Task<IEnumerable<DatasetResponseDto>> GetDataSetsAsync(CancellationToken cancellationToken)
  {
    var response = await _requestExecutor.RequestAsync(ct => _genClient.GetDataSetsAsync(ct), cancellationToken);
    // A null Items becomes an empty sequence. Select is lazy, so Map runs each time the caller
    // enumerates the result, not here.
    return response.Items?.Select(Map) ?? [];
  }

  public async Task<AsyncTaskResponseDto> PrepareReportResourceAsync(
    CreateReportResourceRequestDto createResourceRequestDto,
    CancellationToken cancellationToken)
  {
    // The request DTO is mapped inside the lambda, so the mapping is repeated each time the
    // executor invokes the lambda.
    var response = await _requestExecutor.RequestAsync(
      ct => _genClient.CreateReportResourceAsync(Map(createResourceRequestDto), ct),
      cancellationToken);

    return Map(response);
  }

  public async Task<DataPageResponseDto> QueryPreparedReportResourceAsync(ReportDataRequestDto request,
    CancellationToken cancellationToken)
  {
    // The data-set request is built once, outside the lambda, and the same instance is reused if
    // the lambda runs more than once. NestedResourceId is passed as it is, null included.
    var dataSetRequest = new DataSetRequestModel(request.NestedResourceId, Map(request.Query));

    var response = await _requestExecutor.RequestAsync(
      ct => _genClient.QueryDataSetAsync(request.SessionId, request.ResourceId, request.DataSetName, dataSetRequest, ct),
      cancellationToken);

    return Map(response);
  }

  /// <summary>
  /// Thin wrappers that send only an id and return nothing. Any failure surfaces from the executor
  /// chain.
  /// </summary>
  public async Task ExtendResourceLifeTime(Guid resourceId, CancellationToken cancellationToken)
  {
    await _requestExecutor.RequestAsync
    (
      ct => _genClient.ExtendResourceLifeTimeAsync(resourceId, ct),
      cancellationToken
    );
  }

  public async Task ReleaseResourceScope(Guid scopeId, CancellationToken cancellationToken)
  {
    await _requestExecutor.RequestAsync
    (
      ct => _genClient.ReleaseResourceScopeAsync(scopeId, ct),
      cancellationToken
    );
  }

  public async Task ReleaseResource(Guid resourceId, CancellationToken cancellationToken)
  {
    await _requestExecutor.RequestAsync
    (
      ct => _genClient.ReleaseResourceAsync(resourceId, ct),
      cancellationToken
    );
  }

  public async Task<AsyncTaskResponseDto> GetAsyncTask(Guid asyncTaskId, CancellationToken cancellationToken)
  {
    // Converts the task status, error and ready-section count into the shared DTO through the
    // AsyncTaskResponse Map overload.
    var response = await _requestExecutor.RequestAsync(ct => _genClient.GetAsyncTaskAsync(asyncTaskId, ct), cancellationToken);
    return Map(response);
  }

  public async Task CancelAsyncTask(Guid asyncTaskId, CancellationToken cancellationToken)
  {
    await _requestExecutor.RequestAsync(ct => _genClient.CancelAsyncTaskAsync(asyncTaskId, ct), cancellationToken);
  }

  public async Task StartCleanupTaskAsync(Shared.Infos.Cor.CorRetentionPolicy retentionPolicy, CancellationToken cancellationToken)
  {
    // The retention policy is converted once before the request. A null DatasetRetentions becomes
    // an empty list, so the request always carries a list; each entry keeps its DatasetUid and
    // RetentionTime.
    var request = new StartCleanupRequest(
      new RetentionPolicy(
        retentionPolicy.BackupRetentionTime,
        retentionPolicy.DatasetRetentions != null
          ? retentionPolicy.DatasetRetentions.Select(dsr => new DatasetRetention(dsr.DatasetUid, dsr.RetentionTime)).ToList()
          : [],
        retentionPolicy.DefaultRetentionTime
      )
    );

    await _requestExecutor.RequestAsync(ct => _genClient.CleanupTaskStartAsync(request, ct), cancellationToken);
  }

  public async Task<Shared.Infos.Cor.DatabaseConnectionInfo> GetDatabaseConnectionInfoAsync(CancellationToken cancellationToken)
  {
    // The auth type switch throws for any value other than Native or Windows. The remaining
    // fields, password included, are copied verbatim.
    var response = await _requestExecutor.RequestAsync(ct => _genClient.GetConnectionStringAsync(ct), cancellationToken);
    return new Shared.Infos.Cor.DatabaseConnectionInfo()
    {
      CredentialsType = response.DbAuthType switch
      {
        ConnectionParamsDbAuthType.Native => Shared.Infos.Cor.EDbAuthType.Native,
        ConnectionParamsDbAuthType.Windows => Shared.Infos.Cor.EDbAuthType.Windows,
        _ => throw new ArgumentOutOfRangeException(nameof(response.DbAuthType), response.DbAuthType, null)
      },
      ServerName = response.Server,
      Port = response.Port,
      DatabaseName = response.Database,
      UserName = response.UserName,
      Password = response.Password
    };
  }

  public async Task SetDatabaseConnectionAsync(Shared.Infos.Cor.DatabaseSetConnectionRequest databaseTestConnectionModel, CancellationToken cancellationToken)
  {
    // Uses the same ConnectionParams mapping as TestDatabaseConnectionAsync, adding only the
    // IgnoreDbContentCheck flag alongside it.
    var request = new ConnectionStringRequest(
      Map(databaseTestConnectionModel),
      databaseTestConnectionModel.IgnoreDbContentCheck
    );
    await _requestExecutor.RequestAsync(ct => _genClient.PostConnectionStringAsync(request, ct), cancellationToken);
  }

  public async Task<Shared.Infos.Cor.DatabaseConnectionTestResult> TestDatabaseConnectionAsync(Shared.Infos.Cor.DatabaseConnectionInfo databaseTestConnectionModel, CancellationToken cancellationToken)
  {
    var request = Map(databaseTestConnectionModel);

    // The test result maps Ok, Warning and Fail to the shared enum; any other value throws.
    var result = await _requestExecutor.RequestAsync(ct => _genClient.TestConnectionStringAsync(request, ct), cancellationToken);
    return Map(result);
  }

  public async Task<Shared.Infos.Cor.CacheDatabaseStateInfo> GetDatabaseStateAsync(CancellationToken cancellationToken)
  {
    var response = await _requestExecutor.RequestAsync(ct => _genClient.GetDatabaseStateAsync(ct), cancellationToken);
    return Map(response);
  }

  public async Task<SortAndFind.Abstractions.Page.IPage<Shared.Infos.Cor.AuditLog.CacheTaskSessionInfo>> GetTaskSessionsAsync(SortAndFind.Abstractions.Models.SortAndFindQueryModel queryModel,
    CancellationToken cancellationToken)
  {
    // The query is converted once. Items are mapped eagerly with ToList, and TotalCount is passed
    // to the page unchanged.
    var query = Map(queryModel);

    var response = await _requestExecutor.RequestAsync(ct => _genClient.GetTaskSessionsAsync(query, ct), cancellationToken);
    return new SortAndFind.Abstractions.Page.Page<Shared.Infos.Cor.AuditLog.CacheTaskSessionInfo>(response.Items.Select(Map).ToList(), response.TotalCount);
  }

  public async Task<SortAndFind.Abstractions.Page.IPage<Shared.Infos.Cor.AuditLog.CacheJobInfo>> GetJobsAsync(Guid sessionId, SortAndFind.Abstractions.Models.SortAndFindQueryModel queryModel,
    CancellationToken cancellationToken)
  {
    var query = Map(queryModel);

    // Jobs are scoped by sessionId, and each item goes through the JobSession Map overload.
    var response = await _requestExecutor.RequestAsync(ct => _genClient.GetJobSessionsAsync(sessionId, query, ct), cancellationToken);
    return new SortAndFind.Abstractions.Page.Page<Shared.Infos.Cor.AuditLog.CacheJobInfo>(response.Items.Select(Map).ToList(), response.TotalCount);
  }

  public async Task<SortAndFind.Abstractions.Page.IPage<Shared.Infos.Cor.AuditLog.CacheJobEventInfo>> GetJobSessionEventsAsync(Guid taskSessionId, Guid jobSessionId,
    SortAndFind.Abstractions.Models.SortAndFindQueryModel queryModel,
    CancellationToken cancellationToken)
  {
    var query = Map(queryModel);

    // Events need both the task-session and job-session ids. Each item goes through the
    // JobSessionDetails Map overload.
    var response = await _requestExecutor.RequestAsync(ct => _genClient.GetJobSessionDetailsAsync(taskSessionId, jobSessionId, query, ct), cancellationToken);
    return new SortAndFind.Abstractions.Page.Page<Shared.Infos.Cor.AuditLog.CacheJobEventInfo>(response.Items.Select(Map).ToList(), response.TotalCount);
  }

  /// <summary>
  /// Returns the executor's task directly without async/await, since there is no result to convert.
  /// </summary>
  public Task StartCollectMultipliersAsync(CancellationToken cancellationToken)
  {
    return _requestExecutor.RequestAsync(ct => _genClient.StartCollectMultipliersAsync(ct), cancellationToken);
  }

  public Task CleanupCachingServiceData(CancellationToken cancellationToken)
  {
    return _requestExecutor.RequestAsync(ct => _genClient.ClearCacheAsync(ct), cancellationToken);
  }

  public async Task<Guid> CreateForwardQuery(ReportDataRequestDto request, CancellationToken cancellationToken)
  {
    // A null NestedResourceId is sent as Guid.Empty, whereas QueryPreparedReportResourceAsync
    // passes the nullable value through.
    var dataSetRequest = new ForwardQueryRequest(
      request.DataSetName,
      request.NestedResourceId ?? Guid.Empty,
      Map(request.Query),
      request.ResourceId,
      request.SessionId
    );

    var response = await _requestExecutor.RequestAsync(ct => _genClient.CreateForwardQueryAsync(dataSetRequest, ct), cancellationToken);
    // The returned QueryId is the handle that ReadForwardQuery and ReleaseForwardQuery take.
    return response.QueryId;
  }

  public async Task<DataPageResponseDto> ReadForwardQuery(Guid queryId, int batch, CancellationToken cancellationToken)
  {
    // Passes batch through unchanged and converts the page like QueryPreparedReportResourceAsync
    // does.
    var response = await _requestExecutor.RequestAsync(ct => _genClient.ReadForwardQueryAsync(queryId, batch, ct), cancellationToken);
    return Map(response);
  }

  public async Task ReleaseForwardQuery(Guid queryId, CancellationToken cancellationToken)
  {
    await _requestExecutor.RequestAsync(ct => _genClient.ReleaseForwardQueryAsync(queryId, ct), cancellationToken);
  }

  /// <summary>
  /// Converts top-level data sets and nested resources through local functions. Nested resources
  /// reuse MapDataSet, so both levels convert parameters the same way. A null DataSets,
  /// NestedResources or Parameters makes LINQ's Select throw ArgumentNullException.
  /// </summary>
  private static CreateReportResourceRequest Map(CreateReportResourceRequestDto val)
  {
    return new CreateReportResourceRequest(
      val.DataSets.Select(MapDataSet).ToList(),
      val.NestedResources.Select(MapNestedResource).ToList(),
      val.ReportName,
      val.ResourceId,
      val.SessionId,
      val.TemplateId
    );

    CreateReportNestedResourceRequest MapNestedResource(CreateNestedReportResourceDto @in)
    {
      return new CreateReportNestedResourceRequest(
        @in.DataSets.Select(MapDataSet).ToList(),
        @in.NestedResourceId,
        @in.ResourceId,
        @in.SessionId,
        @in.TemplateId
      );
    }

    ReportDataSetRequest MapDataSet(ReportDataSetDto @in)
    {
      return new ReportDataSetRequest(
        @in.DataSetName,
        @in.Parameters.Select(x => new KeyValueItem(x.Key, x.Value)).ToList()
      );
    }
  }

	/// <summary>
	/// The nested local function converts the generated status enum. For example, Canceled maps to
	/// the shared Canceled, and an unlisted value throws.
	/// </summary>
	private static AsyncTaskResponseDto Map(AsyncTaskResponse val)
  {
    return new AsyncTaskResponseDto(
      Map(val.Status),
      val.TaskId,
      val.Error,
      val.SectionsReady
    );

    Shared.Dtos.ChamberOfReports.AsyncTaskStatus Map(RestClient.Gen.AsyncTaskStatus val) => val switch
    {
      RestClient.Gen.AsyncTaskStatus.Pending => Shared.Dtos.ChamberOfReports.AsyncTaskStatus.Pending,
      RestClient.Gen.AsyncTaskStatus.Success => Shared.Dtos.ChamberOfReports.AsyncTaskStatus.Success,
      RestClient.Gen.AsyncTaskStatus.Failed => Shared.Dtos.ChamberOfReports.AsyncTaskStatus.Failed,
      RestClient.Gen.AsyncTaskStatus.Canceled => Shared.Dtos.ChamberOfReports.AsyncTaskStatus.Canceled,
      _ => throw new ArgumentOutOfRangeException(nameof(val), val, null)
    };
  }

  /// <summary>
  /// GroupBy and NoTotalCount exist only on SortAndFindQueryPrivateModel. For a plain
  /// SortAndFindQueryModel the cast yields null, so groupBy is null and noTotalCount becomes false
  /// through ?? false. A private model with NoTotalCount true sends true. Filter, Limit, Offset,
  /// Select and Sort are copied for both.
  /// </summary>
  private static SortAndFindQueryModel Map(SortAndFind.Abstractions.Models.SortAndFindQueryModel val)
  {
    string? filter = val.Filter;
    string? groupBy = (val as SortAndFind.Abstractions.Models.SortAndFindQueryPrivateModel)?.GroupBy;
    // Although typed bool?, this value is never null, because the null-conditional result is
    // coalesced to false.
    bool? noTotalCount = (val as SortAndFind.Abstractions.Models.SortAndFindQueryPrivateModel)?.NoTotalCount ?? false;

    return new SortAndFindQueryModel(filter, groupBy, val.Limit, noTotalCount, val.Offset, val.Select, val.Sort);
  }

  private static DataPageResponseDto Map(DataSetResponseModel val)
  {
    // Items are handed over unchanged, with no per-row conversion.
    return new DataPageResponseDto(val.Items, val.TotalCount);
	}

  /// <summary>
  /// Copies version and size. The local function accepts only Connected and Disconnected.
  /// </summary>
  private static Shared.Infos.Cor.CacheDatabaseStateInfo Map(DatabaseStateResponse val)
  {
    return new Shared.Infos.Cor.CacheDatabaseStateInfo(
      Map(val.ConnectionState),
      val.DatabaseVersion,
      val.TotalSizeBytes
    );

    Shared.Infos.Cor.DatabaseConnectionState Map(DatabaseStateResponseConnectionState val) => val switch
    {
      DatabaseStateResponseConnectionState.Connected => Shared.Infos.Cor.DatabaseConnectionState.Connected,
      DatabaseStateResponseConnectionState.Disconnected => Shared.Infos.Cor.DatabaseConnectionState.Disconnected,
      _ => throw new ArgumentOutOfRangeException(nameof(val), val, null)
    };
  }

  /// <summary>
  /// Shares the ESessionStatus and ESessionResult overloads with the TaskSession mapping, so job
  /// and task sessions map status identically.
  /// </summary>
  private static Shared.Infos.Cor.AuditLog.CacheJobInfo Map(JobSession val)
  {
    return new Shared.Infos.Cor.AuditLog.CacheJobInfo(
      val.JobSessionId,
      val.TaskSessionId,
      val.JobName,
      Map(val.Status),
      Map(val.Result),
      val.StartTime,
      val.EndTime
    );
  }

  /// <summary>
  /// Maps Pending, Running and Finished; any other value throws.
  /// </summary>
  private static Shared.Infos.Cor.AuditLog.CacheSessionStatus Map(ESessionStatus val) => val switch
  {
    ESessionStatus.Pending => Shared.Infos.Cor.AuditLog.CacheSessionStatus.Pending,
    ESessionStatus.Running => Shared.Infos.Cor.AuditLog.CacheSessionStatus.Running,
    ESessionStatus.Finished => Shared.Infos.Cor.AuditLog.CacheSessionStatus.Finished,
    _ => throw new ArgumentOutOfRangeException(nameof(val), val, null)
  };

  /// <summary>
  /// Maps None, Success, Warning, Failed and Canceled one-to-one; any other value throws.
  /// </summary>
  private static Shared.Infos.Cor.AuditLog.CacheSessionResult Map(ESessionResult val) => val switch
  {
    ESessionResult.None => Shared.Infos.Cor.AuditLog.CacheSessionResult.None,
    ESessionResult.Success => Shared.Infos.Cor.AuditLog.CacheSessionResult.Success,
    ESessionResult.Warning => Shared.Infos.Cor.AuditLog.CacheSessionResult.Warning,
    ESessionResult.Failed => Shared.Infos.Cor.AuditLog.CacheSessionResult.Failed,
    ESessionResult.Canceled => Shared.Infos.Cor.AuditLog.CacheSessionResult.Canceled,
    _ => throw new ArgumentOutOfRangeException(nameof(val), val, null)
  };

  /// <summary>
  /// Task type, status and result each go through their own enum overload, and the remaining fields
  /// are copied.
  /// </summary>
  private static Shared.Infos.Cor.AuditLog.CacheTaskSessionInfo Map(TaskSession val)
  {
    return new Shared.Infos.Cor.AuditLog.CacheTaskSessionInfo(
      val.TaskSessionId,
      val.Name,
      Map(val.TaskType),
      Map(val.Status),
      Map(val.Result),
      val.StartTime,
      val.EndTime
    );
  }

  /// <summary>
  /// Maps only the three listed task types; any other value throws.
  /// </summary>
  private static Shared.Infos.Cor.AuditLog.CacheTaskType Map(TaskSessionTaskType val) => val switch
  {
    TaskSessionTaskType.InfrastructureCollection => Shared.Infos.Cor.AuditLog.CacheTaskType.InfrastructureCollection,
    TaskSessionTaskType.ReportDataCollection => Shared.Infos.Cor.AuditLog.CacheTaskType.ReportDataCollection,
    TaskSessionTaskType.DataSetPreparation => Shared.Infos.Cor.AuditLog.CacheTaskType.DataSetPreparation,
    _ => throw new ArgumentOutOfRangeException(nameof(val), val, null)
  };

  /// <summary>
  /// Order, Details and EventTime are copied unchanged; only Severity is converted.
  /// </summary>
  private static Shared.Infos.Cor.AuditLog.CacheJobEventInfo Map(JobSessionDetails val)
  {
    return new Shared.Infos.Cor.AuditLog.CacheJobEventInfo(
      val.EventId,
      val.JobSessionId,
      val.Order,
      Map(val.Severity),
      val.Details,
      val.EventTime
    );
  }

  /// <summary>
  /// Maps Information, Warning and Error; any other value throws.
  /// </summary>
  private static Shared.Infos.Cor.AuditLog.EventSeverity Map(RestClient.Gen.JobSessionDetailsSeverity val) => val switch
  {
    RestClient.Gen.JobSessionDetailsSeverity.Information => Shared.Infos.Cor.AuditLog.EventSeverity.Information,
    RestClient.Gen.JobSessionDetailsSeverity.Warning => Shared.Infos.Cor.AuditLog.EventSeverity.Warning,
    RestClient.Gen.JobSessionDetailsSeverity.Error => Shared.Infos.Cor.AuditLog.EventSeverity.Error,
    _ => throw new ArgumentOutOfRangeException(nameof(val), val, null)
  };

  /// <summary>
  /// The local function maps the four collecting states one-to-one, and FailInfo is copied
  /// unchanged.
  /// </summary>
  private static DatasetResponseDto Map(DataSetInfoModel val)
  {
    return new DatasetResponseDto(
      val.Id,
      val.StartTime,
      val.EndTime,
      Map(val.CollectingState),
      val.FailInfo
    );

    CollectingStateDto Map(ECollectingState val) => val switch
    {
      ECollectingState.NotCollected => CollectingStateDto.NotCollected,
      ECollectingState.Collecting => CollectingStateDto.Collecting,
      ECollectingState.Collected => CollectingStateDto.Collected,
      ECollectingState.Failed => CollectingStateDto.Failed,
      _ => throw new ArgumentOutOfRangeException(nameof(val), val, null)
    };
  }

  /// <summary>
  /// Message is passed through unchanged next to the converted result.
  /// </summary>
  private static Shared.Infos.Cor.DatabaseConnectionTestResult Map(TestConnectionStringResponse val)
  {
    return new Shared.Infos.Cor.DatabaseConnectionTestResult(
      Map(val.Result),
      val.Message
    );

    Shared.Infos.Cor.TestConnectionResult Map(TestConnectionStringResponseResult val) => val switch
    {
      TestConnectionStringResponseResult.Ok => Shared.Infos.Cor.TestConnectionResult.Ok,
      TestConnectionStringResponseResult.Warning => Shared.Infos.Cor.TestConnectionResult.Warning,
      TestConnectionStringResponseResult.Fail => Shared.Infos.Cor.TestConnectionResult.Fail,
      _ => throw new ArgumentOutOfRangeException(nameof(val), val, null)
    };
  }

  /// <summary>
  /// Shared by the test and set connection calls. Only CredentialsType is converted, with unknown
  /// values throwing before any request is sent. Server, port, database, user name and password are
  /// copied as given.
  /// </summary>
  private static ConnectionParams Map(Shared.Infos.Cor.DatabaseConnectionInfo databaseTestConnectionModel)
  {
    string dbName = databaseTestConnectionModel.DatabaseName;

    ConnectionParamsDbAuthType dbAuthType = databaseTestConnectionModel.CredentialsType switch
    {
      Shared.Infos.Cor.EDbAuthType.Native => ConnectionParamsDbAuthType.Native,
      Shared.Infos.Cor.EDbAuthType.Windows => ConnectionParamsDbAuthType.Windows,
      _ => throw new ArgumentOutOfRangeException(nameof(databaseTestConnectionModel.CredentialsType),
        databaseTestConnectionModel.CredentialsType, null)
    };

    string password = databaseTestConnectionModel.Password;
    var port = databaseTestConnectionModel.Port;
    string server = databaseTestConnectionModel.ServerName;
    string userName = databaseTestConnectionModel.UserName;
    
    return new ConnectionParams(dbName, dbAuthType, password, port, server, userName);
  }
}
