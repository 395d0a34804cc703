/*
 * Immutable audit event for a cache job: event and job ids, an order number, a severity, detail
 * text and an event time with its UTC offset, all set in the constructor.
 */
using System;
namespace Cyleno.Reporter.Shared.Infos.Cor.AuditLog
{
	public class CacheJobEventInfo
	{
		public Guid EventId { get; }
		public Guid JobId { get; }
		public int Order { get; }
		public EventSeverity Severity { get; }
		public string Details { get; }
		public DateTimeOffset EventTime { get; }

		public CacheJobEventInfo(Guid eventId, Guid jobId, int order, EventSeverity severity, string details, DateTimeOffset eventTime)
		{
			EventId = eventId;
			JobId = jobId;
			Order = order;
			Severity = severity;
			Details = details;
			EventTime = eventTime;
		}
	}
}
