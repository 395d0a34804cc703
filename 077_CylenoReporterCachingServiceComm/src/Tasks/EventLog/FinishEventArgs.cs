/*
 * Event data naming the finished item by id, together with its end time.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

public class FinishEventArgs : EventArgs
{
	public Guid Id { get; }
	public DateTime EndTime { get; }

	public FinishEventArgs(Guid id, DateTime endTime)
	{
		Id = id;
		EndTime = endTime;
	}
}
