namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries
{
	/// <summary>
	/// Marks a task, job or job session state (or event) written to the event log.
	/// </summary>
	public interface ILogState
	{
	}
}
