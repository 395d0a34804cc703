/*
 * Log state for one run of a job: a required start time, a nullable end time, and the execution
 * result.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries
{
	/// <summary>
	/// Job session state
	/// </summary>
	public class JobSessionState : ILogState
	{
		public Guid JobSessionId { get; set; }
		public Guid JobId { get; set; }
		public DateTime StartTime { get; set; }
		public DateTime? EndTime { get; set; }
		public ExecutionResult Result { get; set; }
	}
}
