/*
 * Transfer shape for one job session within a task session: the job name, status, result, and
 * nullable start and end times.
 */
using System;

// ReSharper disable InconsistentNaming

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.DTO
{
	/// <summary>
	/// Job session
	/// </summary>
	public class JobSessionDTO
	{
		public Guid JobSessionId { get; set; }
		public Guid TaskSessionId { get; set; }
		public string JobName { get; set; }
		public SessionStatusDTO Status { get; set; }
		public SessionResultDTO Result { get; set; }
		public DateTime? StartTime { get; set; }
		public DateTime? EndTime { get; set; }
	}
}
