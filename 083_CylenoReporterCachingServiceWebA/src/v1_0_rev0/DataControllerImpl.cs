/*
 * Serves a report caching web API: it queues report resource creation as async tasks, reads cached
 * data sets by page or by a forward reader, releases resources and scopes, reports data set
 * collecting states, and triggers multiplier collection. Most methods first call the maintenance
 * check, then open a dynamic repository from the factory that is disposed when the method ends.
 * Failures are logged and rethrown, some of them through the exception transformer.
 * ReportDataProvider reads collector settings for one reporter, and the private Map overloads
 * translate request models into DTOs and collector settings into response models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Exceptions;
using Cyleno.Reporter.CachingService.Common.Models;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Maintenance;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.Requests;
using Cyleno.Reporter.CachingService.Common.Models.Reports;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.WebApi.Framework.Authentication.UserIdentity;
using Cyleno.Reporter.CachingService.WebApi.v_latest.Models;
using Cyleno.Reporter.SortAndFind;
using Cyleno.Reporter.SortAndFind.Extensions;
using CollectorSettings = Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using ECollectingState = Cyleno.Reporter.CachingService.WebApi.v_latest.Models.ECollectingState;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0
{
	/// <summary>
	/// Each method builds one API result from its injected services and holds no per-request state
	/// of its own.
	/// </summary>
	public class DataControllerImpl : CCylenoControllerImplementationBase
	{
		private readonly IWebApiUserIdentityProvider _identityProvider;
		private readonly ReportDataProvider _reportDataProvider;
		private readonly IMaintenanceManager _maintenanceManager;
		/// <summary>
		/// The lazy containers are read through Value on each call, so the managers are resolved
		/// only when a method needs them.
		/// </summary>
		private readonly ILazyContainer<CachingService.Common.Models.AsyncTasks.IAsyncTaskManager> _asyncTaskManager;
		private readonly ILazyContainer<ITaskManager> _taskManager;
		private readonly IRepositoryFactory _repositoryFactory;
		private readonly IInstantCollector _instantCollector;
		private readonly IExceptionTransformer _exceptionTransformer;
		private readonly ILogger<DataControllerImpl> _logger;

		public DataControllerImpl(IWebApiUserIdentityProvider identityProvider,
			ReportDataProvider reportDataProvider,
			IMaintenanceManager maintenanceManager,
			ILazyContainer<CachingService.Common.Models.AsyncTasks.IAsyncTaskManager> asyncTaskManager,
			ILazyContainer<ITaskManager> taskManager,
			IRepositoryFactory repositoryFactory,
			IInstantCollector instantCollector,
			IExceptionTransformer exceptionTransformer,
			ILogger<DataControllerImpl> logger)
		{
			_identityProvider = identityProvider;
			_reportDataProvider = reportDataProvider;
			_maintenanceManager = maintenanceManager;
			_asyncTaskManager = asyncTaskManager;
			_taskManager = taskManager;
			_repositoryFactory = repositoryFactory;
			_instantCollector = instantCollector;
			_exceptionTransformer = exceptionTransformer;
			_logger = logger;
		}

		/// <summary>
		/// Creates the async task record before queueing the work, so the caller gets a task id to
		/// poll. If the task manager refuses the request or throws, the record is marked failed and
		/// the exception goes on to the outer catch. There it is logged and passed through the
		/// transformer.
		/// </summary>
		internal async Task<CylenoActionResult<AsyncTaskResponse>> CreateReportResourceAsync(CreateReportResourceRequest resourcePreparationRequest)
		{
			try
			{
				_maintenanceManager.CheckAndThrowMaintenanceInProgress();

				var asyncTaskManager = _asyncTaskManager.Value;
				var asyncTaskId = asyncTaskManager.Create().TaskId;
				try
				{
					// The same async task id fills both id arguments of the task request, and the
					// request model is converted to a DTO by the Map overloads below.
					if (!await _taskManager.Value.TryAddTaskAsync(new ReportResourceCreationTaskRequest(asyncTaskId, asyncTaskId, Map(resourcePreparationRequest)), CancellationToken.None))
						throw new Exception("Failed to retrieve cached data from the reporting database");
				}
				catch (Exception ex)
				{
					// Marking the record failed before rethrowing means a poller holding this id
					// sees the failure instead of a task that never moves.
					asyncTaskManager.Failure(asyncTaskId, ex.Message);
					throw;
				}

				// The task is read back after queueing, so the response shows the state the
				// manager holds at that moment.
				return asyncTaskManager.Get(asyncTaskId).Map();
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Failed to cache data from the reporting database");

				throw _exceptionTransformer.TryTransform(ex);
			}
		}

		/// <summary>
		/// Returns a single page of a cached data set together with the total row count, which lets
		/// the caller page through the results.
		/// </summary>
		internal async Task<CylenoActionResult<DataSetResponseModel>> QueryDataSet(Guid sessionId, Guid resourceId, string dataSetName, DataSetRequestModel requestModel)
		{
			try
			{
				_maintenanceManager.CheckAndThrowMaintenanceInProgress();
				using var repository = _repositoryFactory.CreateReporterDynamicRepository(null);

				// A request without a nested resource id is passed to the repository as
				// Guid.Empty.
				var queryable = await repository.Value.GetResourceQuery(sessionId, resourceId, requestModel.NestedResourceId ?? Guid.Empty, dataSetName, CancellationToken.None);

				// The request query is converted into a SortAndFind query, which both selects the
				// page and supplies the total count.
				var page = await queryable.ToPageWithSelectAsync(requestModel.Query.ToQuery(), CancellationToken.None);

				var result = new DataSetResponseModel(page.Items.ToList(), page.TotalCount);

				return new CylenoObjectResult(StatusCodes.Status200OK, result);
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Failed to read cached data from the reporting database");

				throw _exceptionTransformer.TryTransform(e);
			}
		}

		/// <summary>
		/// Opens a forward reader on the server and returns its id. Callers read it in batches with
		/// ReadForwardQuery and free it with ReleaseForwardQuery. Unlike QueryDataSet, errors here
		/// are rethrown without going through the transformer, and the nested resource id is passed
		/// on unchanged.
		/// </summary>
		internal async Task<CylenoActionResult<ForwardQueryResponse>> CreateForwardQuery(ForwardQueryRequest request)
		{
			try
			{
				_maintenanceManager.CheckAndThrowMaintenanceInProgress();
				using var repository = _repositoryFactory.CreateReporterDynamicRepository(null);

				var queryId = await repository.Value.CreateForwardQuery(request.SessionId, request.ResourceId, request.NestedResourceId,
					request.DataSetName, request.Query.ToQuery(), CancellationToken.None);

				return new CylenoObjectResult(StatusCodes.Status200OK, new ForwardQueryResponse(queryId));
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Failed to create cached data forward reader");

				throw;
			}
		}

		/// <summary>
		/// Reads the next batch of at most batchSize rows from the forward reader named by queryId.
		/// </summary>
		internal async Task<CylenoActionResult<DataSetResponseModel>> ReadForwardQuery(Guid queryId, int batchSize)
		{
			try
			{
				_maintenanceManager.CheckAndThrowMaintenanceInProgress();
				using var repository = _repositoryFactory.CreateReporterDynamicRepository(null);

				var rows = await repository.Value.ReadForwardQuery(queryId, batchSize, CancellationToken.None);

				// A forward read has no total count, so -1 is returned in its place.
				var result = new DataSetResponseModel(rows.ToList(), -1);

				return new CylenoObjectResult(StatusCodes.Status200OK, result);
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Failed to read forward cached data reader");

				throw;
			}
		}

		/// <summary>
		/// Frees the forward reader named by queryId and returns an empty success response.
		/// </summary>
		internal async Task<CylenoActionResult<EmptySuccessResponse>> ReleaseForwardQuery(Guid queryId)
		{
			try
			{
				_maintenanceManager.CheckAndThrowMaintenanceInProgress();
				using var repository = _repositoryFactory.CreateReporterDynamicRepository(null);

				await repository.Value.ReleaseForwardQuery(queryId, CancellationToken.None);

				return new EmptySuccessResponse();
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Failed to release forward cached data reader");

				throw;
			}
		}


		/// <summary>
		/// Runs synchronously and wraps its result in a completed task. Like the two release
		/// methods below, it has no maintenance check and no try/catch, so errors reach the caller
		/// untransformed.
		/// </summary>
		internal Task<CylenoActionResult<EmptySuccessResponse>> ExtendResourceLifeTime(Guid sessionId)
		{
			using var repository = _repositoryFactory.CreateReporterDynamicRepository(null);

			repository.Value.ExtendLifeTime(sessionId);

			// 204 No Content: the extension sends no body.
			return Task.FromResult<CylenoActionResult<EmptySuccessResponse>>(new CylenoActionResult(StatusCodes.Status204NoContent));
		}

		/// <summary>
		/// Deletes every cached resource held under the given scope id and answers with 204.
		/// </summary>
		internal async Task<CylenoActionResult<EmptySuccessResponse>> ReleaseResourceScope(Guid scopeId)
		{
			using var repository = _repositoryFactory.CreateReporterDynamicRepository(null);
			await repository.Value.DeleteResourceScopeAsync(scopeId);

			return new CylenoActionResult(StatusCodes.Status204NoContent);
		}


		/// <summary>
		/// Deletes one cached resource by id and answers with 204.
		/// </summary>
		internal async Task<CylenoActionResult<EmptySuccessResponse>> ReleaseResource(Guid resourceId)
		{
			using var repository = _repositoryFactory.CreateReporterDynamicRepository(null);
			await repository.Value.DeleteAsync(resourceId);

			return new CylenoActionResult(StatusCodes.Status204NoContent);
		}

		internal async Task<CylenoActionResult<DataSetInfoResponseModel>> GetDataSets()
		{
			// Declared outside the try so the catch can log it, and null until the identity is
			// read, so the log shows "<not defined>" for failures before that point.
			Guid? reporterUid = null;
			try
			{
				_maintenanceManager.CheckAndThrowMaintenanceInProgress();

				var sessionIdentity = _identityProvider.GetUserIdentity();
				// A request without a user identity fails with UnauthorizedAccessException, which
				// the catch then logs and transforms like any other error.
				if (sessionIdentity == null)
					throw new UnauthorizedAccessException();
				reporterUid = sessionIdentity.ReporterUid;
				// The provider returns an empty collection when the reporter's infrastructure is
				// incomplete, so the response may hold no items.
				var items = await _reportDataProvider.GetCollectingInfo(reporterUid!.Value, CancellationToken.None);

				var response = new DataSetInfoResponseModel
				{
					Items = items.Select(Map).ToList()
				};
				return response;
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Failed to get DataSet collecting statuses for reporter {Reporter}", reporterUid?.ToString() ?? "<not defined>");

				throw _exceptionTransformer.TryTransform(ex);
			}
		}

		internal async Task<CylenoActionResult<EmptySuccessResponse>> StartCollectMultipliers()
		{
			// Starts as Guid.Empty, so a failure before the identity is read logs an empty GUID.
			var reporterUid = Guid.Empty;

			try
			{
				_maintenanceManager.CheckAndThrowMaintenanceInProgress();

				var sessionIdentity = _identityProvider.GetUserIdentity();

				if (sessionIdentity == null)
					throw new UnauthorizedAccessException();

				reporterUid = sessionIdentity.ReporterUid;

				// Uses the reporter id from the session identity. The await completes when the
				// collector's task completes.
				await _instantCollector.CollectMultipliersNow(reporterUid, CancellationToken.None);

				return new EmptySuccessResponse();
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Failed to collect multipliers from reporter {Reporter}", reporterUid.ToString() ?? "<not defined>");

				throw _exceptionTransformer.TryTransform(ex);
			}
		}

		/// <summary>
		/// Copies collector settings into the response model and converts the collecting state into
		/// the API enum.
		/// </summary>
		private static DataSetInfoModel Map(ICollectorSettings item)
		{
			return new DataSetInfoModel
			{
				Id = item.Id,
				StartTime = item.StartTime,
				EndTime = item.EndTime,
				FailInfo = item.FailInfo,
				CollectingState = Map(item.CollectingState)
			};
		}
		/// <summary>
		/// Maps each of the four collecting states one to one. Any other value throws
		/// ArgumentOutOfRangeException, with the value's name as the parameter name.
		/// </summary>
		private static ECollectingState Map(CollectorSettings.ECollectingState item)
		{
			return item switch
			{
				CollectorSettings.ECollectingState.NotCollected => ECollectingState.NotCollected,
				CollectorSettings.ECollectingState.Collecting => ECollectingState.Collecting,
				CollectorSettings.ECollectingState.Collected => ECollectingState.Collected,
				CollectorSettings.ECollectingState.Failed => ECollectingState.Failed,
				_ => throw new ArgumentOutOfRangeException(item.ToString())
			};
		}

		/// <summary>
		/// Builds the task DTO by mapping every data set and every nested resource through the
		/// overloads below.
		/// </summary>
		private static CreateReportResourceRequestDto Map(CreateReportResourceRequest val)
		{
			return new CreateReportResourceRequestDto
			(
				val.SessionId,
				val.ResourceId,
				val.TemplateId,
				val.ReportName,
				val.DataSets.Select(Map).ToList(),
				val.NestedResources.Select(Map).ToList()
			);
		}

		/// <summary>
		/// Parameters are copied into a new list of key/value string pairs, one per request
		/// parameter, in their original order.
		/// </summary>
		private static ReportDataSetDto Map(ReportDataSetRequest val)
		{
			return new ReportDataSetDto
			(
				val.DataSetName,
				val.Parameters.Select(p => new KeyValuePair<string, string>(p.Key, p.Value)).ToList()
			);
		}

		/// <summary>
		/// Nested resources carry the nested resource id in addition to the top-level ids and have
		/// their own data set list.
		/// </summary>
		private static CreateNestedReportResourceDto Map(CreateReportNestedResourceRequest val)
		{
			return new CreateNestedReportResourceDto
			(
				val.SessionId, 
				val.ResourceId, 
				val.TemplateId,
				val.NestedResourceId,
				val.DataSets.Select(Map).ToList()
			);
		}
	}

	/// <summary>
	/// Reads data set collecting info for one reporter, with a guard on the reporter's
	/// infrastructure entries.
	/// </summary>
	public class ReportDataProvider
	{
		private IRepositoryFactory _repositoryFactory;

		public ReportDataProvider(IRepositoryFactory repositoryFactory)
		{
			_repositoryFactory = repositoryFactory;
		}

		public async Task<IReadOnlyCollection<ICollectorSettings>> GetCollectingInfo(Guid reporterUid, CancellationToken cancellationToken)
		{
			// The repository is created for this reporter only and disposed when the method
			// returns.
			using var repository = _repositoryFactory.CreateCollectorSettingsRepository(reporterUid);
			var infrastructureCollectorInfo = await repository.Value.GetInfrastructureCollectorInfo(cancellationToken);
			// Collecting info is returned only when the reporter has BV tree, VI tree and repository
			// multiplier infrastructure entries all present; if any one is missing, the caller
			// gets an empty collection rather than an error.
			if (infrastructureCollectorInfo.Any(x => x.InfrastructureType == EInfrastructureType.BVTree))
			{
				if (infrastructureCollectorInfo.Any(x => x.InfrastructureType == EInfrastructureType.VITree))
				{
					if (infrastructureCollectorInfo.Any(x => x.InfrastructureType == EInfrastructureType.RepositoryMultipliers))
					{
						return await repository.Value.GetCollectingInfo(cancellationToken);
					}
				}
			}

			return Array.Empty<ICollectorSettings>();
		}
	}
}
