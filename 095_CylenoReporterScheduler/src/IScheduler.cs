/*
 * Defines the scheduler, which is started and stopped as a whole and keeps tasks built from
 * TaskBase entities. SetTask binds a trigger, RunTask starts a session that is manual by default,
 * and a session's task instance can be found by its id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities.Reporter.Scheduling;

namespace Cyleno.Reporter.Scheduler;


/// <summary>
/// Интерфейс управления задачами - планировщик расписания и запуска заланированных задач.
/// </summary>
public interface IScheduler
{
    void Start();
    void Stop();

    IEnumerable<IScheduleTask> Tasks { get; }
    IScheduleTask GetOrCreateTask(TaskBase task);
    Task<IScheduleTask> SetTask(TaskBase task, IScheduleTrigger scheduleTrigger);
    Task<IScheduleTaskSession> RunTask(TaskBase task, bool manualStart = true);
    Task<IScheduleTask> TryRemoveTask(int taskId);
    Task<IScheduleTaskInstance> FindSessionTaskInstance(int taskSessionId);
}
