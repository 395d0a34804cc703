/*
 * Transfer shape for one job session log event: ids, its order within the session, severity, text
 * and time. Its fields parallel JobSessionEvent, with EventTime where that type uses LogTime.
 */
using System;

// ReSharper disable InconsistentNaming

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.DTO
{
	/// <summary>
	/// Job session details
	/// </summary>
	public class JobSessionDetailsDTO
	{
		public Guid EventId { get; set; }
		public Guid JobSessionId { get; set; }
		public int Order { get; set; }
		public EventSeverityDTO Severity { get; set; }
		public string Details { get; set; }
		public DateTime EventTime { get; set; }
	}
}
