/*
 * Log state for a job within a task session: name, creation time, nullable start and end times,
 * execution status and result.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries
{
	/// <summary>
	/// Job state
	/// </summary>
	public class JobState : ILogState
	{
		public Guid JobId { get; set; }
		public Guid TaskSessionId { get; set; }
		public string JobName { get; set; }
		public DateTime CreationTime { get; set; }

		public DateTime? StartTime { get; set; }
		public DateTime? EndTime { get; set; }
		public ExecutionStatus Status { get; set; }
		public ExecutionResult Result { get; set; }
	}
}
