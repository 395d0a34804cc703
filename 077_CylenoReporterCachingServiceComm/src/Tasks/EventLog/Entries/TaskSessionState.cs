/*
 * Log state for one run of a task, with a required start time, a nullable end time and the result.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries
{
	/// <summary>
	/// Task session state
	/// </summary>
	public class TaskSessionState : ILogState
	{
		public Guid TaskSessionId { get; set; }
		public Guid TaskId { get; set; }
		public DateTime StartTime { get; set; }
		public DateTime? EndTime { get; set; }
		public ExecutionResult Result { get; set; }
	}
}
