/*
 * Async Finished event that task, task session, job and job session logs all inherit.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

public interface IFinished
{
    event AsyncEventHandler<FinishEventArgs> Finished;
}
