/*
 * Builds loggers for deployment activities. The factory looks up the task for an activity, then
 * that task's latest session, and returns a logger bound to that session's id. Each logger writes
 * every status or error message twice: once to the framework logger, with the event code, and once
 * to the session log, with a timestamp. Progress updates are dropped.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using Cyleno.Deployment.Implementation.TaskLog;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Logging
{
    internal class DeployTaskLogFactory : IDeployTaskLogFactory
    {
        private readonly ILoggerFactory _loggerFactory;
        private readonly IDeploymentSessionManager _sessionManager;
        private readonly IAgentTaskManager _taskManager;
        private readonly IDeploymentSessionLogger _sessionLogger;

        public DeployTaskLogFactory(
            IAgentTaskManager taskManager, 
            IDeploymentSessionManager sessionManager, 
            IDeploymentSessionLogger sessionLogger,
            ILoggerFactory loggerFactory)  
        {
            _loggerFactory = loggerFactory;
            _sessionManager = sessionManager;
            _sessionLogger = sessionLogger;
            _taskManager = taskManager;
        }

        /// <summary>
        /// Because the method is async, a missing task or session surfaces as a faulted Task when
        /// awaited rather than as an exception at the call itself.
        /// </summary>
        public async Task<IDeployTaskLogger> Create(ActivityLogParameters parameters)
        {
            ILogger<DeployTaskLogger> logger = _loggerFactory.CreateLogger<DeployTaskLogger>();

            var activityId = parameters.ActivityUid;
            var task = _taskManager.FindTaskByActivityId(activityId) ?? throw new Exception($"Unable to read the task: {activityId}");
            var session = _sessionManager.FindLatestSession(task.TaskId) ?? throw new Exception($"Unable to read the session: {task.TaskId}");

            // The session id is captured once here, so all later messages from this logger go to
            // that session even if a newer one is started.
            return new DeployTaskLogger(session.SessionId, _sessionLogger, logger);
        }
    }
    
    internal class DeployTaskLogger : IDeployTaskLogger
    {
        private readonly ILogger _logger;
        private readonly IDeploymentSessionLogger _sessionLogger;
        private readonly Guid _sessionId;

        public DeployTaskLogger(Guid sessionId, IDeploymentSessionLogger sessionLogger, ILogger logger)
        {
            _logger = logger;
            _sessionLogger = sessionLogger;
            _sessionId = sessionId;
        }

        public void StatusLog(int taskLogEvent, string message)
        {
            // The event code reaches only the framework logger; the session log receives just the
            // message text.
            _logger.LogInformation($"{nameof(taskLogEvent)}: {taskLogEvent} {message}");

            // With no time supplied, the session entry is stamped with the current UTC time.
            LogToSessionLog(message, DateTime.UtcNow);
        }

        public void StatusLog(int taskLogEvent, string message, DateTime time)
        {
            _logger.LogInformation($"{time} {nameof(taskLogEvent)}: {taskLogEvent} {message}");

            LogToSessionLog(message, time);
        }

        public void StatusLog(string logRecordUniqueId, int taskLogEvent, string message, DateTime time)
        {
            _logger.LogInformation($"{time} {nameof(logRecordUniqueId)}: {logRecordUniqueId} {nameof(taskLogEvent)}: {taskLogEvent} {message}");

            LogToSessionLog(message, time);
        }

        public void SetProgress(int progressValue)
        {
            // ignore
        }

        public void LogException(int taskLogEvent, Exception ex)
        {
            _logger.LogError(ex, $"{nameof(taskLogEvent)}: {taskLogEvent} {ex.Message}");

            // The session log gets only the exception message with an "[error]" prefix; the full
            // exception, including its stack trace, goes only to the framework logger.
            LogToSessionLog($"[error] {ex.Message}", DateTime.UtcNow);
        }

        private void LogToSessionLog(string message, DateTime eventTime)
        {
            // A null message is written as an empty string, so the session log never receives null
            // text.
            _sessionLogger.Log(_sessionId, message ?? string.Empty, eventTime);
        }
    }
}
