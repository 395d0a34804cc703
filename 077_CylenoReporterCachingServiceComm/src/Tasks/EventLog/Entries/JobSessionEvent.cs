/*
 * Log state for one event in a job session, ordered within the session by Order and stamped with
 * LogTime and severity.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries
{
	/// <summary>
	/// Job session event
	/// </summary>
	public class JobSessionEvent : ILogState
	{
		public Guid EventId { get; set; }
		public Guid JobSessionId { get; set; }
		public int Order { get; set; }
		public string Details { get; set; }
		public DateTime LogTime { get; set; }
		public EventSeverity Severity { get; set; }
	}
}
