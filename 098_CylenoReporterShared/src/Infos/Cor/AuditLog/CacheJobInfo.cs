/*
 * Immutable audit record of a cache job, linked to a task session through TaskSessionId. It
 * carries a status, a result, and optional start and end times fixed at construction;
 * DateTimeOffset keeps the UTC offset of each time.
 */
using System;
namespace Cyleno.Reporter.Shared.Infos.Cor.AuditLog
{
	public class CacheJobInfo
	{
		public Guid JobId { get; }
		public Guid TaskSessionId { get; }
		public string JobName { get; }
		public CacheSessionStatus Status { get; }
		public CacheSessionResult Result { get; }
		public DateTimeOffset? StartTime { get; }
		public DateTimeOffset? EndTime { get; }

		public CacheJobInfo(
			Guid jobId,
			Guid taskSessionId,
			string jobName,
			CacheSessionStatus status, 
			CacheSessionResult result, 
			DateTimeOffset? startTime, 
			DateTimeOffset? endTime)
		{
			JobId = jobId;
			TaskSessionId = taskSessionId;
			JobName = jobName;
			Status = status;
			Result = result;
			StartTime = startTime;
			EndTime = endTime;
		}
	}
}
