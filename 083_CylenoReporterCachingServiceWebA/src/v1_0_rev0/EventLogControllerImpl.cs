/*
 * Serves paged event-log activity at three levels: task sessions, the job sessions of one task
 * session, and the events of one job session. Each public method first requires a non-null
 * identity from the identity provider. It then opens an event-log repository from the factory for
 * that one query, turns the sort/find model into a repository query, and maps the returned DTO
 * page into response items plus a total count. Private switch helpers translate enum values and
 * throw ArgumentOutOfRangeException for any value they do not list. Every exception is logged and
 * then rethrown.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.WebApi.Framework.Authentication.UserIdentity;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.DTO;
using Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0
{
	public class EventLogControllerImpl : CCylenoControllerImplementationBase
	{
		private IWebApiUserIdentityProvider _identityProvider;
		/// <summary>
		/// No repository is held between calls; each request asks the factory for a new one and
		/// disposes it before returning.
		/// </summary>
		private IRepositoryFactory _repositoryFactory;
		private ILogger<EventLogControllerImpl> _logger;

		public EventLogControllerImpl(IWebApiUserIdentityProvider identityProvider, IRepositoryFactory repositoryFactory, ILogger<EventLogControllerImpl> logger)
		{
			_identityProvider = identityProvider;
			_repositoryFactory = repositoryFactory;
			_logger = logger;
		}

		public async Task<CylenoActionResult<TaskSessionPageResponse>> GetTaskSessions(SortAndFindQueryModel queryModel)
		{
			try
			{
				var currentUserIdentity = _identityProvider.GetUserIdentity();
				// A missing identity becomes UnauthorizedAccessException, which the catch below
				// logs and rethrows like any other failure.
				if (currentUserIdentity == null)
					throw new UnauthorizedAccessException();
				
				// The using block disposes the created object on every exit path, while the query
				// itself goes through its Value member.
				using (var repository = _repositoryFactory.CreateEventLogRepository())
				{
					var page = await repository.Value.GetTaskSessionsAsync(queryModel.ToQuery(), default);

					// ToList runs the mapping while the repository is still open. If any item
					// carries an enum value the helpers do not list, the helper throws and the
					// whole page fails, not just that item.
					var response = new TaskSessionPageResponse
					{
						Items = page.Items.Select(i => new TaskSession
						{
							TaskSessionId = i.TaskSessionId,
							Name = i.TaskName,
							TaskType = GetTaskType(i.TaskType),
							Status = GetSessionStatus(i.Status), 
							Result = GetSessionResult(i.Result),
							StartTime = i.StartTime,
							EndTime = i.EndTime
						}).ToList(),
						TotalCount = page.TotalCount,
					};
					return new CylenoObjectResult(200, response);
				}
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Failed to retrieve reporting database activity task sessions");
				// A bare throw rethrows the original exception with its stack trace after logging,
				// so callers see the repository or mapping error itself.
				throw;
			}			
		}

		public async Task<CylenoActionResult<JobSessionPageResponse>> GetJobSessions(Guid taskSessionId, SortAndFindQueryModel queryModel)
		{
			try
			{
				var currentUserIdentity = _identityProvider.GetUserIdentity();
				if (currentUserIdentity == null)
					throw new UnauthorizedAccessException();
				
				using (var repository = _repositoryFactory.CreateEventLogRepository())
				{
					// The task session id scopes the query, so only job sessions belonging to that
					// task session are paged and counted.
					var page = await repository.Value.GetJobSessionAsync(taskSessionId, queryModel.ToQuery(), default);

					var response = new JobSessionPageResponse
					{
						Items = page.Items.Select(i => new JobSession
						{
							JobSessionId = i.JobSessionId,
							TaskSessionId = i.TaskSessionId,
							JobName = i.JobName,
							Status = GetSessionStatus(i.Status), 
							Result = GetSessionResult(i.Result),
							StartTime = i.StartTime,
							EndTime = i.EndTime
						}).ToList(),
						TotalCount = page.TotalCount,
					};
					return new CylenoObjectResult(200, response);
				}
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Failed to retrieve reporting database activity job sessions");
				throw;
			}
		}
		
		public async Task<CylenoActionResult<JobSessionDetailsPageResponse>> GetJobSessionDetails(Guid taskSessionId, Guid jobSessionId, SortAndFindQueryModel queryModel)
		{
			try
			{
				var currentUserIdentity = _identityProvider.GetUserIdentity();
				if (currentUserIdentity == null)
					throw new UnauthorizedAccessException();
				
				using (var repository = _repositoryFactory.CreateEventLogRepository())
				{
					// Both ids go to the repository, so events are looked up for that job session
					// within that task session.
					var page = await repository.Value.GetJobSessionDetailsAsync(taskSessionId, jobSessionId, queryModel.ToQuery(), default);

					var response = new JobSessionDetailsPageResponse
					{
						Items = page.Items.Select(i => new JobSessionDetails
						{
							EventId = i.EventId,
							JobSessionId = i.JobSessionId,
							Order = i.Order,
							Severity = GetSeverity(i.Severity),
							Details = i.Details,
							EventTime = i.EventTime
						}).ToList(),
						TotalCount = page.TotalCount,
					};
					return new CylenoObjectResult(200, response);
				}
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Failed to retrieve reporting database activity job session data");
				throw;
			}
		}

		/// <summary>
		/// The mapping is one to one by member name: for example, TaskTypeDTO.DataSetPreparation
		/// yields ETaskType.DataSetPreparation. Any other value, such as a member added to the DTO
		/// enum later, lands in default and throws.
		/// </summary>
		private TaskSession.ETaskType GetTaskType(TaskTypeDTO taskType)
		{
			switch (taskType)
			{
				case TaskTypeDTO.InfrastructureCollection:
					return TaskSession.ETaskType.InfrastructureCollection;
	
				case TaskTypeDTO.ReportDataCollection:
					return TaskSession.ETaskType.ReportDataCollection;

				case TaskTypeDTO.DataSetPreparation:
					return TaskSession.ETaskType.DataSetPreparation;

				default:
					throw new ArgumentOutOfRangeException(nameof(taskType), taskType, null);
			}
		}

		/// <summary>
		/// Only Pending, Running and Finished are accepted; any other status value throws instead
		/// of falling back to a default.
		/// </summary>
		private ESessionStatus GetSessionStatus(SessionStatusDTO sessionStatus)
		{
			switch (sessionStatus)
			{
				case SessionStatusDTO.Pending:
					return ESessionStatus.Pending;
	
				case SessionStatusDTO.Running:
					return ESessionStatus.Running;
	
				case SessionStatusDTO.Finished:
					return ESessionStatus.Finished;

				default:
					throw new ArgumentOutOfRangeException(nameof(sessionStatus), sessionStatus, null);
			}
		}
		
		/// <summary>
		/// None is a mapped value like the other four, so a session with no result yet maps cleanly
		/// rather than throwing.
		/// </summary>
		private ESessionResult GetSessionResult(SessionResultDTO sessionResult)
		{
			switch (sessionResult)
			{
				case SessionResultDTO.None:
					return ESessionResult.None;
	
				case SessionResultDTO.Success:
					return ESessionResult.Success;
	
				case SessionResultDTO.Warning:
					return ESessionResult.Warning;

				case SessionResultDTO.Failed:
					return ESessionResult.Failed;

				case SessionResultDTO.Canceled:
					return ESessionResult.Canceled;

				default:
					throw new ArgumentOutOfRangeException(nameof(sessionResult), sessionResult, null);
			}
		}

		/// <summary>
		/// The three severities map by name, and any value outside Information, Warning and Error
		/// throws ArgumentOutOfRangeException, which fails the event page.
		/// </summary>
		private JobSessionDetails.ESeverity GetSeverity(EventSeverityDTO severityResult)
		{
			switch (severityResult)
			{
				case EventSeverityDTO.Information:
					return JobSessionDetails.ESeverity.Information;

				case EventSeverityDTO.Warning:
					return JobSessionDetails.ESeverity.Warning;

				case EventSeverityDTO.Error:
					return JobSessionDetails.ESeverity.Error;

				default:
					throw new ArgumentOutOfRangeException(nameof(severityResult), severityResult, null);
			}
		}
	}
}
