/*
 * Immutable audit record of one cache task session, sharing the TaskSessionId field with
 * CacheJobInfo. It carries the task name and type, a status, a result, and optional start and end
 * times, all fixed in the constructor.
 */
using System;
namespace Cyleno.Reporter.Shared.Infos.Cor.AuditLog
{
	public class CacheTaskSessionInfo
	{
		public Guid TaskSessionId { get; }
		public string TaskName { get; }
		public CacheTaskType TaskType { get; }
		public CacheSessionStatus Status { get; }
		public CacheSessionResult Result { get; }
		public DateTimeOffset? StartTime { get; }
		public DateTimeOffset? EndTime { get; }

		public CacheTaskSessionInfo(
			Guid taskSessionId,
			string taskName,
			CacheTaskType taskType,
			CacheSessionStatus status, 
			CacheSessionResult result, 
			DateTimeOffset? startTime, 
			DateTimeOffset? endTime)
		{
			TaskSessionId = taskSessionId;
			TaskName = taskName;
			TaskType = taskType;
			Status = status;
			Result = result;
			StartTime = startTime;
			EndTime = endTime;
		}
	}
}
