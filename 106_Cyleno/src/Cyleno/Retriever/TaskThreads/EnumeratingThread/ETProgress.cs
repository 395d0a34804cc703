/*
 * Tracks one session's progress as a 0–100 value spread over several containers and polls a stop
 * callback on each update. When enabled, it writes the value to the scheduling database, and it
 * logs messages there while skipping an immediate repeat. Session status only moves toward worse
 * outcomes and is stored under DBWriter.WriteSyncMutex.
 */
using System;
using DBCommon;
using DBReporter;
using DBPrivate;
using DataSets;
using Serilog;
using Cyleno.Retriever.Utils;
using Cyleno.StructuredLogging;
using Cyleno.Reporter.Shared.Enums;
using ProductType = Cyleno.Reporter.Shared.Enums.ProductType;

namespace Cyleno.Retriever.TaskThreads.EnumeratingThread
{
	public class ETProgress
	{
		readonly bool _updateTaskProgress;

		readonly Func<bool> _stopMethod;

		readonly TaskSession _session;

		readonly Task _task;

		/// <summary>
		/// Cumulative percentage for the whole session, clamped at 100.
		/// </summary>
		private int _currentProgress;

		public int CurrentContainerNumber { get; set; }
		public ITaskContainer CurrentContainer { get; set; }
		public int SessionId => _session.SessionID;
		/// <summary>
		/// Divides every step's increment; with 4 containers, a 20-point step adds 5.
		/// </summary>
		public int NumberOfContainers { get; set; } = 1;
		public SessionStatus SessionStatus { get; private set; } = SessionStatus.Backupped;

		public ETProgress(Func<bool> stopMethod, TaskSession session, Task task, bool updateTaskProgress)
		{
			_stopMethod = stopMethod;
			_session = session;
			_task = task ?? throw new ArgumentNullException(nameof(task));
			_updateTaskProgress = updateTaskProgress;
		}

		/// <summary>
		/// Last logged message; an identical consecutive message is not logged again, though
		/// progress is still written.
		/// </summary>
		string _lastLogMsg;

		public void IncrementTaskProgress(string message, Int32 progressIncrement)
		{
			IncrementTaskProgress(message, progressIncrement, Severity.Info, out var _);
		}

		/// <summary>
		/// A message with no progress step.
		/// </summary>
		public void IncrementTaskProgress(string message)
		{
			IncrementTaskProgress(message, 0);
		}

		public void IncrementTaskProgressWarning(string message)
		{
			IncrementTaskProgressWarning(message, 0);
		}

		public void IncrementTaskProgressSeverity(string message, Int32 progressIncrement, Severity severity)
		{
			IncrementTaskProgress(message, progressIncrement, severity, out var _);
		}

		public void IncrementTaskProgress(string message, Int32 progressIncrement, out bool isCancel)
		{
			IncrementTaskProgress(message, progressIncrement, Severity.Info, out isCancel);
		}
		public void IncrementTaskProgressWarning(string message, Int32 progressIncrement)
		{
			IncrementTaskProgressWarning(message, progressIncrement, out var _);
		}
		/// <summary>
		/// Warnings also push the session status toward SuccessWithWarning.
		/// </summary>
		public void IncrementTaskProgressWarning(string message, Int32 progressIncrement, out bool isCancel)
		{
			IncrementTaskProgress(message, progressIncrement, Severity.Warning, out isCancel);
			SetSessionStatus(SessionStatus.SuccessWithWarning);
		}
		/// <summary>
		/// Negative increments act as commands: -100 sets progress to 100, and any other negative
		/// value resets it to 0. A step of 100 marks a container as done. With 4 containers and
		/// CurrentContainerNumber 1, the loop adds 25 twice, giving 50. Other steps are divided by
		/// the container count using integer division, so 10 over 3 containers adds 3. A
		/// non-positive count leaves the step undivided and sets the count to 100 for later calls.
		/// </summary>
		public void IncrementTaskProgress(string message, Int32 progressIncrement, Severity severity, out bool isCancel)
		{
			// Prefixes the current container's host, or the literal "Host" when secure data may
			// not be logged.
			if (message != null && CurrentContainer != null)
				message = (Utilities.BaseLog.LogSecureData ? CurrentContainer.Host : "Host") + ": " + message;

			if (progressIncrement < 0)
			{
				if (progressIncrement == -100)
					_currentProgress = 100;
				else
					_currentProgress = 0;

				progressIncrement = 0;
			}

			if (progressIncrement == 100 && NumberOfContainers > 0)
			{
				int overall = 0;
				for (int i = 0; i <= CurrentContainerNumber; i++)
				{
					overall += 100 / NumberOfContainers;
				}

				_currentProgress = overall;
				progressIncrement = 0;
			}

			if (NumberOfContainers > 0)
				progressIncrement = progressIncrement / NumberOfContainers;
			else
				NumberOfContainers = 100;

			_currentProgress += progressIncrement;

			if (_currentProgress > 100)
				_currentProgress = 100;

			var currentProgress = _currentProgress;

			if (_updateTaskProgress)
			{
				SchedulingService.ServiceShared.DBService.SetSessionProgress(_task.TaskType, _session.ID, currentProgress);
			}

			// isCancel reflects the stop callback on every call, message-only calls included.
			isCancel = _stopMethod.Invoke();

			if (message != null && _lastLogMsg != message)
			{
				ReporterLog.LogTaskMessage(_task, message);
				SchedulingService.ServiceShared.DBService.AddLog(_task.TaskType, _session.ID, severity, message);
				_lastLogMsg = message;
			}
		}

		/// <summary>
		/// Backupped moves to any other status, and SuccessWithWarning moves only to
		/// BackuppedWithErrors. BackuppedWithErrors is final and skips the database write. Every
		/// other call rewrites the current status to the database.
		/// </summary>
		public void SetSessionStatus(SessionStatus newStatus)
		{
			DBWriter.WriteSyncMutex.WaitOne();

			try
			{
				// make status final
				if (SessionStatus == SessionStatus.BackuppedWithErrors)
					return;

				if (SessionStatus == SessionStatus.Backupped && newStatus != SessionStatus.Backupped)
					SessionStatus = newStatus;

				if (SessionStatus == SessionStatus.SuccessWithWarning && newStatus == SessionStatus.BackuppedWithErrors)
					SessionStatus = SessionStatus.BackuppedWithErrors;

				DBProvider.Common.SetSessionStatus(SessionId, SessionStatus);
			}
			finally
			{
                DBWriter.WriteSyncMutex.ReleaseMutex();
			}
		}
	}
}
