/*
 * Log state for a task: name, description, type, creation time, nullable start and end times,
 * execution status and result.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries
{
	/// <summary>
	/// Task state
	/// </summary>
	public class TaskState : ILogState
	{
		public Guid TaskId { get; set; }

		public string Name { get; set; }
		public string Description { get; set; }
		public TaskType Type { get; set; }
		public DateTime CreationTime { get; set; }

		public DateTime? StartTime { get; set; }
		public DateTime? EndTime { get; set; }
		public ExecutionStatus Status { get; set; }
		public ExecutionResult Result { get; set; }
	}
}
