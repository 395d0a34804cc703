/*
 * Transfer shape for one task session: its name, task type, status, result, and nullable start and
 * end times, keyed by TaskSessionId.
 */
using System;

// ReSharper disable InconsistentNaming

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.DTO
{
	/// <summary>
	/// Task session
	/// </summary>
	public class TaskSessionDTO
	{
		public Guid TaskSessionId { get; set; }
		public string TaskName { get; set; }
		public TaskTypeDTO TaskType { get; set; }
		public SessionStatusDTO Status { get; set; }
		public SessionResultDTO Result { get; set; }
		public DateTime? StartTime { get; set; }
		public DateTime? EndTime { get; set; }
	}
}
